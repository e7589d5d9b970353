/*
 * Checks the menu scenes by opening each one through Jogo and acting as the user. Covered are the
 * splash and intro, the main menu, options with their arrows, volumes and reset, the credits, the
 * level map, the helicopter choice with its unlock and store buttons, the results and the video.
 * Most tests start with Jogo.Abre, so the saved statics begin from Limpa's first-run values. Some
 * set statics or PlayerPrefs after opening and then call Host.LoadScene, so the scene starts from
 * those values without another reset. Checks read the loaded scene, active objects, drawn items,
 * recorded events and saved prefs.
 */
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The jobs of the menu scenes, each run from its scene in the player with the user's input.</summary>
public class MenusTests
{
	[Fact]
	public void LoadingMenuSendsStatisticsAsksForTheInterstitialAndLoadsTheNextLevel()
	{
		// Both are set before the scene opens, since LoadingMenu acts on them at start: it asks
		// for the interstitial, sends the statistics for the next level and loads it. With no
		// platform set, the form reports the editor.
		GameManager.showAdsInterstitial = true;
		LoadingControl.nextLevel = "Creditos";
		Abre("LoadingMenu");
		Assert.True(Houve("java result.displayInterstitial"));
		Assert.True(Houve("form for http://www.gamestudio.example/games/htr/statistics.php kept, not sent: platform=UnityEditor, identifier=host-device, scene_item=Creditos"));
		Assert.Equal("Creditos", Application.loadedLevelName);
	}

