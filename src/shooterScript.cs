/*
 * Charges and fires the ball on this object's rigidbody. While the on-screen button is held,
 * PressTime swings between 1 and about 5 and is drawn as a bar. Releasing fires one shot away from
 * the main camera, counts a stroke and sets cameraScript.movment. Update then waits for the ball
 * to slow down and resets the shot state, including flags on cameraScript, so the next shot can be
 * charged.
 */
using UnityEngine;

 public 	class  shooterScript : MonoBehaviour {
/// <summary>
/// Virtual layout resolution shared with mainMenu; the GUI Rects in both files are written in these
/// units and scaled to the real screen.
/// </summary>
public 	const  float  ScreenWidth = 1280;
	public 	const  float  ScreenHeight = 800;
 public GUISkin  skin;
 public	static  bool  buttonRelease1 = false;
 public static	bool  buttonRelease2 = false;
 public	Vector3  point;  
 public	Vector3  velocity;  
public 	float  pressButtonForce = 1;
	 public	Transform  pointArrow;  
	 public	float  force;
		private float climbLimit = 5;
		public float progreelengthh = 310;
	public static float PressTime = 1.0f;
	
	public static float gameTime = 120;
	
	public static int TotalStokes = 0;
	public static bool once = false;
	public static bool resetGame = false;
	public Texture progressbarOuterr;
	public Texture progressInnerr;
	public AudioClip hitSound;
	
	
	void  Start ()
	{
		TotalStokes = 0;
		buttonRelease1 = false;
		buttonRelease2 = false;
		once = false;
		resetGame = false;
	
	}
	void  Awake ()
	{
	
	
	
	}
	void  OnGUI ()
	{
		Vector3 scale = new Vector3(Screen.width / ScreenWidth, (Screen.height / ScreenHeight ), 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if (!cameraScript.gamePauseButton && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >= 1) {
			GUI.DrawTexture(new Rect(1100,240, 38, 323), progressbarOuterr);
			// The height is negative, so the bar grows upward from y 575. With progreelengthh at
			// 310, the bar is 62 units high at PressTime 1 and 310 units at PressTime 5.
			GUI.DrawTexture(new Rect(1100,575, 38, -progreelengthh/5*PressTime), progressInnerr);
		}


				if(cameraScript.gamePauseButton == false  && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >=1){
				if(GUI.RepeatButton(new Rect(1000,540,241,239),string.Empty,skin.customStyles[0]) && !buttonRelease2)
				{
					buttonRelease1 = true;
					// While the button is held, PressTime ping-pongs. It climbs by deltaTime+0.1
					// per call until it passes climbLimit 5. The limit then drops to 0, so
					// PressTime falls; once PressTime reaches 1 or less, the limit goes back to 5
					// and it climbs again.
					if(PressTime <= climbLimit)
					{
						PressTime += Time.deltaTime+ 0.1f;
						pressButtonForce = PressTime;
						Debug.Log("PressTime:"+PressTime);
					}
					else{
					if(PressTime >= 5){
							climbLimit = 0;
					}
					PressTime-=Time.deltaTime+0.1f;
					if(PressTime <= 1){
						climbLimit = 5;
					}
					
					pressButtonForce = PressTime;
					Debug.Log("PressTime:"+PressTime);}
				}
				else if(Input.GetMouseButtonUp(0) && buttonRelease1)
				{
						buttonRelease2 = true;
						buttonRelease1 = false;			
						move_my_ball_one_time();
						cameraScript.movment = true;
					if(PlayerPrefs.GetInt("sound")==0){
					audio.PlayOneShot(hitSound);
					}
						}


			}
		}
	void  move_my_ball_one_time (){
	
		
		force = pointArrow.transform.eulerAngles.y;
										TotalStokes++;
		// Short charges are flattened: up to 1.3 becomes 0.2, up to 1.7 becomes 0.8, and above
		// that PressTime is used as is. For example, a charge of 1.5 gives 0.8.
		if( pressButtonForce <=1.3f){
		 pressButtonForce = 0.2f;
		}
		
				else if( pressButtonForce <=1.7f){
					 pressButtonForce = 0.8f;
				}
		GameObject camera = GameObject.FindWithTag("MainCamera");	
	// Pushes along the camera-to-ball offset on the ground plane, so a farther camera gives a
	// stronger shot. An x,z offset of (2, -3) with a force of 0.8 gives (1600, 0, -2400).
	rigidbody.AddForce( (transform.position.x -camera.transform.position.x)*1000*pressButtonForce,0,(transform.position.z - camera.transform.position.z)*1000*pressButtonForce);
		once = true;
		PressTime  = 1;
	}
	void  Update ()
	{
		// Once a shot is under way and speed is at or below 1.3, the ball is stopped dead and
		// every shot flag is cleared. A speed of exactly zero does not enter this branch.
		if(rigidbody.velocity.magnitude <=1.3 && once == true)
		{	
			if(rigidbody.velocity.magnitude != 0)
				
						{
							rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
			buttonRelease1 = false;
			 buttonRelease2 = false;
			resetGame = true;
			 pressButtonForce = 1;
			 cameraScript.timeDelay = 1;
			 cameraScript.destroyMyBall = false;
			 cameraScript.instiatemyStuff = false;
			 cameraScript.blockMyCurser = false;
			PressTime = 1;
			once = false;
			Debug.Log("Now intiate");
						
						}
		}
	}
}
