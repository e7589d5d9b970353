using UnityEngine;
using static Cena;

/// <summary>
/// Screens of other versions of the game, each under its class name; the old tutorial under
/// "Tutorial", the name selecionarCena loads. They keep their own behaviour and routes.
/// </summary>
public static class Antigas
{
	public static void Registra()
	{
		Host.RegisterScene("LogoFade", () => Script<LogoFade>(Camera("LogoFade").gameObject));
		Host.RegisterScene("Entrada", () => Script<Entrada>("Entrada"));
		Host.RegisterScene("botaoMenuGeral", () => Script<botaoMenuGeral>("botaoMenuGeral"));
		Host.RegisterScene("selecCena", () => Script<selecCena>("selecCena"));
		Host.RegisterScene("selecionarCena", () => Script<selecionarCena>("selecionarCena"));
		Host.RegisterScene("HowtoPlay", () => Script<HowtoPlay>("HowtoPlay"));
		Host.RegisterScene("optionsez", Optionsez);
		Host.RegisterScene("Tutorial", Tutorial);
		Host.RegisterScene("TapjoyUnitTest", () => Script<TapjoyUnitTest>("TapjoyUnitTest"));
	}

	static void Optionsez()
	{
		// Rows before the GUI camera: difficulty on top, the LEDs of music and effects, the controls,
		// menu and reset at the bottom; the lit LEDs stand behind their buttons, the reset dialog in front.
		CameraGui = Camera("CameraGUI", 0, 0, -10);
		optionsez opcoes = Script<optionsez>("optionsez");
		opcoes.Sdireita = Objeto("Sdireita", null, 3, 3.5f);
		opcoes.direita = Botao("direita", opcoes.Sdireita, opcoes, "goDireita");
		opcoes.Sesquerda = Objeto("Sesquerda", null, -3, 3.5f);
		opcoes.esquerda = Botao("esquerda", opcoes.Sesquerda, opcoes, "goEsquerda");
		opcoes.dificuldade = Botao("dificuldade", null, null, null, 0, 4.5f);
		opcoes.easy = Botao("easy", null, null, null, 0, 3.5f).gameObject;
		opcoes.normal = Botao("normal", null, null, null, 0, 3.5f).gameObject;
		opcoes.hard = Botao("hard", null, null, null, 0, 3.5f).gameObject;
		Botao("menu", null, opcoes, "goMenu", -6, -4.5f);
		Botao("resetar", null, opcoes, "Reset", 6, -4.5f);
		opcoes.reset = Objeto("reset", null, 0, 0, -2);
		opcoes.Yes = Botao("Sim", opcoes.reset, opcoes, "Sim", -1.5f, 0);
		opcoes.No = Botao("Nao", opcoes.reset, opcoes, "Nao", 1.5f, 0);
		opcoes.Controles = Objeto("Controles", null, 0, -3);
		Botao("Controls", opcoes.Controles, opcoes, "Controls");
		opcoes.ledsMus = new GameObject[10];
		opcoes.ledsSFX = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			float x = (i - 4.5f) * 1.2f;
			Botao("ledm" + (i + 1), null, opcoes, "ledm" + (i + 1), x, 1.5f);
			Botao("leds" + (i + 1), null, opcoes, "leds" + (i + 1), x, -0.5f);
			opcoes.ledsMus[i] = Botao("luzMusica" + (i + 1), null, null, null, x, 1.5f, 0.5f).gameObject;
			opcoes.ledsSFX[i] = Botao("luzEfeitos" + (i + 1), null, null, null, x, -0.5f, 0.5f).gameObject;
		}
		opcoes.reset.SetActiveRecursively(false);
	}

	/// <summary>The old tutorial: its HUD, the helicopter, a victim, the base and the two cameras.</summary>
	static void Tutorial()
	{
		Objeto("terreno").AddComponent<Collider>().size = new Vector3(2000, 1, 2000);
		GameObject moveto = Objeto("moveto"), objetivo = Objeto("objetivo", null, 300, 1, 300);
		Camera menu = Camera("CameraMenu", 0, 1000, 0);
		menu.transform.rotation = Quaternion.Euler(90, 0, 0);
		Camera heliCamera = Camera("CameraHelicoptero", -60, 80, 0);
		heliCamera.transform.rotation = Quaternion.LookRotation(new Vector3(60, -80, 0));

		GameObject heli = (GameObject)Object.Instantiate(Niveis.Helicoptero(), new Vector3(0, 2, 0), Quaternion.identity);
		heli.name = "heli_arrumado";
		// The helicopter's camera follows it, so a tap reaches ground ahead wherever it flies.
		heliCamera.transform.parent = heli.transform;
		GameObject missao = Niveis.Resgate("MissaoTutorial", false);
		missao.transform.localPosition = new Vector3(200, 1, 200);
		foreach (GameObject vitima in missao.GetComponent<MissionInfo>().vitimas) vitima.AddComponent<coliderVitima>();
		GameObject basefinal = Objeto("base", null, 0, 1, 0);
		basefinal.AddComponent<Collider>().size = new Vector3(30, 1, 30);

		HUDtutorial2 hud = Script<HUDtutorial2>("HUDtutorial2");
		hud.Moveto = moveto;
		hud.Objetivo = objetivo;
		hud.vitimaTexto = missao;
		hud.heliTexto = heli;
		hud.basefinal = basefinal;
		hud.limitesx = hud.limitesz = new Vector2(900, -900);
		Tutorial tutorial = Script<Tutorial>("Tutorial");
		tutorial.Moveto = moveto;
		tutorial.Objetivo = objetivo;
		ClicktoMissionTUTORIAL clique = Objeto("ClicktoMissionTUTORIAL").AddComponent<ClicktoMissionTUTORIAL>();
		clique.cam = menu;
		clique.hud = hud;

		GameObject fogo = Objeto("fogo", null, -200, 1, 200);
		FogoTriggerTUTORIAL gatilho = fogo.AddComponent<FogoTriggerTUTORIAL>();
		gatilho.fire = fogo.AddComponent<ParticleEmitter>();
		gatilho.fogopai = fogo;
		gatilho.firelive = 1;
		gatilho.helicoptero = heli;
	}
}
