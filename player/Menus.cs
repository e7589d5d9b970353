/*
 * Builds each menu scene in code. Registra pairs a scene name with a builder, and each builder
 * creates the objects, scripts, GUI-kit buttons and texts that the scene's scripts look up, then
 * wires the references between them. Cena.Script adds each script and fills its empty art fields
 * with blanks. Builders with clickable buttons also set Cena.CameraGui, because a click finds its
 * button through that camera. GerenciadorDeSom is shared: Intro calls it, and Niveis calls it when
 * a level starts without a sound manager.
 */
using UnityEngine;
using static Cena;

/// <summary>
/// The scenes of the menus, laid out with just the objects and references their scripts look up.
/// </summary>
public static class Menus
{
	/// <summary>
	/// Registers a builder for each menu scene name; Creditos and Video need only their own script.
	/// </summary>
	public static void Registra()
	{
		Host.RegisterScene("LoadingMenu", LoadingMenu);
		Host.RegisterScene("GalbeLorIntro", GalbeLorIntro);
		Host.RegisterScene("Intro", Intro);
		Host.RegisterScene("MenuPrincipal", MenuPrincipal);
		Host.RegisterScene("Options", Options);
		Host.RegisterScene("Creditos", () => Script<Creditos>("Creditos"));
		Host.RegisterScene("MapaNiveis", MapaNiveis);
		Host.RegisterScene("SelectChopper", SelectChopper);
		Host.RegisterScene("Resultado", Resultado);
		Host.RegisterScene("Video", () => Script<Video>("Video"));
	}

	static void LoadingMenu()
	{
		GameObject loading = Objeto("Loading");
		// LoadingControl and Loading share one object, so each finds the other on it.
		Script<LoadingControl>(loading);
		Script<Loading>(loading);
	}

	static void GalbeLorIntro()
	{
		GameObject splash = Objeto("Splash");
		// AlternaSplash and its CameraFade share the splash object; the two logos are separate
		// objects held in its fields.
		AlternaSplash alterna = Script<AlternaSplash>(splash);
		alterna.cylaviaSplash = Logo("cylaviaSplash");
		alterna.galbelorSplash = Logo("galbelorSplash");
		alterna.fadeScript = Script<CameraFade>(splash);
		splash.AddComponent<AudioSource>().clip = new AudioClip("splash");
	}

	/// <summary>
	/// Uses AddComponent instead of Script, so Arte never runs here and the texture is set by hand,
	/// named after the logo.
	/// </summary>
	static GameObject Logo(string nome)
	{
		GUI_Intro_logo logo = Objeto(nome).AddComponent<GUI_Intro_logo>();
		logo.aTexture = new Texture2D(256, 128) { name = nome };
		return logo.gameObject;
	}

	static void Intro()
	{
		Script<INTRO>("Intro");
		Script<StageControl>("StageControl");
		Script<SaveLoading>("SaveLoading");
		GerenciadorDeSom();
		// A blank track of three minutes, which MusicEterna starts again when it ends.
		Script<MusicEterna>("MusicEterna").Musica.clip = new AudioClip("Musica", 180);
		Script<ClickManager>("ClickManager");
		Script<movimentarCamera>(Camera("Camera").gameObject);
	}

	/// <summary>The sound manager with its music and effects, which Intro lays out and keeps for the scenes after it.</summary>
	internal static void GerenciadorDeSom()
	{
		// Seven blank clips, in this order, each named after its sound.
		Script<SoundManager>("SoundManager").listaDeSons = Sons("open", "menu", "gameplay1", "gameplay2", "gameplay3", "gameplay4", "explosion");
	}

	static void MenuPrincipal()
	{
		// The camera looks along +z from z -10, so buttons at z 0 are 10 units ahead. With the
		// default field of view of 60 and a 600-pixel-high screen, Program.NaTela scales by 600 /
		// (2 · 10 · tan 30°) ≈ 52 pixels a unit, so Play at x 4 sits about 208 pixels right of
		// centre.
		CameraGui = Camera("CameraGUI", 0, 0, -10);
		HUDMenu menu = Script<HUDMenu>("HUDMenu");
		Script<StageControl>("StageControl");
		Botao("Play", menu.gameObject, menu, "OnPressPlay", 4, 2);
		Botao("Options", menu.gameObject, menu, "OnPressOptions", 4, 0);
		Botao("Credits", menu.gameObject, menu, "OnPressCredits", 4, -2);
		Botao("Facebook", menu.gameObject, menu, "OnPressFacebook", -6, -4);
		Botao("Twitter", menu.gameObject, menu, "OnPressTwitter", -4, -4);
	}

