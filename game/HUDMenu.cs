/*
 * Runs the main menu: on start it calls a method on the Android activity to show an interstitial
 * and displays a logo at 30% of screen width and 20% of screen height above the bottom. The Play,
 * Credits and Options buttons remove that logo and change scene, the social buttons open web
 * pages, and Escape quits the application.
 */
using UnityEngine;


public class HUDMenu : MonoBehaviour {

    public HUDMenu()
    {

    }

    public void StartBannerAdMob() 
    {
        // Gets the activity singleton through a static Java method, then calls its interstitial
        // method by name.
        AndroidJavaClass unityActivity = new AndroidJavaClass("com.galbelor.rescueteam.RescueTeamActivity");            
        AndroidJavaObject unityActivityUpdate = unityActivity.CallStatic<AndroidJavaObject>("GetInstance_RescueActivity");
		unityActivityUpdate.Call("displayInterstitial"); 
    }
    
    public void Start () {
        StartBannerAdMob();
        HookedViews.ShowLogo(Screen.width * 30 / 100, Screen.height - Screen.height * 20 / 100);
	}

    void OnPressFacebook() 
    {
		Application.OpenURL("http://www.facebook.com/pages/Studio-Page/000000000000000");
	}

    void OnPressTwitter() 
    {
		Application.OpenURL("http://twitter.com/studiogames");
	}

    void OnPressPlay() 
    {
        // The logo shown in Start is removed before every scene change this menu makes.
        HookedViews.RemoveLogo();
        GameManager.ChangeScene("MapaNiveis");
	}

    void OnPressCredits() 
    {
        HookedViews.RemoveLogo();
		GameManager.ChangeScene("Creditos");
	}

    void OnPressOptions() 
    {
        HookedViews.RemoveLogo();
		GameManager.ChangeScene("Options");
	}

    void Update () 
    {   
		if(Input.GetKeyDown(KeyCode.Escape))
       {   
            Application.Quit ();
       }    
     }
}