	[Fact]
	public void SplashTapSkipsToTheSecondLogoWithSoundThenIntro()
	{
		Abre("GalbeLorIntro");
		Assert.True(Ativo("cylaviaSplash"));
		// The first tap skips the first logo and starts the second with its sound; the second tap
		// and wait reach Intro.
		Faz("tap 10 10", "wait 0.7");
		Assert.False(Ativo("cylaviaSplash"));
		Assert.True(Ativo("galbelorSplash"));
		Assert.True(Houve("sound splash"));
		Faz("tap 10 10", "wait 2.5");
		Assert.Equal("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void IntroLoadsSettingsPlaysOpenAndATapGoesToTheMainMenu()
	{
		Abre("Intro");
		// Intro writes the volumes 5 set by Limpa, and the open sound plays at 5 / 10 = 0.5.
		Assert.Equal(5f, PlayerPrefs.GetFloat("volumemus"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("volumefx"));
		Assert.True(Houve("sound open at volume 0.5"));

		PlayerPrefs.SetFloat("volumemus", 8);
		PlayerPrefs.SetInt("Heli", 3);
		// Reloaded without Abre, so Intro reads the prefs written here into the statics instead of
		// Limpa's values.
		Host.LoadScene("Intro");
		Host.Step(1 / 30f);
		Assert.Equal(3, RescueMainSave.Heli);
		Assert.Equal(8f, RescueMainSave.volumemus);

		Faz("tap 500 400");
		// The tap loads LoadingMenu at once; one more wait lets it load the main menu.
		Assert.Equal("LoadingMenu", Application.loadedLevelName);
		Faz("wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuButtonsReachTheirScenesAndLinksAndEscapeQuits()
	{
		// Each case pairs a button with the scene it should load, and each case reopens the menu.
		foreach (string[] caso in new[] { new[] { "Play", "MapaNiveis" }, new[] { "Options", "Options" }, new[] { "Credits", "Creditos" } })
		{
			Abre("MenuPrincipal");
			Faz("click " + caso[0], "wait 0.1");
			Assert.Equal(caso[1], Application.loadedLevelName);
		}
		Abre("MenuPrincipal");
		Faz("click Facebook", "click Twitter");
		Assert.True(Houve("open http://www.facebook.com/pages/"));
		Assert.True(Houve("open http://twitter.com/studiogames"));
		Faz("key Escape");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void OptionsArrowsClampTheRowsSetVolumesAndXSaves()
	{
		Abre("Options");
		// From 2, two right taps stop at 3 and four left taps stop at 1, so the arrows clamp the
		// row.
		Toca("flechaDireita"); Toca("flechaDireita");
		Assert.Equal(3, RescueMainSave.dificult);
		for (int i = 0; i < 4; i++) Toca("flechaEsquerda");
		Assert.Equal(1, RescueMainSave.dificult);

		// This tap sets music to 3, and the sound manager's source follows at 3 / 10 = 0.3.
		Faz("tap 471 334");
		Assert.Equal(3f, RescueMainSave.volumemus);
		Assert.Equal(0.3f, GameObject.Find("SOUND MANAGER").GetComponent<AudioSource>().volume, 3);
		// The fx row is set to 7 and then to 3, each change playing the Fx sound at the new volume
		// divided by 10.
		Faz("tap 683 239", "wait 1.1", "tap 471 239");
		Assert.True(Houve("sound Fx at volume 0.7"));
		Assert.True(Houve("sound Fx at volume 0.3"));

		// The tap at (100, 100) is the X: it saves difficulty and both volumes, then returns to
		// the main menu.
		Faz("tap 100 100", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("dificult"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("volumemus"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("volumefx"));
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsResetAsksThenYesRestoresDefaultsKeepingChoppersAndNoCloses()
	{
		Abre("Options");
		// Set after opening, so No is seen to leave level 6 alone, and Yes is seen to clear the
		// level pref and restore volume 5 while keeping the 19 unlocked choppers.
		RescueMainSave.choppersUnlocked = 19;
		RescueMainSave.nivel = 6;
		PlayerPrefs.SetInt("nivel", 6);
		Toca("btnResetGame");
		Faz("wait 0.05");
		Toca("btnNo");
		Faz("wait 0.05");
		// No closes the question, and the options frame is drawn again.
		Assert.Contains(Host.Drawn, d => d.name == "frameOptions");
		Assert.Equal(6, RescueMainSave.nivel);

		Toca("btnResetGame");
		Faz("wait 0.05");
		Toca("btnYes");
		Assert.Equal(0, RescueMainSave.nivel);
		Assert.False(PlayerPrefs.HasKey("nivel"));
		Assert.Equal(19, PlayerPrefs.GetInt("choppersUnlocked"));
		Assert.Equal(5f, RescueMainSave.volumemus);
	}

	[Fact]
	public void OptionsEscapeReturnsWithoutSaving()
	{
		Abre("Options");
		Toca("flechaDireita");
		// The changed difficulty is dropped: Escape returns without writing the dificult pref.
		Faz("key Escape", "wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("dificult"));
	}

	[Fact]
	public void CreditsScrollAndWrapAndATapReturnsToTheMenu()
	{
		Abre("Creditos");
		Creditos creditos = (Creditos)Object.FindObjectsOfType(typeof(Creditos))[0];
		float inicio = creditos.posY;
		Faz("wait 1");
		Assert.True(creditos.posY < inicio);
		// -1410 is past the end of the text, so one frame later posY has wrapped back near the
		// bottom of the screen.
		creditos.posY = -1410;
		Faz("wait 0.05");
		Assert.Equal(Screen.height - 20 - 0.75f, creditos.posY, 2);
		Faz("tap 5 5", "wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	[Fact]
	public void MapOpensSavedLevelsShowsTheMedalAndChoosesTheScene()
	{
		Program.Registra();
		Limpa();
		// The map reads the reached level and the per-level rescue count from PlayerPrefs: with
		// level 3, icons 0..3 are green and 4 is red, and 14 rescues on level 2 show the gold
		// medal.
		PlayerPrefs.SetInt("nivel", 3);
		PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena2", 14);
		Host.LoadScene("MapaNiveis");
		Faz("wait 0.05");
		Assert.True(Ativo("IconeVerde3"));
		Assert.False(Ativo("IconeVerde4"));
		Assert.True(Ativo("IconeVermelho4"));

		// Choosing a level already reached marks the run as a replay, and Play leads to the
		// chopper choice.
		Faz("click IconeVerde2");
		Assert.True(Ativo("ouro"));
		Assert.Equal("PEOPLE RESCUED    14", Texto("txt2"));
		Assert.True(RescueMainSave.isReplayingLevel);
		Faz("click btnPlay", "wait 0.1");
		Assert.Equal("SelectChopper", Application.loadedLevelName);
	}

	[Fact]
	public void MapPlaysTheTutorialBackReturnsAndPastTenOpensTheSecondPanel()
	{
		Abre("MapaNiveis");
		Faz("click IconeVerde0", "click btnPlay", "wait 0.1");
		Assert.Equal("TUTORIAL", Application.loadedLevelName);

		Abre("MapaNiveis");
		Faz("click btnBack", "wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);

		Abre("MapaNiveis");
		Faz("key Escape", "wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);

		Abre("MapaNiveis");
		// A level past ten opens the second panel in place of the first.
		RescueMainSave.nivel = 11;
		Host.LoadScene("MapaNiveis");
		Faz("wait 0.1");
		Assert.True(Ativo("Panel_levelSelect_2"));
		Assert.False(Ativo("Panel_levelSelect_1"));
		Assert.True(Ativo("IconeVerde11"));
	}

	[Fact]
	public void UnlockWithEnoughCashSpendsItAndSavesTheMaskAndTheLockKeepsPlayOut()
	{
		Abre("SelectChopper");
		// The cash pref is set before reloading so the screen starts with 5000. The next chopper
		// costs 2000 and is locked, so Play neither leaves nor saves a helicopter.
		PlayerPrefs.SetInt("CASH", 5000);
		Host.LoadScene("SelectChopper");
		Faz("click SETADIREITA", "wait 0.5");
		Assert.Equal("2000", Texto("price"));
		Assert.True(Ativo("Lock"));
		Faz("click PLAY", "wait 0.1");
		Assert.Equal("SelectChopper", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("Heli"));

		Faz("click UNLOCK");
		Assert.True(Ativo("UNLOCK"));
		Faz("click SPEND", "wait 0.1");
		// Spending leaves 5000 − 2000 = 3000; the unlocked mask goes from 1 to 3, adding the
		// second chopper.
		Assert.Equal(3000, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(3, PlayerPrefs.GetInt("choppersUnlocked"));
		Assert.False(Ativo("Lock"));
		Assert.True(Ativo("CHOPPERS"));

		// Two choppers on, 3000 is not enough, so unlock offers to get points. The first Escape
		// closes that offer and the second returns to the map.
		Faz("click SETADIREITA", "wait 0.5", "click SETADIREITA", "wait 0.5", "click UNLOCK");
		Assert.True(Ativo("GET POINTS"));
		Faz("key Escape", "wait 0.1");
		Assert.True(Ativo("CHOPPERS"));
		Faz("key Escape", "wait 0.1");
		Assert.Equal("MapaNiveis", Application.loadedLevelName);
	}

	[Fact]
	public void OnThePhoneBuyRestoreAndEarnAskTheirServicesAndNothingIsPaid()
	{
		Program.Registra();
		Limpa();
		// On the phone platform, buy asks the store plugin for request 1 with a product id, and
		// restore asks for request 2 with none. Earn opens the offer wall, and none of them
		// changes the lock, the mask or the 100 cash.
		Host.SetPlatform(RuntimePlatform.Android);
		PlayerPrefs.SetInt("CASH", 100);
		Program.Abre("SelectChopper");
		Faz("click SETADIREITA", "wait 0.5", "click BUY", "wait 1");
		Assert.True(Houve("java com.galbelor.plugins.android_billing.StoreManager.Request(1, com.galbelor.rescueteam.heli01, BillingFacadeObject)"));
		Faz("click RESTORE", "wait 1");
		Assert.True(Houve("java com.galbelor.plugins.android_billing.StoreManager.Request(2, , BillingFacadeObject)"));
		Assert.True(Ativo("CHOPPERS"));
		Faz("click UNLOCK", "click EARN", "wait 6");
		Assert.True(Houve("java result.showOffers()"));
		Assert.True(Ativo("Lock"));
		Assert.Equal(1, RescueMainSave.choppersUnlocked);
		Assert.Equal(100, selectChopper.cash);
	}

	[Fact]
	public void ChopperScreenAnnouncesTheFreeUnlockAtLevelThreeAndPlaysTheChosenLevel()
	{
		Abre("SelectChopper");
		// Reaching level 3 announces the free unlock, and Play loads the level named in
		// nomeDacena.
		RescueMainSave.nivel = 3;
		RescueMainSave.nomeDacena = "nivel3";
		Host.LoadScene("SelectChopper");
		Faz("wait 0.05");
		Assert.True(Ativo("HELI_UNLOCK"));
		Faz("click PLAY", "wait 0.1");
		Assert.Equal("nivel3", Application.loadedLevelName);
	}

	[Fact]
	public void ResultsCountPointsShowMedalsSaveTheRecordAndOkReturnsToTheMap()
	{
		Program.Registra();
		Limpa();
		RescueMainSave.resgatesatual = 3;
		RescueMainSave.IncendioCombatido = 2;
		RescueMainSave.nomeDacena = "nivel2";
		HUDResults.level = 2;
		HUDResults.silver = true;
		Host.LoadScene("Resultado");
		// The result panel is switched off before the frame, so its being active again shows the
		// scene chose it itself; the same is done with nonPassed below.
		GameObject.Find("passed").SetActiveRecursively(false);
		Faz("wait 0.05");
		Assert.Equal("90", Texto("txtLinha32"));
		Assert.Equal("NEXT LEVEL UNLOCKED", Texto("txtLinha6"));
		Assert.True(Ativo("medalhaPrata"));
		Assert.False(Ativo("medalhaOuro"));
		// The three rescues are saved as the level 2 record.
		Assert.Equal(3f, PlayerPrefs.GetFloat("nivel2rec"));
		Faz("click OK", "wait 0.1");
		Assert.Equal("MapaNiveis", Application.loadedLevelName);

		Limpa();
		// After Limpa, a destroyed helicopter alone picks the failed panel with the crashed text.
		HUDResults.destruiuHeli = true;
		Host.LoadScene("Resultado");
		GameObject.Find("nonPassed").SetActiveRecursively(false);
		Faz("wait 0.05");
		Assert.True(Ativo("nonPassed"));
		Assert.False(Ativo("passed"));
		Assert.Equal(TextFiles.CRASHED, GameObject.Find("nonPassed").transform.Find("txtLinha1").GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void VideoPlaysTheMovieThenGoesToIntro()
	{
		Abre("Video");
		Assert.True(Houve("movie videoIPOD.mp4"));
		// After eight seconds the video scene is still loaded; by 9.5 seconds Intro has loaded.
		Faz("wait 8");
		Assert.Equal("Video", Application.loadedLevelName);
		Faz("wait 1.5");
		Assert.Equal("Intro", Application.loadedLevelName);
	}
}
