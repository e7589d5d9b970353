using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the player as a user would: opens a scene from its layout, types commands and reads the screen.
/// </summary>
public static class Jogo
{
	public static void Abre(string cena)
	{
		Program.Registra();
		Limpa();
		Program.Abre(cena);
	}

	/// <summary>The saved game as on a first run; these statics outlive a scene, as in the game.</summary>
	public static void Limpa()
	{
		RescueMainSave.nivel = RescueMainSave.Heli = RescueMainSave.money = RescueMainSave.resgatesatual = RescueMainSave.IncendioCombatido = 0;
		RescueMainSave.dificult = 2;
		RescueMainSave.volumefx = RescueMainSave.volumemus = 5;
		RescueMainSave.choppersUnlocked = 1;
		RescueMainSave.nomeDacena = "TUTORIAL";
		RescueMainSave.isReplayingLevel = RescueMainSave.acabouAgasolina = false;
		HUDResults.Reset();
		selectChopper.cash = 0;
		// A new run of the app: the offer and store services are not connected yet, and no level has started.
		foreach (System.Type servico in new[] { typeof(TapjoyManager), typeof(BillingFacade), typeof(GamePlay) })
			foreach (FieldInfo f in servico.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.FieldType == servico)) f.SetValue(null, null);
	}

	public static void Faz(params string[] comandos)
	{
		foreach (string c in comandos) Program.Executa(c);
	}

	public static bool Houve(string evento)
	{
		return Host.events.Any(e => e.StartsWith(evento));
	}

	/// <summary>A tap at the middle of the texture or label of that name drawn in the last frame.</summary>
	public static void Toca(string nome, int vez = 0)
	{
		Rect r = Host.Drawn.Where(d => d.name == nome).ElementAt(vez).rect;
		Faz(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
	}

	public static string Texto(string nome)
	{
		return Object.FindObjectsOfType(typeof(SpriteText)).Cast<SpriteText>().First(t => t.name == nome).Text;
	}

	public static T Um<T>() where T : Component
	{
		return (T)Object.FindObjectsOfType(typeof(T)).FirstOrDefault();
	}

	/// <summary>Opens a level, as the player starts one, with a fixed random seed.</summary>
	public static Helifly Voa(string cena)
	{
		Random.seed = 7;
		Abre(cena);
		Faz("wait 0.1");
		return Um<Helifly>();
	}

	public static bool Mensagem(string texto)
	{
		return Object.FindObjectsOfType(typeof(SpriteText)).Cast<SpriteText>().Any(t => t.name.StartsWith("MSG_") && t.Text == texto);
	}

	public static bool Ativo(string nome)
	{
		return GameObject.Find(nome) != null;
	}
}
