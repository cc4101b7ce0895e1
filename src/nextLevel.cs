/*
 * Flags a finished hole: any collision sets the static loadNextLevel to 1, zeroes timeAfterhole
 * and plays the hole sound if sound is on.
 */
using UnityEngine;

public 	class  nextLevel : MonoBehaviour {
	public 	GameObject  ball;
	public Texture background;
 public static	float  loadNextLevel;
	public AudioClip holeSound;
	
 public static 	float  timeAfterhole;
	

void  OnCollisionEnter ( Collision  col  ){
		 loadNextLevel = 1; 
			timeAfterhole = 0;
		if(PlayerPrefs.GetInt("sound")==0){
				audio.PlayOneShot(holeSound);
				}
	
	}
	void  Start (){
		loadNextLevel = 0;
	}
	void  OnGUI (){
	
		
	}
	void  Update (){
		
	}
}
