/*
 * Hides the ad banner and plays a touch-cancellable movie; once fixed-step time passes maxtime (9
 * s), it docks the banner at the screen bottom, shows it and loads the Intro scene.
 */
using UnityEngine;

public class Video : MonoBehaviour {

	// Use this for initialization
	void Start () {
		timed = 0;
		maxtime = 9f;
		AdWhirlBanner.GetInstance().SetVisible(false);
		iPhoneUtils.PlayMovie("videoIPOD.mp4", Color.black, iPhoneMovieControlMode.CancelOnTouch);
	}
	
	void FixedUpdate () {
		timed += Time.fixedDeltaTime;
		if(timed > maxtime){
			AdWhirlBanner.GetInstance().SetPosition(0, Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true));
			AdWhirlBanner.GetInstance().SetVisible(true);
			
			GameManager.ChangeScene("Intro");
						
		}			
	}
	
	public float maxtime = 9f;
	private float timed;
}
