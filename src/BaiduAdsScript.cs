/*
 * Looks up the current Android activity through Unity's player class on start, asks it to set up a
 * plaque ad and a banner, then lets static button handlers forward show and hide calls to it.
 */
using UnityEngine;  
  
public class BaiduAdsScript : MonoBehaviour {  
      
    AndroidJavaClass mJc;  
    /// <summary>
    /// Static so the static handlers can reach it, and they skip their call while it is null,
    /// before Start runs or when no activity was returned.
    /// </summary>
    static  AndroidJavaObject mJo;  
     public delegate void AndroidJavaRunnable();
    // Use this for initialization  
    void Start () {  
       // Kept across scene loads, so that mainMenu finds this clone and makes no other.
       DontDestroyOnLoad(gameObject);
       mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
       mJo = mJc.GetStatic<AndroidJavaObject>("currentActivity");
        if(mJo!=null){
            mJo.Call("IntialTablePlaque","YOUR_APP_ID","YOUR_PLAQUE_AD_ID"); 
        }else{
            Debug.LogError("nullll activity");
        }
        if(mJo!=null){
            mJo.Call("InitalBanner","YOUR_APP_ID","YOUR_BANNER_AD_ID"); 
        }
    }  
    public void inittialie(){
    }
    public static void OnPlaqueButtonClick(){  
       if(mJo!=null){
        mJo.Call("ShowTablePlaque"); 
       }
    }
    public static void OnShowBannerButtonClick(){
       if(mJo!=null){
        mJo.Call("ShowBanner",1);  
       }
    }
    public static void OnHideBannerButtonClick(){
       if(mJo!=null){
        mJo.Call("HideBanner"); 
       }
    }
  
}  
