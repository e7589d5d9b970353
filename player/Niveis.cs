using UnityEngine;
using static Cena;

/// <summary>
/// The levels nivel1 to nivel13 (one layout: GamePlay takes the level from the scene's name) and
/// the TUTORIAL. Inspector values are plain working values: a flat map of 2000 by 2000 around the
/// base, the water 300 units east, a level time of 600 s and a mission time of 120.
/// </summary>
public static class Niveis
{
	public static void Registra()
	{
		for (int i = 1; i <= 13; i++) Host.RegisterScene("nivel" + i, () => Nivel(false));
		Host.RegisterScene("TUTORIAL", () => Nivel(true));
	}

	static void Nivel(bool tutorial)
	{
		Icones();
		// A level started directly has no sound manager kept from Intro.
		if (Object.FindObjectsOfType(typeof(SoundManager)).Length == 0) Menus.GerenciadorDeSom();
		// The tutorial's manager starts first: GamePlay's Start already asks it for the tips.
		TutorialManager dicas = tutorial ? Objeto("TutorialManager").AddComponent<TutorialManager>() : null;

		Objeto("terreno").AddComponent<Collider>().size = new Vector3(2000, 1, 2000);
		GameObject heliponto = Objeto("base", null, 0, 1, 0);
		heliponto.AddComponent<Collider>().size = new Vector3(30, 1, 30);
		Objeto("agua", null, 300, 1, 0).AddComponent<Collider>().size = new Vector3(100, 1, 100);
		GameObject moveto = Objeto("moveto"), objetivo = Objeto("objetivo");

		Camera guiCamera = CameraGui = Camera("CameraMenu", 0, 5000, 0);
		Camera vistaSuperior = Camera("cameraVistaSuperior", 0, 1000, 0);
		vistaSuperior.transform.rotation = Quaternion.Euler(90, 0, 0);
		GameObject rig = Objeto("CameraRig");
		Camerasegue segue = rig.AddComponent<Camerasegue>();
		segue.limitesx = new Vector2(900, -900);
		segue.limitesz = new Vector2(900, -900);
		Camera cameraHeli = Camera("cameraHelicoptero");
		cameraHeli.transform.parent = rig.transform;
		cameraHeli.transform.localPosition = new Vector3(-60, 80, 0);
		cameraHeli.transform.rotation = Quaternion.LookRotation(new Vector3(60, -80, 0));
		cameraHeli.gameObject.AddComponent<LookAtCamera>().target = rig.transform;
		Host.MarkMainCamera(cameraHeli);

		HUDInGame hud = HudEmJogo(guiCamera);
		// The question stands in front of the map menu, both before the GUI camera.
		HUDQuestion pergunta = Objeto("HUDQuestion", null, 0, 5000, 15).AddComponent<HUDQuestion>();
		Botao("btnYes", pergunta.gameObject, null, null, -2, -2);
		Botao("btnNo", pergunta.gameObject, null, null, 2, -2);
		Texto("label", pergunta.gameObject);
		HUDMenuInGame menu = MenuEmJogo(pergunta);

		GamePlay jogo = Objeto("GamePlay").AddComponent<GamePlay>();
		jogo.hudInGame = hud;
		jogo.hudMenuInGame = menu;
		jogo.hudQuestion = pergunta;
		jogo.ezCamera = guiCamera;
		jogo.moveto = moveto.transform;
		jogo.objetivo = objetivo.transform;
		jogo.cameraHelicoptero = cameraHeli;
		jogo.cameraVistaSuperior = vistaSuperior;
		jogo.limiteup = jogo.limiteleft = 900;
		jogo.limitedown = jogo.limiteright = -900;

		Base spawn = Objeto("Heliponto", null, 0, 2, 0).AddComponent<Base>();
		GameObject heli = Helicoptero();
		spawn.helis = new[] { heli, heli, heli, heli, heli, heli, heli, heli };

		AutoMission missoes = Objeto("AutoMission").AddComponent<AutoMission>();
		missoes.missoes = new[] { Resgate("MissaoResgate", true), Fogo(), Bandido() };
		missoes.repelidores = new[] { Objeto("repelidor", null, 5000, 0, 5000) };
		missoes.fireSpots = new[] { Objeto("focoDeIncendio1", null, -300, 100, 300), Objeto("focoDeIncendio2", null, 300, 100, -300) };
		missoes.missoescorrentes = new GameObject[3];
		missoes.missoesocorridas = new int[3];
		missoes.limitesx = missoes.limitesy = new Vector2(-400, 400);
		missoes.togle = !tutorial;
		missoes.maxtempomission = 120;
		missoes.Timetogo = 600;
		missoes.ComecaFire = 1;

		ClicktoMission clique = Objeto("ClicktoMission").AddComponent<ClicktoMission>();
		clique.cam = vistaSuperior;
		Script<Music>("Music").Musica.clip = new AudioClip("Musica", 180);
		Cenario();

		if (tutorial)
		{
			dicas.hudInGame = hud;
			dicas.hudMenuInGame = menu;
			dicas.tutorialBox = Objeto("tutorialBox").AddComponent<UIButton>();
			Texto("tutorialText", dicas.tutorialBox.gameObject);
			dicas.IconeMissao = Objeto("IconeMissao");
			dicas.missaoFire = Objeto("missaoFire", null, -200, 1, 200);
			dicas.missaoFire.AddComponent<MissionInfoFOGO>();
			Objeto("fire", dicas.missaoFire).AddComponent<FogoTrigger>().fogopai = dicas.missaoFire;
			Resgate("MissaoTutorial", false).transform.localPosition = new Vector3(200, 1, 200);
			heliponto.AddComponent<VerfificaFimTutorial>();
			Objeto("TriggerFogo", null, -200, 1, 200).AddComponent<TriggerFogo>();
			Objeto("TriggerAndou").AddComponent<TriggerAndou>();
		}
	}

