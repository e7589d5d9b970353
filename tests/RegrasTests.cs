/*
 * Tests for the gameplay rules, covering medals and level unlocking, best-score saving, mission
 * spawning and pay, helicopter and hook contacts, and tutorial steps. The tests drive the game
 * through static state in RescueMainSave, HUDResults and PlayerPrefs. Each test sets the fields a
 * method reads, calls that method, and then asserts on the state it changed. Because that state is
 * static, every check resets what it reads first and does not rely on a value left by an earlier
 * test.
 */
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The rules the gameplay jobs rest on.</summary>
public class RegrasTests
{
	/// <summary>
	/// Silver thresholds, indexed by level number. Index 0 is padding so that level n reads
	/// Prata[n]. Levels 1 to 13 are covered.
	/// </summary>
	static readonly int[] Prata = { 0, 6, 8, 10, 16, 20, 24, 16, 18, 18, 18, 16, 18, 18 };
	/// <summary>
	/// Gold thresholds, indexed like Prata. Each one is above its level's silver value.
	/// </summary>
	static readonly int[] Ouro = { 0, 12, 14, 16, 24, 26, 30, 20, 20, 22, 24, 20, 22, 22 };

	[Fact]
	public void EachLevelsSilverUnlocksTheNextAndMedalMessagesAndTheMapFollowTheirThresholds()
	{
		Voa("nivel1");
		GamePlay jogo = Um<GamePlay>();
		// For level 1, 5 rescues leave nivel at 1. Reaching 6 unlocks level 2 and stores 6 as the
		// best count. Level 12 stays at 12.
		for (int n = 1; n <= 12; n++)
		{
			RescueMainSave.nomeDacena = "nivel" + n;
			RescueMainSave.nivel = n;
			RescueMainSave.resgatesatual = Prata[n] - 1;
			jogo.GeradorDeMedalhas();
			Assert.Equal(n, RescueMainSave.nivel);
			RescueMainSave.resgatesatual = Prata[n];
			jogo.GeradorDeMedalhas();
			Assert.Equal(n < 12 ? n + 1 : 12, RescueMainSave.nivel);
			Assert.Equal(Prata[n], PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena" + n));
		}
		for (int n = 1; n <= 13; n++)
		{
			RescueMainSave.nomeDacena = "nivel" + n;
			// The medal flags are cleared here so that gold from the previous level cannot leak
			// into this one.
			HUDResults.Reset();
			RescueMainSave.resgatesatual = Prata[n];
			jogo.MensagemMedalha();
			Assert.True(HUDResults.silver && !HUDResults.gold);
			RescueMainSave.resgatesatual = Ouro[n] - 1;
			jogo.MensagemMedalha();
			Assert.False(HUDResults.gold);
			RescueMainSave.resgatesatual = Ouro[n];
			jogo.MensagemMedalha();
			Assert.True(HUDResults.gold);
		}

		Abre("MapaNiveis");
		HUDMapaNivel mapa = Um<HUDMapaNivel>();
		// Each pair is a saved best for level 5 and the medal tier the map shows: 3 gold, 2
		// silver, 1 bronze, 0 none. Level 5 has silver 16 and gold 24, so 24 shows gold, 23 to 16
		// show silver, 15 to 1 show bronze, and 0 shows nothing.
		foreach (int[] caso in new[] { new[] { 24, 3 }, new[] { 23, 2 }, new[] { 16, 2 }, new[] { 15, 1 }, new[] { 1, 1 }, new[] { 0, 0 } })
		{
			PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena5", caso[0]);
			mapa.PosicionaHelicoptero(5);
			Assert.Equal(caso[1] == 3, Ativo("ouro"));
			Assert.Equal(caso[1] == 2, Ativo("prata"));
			Assert.Equal(caso[1] == 1, Ativo("bronze"));
		}
	}

	[Fact]
	public void BestCountsAreKeptOnlyWhenHigher()
	{
		Voa("nivel3");
		GamePlay jogo = Um<GamePlay>();
		HUDResults.level = 3;
		// Each pair is a current rescue count and the expected stored best, starting from a stored
		// 9. A count of 5 leaves 9 in place, while 12 replaces it.
		foreach (int[] caso in new[] { new[] { 5, 9 }, new[] { 12, 12 } })
		{
			RescueMainSave.resgatesatual = caso[0];
			// The best is reset to 9 before each exit path (giving up, saving, timer expiry) so
			// each path starts from the same stored value.
			PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3", 9);
			jogo.Desiste();
			Assert.Equal(caso[1], PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3"));

			PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3", 9);
			jogo.SalvaProgresso();
			Assert.Equal(caso[1], PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3"));

			PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3", 9);
			TempoRestante tempo = new TempoRestante();
			RescueMainSave.timeatual = AutoMission.TempoParaAcabarLevel;
			for (int i = 0; i < 300; i++) tempo.FixedUpdate();
			Assert.Equal(caso[1], PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3"));
		}
	}

	[Fact]
	public void AutoMissionRunsAtMostOneMoreThanItsDifficultyAndPaysByDifficulty()
	{
		Voa("nivel1");
		AutoMission auto = Um<AutoMission>();
		// With no delay and a long mission time, missions spawn at once and none expire during the
		// wait.
		auto.delaymission = 0;
		auto.maxtempomission = 10000;
		Faz("wait 12");
		Assert.Equal(2, System.Array.FindAll(auto.missoescorrentes, m => m != null).Length);

		RescueMainSave.dificult = 1;
		RescueMainSave.money = 0;
		GameObject missao = System.Array.Find(auto.missoescorrentes, m => m != null);
		// Destroying every victim of one mission completes it, which at difficulty 1 pays 100.
		foreach (GameObject vitima in missao.GetComponent<MissionInfo>().vitimas) Object.Destroy(vitima);
		Faz("wait 0.2");
		Assert.Equal(100, RescueMainSave.money);
		Assert.Equal(1, auto.missionscompleted);
	}

	[Fact]
	public void HeliflyContactsBranchByNameAndSpeed()
	{
		Helifly heli = Voa("nivel1");
		Object.Instantiate(Um<AutoMission>().missoes[0]);
		new GameObject("bloqueio diag");
		RescueMainSave.MovimentaZeemote = true;
		Host.Contact("OnCollisionEnter", heli.gameObject, GameObject.Find("bloqueio diag"));
		Assert.False(RescueMainSave.MovimentaZeemote);

		// A slow touch on the terrain leaves the structure at 100.
		heli.rigidbody.velocity = new Vector3(0.5f, 0, 0);
		Faz("touch Helicoptero(Clone) terreno");
		Assert.Equal(100, heli.estrutura);

		// While the hook is out, touching a victim does not board them.
		RescueMainSave.gancho = true;
		Host.Contact("OnCollisionEnter", heli.gameObject, GameObject.Find("Vitima1"));
		Assert.Equal(0, heli.pessoasabordo);
		RescueMainSave.gancho = false;
		// A full helicopter leaves the victim in the scene and its head count unchanged.
		heli.pessoasabordo = heli.maxpessoas;
		Faz("wait 0.05", "touch Helicoptero(Clone) Vitima1");
		Assert.Equal(heli.maxpessoas, heli.pessoasabordo);
		Assert.NotNull(GameObject.Find("Vitima1"));
	}

	[Fact]
	public void TheHookTogglesItsRopeSkipsVictimsWhenFullAndABrokenJointFreesIt()
	{
		Voa("nivel1");
		Object.Instantiate(Um<AutoMission>().missoes[0]);
		hook gancho = Um<hook>();
		gancho.springJoint.minDistance = 5;
		RescueMainSave.gancho = true;
		Faz("wait 0.1");
		Assert.True(gancho.sobe);

		// When the helicopter is full, the hook makes no joint to the victim.
		RescueMainSave.Lotado = true;
		gancho.springJoint.minDistance = 20;
		Host.Contact("OnCollisionEnter", gancho.gameObject, GameObject.Find("Vitima1"));
		Assert.Null(gancho.HJ);

		RescueMainSave.Lotado = false;
		Host.Contact("OnCollisionEnter", gancho.gameObject, GameObject.Find("Vitima1"));
		Assert.NotNull(gancho.HJ);
		// Breaking the joint releases the victim and sets the flag's Ocupado to 1.
		Host.BreakJoint(gancho.HJ);
		Assert.Null(gancho.gvitima);
		Assert.Equal(1, gancho.flag.Ocupado);
	}

	[Fact]
	public void TutorialStepsOnlyMoveForward()
	{
		Voa("TUTORIAL");
		TutorialManager dicas = TutorialManager.Instance();
		// From 3, SetTipCount(4) moves to 5 and shows the fifth tip. A later SetTipCount(2) leaves
		// 5 in place, and the sub-action click jumps to 8.
		dicas.tipCount = 3;
		dicas.SetTipCount(4);
		Assert.Equal(5, dicas.tipCount);
		Assert.Equal(TextFiles.tutorial5, Texto("tutorialText"));
		dicas.OnWalk();
		dicas.SetMapaTip();
		dicas.SetTipCount(2);
		Assert.Equal(5, dicas.tipCount);
		dicas.ClicouNoSubAction();
		Assert.Equal(8, dicas.tipCount);
		dicas.ClicouNoAction();
		dicas.ClicouHover();
		Assert.Equal(8, dicas.tipCount);
	}
}
