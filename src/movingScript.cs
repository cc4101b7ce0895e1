using UnityEngine;
/// <summary>
/// Orbits this object around the target by horizontal drag while no shot is moving.
/// </summary>
public 	class  movingScript : MonoBehaviour {
public 	Transform  target;
	private 	float  speed = 5;
	void  Start () {
		
	
	}
void  Update () {
		
		if(Input.GetMouseButton(0) && !cameraScript.movment && !cameraScript.blockMyCurser){
			// GetTouch(0) needs an active touch; a mouse has none, and its "Mouse X" is 0 while it rests.
			if(Input.touchCount == 0 || Input.GetTouch(0).phase == TouchPhase.Moved){
				transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X")*2);
			}
		}
	
	}
}
