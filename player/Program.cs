using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The player: boots the game as the engine would, reads one command a line from standard input,
/// runs frames in between and prints what happened. Commands: tap X Y, click NAME, key NAME,
/// axis NAME VALUE, wait SECONDS, show, prefs, touch/untouch/enter/stay/exit A B, quit.
/// </summary>
public static class Program
{
	const float Quadro = 1 / 30f;
	static int relatados;
	static readonly System.Collections.Generic.Dictionary<string, string> Contatos = new System.Collections.Generic.Dictionary<string, string>
	{
		{ "touch", "OnCollisionEnter" }, { "untouch", "OnCollisionExit" }, { "enter", "OnTriggerEnter" }, { "stay", "OnTriggerStay" }, { "exit", "OnTriggerExit" }
	};

	/// <summary>The saved data, kept in the working directory between runs as the phone keeps it.</summary>
	const string Guardados = "playerprefs.txt";

	public static void Main(string[] args)
	{
		Registra();
		LeGuardados();
		Abre(args.Length > 0 ? args[0] : "LoadingMenu");
		Relata();
		string linha;
		try
		{
			while (!Host.QuitRequested && (linha = Console.ReadLine()) != null)
			{
				Console.Write(Executa(linha));
				Relata();
			}
		}
		finally
		{
			File.WriteAllLines(Guardados, Host.Prefs.Select(k => k.Key + "\t" + (k.Value is int ? "int" : "float") + "\t" + Convert.ToString(k.Value, CultureInfo.InvariantCulture)));
		}
	}

	/// <summary>Opens the first scene; a level or the tutorial plays under its own name, as the map chooses it before loading one.</summary>
	public static void Abre(string cena)
	{
		if (cena == "TUTORIAL" || cena.StartsWith("nivel")) RescueMainSave.nomeDacena = cena;
		Host.LoadScene(cena);
		Host.Step(Quadro);
	}

	static void LeGuardados()
	{
		if (!File.Exists(Guardados)) return;
		foreach (string[] campo in File.ReadAllLines(Guardados).Select(l => l.Split('\t')).Where(c => c.Length == 3))
			if (campo[1] == "int") PlayerPrefs.SetInt(campo[0], int.Parse(campo[2], CultureInfo.InvariantCulture));
			else PlayerPrefs.SetFloat(campo[0], Numero(campo[2]));
	}

	/// <summary>Forgets the last run and registers every scene layout.</summary>
	public static void Registra()
	{
		Host.Reset();
		relatados = 0;
		Menus.Registra();
		Niveis.Registra();
		Antigas.Registra();
	}

	/// <summary>Runs one command and returns what it shows, if anything.</summary>
	public static string Executa(string linha)
	{
		string[] p = linha.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return "";
		switch (p[0])
		{
			case "tap":
				Host.Tap(Numero(p[1]), Numero(p[2]));
				Host.Step(Quadro);
				return "";
			case "click":
				// As a tap on the point where the GUI camera shows the button: the shown button nearest the camera there takes it.
				string nome = string.Join(" ", p.Skip(1));
				UIButton botao = Botoes().FirstOrDefault(b => b.name == nome);
				Rect area = botao != null ? NaTela(botao) : new Rect();
				if (area.width <= 0) return "no button " + nome + " on screen\n";
				Vector2 ponto = new Vector2(area.x + area.width / 2, area.y + area.height / 2);
				Botoes().Where(b => NaTela(b).Contains(ponto)).OrderBy(b => NaTela(Cena.CameraGui, b.transform.position).z).ThenBy(b => b != botao).First().Click();
				Host.Step(Quadro);
				return "";
			case "key":
				KeyCode tecla;
				if (p.Length < 2 || !Enum.TryParse(p[1], true, out tecla) || !Enum.IsDefined(typeof(KeyCode), tecla)) return "no key " + string.Join(" ", p.Skip(1)) + "\n";
				Host.PressKey(tecla);
				Host.Step(Quadro);
				return "";
			case "axis":
				Host.SetAxis(p[1], Numero(p[2]));
				return "";
			case "wait":
				Host.Run(Numero(p[1]));
				return "";
			case "show":
				return Tela();
			case "prefs":
				return string.Concat(Host.Prefs.OrderBy(k => k.Key).Select(k => k.Key + " = " + k.Value + "\n"));
			case "touch":
			case "untouch":
			case "enter":
			case "stay":
			case "exit":
				GameObject a = GameObject.Find(p[1]), b = GameObject.Find(p[2]);
				if (a == null || b == null) return "no object " + (a == null ? p[1] : p[2]) + "\n";
				Host.Contact(Contatos[p[0]], a, b);
				Host.Step(Quadro);
				return "";
			case "quit":
				Application.Quit();
				return "";
			default:
				return "unknown command " + p[0] + "\n";
		}
	}

	static UIButton[] Botoes()
	{
		return Object.FindObjectsOfType(typeof(UIButton)).Cast<UIButton>().Where(b => b.gameObject.active).ToArray();
	}

