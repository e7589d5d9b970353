/*
 * Runs one level scene of a helicopter rescue game. Awake resets the per-level static flags in
 * RescueMainSave and HUDResults, caches the menu's text fields and picks the arrow distance. Start
 * sets the time scale, level number and timer, then shows the in-game HUD. Each frame Update
 * switches between the in-game HUD and the paused top-view map menu, and OnGUI draws the timer,
 * medal messages, destination arrow and damage flash and turns input into target points.
 * FixedUpdate advances the timer, detects a destroyed hull and refreshes status texts. The level
 * ends through FinalizaNivel, scheduled with Invoke after fuel runs out or the hull is destroyed,
 * which records progress and changes scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Classe que é responsável pelo controle da cena GamePlay.
/// </summary>
public class GamePlay : GameScene
{
    //Constantes com nomes das cenas.
    public const bool CHEAT_ENABLED = true;

    /// <summary>
    /// Scene loaded by FinalizaNivel when the tutorial ends.
    /// </summary>
    public const string SELECT_CENA = "MapaNiveis";
    /// <summary>
    /// Scene loaded by FinalizaNivel when a numbered level ends, after the game is saved.
    /// </summary>
    public const string RESULTADOS = "Resultado";
    //------------------------------------------

    public HUDInGame hudInGame;
    /// <summary>
    /// Menu HUD shown while paused on the map. ObtemTodasSpriteText looks up its children by path
    /// under Background/Textos, so those child names must exist.
    /// </summary>
    public HUDMenuInGame hudMenuInGame;

    /// <summary>
    /// Used only to raycast taps against HUD buttons, so that a tap on a button is not also taken
    /// as a fly command.
    /// </summary>
    public Camera ezCamera;
    /// <summary>
    /// Point placed from keyboard, controller or click input relative to the helicopter. It is also
    /// the origin that RotacionaSeta aims at objetivo.
    /// </summary>
    public Transform moveto;
    /// <summary>
    /// Destination picked on the top-view map. Its height also feeds SetSameY.
    /// </summary>
    public Transform objetivo;

    /// <summary>
    /// This camera and cameraVistaSuperior are switched so that only one is active at a time: this
    /// one in the in-game HUD, the other in the map menu.
    /// </summary>
    public Camera cameraHelicoptero;
    public Camera cameraVistaSuperior;

    /// <summary>
    /// Five log lines, MSG_1 to MSG_5. Index 0 holds the newest message.
    /// </summary>
    private List<SpriteText> messageList;
    private SpriteText fuel;
    private SpriteText passagers;
    private SpriteText water;
    private SpriteText rescued;
    /// <summary>
    /// Raised from outside this class. FixedUpdate shows the full-cabin message once and clears the
    /// flag.
    /// </summary>
    public static bool Heli_Cheio = false;
    /// <summary>
    /// Assigned only in AddHelicopterIcon. GetHeli dereferences it, so that call must come before
    /// any movement input is handled.
    /// </summary>
    private GameObject helicoptero;
    /// <summary>
    /// Stays null in the tutorial. Every use here is guarded by a null check.
    /// </summary>
    private TempoRestante tempoRestante;
    /// <summary>
    /// Bounds of clickable ground. The up and down values bound x; the left value is the upper z
    /// bound and the right value the lower z bound.
    /// </summary>
    public float limiteup;
    public float limitedown;
    public float limiteleft;
    public float limiteright;
    /// <summary>
    /// Full-screen overlay drawn while RescueMainSave.colisao is set, together with the time it has
    /// been shown.
    /// </summary>
    private Texture2D colisaoTextura;
    private float tempoDaimagemDeColisao;
    public HUDQuestion hudQuestion;
    public float tempoTotalCena = 120f;
    /// <summary>
    /// Serves both as the minimum distance at which the arrow is shown and as the height added
    /// above a clicked map point. It is 250 on three named levels and 100 elsewhere.
    /// </summary>
    private float distBase;

    /// <summary>
    /// True once a destination has been picked on the map. RotacionaSeta shows the arrow only while
    /// this is set.
    /// </summary>
    public bool mapaClicked
    {
        get
        {
            return _mapaClicked;
        }
        set
        {
            _mapaClicked = value;
            // Clearing the flag parks objetivo at a far-off point. Setting it leaves the position
            // alone, because DetectaMovimentoDaNave writes objetivo right after.
            if(!_mapaClicked)
                objetivo.position = new Vector3(999999f, 999999f, 999999f);
        }
    }

    /// <summary>
    /// Throws if AddHelicopterIcon has not yet stored a helicopter.
    /// </summary>
    public GameObject GetHeli()
    {
        return helicoptero.gameObject;
    }

    /* -- variaveis de controle -- */
    private bool _mapaClicked = false;
    public static bool ResumeMapa = false;
    /* -- variaveis de controle -- */
    static GamePlay instance;

    /// <summary>
    /// Returns the GamePlay last assigned in Awake. It is null before any Awake has run.
    /// </summary>
    public static GamePlay Instance()
    {
        return instance;
    }
    /// <summary>
    /// Runs before Start. The cached texts and distBase set here are used by Start and by the
    /// per-frame methods.
    /// </summary>
    void Awake()
    {
        // Goes through the property setter, so objetivo must already be assigned or this throws.
        mapaClicked = false;

        // These fields are static and survive scene loads, so each new level clears the rescue
        // count, the fuel-out flag and the destroyed flag left over from the previous run.
        RescueMainSave.resgatesatual = 0;
        RescueMainSave.acabouAgasolina = false;
        HUDResults.destruiuHeli = false;
        // Set before anything can call Instance() during this scene.
        instance = this;
        //faz cache dos objetos
        ObtemTodasSpriteText();

        //muda a distance da seta caso os niveis tenham pradios maiores!!!
        if (Application.loadedLevelName.ToUpper().Equals("NIVEL4") || Application.loadedLevelName.ToUpper().Equals("NIVEL5") || Application.loadedLevelName.ToUpper().Equals("NIVEL10"))
            distBase = 250;
        else
            distBase = 100;

        // The overlay timer starts at zero. The damage texture is read from a Resources path.
        tempoDaimagemDeColisao = 0;
        colisaoTextura = (Texture2D)Resources.Load("Reload/gameplay/damage");
    }
    /// <summary>
    /// Runs after every Awake in the scene, so Instance() is valid here.
    /// </summary>
    void Start()
    {
        
        // Restores the configured speed, which the paused map menu sets to 0.
        Time.timeScale = RescueConstantes.currtimescale;
        HUDResults.Reset();

        //armazena id do nivel atua
        if (Application.loadedLevelName == "TUTORIAL")
            HUDResults.level = 0;
        else
        {
            // The level name is compared exactly, so only "TUTORIAL" gives level 0. Any other name
            // must be "nivel" followed by digits: "nivel7" skips five characters and parses 7, and
            // "nivel10" parses 10. A name without a numeric suffix throws here.
            HUDResults.level = int.Parse(Application.loadedLevelName.Substring("nivel".Length));
        }

        // The tutorial runs without a countdown, so tempoRestante stays null.
        if (Application.loadedLevelName.ToUpper() != "TUTORIAL")
            tempoRestante = new TempoRestante();

        // Full hull. FixedUpdate shows this value as a percent and ends the level when it reaches
        // 0.
        RescueMainSave.Estrutura = 100;

        // Enters the scene in flight view, not in the map menu.
        SetHUDInGame();

        LimpaMensagensMenu();        
        // Invoke works in scaled time, so SetSameY runs once after one second of unpaused play.
        Invoke("SetSameY",1f);
    }

    /// <summary>
    /// Pushes four fixed lines through ShowMessage, filling four of the five log slots.
    /// </summary>
    void ShowTesteMessage()
    {
        ShowMessage("Mensagem 1");
        ShowMessage("Mensagem 2");
        ShowMessage("Mensagem 3");
        ShowMessage("Mensagem 4");
    }

    /// <summary>
    /// Formats seconds as minutes:seconds. For t = 125.7, Repeat gives 5.7, which truncates to 5,
    /// and minutes are 2, giving "2:05". For a negative t = -30, Repeat gives 30 and the minutes
    /// truncate toward zero, giving "0:30".
    /// </summary>
    public string FmtTime(float t)
    {
        int frac = (int)Mathf.Repeat(t, 60.0f);
        int ten = (int)(t / 60.0f);

        return "" + ten + ":" + ((frac < 10) ? "0" : "") + frac.ToString("");
    }

    /// <summary>
    /// Creates two top-view icons that follow the helicopter: one calls Sobe and the other
    /// DontMove. It then stores the helicopter for GetHeli.
    /// </summary>
    public void AddHelicopterIcon(GameObject heli)
    {
        GameObject newIcon = (GameObject)Instantiate(Resources.Load("Reload/icones/IconeHelicoptero", typeof(GameObject)));
        TopViewIcon icon = (TopViewIcon)newIcon.GetComponent(typeof(TopViewIcon));
        icon.target = heli.transform;
        icon.Sobe();

        GameObject newIcon2 = (GameObject)Instantiate(Resources.Load("Reload/icones/IconeH", typeof(GameObject)));
        TopViewIcon icon2 = (TopViewIcon)newIcon2.GetComponent(typeof(TopViewIcon));
        icon2.target = heli.transform;
        icon2.DontMove();

        helicoptero = heli;
    }

    /// <summary>
    /// Types 0 and 1 get a victim icon and type 2 gets a fire icon. Type 3 returns early, and any
    /// other type also gets no icon.
    /// </summary>
    public void AddMissionIcon(MissionInfo mission)
    {
        if (mission.type == 3)
            return;

        GameObject newIcon;
        TopViewIcon icon;

        if (mission.type == 2)//fogo
        {
            newIcon = (GameObject)Instantiate(Resources.Load("Reload/icones/IconeIncendio", typeof(GameObject)));
            icon = (TopViewIcon)newIcon.GetComponent(typeof(TopViewIcon));
            icon.target = mission.gameObject.transform;
        }
        else if (mission.type == 1 || mission.type == 0)//resgate
        {
            newIcon = (GameObject)Instantiate(Resources.Load("Reload/icones/IconeVitima", typeof(GameObject)));
            icon = (TopViewIcon)newIcon.GetComponent(typeof(TopViewIcon));
            icon.target = mission.gameObject.transform;
        }
    }

    /// <summary>
    /// The flag makes sure FinalizaNivel is scheduled only once, five seconds later. The same flag
    /// also makes FinalizaNivel skip medal generation.
    /// </summary>
    public void AcabouGasolina()
    {
        if (!RescueMainSave.acabouAgasolina)
        {
            RescueMainSave.acabouAgasolina = true;
            Invoke("FinalizaNivel", 5f);
            Debug.Log("GamePlay::AcabouGasolina");
        }
    }

    /// <summary>
    /// Each Find path must match the menu hierarchy, or Find returns null and the GetComponent call
    /// that follows throws. Insertion order sets the log order: MSG_1 is slot 0.
    /// </summary>
    void ObtemTodasSpriteText()
    {
        messageList = new List<SpriteText>();
        messageList.Add((SpriteText)hudMenuInGame.transform.Find("Background/Textos/MSG_1").gameObject.GetComponent(typeof(SpriteText)));
        messageList.Add((SpriteText)hudMenuInGame.transform.Find("Background/Textos/MSG_2").gameObject.GetComponent(typeof(SpriteText)));
        messageList.Add((SpriteText)hudMenuInGame.transform.Find("Background/Textos/MSG_3").gameObject.GetComponent(typeof(SpriteText)));
        messageList.Add((SpriteText)hudMenuInGame.transform.Find("Background/Textos/MSG_4").gameObject.GetComponent(typeof(SpriteText)));
        messageList.Add((SpriteText)hudMenuInGame.transform.Find("Background/Textos/MSG_5").gameObject.GetComponent(typeof(SpriteText)));
        fuel      = (SpriteText)hudMenuInGame.transform.Find("Background/Textos/FUEL").gameObject.GetComponent(typeof(SpriteText));
        passagers = (SpriteText)hudMenuInGame.transform.Find("Background/Textos/PASSAGERS").gameObject.GetComponent(typeof(SpriteText));
        water     = (SpriteText)hudMenuInGame.transform.Find("Background/Textos/WATER").gameObject.GetComponent(typeof(SpriteText));
        rescued   = (SpriteText)hudMenuInGame.transform.Find("Background/Textos/RESCUED").gameObject.GetComponent(typeof(SpriteText));
    }

    /// <summary>
    /// Empties the log at level start. The status texts are rewritten each physics step by
    /// FixedUpdate.
    /// </summary>
    void LimpaMensagensMenu()
    {
        for (int i = 0; i < messageList.Count; i++)
            messageList[i].Text = "";
    }

    /// <summary>
    /// Copies objetivo's height onto moveto and keeps moveto's x and z.
    /// </summary>
    void SetSameY()
    {
        moveto.transform.position = new Vector3(moveto.transform.position.x, objetivo.transform.position.y, moveto.transform.position.z);
    }


    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, so everything called here runs
    /// that often as well.
    /// </summary>
    void OnGUI()
    {
        // The countdown is drawn only in flight view, and never in the tutorial.
        if (hudInGame.gameObject.active && tempoRestante != null)
            tempoRestante.OnGUI();

        // Medal checks run before movement, so a medal message reaches the log as soon as the
        // count crosses a threshold.
        MensagemMedalha();

        DetectaMovimentoDaNave();
        RotacionaSeta();

        // The overlay stays up until one second of scaled time has been added. Time.deltaTime is 0
        // while paused, so the overlay stays through a pause, and the several OnGUI calls per
        // frame each add to the timer.
        if (RescueMainSave.colisao)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), colisaoTextura);
            tempoDaimagemDeColisao += Time.deltaTime;

            if (tempoDaimagemDeColisao >= 1)
            {
                tempoDaimagemDeColisao = 0;
                RescueMainSave.colisao = false;
            }
        }
    }
   
    /// <summary>
    /// Exibe a mensagem da missão.
    /// </summary>
    public void SetMission(string mim)
    {
        // Goes to both the on-screen message and the menu log.
        ShowMessage(mim);
    }
    void ShowMessage(string message)
    {
        // The HUD shows the message now, and the log keeps it for the map menu.
        hudInGame.AddMessage(message);
        AddMessageToLog(message);
    }

    /// <summary>
    /// Shifts every line down one slot and writes the new line at the top. With slots A,B,C,D,E,
    /// adding X gives X,A,B,C,D, and E is dropped.
    /// </summary>
    public void AddMessageToLog(string message)
    {
        for (int i = messageList.Count - 1; i >= 1; i--)
            messageList[i].Text = messageList[i - 1].Text;

        messageList[0].Text = message;
    }

    /// <summary>
    /// Switches to the paused top-view map. Time.timeScale 0 also stops FixedUpdate and any pending
    /// Invoke, such as FinalizaNivel.
    /// </summary>
    public void SetHUDMapaMenu()
    {
        Instance().cameraVistaSuperior.gameObject.active = true;
        Instance().cameraHelicoptero.gameObject.active = false;
        hudInGame.gameObject.SetActiveRecursively(false);
        // In the tutorial, calls SetTipCount(3) when fewer than three tips have been seen and
        // shows the tutorial box. When the count is 3, the box is shown as well.
        if (Application.loadedLevelName.ToUpper() == "TUTORIAL")
        {
            if (TutorialManager.Instance().tipCount < 3)
            {
                TutorialManager.Instance().SetTipCount(3);
                TutorialManager.Instance().tutorialBox.gameObject.SetActiveRecursively(true);
            }
            if (TutorialManager.Instance().tipCount == 3)
                TutorialManager.Instance().tutorialBox.gameObject.SetActiveRecursively(true);
        }
        hudMenuInGame.gameObject.SetActiveRecursively(true);

        Time.timeScale = 0;

        if (Application.loadedLevelName.ToUpper() != "TUTORIAL")
        {
            // The banner is shown only in numbered levels, never in the tutorial.
            AdWhirlBanner.GetInstance().SetVisible(true);
        }
    }

    /// <summary>
    /// Switches back to flight view and restores the configured speed, which resumes physics and
    /// pending Invoke timers.
    /// </summary>
    public void SetHUDInGame()
    {
        Time.timeScale = RescueConstantes.currtimescale;
        Instance().cameraVistaSuperior.gameObject.active = false;
        Instance().cameraHelicoptero.gameObject.active = true;
        hudInGame.gameObject.SetActiveRecursively(true);

        // Level 0 is the tutorial. Blinkers found among all children, including inactive ones, are
        // hidden unless they are currently blinking.
        if (HUDResults.level == 0)
        {
            Component[] blinkers = hudInGame.gameObject.GetComponentsInChildren(typeof(HUDBlinker), true);
            for (int i = 0; i < blinkers.Length; i++)
                if (((HUDBlinker)blinkers[i]).piscando == false)
                    blinkers[i].gameObject.active = false;
        }
        // In the tutorial the box is hidden once the tip count is 3, and shown otherwise.
        if (Application.loadedLevelName.ToUpper() == "TUTORIAL")
        {
            if (TutorialManager.Instance().tipCount == 3)
                TutorialManager.Instance().tutorialBox.gameObject.SetActiveRecursively(false);
            else
                TutorialManager.Instance().tutorialBox.gameObject.SetActiveRecursively(true);
        }
        hudMenuInGame.gameObject.SetActiveRecursively(false);

        // The message panel is hidden when there is no text to show.
        if (hudInGame.txtMessage == null || hudInGame.txtMessage.Text == "")
            hudInGame.message.SetActiveRecursively(false);


        // The banner is hidden in flight view in every level.
        AdWhirlBanner.GetInstance().SetVisible(false);

    }

    /// <summary>
    /// Escape toggles between views, deciding by whether the in-game HUD is currently active.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!hudInGame.gameObject.active)
                SetHUDInGame();
            else
                SetHUDMapaMenu();
        }

        // Controller buttons only ever raise the shared HUDInGame flags. Nothing here lowers them.
        if (RescueMainSave.ZeemoteOn)
        {
            if (ZeemoteInput.GetAxis("Fire3") > 0)
                HUDInGame.OnFly = true;
            if (ZeemoteInput.GetAxis("Fire1") > 0)
                HUDInGame.OnGrab = true;
            if (ZeemoteInput.GetAxis("Fire2") > 0)
                HUDInGame.OnWater = true;
        }
    }

    /// <summary>
    /// Runs in scaled time, so nothing here advances while the map menu is paused.
    /// </summary>
    void FixedUpdate()
    {        
        if (tempoRestante != null)
            tempoRestante.FixedUpdate();

        // The destroyed flag stops FinalizaNivel and the explosion sound from being scheduled
        // again on later physics steps while the hull stays at zero.
        if (RescueMainSave.Estrutura <= 0 && !HUDResults.destruiuHeli)
        {
            Invoke("FinalizaNivel", 5f);
            HUDResults.destruiuHeli = true;
            SoundManager.Instance().PlaySFX("explosion");
            Debug.Log("GamePlay::HelicopteroDestruido!!");
        }

        // Any exception while building the status texts is logged as a warning, and the rest of
        // this method still runs.
        try
        {
            fuel.Text      = (TextFiles.hull + RescueMainSave.Estrutura + "% " + TextFiles.fuel + RescueMainSave.Gasolina + "%");
            passagers.Text = (TextFiles.passengers + RescueMainSave.passageirosatual + "/" + RescueMainSave.passageirosmax);
            // Shows water as a percent of capacity. For example, with aguaq 30 and aguamax 120 it
            // shows 3000 / 120 = 25 %.
            water.Text     = (TextFiles.water + (RescueMainSave.aguaq * 100) / RescueMainSave.aguamax + " %");
            // Shows remaining time as TempoParaAcabarLevel minus timeatual. With 120 and 45 that
            // is 75 seconds, formatted as "1:15".
            rescued.Text   = (TextFiles.rescued + RescueMainSave.resgatesatual + "" + TextFiles.time + FmtTime((RescueMainSave.timeatual * -1) + AutoMission.TempoParaAcabarLevel));
        }
        catch(Exception e)
        {
            Debug.LogWarning(e.Message);
        }

        // The full-cabin message is shown once, and then Helifly.AvisandoLotad is raised again 150
        // scaled seconds later by TrueVarHeli.
        if (Heli_Cheio)
        {
            ShowMessage(TextFiles.PASSANGERS_HELI);
            Heli_Cheio = false;
            Invoke("TrueVarHeli",150);
        }
    }
    /// <summary>
    /// Called by name through Invoke from FixedUpdate.
    /// </summary>
    public void TrueVarHeli()
    {
        Helifly.AvisandoLotad = true;
    }

    /// <summary>
    /// Reached through Invoke after fuel runs out or the hull is destroyed, and can be called from
    /// elsewhere.
    /// </summary>
    public void FinalizaNivel()
    {
        // Medals and level unlocks are granted only when the level ended through neither of those
        // two failures.
        if (!RescueMainSave.acabouAgasolina && !HUDResults.destruiuHeli)
        {
            GeradorDeMedalhas();
        }

        // The tutorial returns to the level map without saving. Every other level saves, marks
        // acabouPorTempo true whatever the cause of the ending, and opens the results scene.
        if (Application.loadedLevelName.ToUpper() == "TUTORIAL")
            GameManager.ChangeScene(SELECT_CENA);
        else
        {
            RescueMainSave.SaveGame();
            HUDResults.acabouPorTempo = true;
            GameManager.ChangeScene(RESULTADOS);
        }
    }


    /// <summary>
    /// Each scene name records its rescue count for this run. When the count reaches that scene's
    /// threshold, which equals the silver threshold in MensagemMedalha, it unlocks the next level
    /// in PlayerPrefs "nivel" and keeps the best count. For example, on nivel3 with 10 rescues and
    /// nivel 3, the stored level becomes 4. Below the threshold nothing is written to PlayerPrefs.
    /// </summary>
    public void GeradorDeMedalhas()
    {
        if (RescueMainSave.nomeDacena == "nivel1")
        {

            RescueMainSave.resgatetotalCena1 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 6)
            {
                if (RescueMainSave.nivel <= 1)
                {
                    RescueMainSave.nivel = 2;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first qualifying run is
                // always stored.
                if (RescueMainSave.resgatetotalCena1 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena1"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena1", RescueMainSave.resgatetotalCena1);
            }
        }

        if (RescueMainSave.nomeDacena == "nivel2")
        {

            RescueMainSave.resgatetotalCena2 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 8)
            {
                if (RescueMainSave.nivel <= 2)
                {
                    RescueMainSave.nivel = 3;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena2 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena2"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena2", RescueMainSave.resgatetotalCena2);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel3")
        {

            RescueMainSave.resgatetotalCena3 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 10)
            {
                if (RescueMainSave.nivel <= 3)
                {
                    RescueMainSave.nivel = 4;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena3 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3", RescueMainSave.resgatetotalCena3);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel4")
        {

            RescueMainSave.resgatetotalCena4 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 16)
            {
                if (RescueMainSave.nivel <= 4)
                {
                    RescueMainSave.nivel = 5;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena4 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena4"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena4", RescueMainSave.resgatetotalCena4);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel5")
        {

            RescueMainSave.resgatetotalCena5 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 20)
            {
                if (RescueMainSave.nivel <= 5)
                {
                    RescueMainSave.nivel = 6;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena5 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena5"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena5", RescueMainSave.resgatetotalCena5);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel6")
        {

            RescueMainSave.resgatetotalCena6 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 24)
            {
                if (RescueMainSave.nivel <= 6)
                {
                    RescueMainSave.nivel = 7;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena6 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena6"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena6", RescueMainSave.resgatetotalCena6);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel7")
        {

            RescueMainSave.resgatetotalCena7 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 16)
            {
                if (RescueMainSave.nivel <= 7)
                {
                    RescueMainSave.nivel = 8;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena7 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena7"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena7", RescueMainSave.resgatetotalCena7);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel8")
        {

            RescueMainSave.resgatetotalCena8 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 18)
            {
                if (RescueMainSave.nivel <= 8)
                {
                    RescueMainSave.nivel = 9;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena8 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena8"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena8", RescueMainSave.resgatetotalCena8);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel9")
        {

            RescueMainSave.resgatetotalCena9 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 18)
            {
                if (RescueMainSave.nivel <= 9)
                {
                    RescueMainSave.nivel = 10;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena9 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena9"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena9", RescueMainSave.resgatetotalCena9);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel10")
        {

            RescueMainSave.resgatetotalCena10 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 18)
            {
                if (RescueMainSave.nivel <= 10)
                {
                    RescueMainSave.nivel = 11;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena10 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena10"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena10", RescueMainSave.resgatetotalCena10);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel11")
        {

            RescueMainSave.resgatetotalCena11 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 16)
            {
                if (RescueMainSave.nivel <= 11)
                {
                    RescueMainSave.nivel = 12;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena11 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena11"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena11", RescueMainSave.resgatetotalCena11);

            }
        }

        if (RescueMainSave.nomeDacena == "nivel12")
        {

            RescueMainSave.resgatetotalCena12 = RescueMainSave.resgatesatual;
            if (RescueMainSave.resgatesatual >= 18)
            {
                if (RescueMainSave.nivel >= 12)
                {
                    RescueMainSave.nivel = 12;
                    PlayerPrefs.SetInt("nivel", RescueMainSave.nivel);
                }
                if (RescueMainSave.resgatetotalCena12 > PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena12"))
                    PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena12", RescueMainSave.resgatetotalCena12);

            }
        }

    }

    /// <summary>
    /// The tutorial stores resgatetotalCenaTutorial directly. Other levels store the current count
    /// only when no value is saved yet or the saved value is lower. The loop just finds the
    /// matching level, and only levels 1 to 10 can match.
    /// </summary>
    public void SalvaProgresso()
    {
        if (HUDResults.level == 0)
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial", (RescueMainSave.resgatetotalCenaTutorial));
        else
            for (int i = 1; i <= 10; i++)
                if (HUDResults.level == i)
                    if (!PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena" + i) || PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena" + i) < RescueMainSave.resgatesatual)
                    {
                        PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena" + i, RescueMainSave.resgatesatual);
                        print("funcao SALVA PROGRESSO"); 
                    }
    }

    /// <summary>
    /// The arrow shows only in flight view, after a map destination is picked and while moveto is
    /// farther than distBase from it. Otherwise it is hidden.
    /// </summary>
    void RotacionaSeta()
    {
        if(hudInGame!=null && objetivo!=null && moveto!=null && hudInGame.seta!=null)
            if(hudInGame.gameObject.active)
            {
                //Distancia da bandeira
                float dist = Vector3.Distance(moveto.position, objetivo.position);
                if (mapaClicked && dist > distBase)
                {
                    hudInGame.seta.gameObject.active = true;
                    // Aims moveto at the destination and turns its yaw into the arrow's screen
                    // rotation, 180 - yaw. A yaw of 90 gives 90, and a yaw of 0 gives 180. The y
                    // scale of -1 flips the arrow sprite.
                    moveto.LookAt(objetivo.transform);
                    float helRotation = moveto.eulerAngles.y;
                    helRotation = 180 - helRotation;
                    hudInGame.seta.transform.localScale = new Vector3(1f, -1f, 1f);
                    hudInGame.seta.transform.eulerAngles = new Vector3(0, 0, helRotation);
                }
                else
                    hudInGame.seta.gameObject.active = false;
            }
    }

    /// <summary>
    /// Detecta o movimento da nave de acordo com 
    /// o click do mouse, o teclado ou o Zeemote
    /// </summary>
    void DetectaMovimentoDaNave()
    {
        // In flight view, input moves moveto near the helicopter. In the map view, a tap sets the
        // destination.
        if (cameraHelicoptero != null && cameraVistaSuperior != null && moveto !=null && objetivo != null)
        {
            if (hudInGame.gameObject.active)
            {
                //move pelo teclado
                Vector3 vec1 = new Vector3(Input.GetAxis("Vertical"), 0, -Input.GetAxis("Horizontal"));
                // A dead zone of 0.2 ignores small stick drift. The Vertical axis maps to +x and
                // the Horizontal axis to -z, so a full Vertical input puts the target 50 units
                // along +x from the helicopter.
                if (vec1.magnitude > 0.2f)
                    moveto.position = GetHeli().transform.position + vec1 * 50;

                if (RescueMainSave.ZeemoteOn)
                {
                    Vector3 vec2 = new Vector3(ZeemoteInput.GetAxis("Vertical"), 0, -ZeemoteInput.GetAxis("Horizontal"));
                    // While MovimentaZeemote is set, the stick places the target 60 units along
                    // its direction.
                    if (RescueMainSave.MovimentaZeemote)
                    {
                        if (vec2.magnitude > 0.2f)
                            moveto.position = GetHeli().transform.position + vec2 * 60;
                    }
                    else if (!RescueMainSave.MovimentaZeemote && vec2.magnitude > 0.2f)
                    {
                            // While the flag is clear, the first deflection places the target 100
                            // units opposite the stick and then sets the flag, so later input uses
                            // the 60-unit rule.
                            moveto.position = GetHeli().transform.position - vec2 * 100;
                            RescueMainSave.MovimentaZeemote = true;
                    }
                }
                //move pelo mouse
                if (hudInGame.pressFly && GenericInput.pressed)
                {
                    // A tap that hits a UIButton or UIStateToggleBtn within 20 units sets passou,
                    // and the tap is then not used as a fly command. Objects named "seta" or
                    // "message" are never counted as buttons.
                    Ray rayHUD = ezCamera.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hitHUD;
                    bool passou = false;
                    if (Physics.Raycast(rayHUD, out hitHUD, 20))
                    {
                        if (hitHUD.transform.gameObject.name != "seta" && hitHUD.transform.gameObject.name != "message")
                        {
                            if (hitHUD.transform.gameObject.GetComponent(typeof(UIButton)) != null || hitHUD.transform.gameObject.GetComponent(typeof(UIStateToggleBtn)) != null)
                            {
                                passou = true;
                            }
                        }
                    }

                    if (passou == false)
                    {
                        Ray ray = cameraHelicoptero.ScreenPointToRay(Input.mousePosition);
                        RaycastHit hit;
                        if (Physics.Raycast(ray, out hit, 500))
                        {
                            // The flight-view bounds are narrower than the map bounds: 18 less on
                            // the upper z limit and 23 more on the lower. An accepted hit sets the
                            // target at the hit point plus (-20, 30, 0).
                            if (hit.point.x < limiteup && hit.point.x > limitedown && hit.point.z < (limiteleft - 18) && hit.point.z > (limiteright + 23))
                                moveto.position = hit.point + new Vector3(-20, 30, 0);
                        }
                    }

                }
            }
            else if (HUDQuestion.Instance() != null && !HUDQuestion.Instance().isShowing && GenericInput.pressed)
            {
                // Map taps are ignored while an HUDQuestion is showing.
                Ray ray = cameraVistaSuperior.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 60000))
                {
                    if (hit.point.x < limiteup && hit.point.x > limitedown && hit.point.z < limiteleft && hit.point.z > limiteright)
                    {
                        mapaClicked = true;
                        // The destination sits distBase above the hit and 25 lower in z. A hit at
                        // (10, 5, 300) with distBase 100 gives (10, 105, 275).
                        objetivo.position = new Vector3(hit.point.x, hit.point.y + distBase, hit.point.z - 25);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Each scene has a gold and a silver rescue threshold, and each medal's message is shown once
    /// per level. Gold is checked first, so a count that passes both in one jump shows gold now and
    /// silver on the next call. For example, on nivel1 going from 5 to 12 rescues shows gold first,
    /// then silver.
    /// </summary>
    public void MensagemMedalha()
    {
        if (RescueMainSave.nomeDacena == "nivel1")
        {
            if (RescueMainSave.resgatesatual >= 12 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 6 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel2")
        {
            if (RescueMainSave.resgatesatual >= 14 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 8 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel3")
        {
            if (RescueMainSave.resgatesatual >= 16 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 10 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel4")
        {
            if (RescueMainSave.resgatesatual >= 24 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 16 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel5")
        {
            if (RescueMainSave.resgatesatual >= 26 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 20 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel6")
        {
            if (RescueMainSave.resgatesatual >= 30 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 24 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel7")
        {
            if (RescueMainSave.resgatesatual >= 20 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 16 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel8")
        {
            if (RescueMainSave.resgatesatual >= 20 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 18 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel9")
        {
            if (RescueMainSave.resgatesatual >= 22 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 18 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel10")
        {
            if (RescueMainSave.resgatesatual >= 24 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 18 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel11")
        {
            if (RescueMainSave.resgatesatual >= 20 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 16 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel12")
        {
            if (RescueMainSave.resgatesatual >= 22 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 18 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
        if (RescueMainSave.nomeDacena == "nivel13")
        {
            if (RescueMainSave.resgatesatual >= 22 && !HUDResults.gold)
            {
                ShowMessage(TextFiles.GOLDMEDAL);
                HUDResults.gold = true;
            }
            else if (RescueMainSave.resgatesatual >= 18 && !HUDResults.silver)
            {
                ShowMessage(TextFiles.SILVERMEDAL);
                HUDResults.silver = true;
            }
        }
    }

    /// <summary>
    /// Only the branch for the current scene runs. It saves the rescue count when it beats the
    /// stored best, and unlocks no level and grants no medal.
    /// </summary>
    public void Desiste()
    {
        // A missing key reads as 0, so any positive count is saved on the first attempt.
        if (RescueMainSave.nomeDacena == "nivel1" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena1") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena1 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena1", RescueMainSave.resgatetotalCena1);
        }
        else if (RescueMainSave.nomeDacena == "nivel2" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena2") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena2 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena2", RescueMainSave.resgatetotalCena2);
        }
        else if (RescueMainSave.nomeDacena == "nivel3" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena3 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3", RescueMainSave.resgatetotalCena3);
        }
        else if (RescueMainSave.nomeDacena == "nivel4" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena4") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena4 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena4", RescueMainSave.resgatetotalCena4);
        }
        else if (RescueMainSave.nomeDacena == "nivel5" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena5") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena5 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena5", RescueMainSave.resgatetotalCena5);
        }
        else if (RescueMainSave.nomeDacena == "nivel6" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena6") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena6 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena6", RescueMainSave.resgatetotalCena6);
        }
        else if (RescueMainSave.nomeDacena == "nivel7" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena7") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena7 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena7", RescueMainSave.resgatetotalCena7);
        }

        else if (RescueMainSave.nomeDacena == "nivel8" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena8") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena8 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena8", RescueMainSave.resgatetotalCena8);
        }
        else if (RescueMainSave.nomeDacena == "nivel9" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena9") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena9 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena9", RescueMainSave.resgatetotalCena9);
        }
        else if (RescueMainSave.nomeDacena == "nivel10" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena10") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena10 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena10", RescueMainSave.resgatetotalCena10);
        }
        else if (RescueMainSave.nomeDacena == "nivel11" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena11") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena11 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena11", RescueMainSave.resgatetotalCena11);
        }
        else if (RescueMainSave.nomeDacena == "nivel12" && PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena12") < RescueMainSave.resgatesatual)
        {
            RescueMainSave.resgatetotalCena12 = RescueMainSave.resgatesatual;
            PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena12", RescueMainSave.resgatetotalCena12);
        }
    }

}