	/// <summary>The map icons GamePlay loads from Reload/icones/.</summary>
	static void Icones()
	{
		foreach (string nome in new[] { "IconeHelicoptero", "IconeH", "IconeIncendio", "IconeVitima" })
		{
			if (Resources.Load("Reload/icones/" + nome, typeof(GameObject)) != null) continue;
			GameObject icone = Host.Prefab(Objeto(nome));
			icone.AddComponent<MeshRenderer>();
			icone.AddComponent<TopViewIcon>();
			Host.RegisterAsset("Reload/icones/" + nome, icone);
		}
	}

	static HUDInGame HudEmJogo(Camera guiCamera)
	{
		GameObject go = Objeto("HUDInGame");
		HUDInGame hud = go.AddComponent<HUDInGame>();
		hud.guiCamera = guiCamera;
		hud.hover = Objeto("hover", go);
		UIStateToggleBtn toggle = hud.hover.AddComponent<UIStateToggleBtn>();
		toggle.scriptWithMethodToInvoke = hud;
		toggle.methodToInvoke = "OnToggleButton";
		hud.action = Botao("action", go, hud, "OnClickActionButton").gameObject;
		// Left of the action button, at the offsets of HUDInGame's PositionWater and PositionGrab.
		hud.water = Botao("water", hud.action, hud, "OnClickWater", -1.4f).gameObject;
		hud.grab = Botao("grab", hud.action, hud, "OnClickGrab", -2.7f).gameObject;
		hud.mapa = Botao("mapa", go, hud, "OnClickMapa").gameObject;
		hud.flyLand = Botao("flyLand", go, hud, "OnClickFlyLand").gameObject;
		foreach (GameObject piscante in new[] { hud.hover, hud.action, hud.mapa, hud.flyLand })
		{
			piscante.AddComponent<MeshRenderer>();
			piscante.AddComponent<HUDBlinker>();
		}
		hud.seta = Objeto("seta", go);
		hud.message = Objeto("message", go);
		Texto("messageText", hud.message);
		hud.tutorial = Objeto("tutorial", go);
		return hud;
	}

