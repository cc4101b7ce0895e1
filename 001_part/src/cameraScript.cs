using UnityEngine;
/// <summary>
/// On the level's main camera; the statics are shared with shooterScript and movingScript.
/// </summary>
public 	class  cameraScript : MonoBehaviour {
	public static bool movment = false;
	public static bool blockMyCurser = false;
	public static bool gamePauseButton = false;
	public static bool destroyMyBall = false;
	public static bool instiatemyStuff = false;
	public static float GameTime = 120;
	public static float timeDelay = 1;
}
