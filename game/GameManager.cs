/*
 * Switches scenes for the whole game, and every overload ends in the three-argument ChangeScene.
 * That method records the requested scene in LoadingControl and picks a music track from the scene
 * name through SoundManager. For gameplay scenes it also moves the AdWhirl banner to the bottom
 * centre. It then loads either the scene itself or the "LoadingMenu" scene.
 */
using UnityEngine;

public class GameManager
{
	public static  bool showAdsInterstitial = false;
	public static void ChangeScene(string sceneName)
	{
		ChangeScene(sceneName, false);
	}

	public static void ChangeScene(string sceneName, bool directly)
	{
		ChangeScene(sceneName, directly, null);
	}
	
	public static void ChangeScene(string sceneName, bool directly, string[] parameters)
	{
		// Both fields are set before any load starts, so the name checks below and any later
		// reader of LoadingControl see the requested scene.
		LoadingControl.nextLevel = sceneName;
		LoadingControl.currentLevel = sceneName;

		// Comparisons are exact and case-sensitive. A name matching no branch, such as
		// "SelectChopper", leaves the music and banner as they were.
		if ( LoadingControl.currentLevel == "Intro" )
        {
			SoundManager.Instance().PlayMusic( "open" );
		}
		else if ( LoadingControl.currentLevel == "MenuPrincipal" || LoadingControl.currentLevel == "MapaNiveis" || LoadingControl.currentLevel == "Resultado" )
        {
			SoundManager.Instance().PlayMusic( "menu" );
		}
		else if ( LoadingControl.currentLevel == "TUTORIAL" || LoadingControl.currentLevel == "nivel1" || LoadingControl.currentLevel == "nivel6" || LoadingControl.currentLevel == "nivel9" )
        {
			SoundManager.Instance().PlayMusic( "gameplay1" );
			
			// Centres the banner horizontally at the bottom edge: x = width/2 − maxWidth/2, y =
			// height − maxHeight. For a 960×640 screen and a 320×50 banner this gives (320, 590).
			// Each gameplay branch repeats this placement.
			AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
		}
		else if ( LoadingControl.currentLevel == "nivel2" || LoadingControl.currentLevel == "nivel5" || LoadingControl.currentLevel == "nivel10" || LoadingControl.currentLevel == "nivel12" || LoadingControl.currentLevel == "nivel13" )
        {
			SoundManager.Instance().PlayMusic( "gameplay2" );
			
			AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
		}
		else if ( LoadingControl.currentLevel == "nivel3" || LoadingControl.currentLevel == "nivel4" || LoadingControl.currentLevel == "nivel11" )
        {
			SoundManager.Instance().PlayMusic( "gameplay3" );
			
			AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
		}
		else if ( LoadingControl.currentLevel == "nivel7" || LoadingControl.currentLevel == "nivel8" )
        {
			SoundManager.Instance().PlayMusic( "gameplay4" );
			
			AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
		}

		// The one- and two-argument overloads pass false, so by default the load goes through the
		// loading screen.
		if( directly )
        {
			Application.LoadLevel(sceneName);
		}
		else
        {
			// The target is not passed here; it travels only through the LoadingControl fields set
			// above.
			Application.LoadLevel("LoadingMenu");
		}
	}
}