	static HUDMenuInGame MenuEmJogo(HUDQuestion pergunta)
	{
		// 10 below its place: HUDMenuInGame's Start raises it by 10.
		GameObject go = Objeto("HUDMenuInGame", null, 0, 4990, 20);
		HUDMenuInGame menu = go.AddComponent<HUDMenuInGame>();
		menu.hudQuestion = pergunta;
		GameObject textos = Objeto("Textos", Objeto("Background", go));
		foreach (string nome in new[] { "MSG_1", "MSG_2", "MSG_3", "MSG_4", "MSG_5", "FUEL", "PASSAGERS", "WATER", "RESCUED" }) Texto(nome, textos);
		Botao("Resume", go, menu, "OnPressResume", -3, -3);
		Botao("Menu", go, menu, "OnPressMenu", 3, -3);
		return menu;
	}

	/// <summary>
	/// The helicopter prefab: flight, rotors, shadow, icon, sounds, particles, wreck, and its hook.
	/// Free flight pulls forward with the distance times velo, the distance capped at Maxvelo: 60,
	/// 20 units a second against drag 3; hover's clamp of 15 a side pulls with at most 30 an axis,
	/// 10 a second, so hovering is slower; a distance above 2 still turns the helicopter.
	/// </summary>
	internal static GameObject Helicoptero()
	{
		GameObject heli = Host.Prefab(Objeto("Helicoptero"));
		heli.AddComponent<Rigidbody>().drag = 3;
		heli.AddComponent<Collider>().size = new Vector3(6, 3, 10);
		Helifly voo = Script<Helifly>(heli);
		voo.velo = 1.5f;
		voo.Maxvelo = 40;
		voo.estrutura = 100;
		voo.rotor = Objeto("rotor", heli).transform;
		voo.rotor2 = Objeto("rotor2", heli).transform;
		voo.tailRotor = Objeto("tailRotor", heli).transform;
		voo.lookdacamera = Objeto("cameralook", heli).transform;
		voo.sombra = Objeto("sombra", heli).transform;
		voo.Icone = Objeto("Icone", heli).AddComponent<MeshRenderer>();
		voo.chua = Objeto("chuva", heli).AddComponent<ParticleSystem>();
		voo.dano = Objeto("fumaca", heli).AddComponent<ParticleEmitter>();
		voo.Destruicao = Host.Prefab(Objeto("Destruicao"));

		GameObject boia = Objeto("boia", heli, 0, -3, 0);
		boia.AddComponent<Rigidbody>();
		boia.AddComponent<Collider>();
		hook gancho = boia.AddComponent<hook>();
		gancho.springJoint = boia.AddComponent<SpringJoint>();
		gancho.flag = boia.AddComponent<FlagdaBoia>();
		gancho.heli = voo;
		return heli;
	}

	/// <summary>A rescue mission with two victims; a prefab for AutoMission, or placed in the scene.</summary>
	internal static GameObject Resgate(string nome, bool prefab)
	{
		GameObject go = Objeto(nome);
		if (prefab) Host.Prefab(go);
		go.AddComponent<Collider>().size = new Vector3(40, 10, 40);
		MissionInfo info = go.AddComponent<MissionInfo>();
		info.type = 0;
		info.vitimas = new[] { Vitima("Vitima1", go, 8), Vitima("Vitima2", go, -8) };
		return go;
	}

	static GameObject Vitima(string nome, GameObject missao, float x)
	{
		GameObject vitima = Objeto(nome, missao, x, 0, 5);
		vitima.AddComponent<Rigidbody>();
		vitima.AddComponent<Collider>();
		Vitimanova nova = vitima.AddComponent<Vitimanova>();
		nova.meshe = Objeto("mesh", vitima);
		nova.meshe.AddComponent<Animation>();
		return vitima;
	}

