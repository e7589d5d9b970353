/*
 * At scene start, picks the music and the ad banner position by the upper-cased name of the loaded
 * scene. In INTRO it also loads the stored effect and music volumes into SoundManager, and writes
 * a default of 5 for any key that is missing. Scene names not listed here change nothing.
 */
using UnityEngine;

public class StageControl : MonoBehaviour {

	private string currentState;

	// Use this for initialization
	void Start () {
		currentState = Application.loadedLevelName.ToUpper();
		gameObject.name = "STAGE CONTROL";

		if(currentState == "INTRO"){
			if(PlayerPrefs.HasKey("volumefx")){
				SoundManager.Instance().SetFXVolume(PlayerPrefs.GetFloat("volumefx"));
			}else{
				PlayerPrefs.SetFloat("volumefx", 5f);
				SoundManager.Instance().SetFXVolume(5f);
			}

			if(PlayerPrefs.HasKey("volumemus")){
				SoundManager.Instance().SetMusicVolume(PlayerPrefs.GetFloat("volumemus"));
			}else{
				PlayerPrefs.SetFloat("volumemus", 5f);
				SoundManager.Instance().SetMusicVolume(5f);
			}

			SoundManager.Instance().PlayMusic("open");
			// x is 0 and y is the screen height minus GetMaxHeight(true).
			AdWhirlBanner.GetInstance().SetPosition(0,Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true));
			AdWhirlBanner.GetInstance().SetVisible(true);


		}else if(currentState == "MENUPRINCIPAL"){
			SoundManager.Instance().PlayMusic("menu");
			AdWhirlBanner.GetInstance().SetPosition(Screen.width-AdWhirlBanner.GetInstance().GetMaxWidth(true),0);
			AdWhirlBanner.GetInstance().SetVisible(true);

		}else if(currentState == "MAPANIVEIS"){
			SoundManager.Instance().PlayMusic("menu");
			// Centres the banner horizontally: a 480 wide screen and a 320 wide banner give x 80.
			AdWhirlBanner.GetInstance().SetPosition(Screen.width/2-AdWhirlBanner.GetInstance().GetMaxWidth(true)/2,Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
			AdWhirlBanner.GetInstance().SetVisible(true);
			
		}else if(currentState == "TUTORIAL" || currentState == "NIVEL1"){
			SoundManager.Instance().PlayMusic("gameplay1");
			AdWhirlBanner.GetInstance().SetVisible(false);
			
		}
		
	}
}