	/// <summary>The part of the screen where the scene's GUI camera shows the button; empty when it shows none of it.</summary>
	static Rect NaTela(UIButton botao)
	{
		Vector3 centro = Cena.CameraGui ? NaTela(Cena.CameraGui, botao.transform.position) : new Vector3();
		if (centro.z <= 0) return new Rect();
		float meio = botao.width / 2 * Screen.height / (2 * centro.z * (float)Math.Tan(Cena.CameraGui.fieldOfView * Mathf.Deg2Rad / 2));
		float x0 = Math.Max(0, centro.x - meio), y0 = Math.Max(0, centro.y - meio), x1 = Math.Min(Screen.width, centro.x + meio), y1 = Math.Min(Screen.height, centro.y + meio);
		return x1 > x0 && y1 > y0 ? new Rect(x0, y0, x1 - x0, y1 - y0) : new Rect();
	}

	/// <summary>Where a camera shows a point: x and y on the screen (GUI coordinates, y from the top), z its distance ahead of the camera.</summary>
	public static Vector3 NaTela(Camera camera, Vector3 ponto)
	{
		Quaternion r = camera.transform.rotation;
		Vector3 v = new Quaternion(-r.x, -r.y, -r.z, r.w) * (ponto - camera.transform.position);
		float escala = Screen.height / (2 * v.z * (float)Math.Tan(camera.fieldOfView * Mathf.Deg2Rad / 2));
		return new Vector3(Screen.width / 2 + v.x * escala, Screen.height / 2 - v.y * escala, v.z);
	}

	static float Numero(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>The scene's name and what the screen holds.</summary>
	public static string Tela()
	{
		string tela = "scene " + Application.loadedLevelName + "\n";
		foreach (Drawn d in Host.Drawn) tela += "  " + d + "\n";
		foreach (UIButton b in Botoes())
		{
			Rect area = NaTela(b);
			tela += "  gui button " + b.name + (b is UIStateToggleBtn ? " [" + ((UIStateToggleBtn)b).StateName + "]" : "")
				+ (area.width > 0 ? " " + area : " (off screen)") + "\n";
		}
		foreach (SpriteText t in Object.FindObjectsOfType(typeof(SpriteText)).Cast<SpriteText>().Where(t => t.gameObject.active && t.Text != ""))
			tela += "  text " + t.name + ": \"" + t.Text.Replace("\n", "\\n") + "\"\n";
		tela += Nivel();
		return tela;
	}

	/// <summary>The helicopter and the missions with who is left in them; in a level also its gauges, the time left and the HUD arrow.</summary>
	static string Nivel()
	{
		string tela = "";
		foreach (Helifly heli in Object.FindObjectsOfType(typeof(Helifly)))
			tela += string.Format(CultureInfo.InvariantCulture, "  helicopter {0} at {1} altitude {2:0.0}{3}\n", heli.name, heli.transform.position, heli.altitude, RescueMainSave.pousado ? " landed" : "");
		GamePlay jogo = GamePlay.Instance();
		if (jogo)
		{
			tela += "  fuel " + RescueMainSave.Gasolina + "% hull " + RescueMainSave.Estrutura + "% water " + RescueMainSave.aguaq + "/" + RescueMainSave.aguamax
				+ " passengers " + RescueMainSave.passageirosatual + "/" + RescueMainSave.passageirosmax + " rescued " + RescueMainSave.resgatesatual
				+ " time left " + jogo.FmtTime(AutoMission.TempoParaAcabarLevel - RescueMainSave.timeatual) + (Time.timeScale == 0 ? " (paused)" : "") + "\n";
			GameObject seta = jogo.hudInGame.seta;
			if (seta.active) tela += string.Format(CultureInfo.InvariantCulture, "  arrow shown at {0:0} degrees\n", seta.transform.eulerAngles.z);
		}
		foreach (MissionInfo m in Object.FindObjectsOfType(typeof(MissionInfo)))
			tela += "  mission " + m.name + " at " + m.transform.position + ":" + string.Concat(m.vitimas.Where(v => v).Select(v => " " + v.name)) + "\n";
		foreach (Bandit b in Object.FindObjectsOfType(typeof(Bandit)))
			tela += "  bandit " + b.name + " at " + b.transform.position + (b.surrender ? " surrendered" : " running") + "\n";
		foreach (Car c in Object.FindObjectsOfType(typeof(Car)))
			tela += "  police car " + c.name + " at " + c.transform.position + " heading for " + (c.Wayfolow ? c.Wayfolow.name : "nothing")
				+ ", lights " + (c.l1.enabled ? "on" : "off") + "/" + (c.l2.enabled ? "on" : "off") + "\n";
		return tela;
	}

	static void Relata()
	{
		for (; relatados < Host.events.Count; relatados++) Console.WriteLine("> " + Host.events[relatados]);
	}
}