	static void Options()
	{
		// The options frame at a working size, so its close button sits clear of the volume rows.
		Host.RegisterAsset("Reload/options/frameOptions", new Texture2D(760, 520) { name = "frameOptions" });
		Script<Options>("Options");
	}

	static void MapaNiveis()
	{
		Script<StageControl>("StageControl");
		GameObject mapa = Objeto("HUDMapaNivel");
		Objeto("TopTitle", mapa);
		Objeto("btnBack", mapa).AddComponent<UIButton>();
		Objeto("btnPlay", mapa).AddComponent<UIButton>();
		Objeto("helicopter", mapa);
		GameObject status = Objeto("levelStatus", mapa, 0, -6, 0);
		foreach (string nome in new[] { "medalhaBase", "bronze", "prata", "ouro" }) Objeto(nome, status).AddComponent<UIButton>();
		Texto("txt1", status);
		Texto("txt2", status);
		GameObject verdes = Objeto("iconesVerdes", mapa), vermelhos = Objeto("iconesVermelhos", mapa);
		// Runs NumFases + 1 times, from 0 to NumFases. The red icons are 2 units apart with icon 6
		// at x 0 (icon 0 at -12); the green ones all stay at their parent's origin.
		for (int i = 0; i <= RescueMainSave.NumFases; i++)
		{
			Objeto("IconeVerde" + i, verdes).AddComponent<UIButton>();
			Objeto("IconeVermelho" + i, vermelhos, (i - 6) * 2, 0, 0);
		}
		UIPanelManager paineis = Objeto("Panels").AddComponent<UIPanelManager>();
		Objeto("Panel_levelSelect_1", paineis.gameObject);
		Objeto("Panel_levelSelect_2", paineis.gameObject);
		HUDMapaNivel hud = mapa.AddComponent<HUDMapaNivel>();
		// This camera is 20 units back, twice the distance of the other menus' GUI cameras, so
		// buttons of the same width show half as wide on screen.
		hud.EZcamera = CameraGui = Camera("EZcamera", 0, 0, -20);
		hud.Manager = paineis;
		hud.SetaDir = Objeto("SetaDir");
		hud.SetaEsq = Objeto("SetaEsq");
	}

	static void SelectChopper()
	{
		UIPanelManager paineis = Objeto("Panels").AddComponent<UIPanelManager>();
		// Panel index 0 holds BUY, FREE and RESTORE, 1 holds SPEND, 2 holds EARN and
		// earnedMessage, 4 holds OK; ERROR and HELI_UNLOCK get no children.
		GameObject[] painel = new GameObject[6];
		string[] nomes = { "CHOPPERS", "UNLOCK", "GET POINTS", "ERROR", "RESTORE PURCHASE DONE", "HELI_UNLOCK" };
		for (int i = 0; i < nomes.Length; i++) painel[i] = Objeto(nomes[i], paineis.gameObject);

		AngularSelect angular = Script<AngularSelect>("AngularSelect");
		angular.Manager = paineis;
		angular.rot = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			angular.rot[i] = Objeto("heli" + i, angular.gameObject);
			angular.rot[i].AddComponent<MeshRenderer>();
		}
		// Fills every public GameObject field whose name starts with heli_, so a new field of that
		// kind gets a rendered child without a change here.
		foreach (System.Reflection.FieldInfo f in typeof(AngularSelect).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("heli_"))
			{
				GameObject parte = Objeto(f.Name, angular.gameObject);
				parte.AddComponent<MeshRenderer>();
				f.SetValue(angular, parte);
			}

		MenuStore loja = Script<MenuStore>("MenuStore");
		loja.panelManager = paineis;
		loja.earnedMessage = Texto("earnedMessage", painel[2]);
		Script<BillingFacadeObject>("Billing");
		UnlockTapjoy tapjoy = Script<UnlockTapjoy>("UnlockTapjoy");
		tapjoy.panelManager = paineis;
		// The store and Tapjoy write to the same text, so both kinds of earned message show in the
		// GET POINTS panel.
		tapjoy.earnedMsg = loja.earnedMessage;

