/*
 * Runs the start menu as a small state machine in OnGUI, keyed by the static ScreenNo: 0 is the
 * main screen with play, music, sound and a button that opens screen 4; 1 is the two-page level
 * grid; 3 is the quit prompt that the Android back key opens; 4 is a full-screen button that
 * returns to 0. Music and sound on/off are stored in the PlayerPrefs ints "music" and "sound",
 * where 0 means on. Level unlocks are stored in the string keys "2" to "20". Awake starts the
 * looping music, and Start spawns the ads prefab once and schedules showads. The banner is hidden
 * on entering the grid and shown again by the grid's back button and the quit prompt's second
 * button.
 */
using UnityEngine;
using System.Text;
 public 	class  mainMenu : MonoBehaviour {
public 	Texture  background;
public 	Texture  background1;
public 	Texture  levelScreen;
public 	Texture  lockScreenTexture;
public 	Texture  levelScreenButtonBackground;
public 	GUISkin  skin;
	/// <summary>
	/// Static, so it keeps its value across scene loads: if this scene is loaded again after a
	/// level was started from the grid, the menu opens on screen 1, not screen 0.
	/// </summary>
	public 	static int ScreenNo = 0;
public 	Font  robotoBoldCondeced;
/// <summary>
/// Page of the level grid: 0 shows levels 1 to 10, 1 shows 11 to 20, and any other value shows no
/// level buttons. It is not reset when the grid is left, so reopening the grid shows the last page.
/// </summary>
public 	int  innerLevel;
public AudioClip bg_before_start_sound;
public AudioClip menu_click_sound;
public AudioClip bdSound;
public Texture blackPati;
public Texture quitttt;
public GameObject ads;
	void  Start ()
	{
		// An instantiated prefab is named with the "(Clone)" suffix, so this lookup finds a copy
		// already present and keeps a second one from being made.
		if(GameObject.Find("ads(Clone)")==null){
		Instantiate(ads);
		}
		print ("youmi add show");
		// The banner is shown two seconds after start rather than at once, unless the level grid,
		// which keeps it hidden, is up by then.
		Invoke("showads",2);
	}
	/// <summary>
	/// Skips the banner while the level grid is up, because entering the grid hides it and this
	/// delayed call would otherwise bring it back.
	/// </summary>
	public	void  showads (){
		if(ScreenNo!=1){
		BaiduAdsScript. OnShowBannerButtonClick();
		}
	}
	void  Awake (){
		// GetInt returns 0 for a missing key, so music is on by default at first launch; the same
		// default applies to "sound" everywhere it is read.
		if(PlayerPrefs.GetInt("music")==0){
			audio.loop = true;
			audio.clip = bdSound;
			audio.Play();
		}

	}

void   OnGUI ()
	{
				
		// ScreenWidth and ScreenHeight are float constants, so these divisions are float, not
		// integer. A 1920x1200 screen gives a scale of 1.5 on both axes, and every Rect below is
		// laid out in 1280x800 units.
		Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, (Screen.height / shooterScript.ScreenHeight ), 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		// set the GUI matrix so that the GUI scales with the screen automatically.
		// Several ScreenNo blocks can run in one pass: a button that changes ScreenNo mid-frame
		// lets a later block draw in the same frame.
		if (ScreenNo == 0) {
			// Play opens the level grid and hides the banner; the click sound plays only when the
			// sound flag is 0.
			if(GUI.Button(new Rect(420, 180, 496, 256),string.Empty,skin.customStyles[6]))
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
					}
				ScreenNo =1;
				BaiduAdsScript.OnHideBannerButtonClick();
 			}
			// The music toggle draws a different style for each state and flips the stored flag.
			// Turning music on restarts the looping track the same way Awake does; turning it off
			// stops the AudioSource.
			if(PlayerPrefs.GetInt("music")==0){
					if(GUI.Button(new Rect(470, 435, 124, 122),string.Empty,skin.customStyles[7]))
				{
					PlayerPrefs.SetInt("music",1);
					audio.Stop();
				}
					}
			else{
					if(GUI.Button(new Rect(470, 435, 124, 122),string.Empty,skin.customStyles[36]))
				{
					PlayerPrefs.SetInt("music",0);
					audio.loop = true;
					audio.clip = bdSound;
					audio.Play();
				}
		}

			// The sound toggle only flips the flag; the click, hit and hole sounds each read it
			// again at the moment they play.
			if(PlayerPrefs.GetInt("sound")==0){
					if(GUI.Button(new Rect(610, 435, 124, 122),string.Empty,skin.customStyles[8]))
				{
					PlayerPrefs.SetInt("sound",1);
				}}
				else{
					if(GUI.Button(new Rect(610, 435, 124, 122),string.Empty,skin.customStyles[37]))
							{
								PlayerPrefs.SetInt("sound",0);

							}
				}

			// Sets screen 4, whose block further down draws its full-screen button in this same
			// pass.
			if(GUI.Button(new Rect(750, 435,124, 122),string.Empty,skin.customStyles[9]))
			{
				ScreenNo = 4;
			}
		}
		if(ScreenNo==1){
			// The grid's backgrounds, title and ten slot backgrounds are drawn on both pages; only
			// the buttons on top change with innerLevel.
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), background1);
			GUI.DrawTexture(new Rect(370,30,535,126),levelScreen);
		
		
			GUI.DrawTexture(new Rect(150,200,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(340,200,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(530,200,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(720,200,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(910,200,169,159),levelScreenButtonBackground);
			
			
			GUI.DrawTexture(new Rect(150,400,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(340,400,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(530,400,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(720,400,169,159),levelScreenButtonBackground);
			GUI.DrawTexture(new Rect(910,400,169,159),levelScreenButtonBackground);
			
			
			
			if(innerLevel==0){
				// Level 1 has no unlock check and can always be played.
				if(GUI.Button(new Rect(150,170,169,159),"1",skin.customStyles[10]))
				{
					if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
					}
					Application.LoadLevel("level1");
				}
				// A level is unlocked only when its key holds exactly "on", so a missing key
				// leaves it locked. A locked slot draws the lock texture instead of a button, so
				// it can't be clicked. An unlocked button plays the click sound if sound is
				// enabled, then loads the scene named "level" plus its number.
				if(PlayerPrefs.GetString("2")=="on"){
					if(GUI.Button(new Rect(340,170,169,159),"2",skin.customStyles[11]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level2");
					}
				}
				else{
					GUI.DrawTexture(new Rect(330,170,169,159),lockScreenTexture);
				}
				
				
				if(PlayerPrefs.GetString("3")=="on"){
					if(GUI.Button(new Rect(530,170,169,159),"3",skin.customStyles[12]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level3");
					}
				}
				else{
					GUI.DrawTexture(new Rect(520,170,169,159),lockScreenTexture);
				}
				
				
				
				if(PlayerPrefs.GetString("4")=="on"){
					if(GUI.Button(new Rect(720,170,169,159),"4",skin.customStyles[13]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level4");
					}
				}
				else{
					GUI.DrawTexture(new Rect(710,170,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("5")=="on"){
					if(GUI.Button(new Rect(910,170,169,159),"5",skin.customStyles[14]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level5");
					}
				}
				else{
					GUI.DrawTexture(new Rect(900,170,169,159),lockScreenTexture);
				}
				
				
				
				if(PlayerPrefs.GetString("6")=="on"){
					if(GUI.Button(new Rect(150,370,169,159),"6",skin.customStyles[15]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level6");
					}
				}
				
				else{
					GUI.DrawTexture(new Rect(140,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("7")=="on"){
					if(GUI.Button(new Rect(340,370,169,159),"7",skin.customStyles[16]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level7");
					}
				}
				else{
					GUI.DrawTexture(new Rect(330,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("8")=="on"){
					if(GUI.Button(new Rect(530,370,169,159),"8",skin.customStyles[17]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level8");
					}
				}
				else{
					GUI.DrawTexture(new Rect(520,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("9")=="on"){
					if(GUI.Button(new Rect(720,370,169,159),"9",skin.customStyles[18]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level9");
					}
				}
				else{
					GUI.DrawTexture(new Rect(710,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("10")=="on"){
					if(GUI.Button(new Rect(910,370,169,159),"10",skin.customStyles[19]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level10");
					}
				}
				else{
					GUI.DrawTexture(new Rect(900,370,169,159),lockScreenTexture);
				}
			}
			if(innerLevel==1){
				// The second page uses the same unlock rule for levels 11 to 20. Unlike level 1 on
				// the first page, level 11 also needs its key.
				if(PlayerPrefs.GetString("11")=="on"){
					if(GUI.Button(new Rect(150,170,169,159),"11",skin.customStyles[20]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level11");
					}
				}
				else{
					GUI.DrawTexture(new Rect(140,170,169,159),lockScreenTexture);
				}
				if(PlayerPrefs.GetString("12")=="on"){
					if(GUI.Button(new Rect(340,170,169,159),"12",skin.customStyles[21]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level12");
					}
				}
				else{
					GUI.DrawTexture(new Rect(330,170,169,159),lockScreenTexture);
				}
				
				
				if(PlayerPrefs.GetString("13")=="on"){
					if(GUI.Button(new Rect(530,170,169,159),"13",skin.customStyles[22]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level13");
					}
				}
				else{
					GUI.DrawTexture(new Rect(520,170,169,159),lockScreenTexture);
				}
				
				
				
				if(PlayerPrefs.GetString("14")=="on"){
					if(GUI.Button(new Rect(720,170,169,159),"14",skin.customStyles[23]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level14");
					}
				}
				else{
					GUI.DrawTexture(new Rect(710,170,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("15")=="on"){
					if(GUI.Button(new Rect(910,170,169,159),"15",skin.customStyles[24]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level15");
					}
				}
				else{
					GUI.DrawTexture(new Rect(900,170,169,159),lockScreenTexture);
				}
				
				
				
				if(PlayerPrefs.GetString("16")=="on"){
					if(GUI.Button(new Rect(150,370,169,159),"16",skin.customStyles[25]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level16");
					}
				}
				
				else{
					GUI.DrawTexture(new Rect(140,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("17")=="on"){
					if(GUI.Button(new Rect(340,370,169,159),"17",skin.customStyles[26]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level17");
					}
				}
				else{
					GUI.DrawTexture(new Rect(330,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("18")=="on"){
					if(GUI.Button(new Rect(530,370,169,159),"18",skin.customStyles[27]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level18");
					}
				}
				else{
					GUI.DrawTexture(new Rect(520,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("19")=="on"){
					if(GUI.Button(new Rect(720,370,169,159),"19",skin.customStyles[28]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level19");
					}
				}
				else{
					GUI.DrawTexture(new Rect(710,370,169,159),lockScreenTexture);
				}
				
				if(PlayerPrefs.GetString("20")=="on"){
					if(GUI.Button(new Rect(910,370,169,159),"20",skin.customStyles[29]))
					{
						if(PlayerPrefs.GetInt("sound")==0){
						audio.PlayOneShot(menu_click_sound);
						}
						Application.LoadLevel("level20");
					}
				}
				else{
					GUI.DrawTexture(new Rect(900,370,169,159),lockScreenTexture);
				}
			}



			// These two buttons set the page to 0 and to 1. The grid blocks above have already run
			// in this pass, so the new page is drawn from the next OnGUI call.
			if(GUI.Button(new Rect(180,560,154,121),string.Empty,skin.customStyles[30]))
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
					}
				innerLevel = 0;
			}
			if(GUI.Button(new Rect(900,560,154,121),string.Empty,skin.customStyles[31]))
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
					}
				innerLevel = 1;
			}

			// Returns to the main screen; the banner is shown again here because entering the grid
			// hid it.
			if(GUI.Button(new Rect(430,560,380,121),string.Empty,skin.customStyles[32]))
			{
				if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(menu_click_sound);
					}
					ScreenNo = 0;
				BaiduAdsScript.OnShowBannerButtonClick();
			}
		}

		if (ScreenNo == 4) {
						// Screen 4 is a single button covering the whole 1280x800 area, so a click
						// anywhere returns to the main screen.
						if (GUI.Button(new Rect (0, 0, 1280, 800), string.Empty, skin.customStyles [41])) {
								ScreenNo = 0;
						}
				}


		// The quit prompt draws background1, then blackPati, then the quitttt texture on top. Its
		// first button quits the app; the second returns to screen 0 and shows the banner.
		if (ScreenNo == 3) {
			
					GUI.DrawTexture(new Rect(0,0,1280,800),background1);
					GUI.DrawTexture(new Rect(0,0,1280,800),blackPati);
					GUI.DrawTexture(new Rect(180,170,921,111),quitttt);
					if(GUI.Button(new Rect(370,350,154,121),string.Empty,skin.customStyles[38]))
							{
								Application.Quit();
							}
					if(GUI.Button(new Rect(700,350,154,121),string.Empty,skin.customStyles[39]))
							{
						ScreenNo = 0;
						BaiduAdsScript.OnShowBannerButtonClick();
							}
				}
		
		
		// Runs last, so a back-key press on Android switches to the quit prompt from any screen,
		// and the prompt is drawn from the next OnGUI call. The banner is left as it is here, so
		// pressing back from the grid and then the prompt's second button shows the banner again.
		if(Application.platform == RuntimePlatform.Android){
			if (Input.GetKeyDown(KeyCode.Escape)) { 
				ScreenNo = 3;
			}	
		}
	}
	void  Update ()
	{
		
	}

}
