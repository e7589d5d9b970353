/*
 * Plays the levels through Jogo.Voa, which sets the random seed to 7, opens the level and waits a
 * frame. Tests drive the helicopter with clicks, taps, axis input and contact commands such as
 * touch, enter, exit and stay between named objects. They often set fields of Helifly,
 * AutoMission, MissionInfo, Car or RescueMainSave directly to reach a state quickly. Then they
 * check the helicopter's state, the messages shown, HUD texts, saved prefs and the next scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The gameplay jobs of the levels, each run from its scene in the player.</summary>
public class NiveisTests
{
	[Fact]
	public void FlyLandTakesOffAndLandsAgain()
	{
		Helifly heli = Voa("nivel1");
		Assert.True(RescueMainSave.pousado);
		// The helicopter starts landed; flyLand takes it above 30 in three seconds, and flyLand
		// again lands it within six.
		Faz("click flyLand", "wait 3");
		Assert.False(RescueMainSave.pousado);
		Assert.True(heli.altitude > 30);
		Faz("click flyLand", "wait 6");
		Assert.True(RescueMainSave.pousado);
	}

	[Fact]
	public void ATapOnTheGroundOrTheArrowKeysSetTheDestinationAndTheHelicopterFliesThere()
	{
		Helifly heli = Voa("nivel1");
		// A ground tap puts the destination at flying height, between 30 and 32, and two seconds
		// later the helicopter is closer to it.
		Faz("click flyLand", "wait 3", "tap 512 700");
		Vector3 destino = GameObject.Find("moveto").transform.position;
		Assert.InRange(destino.y, 30, 32);
		float antes = Vector3.Distance(heli.transform.position, destino);
		Faz("wait 2");
		Assert.True(Vector3.Distance(heli.transform.position, destino) < antes);

		// Vertical input places the destination 50 units ahead in x of the helicopter.
		Faz("axis Vertical 1", "wait 0.1", "axis Vertical 0");
		Assert.Equal(heli.transform.position.x + 50, GameObject.Find("moveto").transform.position.x, 0);

		// With hover on, the flight toward a far destination stays between 5 and 10; turned off,
		// it goes above 15 within a second.
		Faz("click hover");
		Assert.True(RescueMainSave.hoover);
		GameObject.Find("moveto").transform.position = new Vector3(900, 50, 0);
		Faz("wait 0.5");
		Assert.InRange(heli.rigidbody.velocity.magnitude, 5, 10);
		Faz("click hover", "wait 1");
		Assert.False(RescueMainSave.hoover);
		Assert.True(heli.rigidbody.velocity.magnitude > 15);
	}

	[Fact]
	public void MissionsAppearWithIconsExpireFarAwayAndSucceedWithTheirReward()
	{
		Voa("nivel1");
		AutoMission auto = Um<AutoMission>();
		Faz("wait 5");
		// The first mission is one of three start messages, and its icon appears on the map.
		Assert.True(Mensagem("<_" + TextFiles.StartMission[0]) || Mensagem("<_" + TextFiles.StartMission[2]) || Mensagem("<_" + TextFiles.StartMission[3]));
		Assert.NotNull(GameObject.Find("IconeHelicoptero(Clone)"));

		// A zero mission time makes the current mission expire, and the log's first line turns to
		// an end message.
		auto.maxtempomission = 0;
		Faz("wait 0.5");
		Assert.Contains(">_", Um<GamePlay>().hudMenuInGame.transform.Find("Background/Textos/MSG_1").GetComponent<SpriteText>().Text);

		auto.maxtempomission = 1000;
		// At difficulty 3 with no money, a mission marked successful pays 300 and counts as
		// completed.
		RescueMainSave.dificult = 3;
		RescueMainSave.money = 0;
		Faz("wait 6");
		MissionInfo missao = Um<MissionInfo>();
		missao.sucess = true;
		GameObject.Find("moveto").transform.position = new Vector3(5000, 0, 5000);
		Faz("wait 0.5");
		Assert.Equal(300, RescueMainSave.money);
		Assert.Equal(1, auto.missionscompleted);
	}

	[Fact]
	public void VictimsBoardOnTouchTheFullHelicopterIsAnnouncedOnceAndTheBaseUnloads()
	{
		Helifly heli = Voa("nivel1");
		// The full-helicopter warning flag starts set; after two victims fill a two-seat
		// helicopter, the message shows and the flag is cleared.
		Helifly.AvisandoLotad = true;
		heli.maxpessoas = 2;
		GameObject missao = (GameObject)Object.Instantiate(Um<AutoMission>().missoes[0]);
		Faz("touch Helicoptero(Clone) Vitima1", "touch Helicoptero(Clone) Vitima2", "wait 0.2");
		Assert.Equal(2, heli.pessoasabordo);
		Assert.Equal(2, RescueMainSave.resgatesatual);
		Assert.True(Mensagem(TextFiles.PASSANGERS_HELI));
		Assert.False(Helifly.AvisandoLotad);

		// Landing at the base unloads the people, refuels above 5990 and repairs the hull to 100.
		// The rescue count stays 2, since boarding already counted them.
		heli.fuel = 100;
		heli.estrutura = 40;
		Faz("touch Helicoptero(Clone) base");
		Assert.Equal(0, heli.pessoasabordo);
		Assert.True(heli.fuel > 5990);
		Assert.Equal(100, heli.estrutura);
		Assert.Equal(2, RescueMainSave.resgatesatual);
	}

	[Fact]
	public void TheHookLowersCatchesAVictimAndWindsItUp()
	{
		Helifly heli = Voa("nivel1");
		Object.Instantiate(Um<AutoMission>().missoes[0]);
		hook gancho = Um<hook>();
		// Action then grab lowers the hook past a spring length of 5. Touching a victim makes the
		// joint, and two seconds later the rope is wound to 0 with the victim aboard and removed.
		Faz("click action", "wait 0.3", "click grab", "wait 1");
		Assert.True(gancho.springJoint.minDistance > 5);
		Faz("touch boia Vitima1");
		Assert.NotNull(gancho.HJ);
		Faz("wait 2");
		Assert.Equal(0, gancho.springJoint.minDistance);
		Assert.Equal(1, heli.pessoasabordo);
		Assert.Null(GameObject.Find("Vitima1"));
	}

	[Fact]
	public void WaterPutsOutAFireUnderTheHelicopter()
	{
		Voa("nivel1");
		GameObject missao = (GameObject)Object.Instantiate(Um<AutoMission>().missoes[1]);
		// Water does nothing until action is on; then spraying starts, four stays on the fire put
		// it out, and the spray stops within four seconds.
		Faz("click water");
		Assert.False(RescueMainSave.agua);
		Faz("click action", "wait 0.3", "click water");
		Assert.True(RescueMainSave.agua);
		Assert.True(Um<Helifly>().chua.enableEmission);
		for (int i = 0; i < 4; i++) Faz("stay fire Helicoptero(Clone)");
		Assert.Null(GameObject.Find("fire"));
		Faz("wait 4");
		Assert.False(Um<Helifly>().chua.enableEmission);
	}

	[Fact]
	public void HitsCostHullAndTheWaterKillsOrBouncesByDifficulty()
	{
		Helifly heli = Voa("nivel1");
		// In these two cases the hull drops by twice the speed: speed 5 costs 10 and speed 3 costs
		// 6. At difficulty 1, water bounces the helicopter up; at difficulty 2, water destroys it.
		heli.rigidbody.velocity = new Vector3(5, 0, 0);
		Faz("touch Helicoptero(Clone) terreno");
		Assert.Equal(90, heli.estrutura, 3);
		Assert.True(RescueMainSave.colisao);

		RescueMainSave.dificult = 1;
		heli.rigidbody.velocity = new Vector3(3, 0, 0);
		Faz("touch Helicoptero(Clone) agua", "wait 0.2");
		Assert.NotNull(Um<Helifly>());
		Assert.Equal(84, heli.estrutura, 3);
		Assert.True(heli.altitude > 4);
		Assert.False(RescueMainSave.pousado);

		RescueMainSave.dificult = 2;
		Faz("touch Helicoptero(Clone) agua");
		Assert.Null(Um<Helifly>());
		Assert.NotNull(GameObject.Find("Destruicao(Clone)"));
	}

	[Fact]
	public void ACrashEndsTheLevelAfterADelayWithTheGameOverResult()
	{
		Voa("nivel2");
		RescueMainSave.dificult = 3;
		// The level stays loaded a second after the crash with the explosion played, and the
		// result scene shows the crashed text 2.5 seconds in.
		Faz("touch Helicoptero(Clone) agua", "wait 1");
		Assert.Equal("nivel2", Application.loadedLevelName);
		Assert.True(HUDResults.destruiuHeli);
		Assert.True(Houve("sound explosion"));
		Faz("wait 1.5");
		Assert.Equal("Resultado", Application.loadedLevelName);
		Assert.Equal(TextFiles.CRASHED, GameObject.Find("nonPassed").transform.Find("txtLinha1").GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void AnEmptyTankEndsTheLevelWithTheGameOverResult()
	{
		Helifly heli = Voa("nivel2");
		// An empty tank leads to the result scene with the fuel-over text within 2.5 seconds.
		heli.fuel = 0;
		Faz("wait 2.5");
		Assert.Equal("Resultado", Application.loadedLevelName);
		Assert.Equal(TextFiles.FUELOVER, GameObject.Find("nonPassed").transform.Find("txtLinha1").GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void MedalAndCountdownMessagesThenTimeUpKeepsTheBestCountAndUnlocks()
	{
		Voa("nivel1");
		// Six rescues show the silver medal message and twelve the gold one.
		RescueMainSave.resgatesatual = 6;
		Faz("wait 0.1");
		Assert.True(Mensagem(TextFiles.SILVERMEDAL));
		RescueMainSave.resgatesatual = 12;
		Faz("wait 0.1");
		Assert.True(Mensagem(TextFiles.GOLDMEDAL));

		foreach (string[] caso in new[] { new[] { "360.5", "6:00" }, new[] { "180.5", "3:00" }, new[] { "125.7", "2:05" }, new[] { "60.5", "1:00" } })
		{
			// The clock shows the time left, 600 − timeatual, in whole seconds: 125.7 left shows
			// 2:05. Passing 6, 3 and 1 minutes each posts its warning.
			RescueMainSave.timeatual = 600 - float.Parse(caso[0], System.Globalization.CultureInfo.InvariantCulture);
			Faz("wait 0.3");
			Assert.EndsWith(caso[1], Texto("RESCUED"));
		}
		Assert.True(Mensagem(TextFiles.TimeRemaining6));
		Assert.True(Mensagem(TextFiles.TimeRemaining3));
		Assert.True(Mensagem(TextFiles.TimeRemaining1));

		// At 600 time is up: the best count of 12 is saved, level 2 is unlocked, and the result
		// scene says so.
		RescueMainSave.timeatual = 600;
		Faz("wait 3");
		Assert.Equal("Resultado", Application.loadedLevelName);
		Assert.Equal(12, PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena1"));
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));
		Assert.Equal("NEXT LEVEL UNLOCKED", Texto("txtLinha6"));
	}

	[Fact]
	public void TheMapMenuPausesShowsTheLogAndTextsPlacesTheTargetAndTheArrow()
	{
		Voa("nivel1");
		// The map menu stops time, shows the log and the hull and fuel text, and a tap on the map
		// sets mapaClicked. Resume brings time back to 3 and shows the arrow.
		Faz("wait 5", "click mapa");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Ativo("HUDMenuInGame"));
		Assert.StartsWith("<_", Texto("MSG_1"));
		Assert.StartsWith("hull 100%   fuel 9", Texto("FUEL"));
		Faz("tap 800 200");
		Assert.True(Um<GamePlay>().mapaClicked);
		Faz("click Resume");
		Assert.Equal(3, Time.timeScale);
		Assert.True(Ativo("seta"));

		Faz("key Escape", "click Menu");
		Assert.True(HUDQuestion.Instance().isShowing);
		Assert.Equal("DO  YOU  REALLY  WANT\nRETURN  TO  MENU>", Texto("label"));
		Faz("click btnYes");
		Assert.False(HUDQuestion.Instance().isShowing);
		Faz("click Menu", "click btnNo", "wait 0.1");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
	}

	[Fact]
	public void BanditsRunAndSurrenderPoliceCarsFollowWaypointsStopAndBlinkAndTheMissingPersonIsFound()
	{
		Voa("nivel1");
		// The bandit mission is placed at (400, 0, 400) and recorded as the current one, so its
		// bandit and car are the ones found.
		GameObject missao = (GameObject)Object.Instantiate(Um<AutoMission>().missoes[2]);
		missao.transform.position = new Vector3(400, 0, 400);
		Um<AutoMission>().missoescorrentes[0] = missao;
		Bandit bandido = Um<Bandit>();
		Car carro = Um<Car>();
		Vector3 inicio = bandido.transform.position;
		System.Collections.Generic.List<string> rumo = new System.Collections.Generic.List<string>();
		// At most 40 quarter-second waits, recording each new waypoint, until the car is heading
		// for the bandit.
		for (int i = 0; i < 40 && rumo.LastOrDefault() != "Bandido"; i++)
		{
			Faz("wait 0.25");
			if (rumo.LastOrDefault() != carro.Wayfolow.name) rumo.Add(carro.Wayfolow.name);
		}
		Assert.Equal(new[] { "caminho2", "caminho3", "Bandido" }, rumo);
		Assert.True(Vector3.Distance(bandido.transform.position, inicio) > 1);
		Assert.NotEqual(carro.l1.enabled, carro.l2.enabled);

		// With no goal, a car at a crossing takes any of its roads.
		carro.objetivo = null;
		Transform cruzamento = missao.transform.Find("caminho2");
		System.Collections.Generic.HashSet<string> ramos = new System.Collections.Generic.HashSet<string>();
		for (int i = 0; i < 20; i++)
		{
			carro.Wayfolow = cruzamento.gameObject;
			carro.transform.position = cruzamento.position;
			Faz("wait 0.03");
			ramos.Add(carro.Wayfolow.name);
		}
		// Over 20 tries from the crossing at caminho2, both caminho1 and caminho3 are taken.
		Assert.Equal(new[] { "caminho1", "caminho3" }, ramos.OrderBy(r => r));

		// The helicopter reaching the bandit makes it surrender, a car touching it stops, and 11
		// seconds later the mission has no bandits left.
		Faz("enter Bandido Helicoptero(Clone)");
		Assert.True(bandido.surrender);
		Host.Contact("OnTriggerStay", carro.gameObject, bandido.gameObject);
		Assert.Equal(0, carro.vel);
		Faz("wait 11");
		Assert.Equal(0, bandido.mis.quantibandi);

		// Finding the missing person posts the fourth good ending.
		Faz("touch Helicoptero(Clone) VitimaPerdida", "wait 0.2");
		Assert.True(Mensagem(">_" + TextFiles.GoodEnd[3]));
	}

	[Fact]
	public void TheTutorialTipsFollowTheirOrderAndLandingWithTwoRescuedEndsIt()
	{
		Voa("TUTORIAL");
		// Water before its tip leaves the tip count at 0 and the first text showing.
		Faz("wait 0.5", "click water");
		Assert.Equal(0, TutorialManager.Instance().tipCount);
		Assert.Equal(TextFiles.tutorial1, Texto("tutorialText"));
		// Each action in turn moves the tutorial to its next text: take-off, leaving the start,
		// map, fire, action, hover, then the two victims.
		Faz("click flyLand", "wait 6");
		Assert.Equal(TextFiles.tutorial1_5, Texto("tutorialText"));
		Faz("exit TriggerAndou heliTutorial", "wait 3");
		Assert.Equal(TextFiles.tutorial3, Texto("tutorialText"));
		Faz("click mapa");
		Assert.Equal(TextFiles.tutorial30, Texto("tutorialText"));
		Faz("click Resume", "enter TriggerFogo heliTutorial", "wait 0.5");
		Assert.Equal(TextFiles.tutorial5, Texto("tutorialText"));
		Faz("click action", "wait 1");
		Assert.Equal(TextFiles.tutorial2, Texto("tutorialText"));
		Faz("click hover", "wait 2");
		Assert.Equal(TextFiles.tutorial6, Texto("tutorialText"));
		Faz("click grab", "touch heliTutorial Vitima1", "touch heliTutorial Vitima2", "wait 4");
		Assert.Equal(TextFiles.tutorial7, Texto("tutorialText"));
		// The fuel is still 6000 after the whole sequence.
		Assert.Equal(6000, Um<Helifly>().fuel);

		// Landing at the base with two rescued ends the tutorial: the map loads, 2 is saved for
		// the tutorial and level 1 is reached.
		Faz("touch heliTutorial base", "wait 0.2");
		Assert.Equal("MapaNiveis", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("RescueMainSave.resgatetotalCenaTutorial"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
	}
}
