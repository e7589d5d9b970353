/*
 * Runs the game's older screens end to end through the Jogo helpers. Each test opens a scene and
 * feeds it taps, clicks, keys and waits as text commands. It then checks what was drawn, which
 * scene is loaded, the events the host recorded, or the saved statics and PlayerPrefs. Jogo.Abre
 * resets the saved-game statics before each scene opens, so a test starts from first-run values
 * whatever ran before it.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The screens of other versions, each run from its scene in the player.</summary>
public class AntigasTests
{
	/// <summary>
	/// True when any draw of that name, of any kind, is in Host.Drawn; unlike the checks that
	/// filter on d.kind, a texture and a button of the same name both count.
	/// </summary>
	static bool Desenhou(string nome) { return Host.Drawn.Any(d => d.name == nome); }

	[Fact]
	public void LogoFadeFadesTheBackgroundShowsTheLogoThenGoesToIntro()
	{
		Abre("LogoFade");
		Camera camera = Um<Camera>();
		// One second in, the mask is not drawn yet; by three seconds the background's red has
		// dropped and the mask shows, and ten more seconds reach Intro.
		Faz("wait 1");
		Assert.False(Desenhou("MaskTexture"));
		float fundo = camera.backgroundColor.r;
		Faz("wait 2");
		Assert.True(camera.backgroundColor.r < fundo);
		Assert.True(Desenhou("MaskTexture"));
		Faz("wait 10");
		Assert.Equal("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void EntradaSizesTheLogoByScreenWidthAndShowsLoadingAfterATouch()
	{
		Abre("Entrada");
		Assert.True(Desenhou("logo4g"));
		Assert.False(Desenhou("loading4g"));
		Faz("tap 10 10");
		Assert.True(Desenhou("loading4g"));

		// Registra and LoadScene without Abre keep the statics, and the width of 480 set before
		// reloading makes Entrada draw the small logo after one short frame.
		Program.Registra();
		Screen.width = 480;
		Host.LoadScene("Entrada");
		Faz("wait 0.05");
		Assert.True(Desenhou("logoIpod"));
	}

	[Fact]
	public void OldMenuPressHidesTheButtonsShowsLoadingAndKeepsTheLinks()
	{
		Abre("botaoMenuGeral");
		Toca("options");
		Faz("wait 0.05");
		// Only texture draws are compared, in draw order, so this fixes both which images remain
		// after the press and the order they are drawn in.
		Assert.Equal(new[] { "fadebranco", "ImagemFacebook", "ImagensTwiter", "logo", "loading" }, Host.Drawn.Where(d => d.kind == "texture").Select(d => d.name));
		Toca("ImagemFacebook");
		Toca("ImagensTwiter");
		// Houve matches on a prefix, so only the start of each opened address is checked.
		Assert.True(Houve("open http://www.facebook.com/pages/Example-Games/"));
		Assert.True(Houve("open http://twitter.com/examplegames"));
	}

	[Fact]
	public void RedDotsChooseTheLevelAndPlayOnTheTutorialSetsLoadingTo()
	{
		Abre("selecCena");
		// The index 3 taps the fourth drawn dot of that name; the chosen level goes both to
		// nomeDacena and to the MiniHeliAnda pref.
		Toca("SetaVermelhaIphoneIpad", 3);
		Assert.Equal("nivel3", RescueMainSave.nomeDacena);
		Assert.Equal(3, PlayerPrefs.GetInt("MiniHeliAnda"));
		Toca("SetaVermelhaIphoneIpad", 0);
		Assert.Equal("TUTORIAL", RescueMainSave.nomeDacena);
		// Loading.to is made non-zero first, so the tap on play is seen to set it back to 0.
		Loading.to = 5;
		Faz("tap 900 700");
		Assert.Equal(0, Loading.to);
	}

	[Fact]
	public void SceneButtonsLoadTheirScenesAndVoltarAsksForAMissingOne()
	{
		Abre("selecionarCena");
		Faz("tap 180 25");
		Assert.Equal("nivel1", Application.loadedLevelName);
		Abre("selecionarCena");
		// The back button names a scene the host has no layout for, and the host records that as
		// an event instead of loading it.
		Faz("tap 440 185");
		Assert.True(Houve("scene Menu_Ipod is not laid out"));
	}

	[Fact]
	public void HowToPlayPagesThroughSevenImagesAndBackReturnsToTheFirst()
	{
		Abre("HowtoPlay");
		// From page 1, six right taps reach pages 2 to 7; on the last page the right arrow is no
		// longer drawn as a button.
		for (int i = 2; i <= 7; i++)
		{
			Toca("setaDir");
			Faz("wait 0.05");
			Assert.True(Desenhou("how" + i));
		}
		Assert.DoesNotContain(Host.Drawn, d => d.kind == "button" && d.name == "setaDir");
		Toca("setaEsq");
		Faz("wait 0.05");
		Assert.True(Desenhou("how6"));
		Toca("howtoplayback");
		Faz("wait 0.05");
		Assert.True(Desenhou("how1"));
	}

	[Fact]
	public void OldOptionsSetDifficultyAndLedsResetSaveAndLeave()
	{
		Abre("optionsez");
		// Difficulty starts at 2 after Limpa, so one right click reaches the top value 3 and hides
		// the right arrow; three left clicks stop at 1 and the easy label shows.
		Faz("click direita", "wait 0.05");
		Assert.Equal(3, RescueMainSave.dificult);
		Assert.False(Ativo("direita"));
		Faz("click esquerda", "click esquerda", "click esquerda", "wait 0.05");
		Assert.Equal(1, RescueMainSave.dificult);
		Assert.True(Ativo("easy"));

		// Each led button sets its volume to its own number, lighting that many lights: music 3
		// leaves the fourth light off.
		Faz("click ledm3", "click leds7");
		Assert.Equal(3f, RescueMainSave.volumemus);
		Assert.Equal(7f, RescueMainSave.volumefx);
		Assert.True(Ativo("luzMusica3"));
		Assert.False(Ativo("luzMusica4"));

		Faz("click resetar");
		Assert.True(Ativo("Sim"));
		// The first Escape only closes the reset question; the second leaves the options, so
		// Controls is gone.
		Faz("key Escape");
		Assert.False(Ativo("Sim"));
		Faz("key Escape");
		Assert.False(Ativo("Controls"));
		Faz("click resetar", "click Nao");
		Assert.False(Ativo("Nao"));

		Faz("click menu", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("dificult"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("volumemus"));
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);

		Abre("optionsez");
		// Set after the scene opens, so the reset is seen to keep the unlocked choppers in
		// PlayerPrefs while difficulty returns to 2 and Options reloads.
		RescueMainSave.choppersUnlocked = 5;
		Faz("click resetar", "click Sim", "wait 0.1");
		Assert.Equal(2, RescueMainSave.dificult);
		Assert.Equal(5, PlayerPrefs.GetInt("choppersUnlocked"));
		Assert.Equal("Options", Application.loadedLevelName);
		Abre("optionsez");
		Faz("key Escape", "key Escape", "wait 0.05");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	/// <summary>Taps where the helicopter's camera shows the target, kept clear of the lever and the action buttons, until near it.</summary>
	static void Rumo(Transform heli, Vector3 alvo, float raio)
	{
		// At most 30 tries of half a second each, so a helicopter that never gets within the
		// radius stops the loop instead of looping forever.
		for (int i = 0; i < 30 && Vector3.Distance(heli.position, alvo) >= raio; i++)
		{
			Vector3 p = Program.NaTela(Camera.main, alvo);
			// The tap is clamped to x 200..1000 and y 150..760, with x at most 640 when y is above
			// 600; a target shown at (1100, 700) is tapped at (640, 700). The invariant culture
			// keeps a dot as the decimal sign in the command.
			Faz(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}", Mathf.Clamp(p.x, 200, p.y > 600 ? 640 : 1000), Mathf.Clamp(p.y, 150, 760)), "wait 0.5");
		}
	}

	[Fact]
	public void OldTutorialGoesFromTheFlyLeverThroughTheMapActionAndHoverToTheEndAndATapSavesTheScore()
	{
		Abre("Tutorial");
		// Reflection reads the private step and message fields of the tutorial HUD, which the
		// asserts below follow through the tutorial.
		FieldInfo passo = typeof(HUDtutorial2).GetField("sumirBotao", BindingFlags.Instance | BindingFlags.NonPublic);
		FieldInfo mensagem = typeof(HUDtutorial2).GetField("MensagemAjuda", BindingFlags.Instance | BindingFlags.NonPublic);
		HUDtutorial2 hud = Um<HUDtutorial2>();
		Transform heli = GameObject.Find("heli_arrumado").transform;
		// A fire left to look the helicopter up stays until one is found.
		Um<FogoTriggerTUTORIAL>().helicoptero = null;
		Faz("wait 3");
		Assert.Equal(1f, mensagem.GetValue(hud));
		Assert.True(Ativo("fogo"));
		// The tap at (50, 700) is the fly lever; four seconds later the helicopter is above 40 and
		// the next message shows.
		Faz("tap 50 700", "wait 4");
		Assert.True(heli.position.y > 40);
		Assert.Equal(1.5f, mensagem.GetValue(hud));
		Faz("tap 512 384", "wait 11", "tap 1000 30", "wait 3");
		Assert.True(RescueMainSave.mapinhaLigado);
		Assert.Equal(4f, mensagem.GetValue(hud));

		Faz("tap 700 50");
		Rumo(heli, new Vector3(200, 1, 200), 60);
		Faz("wait 2", "tap 1000 740", "wait 1");
		Assert.Equal(6f, mensagem.GetValue(hud));
		// Ten taps in the middle step through the text before the lever tap that reaches step 22.
		for (int i = 0; i < 10; i++) Faz("tap 512 384");
		Faz("wait 4", "tap 50 300");
		Assert.Equal(22, passo.GetValue(hud));
		Faz("touch heli_arrumado Vitima1", "touch heli_arrumado Vitima2", "wait 2");
		Assert.Equal(7f, mensagem.GetValue(hud));

		Rumo(heli, new Vector3(0, 1, 0), 55);
		Faz("tap 50 700", "wait 3");
		Assert.Equal(8f, mensagem.GetValue(hud));
		Faz("tap 512 300");
		// The closing tap saves the two rescues under the tutorial's key, level 1 as reached, and
		// 1 as the loading target.
		Assert.Equal(2, PlayerPrefs.GetInt("RescueMainSave.resgatetotalCenaTutorial"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.Equal(1, Loading.to);
	}

	[Fact]
	public void TapjoyTestScreenAsksTheOfferServiceAndShowsTheNetworkError()
	{
		Abre("TapjoyUnitTest");
		// The offer service cannot be reached from the host, so the screen's network error label
		// is what the button leads to.
		Faz("tap 50 110", "wait 0.05");
		Assert.Contains(Host.Drawn, d => d.kind == "label" && d.text.StartsWith("An error ocurred in the network connection."));
	}
}
