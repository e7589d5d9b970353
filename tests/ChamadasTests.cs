/*
 * Calls the game's services directly, with no screen opened: event dispatch, record saving, scene
 * changes, the statistics form, HUD texture placement and label glyphs, and touch hit testing.
 * xUnit builds a new instance for every test, so the constructor runs Program.Registra before each
 * one. Results are read from the listener calls, PlayerPrefs, Host.events, Host.Drawn and the
 * returned rectangles.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs with no screen: the game's own services called directly.</summary>
public class ChamadasTests
{
	public ChamadasTests()
	{
		Program.Registra();
	}

	[Fact]
	public void EventListenerDispatchesToItsOwnListenersAndRemovesEveryMatchingPair()
	{
		EventListener emissor = new GameObject("emissor").AddComponent<EventListener>();
		EventListener outro = new GameObject("outro").AddComponent<EventListener>();
		List<string> chamadas = new List<string>();
		// Records the event type and its target's name, so the asserts show both how many calls
		// were made and which object sent them.
		EventFunction ouvinte = e => chamadas.Add(e.type + " de " + e.target.name);
		emissor.AddEventListener(UnityEvent.COMPLETE, ouvinte);
		// Adding the same pair twice keeps both, so one COMPLETE dispatch calls the listener
		// twice.
		emissor.AddEventListener(UnityEvent.COMPLETE, ouvinte);
		emissor.AddEventListener(UnityEvent.START, ouvinte);
		// The other object shares this pair list, yet its dispatch calls nothing: only pairs added
		// on the dispatching object are reached.
		outro.listenerPairList = emissor.listenerPairList;

		emissor.DispatchEvent(new UnityEvent(UnityEvent.COMPLETE));
		Assert.Equal(new[] { "complete de emissor", "complete de emissor" }, chamadas);

		chamadas.Clear();
		outro.DispatchEvent(new UnityEvent(UnityEvent.COMPLETE));
		Assert.Empty(chamadas);

		// One remove drops both COMPLETE pairs, leaving the START one as the only call.
		emissor.RemoveEventListener(UnityEvent.COMPLETE, ouvinte);
		emissor.DispatchEvent(new UnityEvent(UnityEvent.COMPLETE));
		emissor.DispatchEvent(new UnityEvent(UnityEvent.START));
		Assert.Equal(new[] { "start de emissor" }, chamadas);
	}

	[Fact]
	public void SaveRecordKeepsTheHighestCountUnderTheSceneName()
	{
		// The record only rises: 7 is saved, 4 leaves 7, and 9 replaces it.
		RescueMainSave.resgatesatual = 7;
		RescueMainSave.SaveRecord("nivel3");
		RescueMainSave.resgatesatual = 4;
		RescueMainSave.SaveRecord("nivel3");
		Assert.Equal(7f, PlayerPrefs.GetFloat("nivel3rec"));
		RescueMainSave.resgatesatual = 9;
		RescueMainSave.SaveRecord("nivel3");
		Assert.Equal(9f, PlayerPrefs.GetFloat("nivel3rec"));
	}

	[Fact]
	public void ChangeScenePlaysTheSceneMusicAndGoesThroughLoadingMenuUnlessDirect()
	{
		Host.LoadScene("Intro");
		// Cleared so Houve sees only the sounds played by the calls below.
		Host.events.Clear();

		// Without the direct flag the change passes through LoadingMenu with nextLevel set; with
		// it, Resultado loads at once, each after a single frame.
		GameManager.ChangeScene("nivel7");
		Host.Step(1 / 30f);
		Assert.True(Jogo.Houve("sound gameplay4"));
		Assert.Equal("LoadingMenu", Application.loadedLevelName);
		Assert.Equal("nivel7", LoadingControl.nextLevel);

		GameManager.ChangeScene("Resultado", true);
		Host.Step(1 / 30f);
		Assert.True(Jogo.Houve("sound menu"));
		Assert.Equal("Resultado", Application.loadedLevelName);
	}

	[Fact]
	public void SendStatisticsFillsItsFormWithPlatformSceneGameAndStore()
	{
		// The form's platform and store fields follow the platform set here, and the host keeps
		// the form instead of sending it.
		Host.SetPlatform(RuntimePlatform.Android);
		SendStatistics.send("TRY heli");
		Assert.True(Jogo.Houve("form for http://www.gamestudio.example/games/htr/statistics.php kept, not sent: platform=Android, identifier=host-device, scene_item=TRY+heli, game=Rescue+Team, store=GooglePlay"));
	}

	[Fact]
	public void DrawTexturePlacesEachAlignmentAroundItsAnchor()
	{
		// At 2048 by 1536 a scaled 100 by 50 texture is drawn at 200 by 100, and the alignment
		// moves it around the anchor (400, 300). For MIDDLE_CENTER that gives x 400 − 100 = 300
		// and y 300 − 50 = 250; TOP keeps y at 300, BOTTON gives 200, RIGHT gives x 200 and LEFT
		// keeps 400.
		Screen.width = 2048;
		Screen.height = 1536;
		Texture imagem = new Texture2D(100, 50);
		Rect Em(GenericAlign a) { return GenericHud.DrawTexture(400, 300, 100, 50, imagem, true, a); }
		Assert.Equal(new Rect(300, 250, 200, 100), Em(GenericAlign.MIDDLE_CENTER));
		Assert.Equal(new Rect(300, 300, 200, 100), Em(GenericAlign.TOP_CENTER));
		Assert.Equal(new Rect(200, 300, 200, 100), Em(GenericAlign.TOP_RIGHT));
		Assert.Equal(new Rect(200, 250, 200, 100), Em(GenericAlign.MIDDLE_RIGHT));
		Assert.Equal(new Rect(400, 250, 200, 100), Em(GenericAlign.MIDDLE_LEFT));
		Assert.Equal(new Rect(400, 200, 200, 100), Em(GenericAlign.BOTTON_LEFT));
		Assert.Equal(new Rect(300, 200, 200, 100), Em(GenericAlign.BOTTON_CENTER));
		Assert.Equal(new Rect(200, 200, 200, 100), Em(GenericAlign.BOTTON_RIGHT));
		Assert.Equal(new Rect(400, 300, 200, 100), Em(GenericAlign.TOP_LEFT));
		// GetDrawTextureRect must give the same rectangle as DrawTexture for the same arguments.
		Assert.Equal(Em(GenericAlign.BOTTON_RIGHT), GenericHud.GetDrawTextureRect(400, 300, 100, 50, imagem, true, GenericAlign.BOTTON_RIGHT));
		Assert.Equal(Em(GenericAlign.MIDDLE_LEFT), GenericHud.GetDrawTextureRect(400, 300, 100, 50, imagem, true, GenericAlign.MIDDLE_LEFT));

		// A character with no glyph texture draws nothing and keeps its place.
		Host.RegisterAsset("Reload/letrasBrancas/letra_-1", null);
		Host.Drawn.Clear();
		// Four characters give three draws; the third lands at x 90, so the skipped character
		// still moved the next one on.
		GenericHud.Label("It's", "Reload/letrasBrancas", 0, 0, 1);
		Assert.Equal(new[] { "letra_18", "letra_29", "letra_28" }, Host.Drawn.Select(d => d.name));
		Assert.Equal(90, Host.Drawn[2].rect.x);
	}

	[Fact]
	public void HitTestFlipsTheTouchToGuiCoordinates()
	{
		// Passes only when HitTest turns the touch back into GUI coordinates, where (100, 700)
		// lies in the rectangle at y 650..750 and not in the one at 0..100.
		Host.Tap(100, 700);
		Assert.True(GenericInput.HitTest(new Rect(50, 650, 100, 100)));
		Assert.False(GenericInput.HitTest(new Rect(50, 0, 100, 100)));
	}
}