		selectChopper seletor = Script<selectChopper>("selectChopper");
		seletor.botaoVAIeVOLTA = angular;
		seletor.panelManager = paineis;
		seletor.menuStore = loja;
		// selectChopper.Awake puts its buttons 1 unit from the camera (PLAY 2), so they are 0.15 wide
		// there (0.3 for PLAY), about 100 pixels; the Lock stands in front of PLAY.
		seletor.EZCamera = CameraGui = Camera("EZCamera", 0, 0, -10);
		seletor.Lock = Largura(Botao("Lock", null, null, null), 0.15f);
		seletor.Descricao = Objeto("Descricao");
		seletor.BACK = Largura(Botao("BACK", null, seletor, "ClickBack"), 0.15f);
		seletor.PLAY = Largura(Botao("PLAY", null, seletor, "ClickPlay"), 0.3f);
		seletor.Compra = Largura(Botao("UNLOCK", null, seletor, "ClickUnlock"), 0.15f);
		seletor.SETADIREITA = Largura(Botao("SETADIREITA", null, seletor, "ClickDireita"), 0.15f);
		seletor.SETAESQUERDA = Largura(Botao("SETAESQUERDA", null, seletor, "ClickEsquerda"), 0.15f);
		// BUY and FREE are kept as objects, presumably so selectChopper can show or hide them;
		// RESTORE below has no field.
		seletor.BUY = Botao("BUY", painel[0], seletor, "ClickBuy", -3, -3).gameObject;
		seletor.FREE = Botao("FREE", painel[0], seletor, "ClickFree", 0, -3).gameObject;
		Botao("RESTORE", painel[0], seletor, "ClickRestorePurchases", 3, -3);
		Botao("SPEND", painel[1], seletor, "ClickSpendCash", 0, -2);
		Botao("EARN", painel[2], seletor, "ClickEarnCash", 0, -2);
		Botao("OK", painel[4], seletor, "PurchasesRestoreOK", 0, -2);
		GameObject descricao = seletor.Descricao;
		seletor.textfuel = Texto("fuel", descricao);
		seletor.textseats = Texto("seats", descricao);
		seletor.textspeed = Texto("speed", descricao);
		seletor.textstrength = Texto("strength", descricao);
		seletor.price = Texto("price", descricao);
		seletor.cash1 = Texto("cash", descricao);
	}

	/// <summary>
	/// The width is what Program.NaTela turns into a clickable area: half of it times the camera's
	/// scale at the button's distance. The object is returned because selectChopper's fields hold
	/// GameObjects.
	/// </summary>
	static GameObject Largura(UIButton botao, float largura)
	{
		botao.width = largura;
		return botao.gameObject;
	}

	static void Resultado()
	{
		CameraGui = Camera("CameraGUI", 0, 0, -10);
		HUDResults resultado = Script<HUDResults>("HUDResults");
		resultado.endText = Texto("endText", resultado.gameObject);
		resultado.passed = Objeto("passed");
		resultado.nonPassed = Objeto("nonPassed");
		resultado.congratulations = Objeto("congratulations");
		// The passed and nonPassed groups both hold a txtLinha1 and a txtLinha2, so a lookup by
		// name alone can reach either group.
		foreach (string nome in new[] { "txtLinha1", "txtLinha2", "txtLinha3", "txtLinha4", "txtLinha5", "txtLinha6", "txtLinha12", "txtLinha22", "txtLinha32" })
			Texto(nome, resultado.passed);
		foreach (string nome in new[] { "medalhaBronze", "medalhaPrata", "medalhaOuro", "medalhaBase1", "medalhaBase2", "medalhaBase3" })
			Objeto(nome, resultado.passed).AddComponent<UIButton>();
		Texto("txtLinha1", resultado.nonPassed);
		Texto("txtLinha2", resultado.nonPassed);
		// The only button here with a method; the medals get no target.
		Botao("OK", null, resultado, "OnClickOK", 0, -4);
	}
}
