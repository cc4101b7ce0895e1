using UnityEngine;
/// <summary>
/// On the level's main camera: follows the ball while a shot moves, runs the level clock, the pause
/// buttons and the HUD, and ends the level; the statics are shared with shooterScript and movingScript.
/// </summary>
public 	class  cameraScript : MonoBehaviour {
	public static bool movment = false;
	public static bool blockMyCurser = false;
	public static bool gamePauseButton = false;
	public static bool destroyMyBall = false;
	public static bool instiatemyStuff = false;
	public static float GameTime;
	public static float timeDelay;
	public GameObject ball;
	public GUISkin skin;
	private Vector3 offset;
	void  Start ()
	{
		// Statics outlive a level, so each level starts unpaused with a full clock.
		movment = false;
		blockMyCurser = false;
		gamePauseButton = false;
		GameTime = shooterScript.gameTime;
	}
	void  Update ()
	{
		// A drag that starts on the held shot button must not turn the camera.
		if(shooterScript.buttonRelease1){
			blockMyCurser = true;
		}
		// The offset is taken while the ball rests and kept while a shot moves.
		if(movment){
			transform.position = ball.transform.position + offset;
		}
		else{
			offset = transform.position - ball.transform.position;
		}
		// The ball has stopped: the aim and the next shot can go.
		if(shooterScript.resetGame){
			movment = false;
			shooterScript.resetGame = false;
		}
		if(nextLevel.loadNextLevel == 1){
			// Two seconds after the hole the next level opens, and the menu's grid (ScreenNo is still
			// 1) shows it.
			nextLevel.timeAfterhole += Time.deltaTime;
			if(nextLevel.timeAfterhole >= 2){
				int level = int.Parse(Application.loadedLevelName.Substring(5)) + 1;
				PlayerPrefs.SetString(level.ToString(),"on");
				BaiduAdsScript.OnPlaqueButtonClick();
				Application.LoadLevel("mainMenu");
			}
		}
		else if(!gamePauseButton){
			GameTime -= Time.deltaTime;
			// Out of time: back to the menu with nothing unlocked.
			if(GameTime < 1){
				Application.LoadLevel("mainMenu");
			}
		}
	}
	void  OnGUI ()
	{
		Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, (Screen.height / shooterScript.ScreenHeight ), 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.Label(new Rect(40,20,300,60),"Strokes: "+shooterScript.TotalStokes);
		GUI.Label(new Rect(40,80,300,60),"Time: "+(int)GameTime);
		if(GUI.Button(new Rect(1140,20,120,120),string.Empty,skin.customStyles[1]))
		{
			gamePauseButton = !gamePauseButton;
		}
		if(gamePauseButton){
			if(GUI.Button(new Rect(540,340,200,120),string.Empty,skin.customStyles[2]))
			{
				Application.LoadLevel("mainMenu");
			}
		}
	}
}