	static GameObject Fogo()
	{
		GameObject go = Host.Prefab(Objeto("MissaoFogo"));
		MissionInfo info = go.AddComponent<MissionInfo>();
		info.type = 2;
		info.fire = true;
		GameObject fogo = Objeto("fire", go);
		fogo.AddComponent<Collider>().size = new Vector3(20, 20, 20);
		FogoTrigger gatilho = fogo.AddComponent<FogoTrigger>();
		gatilho.fire = fogo.AddComponent<ParticleSystem>();
		gatilho.fogopai = fogo;
		gatilho.firelive = 0.5f;
		gatilho.mim = info;
		info.vitimas = new[] { fogo };
		return go;
	}

	/// <summary>
	/// The missing-person mission: a person to find, who boards or is hooked as the rescue missions'
	/// victims do; a bandit running from his spot to his goal; and a police car after him along
	/// three waypoints in a row, each nearer the bandit than the one before, so the car passes them
	/// on its way and heads for the bandit from the last.
	/// </summary>
	static GameObject Bandido()
	{
		GameObject go = Host.Prefab(Objeto("MissaoBandido"));
		MissionInfo info = go.AddComponent<MissionInfo>();
		info.type = 3;
		info.bandido = true;
		info.quantibandi = 1;
		GameObject[] caminho = { Objeto("caminho1", go, -60, 0, 0), Objeto("caminho2", go, -30, 0, 0), Objeto("caminho3", go, 0, 0, 0) };
		caminho[0].AddComponent<Visinhos>().visinhos = new[] { caminho[1] };
		caminho[1].AddComponent<Visinhos>().visinhos = new[] { caminho[0], caminho[2] };
		caminho[2].AddComponent<Visinhos>().visinhos = new[] { caminho[1] };

		GameObject bandido = Objeto("Bandido", go, 20, 0, 0);
		bandido.AddComponent<Rigidbody>().drag = 3;
		bandido.AddComponent<Collider>();
		Bandit ladrao = bandido.AddComponent<Bandit>();
		ladrao.meshe = Objeto("mesh", bandido);
		ladrao.meshe.AddComponent<Animation>();
		ladrao.Objeto = Objeto("fuga", go, 80, 0, 0);
		ladrao.Velocidade = 5;
		ladrao.damping = 2;
		ladrao.mis = info;

		GameObject policia = Objeto("Policia", go);
		policia.AddComponent<Rigidbody>().drag = 3;
		policia.AddComponent<Collider>();
		Car carro = Script<Car>(policia);
		carro.wayspossibles = new[] { caminho[0] };
		carro.objetivo = bandido;
		carro.l1 = Objeto("luz1", policia).AddComponent<Light>();
		carro.l2 = Objeto("luz2", policia).AddComponent<Light>();
		carro.l2.enabled = false;
		ladrao.pol = carro;
		info.vitimas = new[] { Vitima("VitimaPerdida", go, 40) };
		return go;
	}

	/// <summary>The scenery scripts, each on an object with a renderer.</summary>
	static void Cenario()
	{
		GameObject cenario = Objeto("Cenario");
		foreach (System.Type tipo in new[] { typeof(RotacionaX), typeof(RotacionaY), typeof(RotacionaNuvens), typeof(MoveTextureX), typeof(MoveTextureY),
			typeof(Fluid), typeof(movimentoOndas), typeof(AguaFakeMudancaCor), typeof(colorAlpha), typeof(rotacaoIPAD), typeof(KillOnExit), typeof(GERADORdeMEDALHAS) })
		{
			GameObject go = Objeto(tipo.Name, cenario);
			go.AddComponent<MeshRenderer>();
			Arte((MonoBehaviour)go.AddComponent(tipo));
		}
		((colorAlpha)cenario.transform.Find("colorAlpha").GetComponent(typeof(colorAlpha))).materials = new Material[0];
		acelerometro inclinacao = Objeto("acelerometro", cenario).AddComponent<acelerometro>();
		inclinacao.maxdist = inclinacao.campos = cenario.transform;
	}
}
