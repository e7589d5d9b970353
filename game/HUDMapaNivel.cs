/*
 * Drives the level-select map: it finds its child objects by name, lays out the edge buttons from
 * screen corners, and shows each level as a green (unlocked, clickable) or red (locked) icon.
 * Awake wires every button to this component by method-name strings, and Start then loads progress
 * from PlayerPrefs into RescueMainSave and places the helicopter on the highest unlocked level.
 * Levels 0–10 belong to the first map page and 11 upward to the second. DesligaStart,
 * HabilitaIcones and the first Update switch pages by hiding the other page's icons and toggling
 * the two arrows. Selecting a level writes RescueMainSave.nomeDacena, which OnClickPlay later uses
 * to choose the next scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class HUDMapaNivel : MonoBehaviour {

    const string SELECT_NAVE = "SelectChopper";
    const string MENU_PRINCIPAL = "MenuPrincipal";

    public Transform helicopter;
    public List<Transform> iconesVerdes;
    public List<Transform> iconesVermelhos;
    public Transform levelStatus;
    public Transform medalhaBronze;
    public Transform medalhaPrata;
    public Transform medalhaOuro;
    public Transform medalhaBase;

    public SpriteText txt1;
    public SpriteText txt2;

    public Camera EZcamera;
    public Transform top;
    public Transform btnBack;
    public Transform btnPlay;

    public UIPanelManager Manager;
    public bool MapaInicial = true;
    public GameObject SetaDir, SetaEsq;
        
    public int PosicaoHelicopter = 0;

    private List<Transform> medalhas;

    /// <summary>
    /// Rescue thresholds indexed by level, with index 0 being the tutorial; 14 entries cover levels
    /// 0 to 13. For the tutorial both thresholds are 2 and gold is tested first, so two or more
    /// rescues there always give gold.
    /// </summary>
    private int[] goldMedals = { 
      2,11,12,13,22,24,28,28,35,40,44,44,47,50                                     
    };

    private int[] silverMedals = { 
      2,5,6,7,14,16,17,21,23,26,28,30,32,34
    };

    private int miniHeliAnda = 0;

    /// <summary>
    /// Highest unlocked level, copied from RescueMainSave.nivel in RecuperaInformacoes; Update,
    /// DesligaStart and HabilitaIcones use it to choose the page.
    /// </summary>
    private int liberaFaseJogavel;

	// Use this for initialization
	void Awake () {
        top = transform.FindChild("TopTitle");
        btnBack = transform.FindChild("btnBack");
        btnPlay = transform.FindChild("btnPlay");
        
        // Depth 20 from EZcamera puts every anchored element on one plane. The title sits at top
        // centre, Back at bottom left, Play at bottom right, and the arrows at the middle of each
        // side edge.
        top.transform.position = EZcamera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height, 20));
        btnBack.transform.position = EZcamera.ScreenToWorldPoint(new Vector3(0, 0, 20));
        btnPlay.transform.position = EZcamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 20));
        
        SetaDir.transform.position = EZcamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height/2, 20));
        SetaEsq.transform.position = EZcamera.ScreenToWorldPoint(new Vector3(0, Screen.height/2, 20));
        
        UIButton btn1 = (UIButton)btnBack.gameObject.GetComponent(typeof(UIButton));
        UIButton btn2 = (UIButton)btnPlay.gameObject.GetComponent(typeof(UIButton));

        // Clicks are routed by method name, so renaming OnClickBack or OnClickPlay silently breaks
        // these buttons.
        btn1.scriptWithMethodToInvoke = this;
        btn1.methodToInvoke = "OnClickBack";
        btn2.scriptWithMethodToInvoke = this;
        btn2.methodToInvoke = "OnClickPlay";
        
        helicopter = transform.FindChild("helicopter");

        levelStatus = transform.FindChild("levelStatus");
        medalhaBase = levelStatus.transform.FindChild("medalhaBase");
        medalhaBronze = levelStatus.transform.FindChild("bronze");
        medalhaPrata = levelStatus.transform.FindChild("prata");
        medalhaOuro = levelStatus.transform.FindChild("ouro");

        medalhas = new List<Transform>();
        medalhas.Add(medalhaBronze);
        medalhas.Add(medalhaPrata);
        medalhas.Add(medalhaOuro);
        // Each medal takes the base's scale and position, one unit closer on z, so all three sit
        // in the same slot and SetMedal or PosicionaHelicoptero only needs to pick which one is
        // active.
        for (int c = 0; c < medalhas.Count; c++)
        {
            medalhas[c].localScale = medalhaBase.localScale;
            medalhas[c].position = medalhaBase.position;
            medalhas[c].position = new Vector3(medalhas[c].position.x, medalhas[c].position.y, medalhas[c].position.z - 1);
        }

        iconesVerdes = new List<Transform>();
        iconesVermelhos = new List<Transform>();

        Transform IV = transform.FindChild("iconesVerdes");
        Transform IR = transform.FindChild("iconesVermelhos");

        // The bound is inclusive, so the scene needs NumFases + 1 child icons of each colour,
        // named IconeVerde0.., IconeVermelho0.., or FindChild returns null and the next line
        // fails.
        for (int i = 0; i <= RescueMainSave.NumFases ; i++)
        {
            iconesVerdes.Add(IV.transform.FindChild("IconeVerde" + i));
            iconesVermelhos.Add(IR.transform.FindChild("IconeVermelho" + i));

            // The green icon is moved onto its red twin so each level has one slot; HabilitaNivel
            // shows exactly one of the pair.
            iconesVerdes[i].localPosition = iconesVermelhos[i].localPosition;
            
            UIButton btnv = (UIButton)iconesVerdes[i].gameObject.GetComponent(typeof(UIButton));

            btnv.scriptWithMethodToInvoke = this;
            // Level i calls OnClickVerde{i}, so every icon index needs a matching OnClickVerdeN
            // method below.
            btnv.methodToInvoke = "OnClickVerde" + i.ToString();
            iconesVerdes[i].gameObject.active = false;
        }

        Object[] obs = levelStatus.gameObject.GetComponentsInChildren(typeof(SpriteText), true);

        // A SpriteText named "txt1" becomes line one; any other SpriteText under levelStatus
        // becomes line two, and the last one found wins.
        for (int i = 0; i < obs.Length; i++)
        {
            SpriteText spText = (SpriteText)obs[i];
            if (spText.gameObject.name == "txt1")
            {
                txt1 = spText;
            }
            else
            {
                txt2 = spText;
            }
        }

        // Progress is not loaded yet, so this is only a provisional placement on the tutorial;
        // Start moves the helicopter to the saved level.
        PosicionaHelicoptero(0);
	}

    void Update()
    {
        // The page switch runs once on the first frame, after Start has set liberaFaseJogavel.
        // With more than ten unlocked levels the map opens on the second panel, showing the left
        // arrow only.
        if (MapaInicial)
        {
            MapaInicial = false;
            if (liberaFaseJogavel > 10)
            {
                Manager.BringInImmediate("Panel_levelSelect_2");

                SetaDir.SetActiveRecursively(false);
                SetaEsq.SetActiveRecursively(true);
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameManager.ChangeScene(MENU_PRINCIPAL);
        }
    }

    /// <summary>
    /// Every OnClickVerdeN wrapper funnels here, so a green-icon click moves the helicopter and
    /// selects that level for Play.
    /// </summary>
    void OnClickVerde(int index)
    {
        PosicionaHelicoptero(index);
    }

    void OnClickVerde0()
    {
        OnClickVerde(0);
    }

    void OnClickVerde1()
    {
        OnClickVerde(1);
    }

    void OnClickVerde2()
    {
        OnClickVerde(2);
    }

    void OnClickVerde3()
    {
        OnClickVerde(3);
    }

    void OnClickVerde4()
    {
        OnClickVerde(4);
    }

    void OnClickVerde5()
    {
        OnClickVerde(5);
    }

    void OnClickVerde6()
    {
        OnClickVerde(6);
    }

    void OnClickVerde7()
    {
        OnClickVerde(7);
    }

    void OnClickVerde8()
    {
        OnClickVerde(8);
    }

    void OnClickVerde9()
    {
        OnClickVerde(9);
    }

    void OnClickVerde10()
    {
        OnClickVerde(10);
    }

    void OnClickVerde11()
    {
        OnClickVerde(11);
    }

    void OnClickVerde12()
    {
        OnClickVerde(12);
    }

    void OnClickVerde13()
    {
        OnClickVerde(13);
    }

    void OnClickBack()
    {
        GameManager.ChangeScene(MENU_PRINCIPAL);
    }

    void OnClickPlay()
    {
        // nomeDacena was set by the last PosicionaHelicoptero call; the tutorial loads directly,
        // and any other level first goes to the chopper selection scene.
        if (RescueMainSave.nomeDacena == "TUTORIAL")
        {
            GameManager.ChangeScene("TUTORIAL");
        }
        else
        {
            GameManager.ChangeScene(SELECT_NAVE);
        }
    }

	// Use this for initialization
	void Start () {
        RecuperaInformacoes();
    }

    void RecuperaInformacoes()
    {
        // Each key is copied into RescueMainSave only if it exists, so static values survive when
        // nothing is saved.
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCenaTutorial"))
        {
            RescueMainSave.resgatetotalCenaTutorial = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCenaTutorial");
        }

        //Recupera o ultimo nivel salvo
        if (PlayerPrefs.HasKey("nivel") && PlayerPrefs.GetInt("nivel") > RescueMainSave.nivel )
        {
          RescueMainSave.nivel = PlayerPrefs.GetInt("nivel");
          if (RescueMainSave.nivel == 0)
          {
            RescueMainSave.nomeDacena = "TUTORIAL";
          }
          else
          {
            RescueMainSave.nomeDacena = "nivel" + RescueMainSave.nivel;
          }
        }

        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena1"))
        {
            RescueMainSave.resgatetotalCena1 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena1");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena2"))
        {
            RescueMainSave.resgatetotalCena2 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena2");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena3"))
        {
            RescueMainSave.resgatetotalCena3 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena4"))
        {
            RescueMainSave.resgatetotalCena4 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena4");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena5"))
        {
            RescueMainSave.resgatetotalCena5 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena5");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena6"))
        {
            RescueMainSave.resgatetotalCena6 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena6");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena7"))
        {
            RescueMainSave.resgatetotalCena7 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena7");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena8"))
        {
            RescueMainSave.resgatetotalCena8 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena8");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena9"))
        {
            RescueMainSave.resgatetotalCena9 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena9");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena10"))
        {
            RescueMainSave.resgatetotalCena10 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena10");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena11"))
        {
            RescueMainSave.resgatetotalCena11 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena11");
        }
        if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena12"))
        {
            RescueMainSave.resgatetotalCena12 = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena12");
        }
        
        liberaFaseJogavel = RescueMainSave.nivel;

        // Order matters: HabilitaNivel turns on icons across both pages, DesligaStart hides the
        // page not in view, and PosicionaHelicoptero selects the latest level.
        HabilitaNivel(liberaFaseJogavel);

        DesligaStart();

        PosicionaHelicoptero(liberaFaseJogavel);
    }

    /// <summary>
    /// Hides the icons of the page not in view. Levels up to 10 keep page one (0–10), higher levels
    /// keep page two (11..NumFases). Both branches hide the left arrow.
    /// </summary>
    public void DesligaStart()
    {
        if (liberaFaseJogavel <= 10)
        {
            for (int c = 11; c <= RescueMainSave.NumFases; c++)
            {
                iconesVerdes[c].gameObject.active = false;
                iconesVermelhos[c].gameObject.active = false;
            }
            SetaEsq.SetActiveRecursively(false);
        }
        else
        {
            for (int c = 0; c <= 10; c++)
            {
                iconesVerdes[c].gameObject.active = false;
                iconesVermelhos[c].gameObject.active = false;
            }
            SetaEsq.SetActiveRecursively(false);
        }
        
    }

    public void SetTextLine1(string text)
    {
        txt1.Text = text;
    }

    public void SetTextLine2(string text)
    {
        txt2.Text = text;
    }

    /// <summary>
    /// Expects 0 to 3: 0 or less hides all medals, and 1, 2 or 3 show bronze, silver or gold at
    /// list index medalNivel − 1.
    /// </summary>
    public void SetMedal(int medalNivel)
    {
        for (int i = 0; i < medalhas.Count; i++)
        {
            medalhas[i].gameObject.active = false;
        }

        if (medalNivel > 0)
        {
            medalhas[medalNivel - 1].gameObject.active = true;
        }
    }

    /// <summary>
    /// Levels 0..nivel become green and the rest red. With nivel 3, for example, icons 0–3 are
    /// clickable and 4..NumFases show as locked.
    /// </summary>
    public void HabilitaNivel(int nivel)
    {
        for (int i = 0; i <= RescueMainSave.NumFases; i++)
        {
            if (i <= nivel)
            {
                iconesVerdes[i].gameObject.active = true;
                iconesVermelhos[i].gameObject.active = false;
            }
            else
            {
                iconesVerdes[i].gameObject.active = false;
                iconesVermelhos[i].gameObject.active = true;
            }
        }
    }

    /// <summary>
    /// Clears the map while a panel transition plays, then rebuilds the icons 0.6 seconds later
    /// through a name-based Invoke, so HabilitaIcones must keep its name.
    /// </summary>
    public void MudaPanel(){
        for (int c = 0; c <= RescueMainSave.NumFases; c++)
        {
            iconesVerdes[c].gameObject.active = false;
            iconesVermelhos[c].gameObject.active = false;
        }
        helicopter.gameObject.active = false;
         
        Invoke("HabilitaIcones", 0.6f);
    }

    public void HabilitaIcones()
    {
        //Habilita e desabilita os icones
        HabilitaNivel(liberaFaseJogavel);
        // The page is read from the panel manager's current panel name. On the second panel icons
        // 0–10 are hidden, and the helicopter shows only if its level is above 10; the other
        // branch mirrors this for levels up to 10.
        if (Manager.CurrentPanel.name == "Panel_levelSelect_2")
        {
            for (int c = 0; c <= 10; c++)
            {
                iconesVerdes[c].gameObject.active = false;
                iconesVermelhos[c].gameObject.active = false;
            }
            SetaEsq.SetActiveRecursively(true);
            SetaDir.SetActiveRecursively(false);
            if (PosicaoHelicopter <= 10)
            {
                helicopter.gameObject.active = false;
            }
            else
            {
                helicopter.gameObject.active = true;
            }
        }
        else
        {
            for (int c = 11; c <= RescueMainSave.NumFases; c++)
            {
                iconesVerdes[c].gameObject.active = false;
                iconesVermelhos[c].gameObject.active = false;
            }
            SetaEsq.SetActiveRecursively(false);
            SetaDir.SetActiveRecursively(true);
            if (PosicaoHelicopter > 10)
            {
                helicopter.gameObject.active = false;
            }
            else
            {
                helicopter.gameObject.active = true;
            }
        }
    }


    public void PosicionaHelicoptero(int nivel)
    {

        helicopter.gameObject.active = true;
        
        // Kept so HabilitaIcones can tell which page the helicopter belongs to.
        PosicaoHelicopter = nivel;

        // The red icon's position is used because Awake aligned both colours; z − 2 puts the
        // helicopter in front of the icons.
        helicopter.position = iconesVermelhos[nivel].position;

        helicopter.position = new Vector3(helicopter.position.x, helicopter.position.y, helicopter.position.z - 2);
    
        int resgates = 0;

        if (nivel >= 1)
        {
          // Selecting a level also chooses the scene Play will load, for example "nivel4" for
          // level 4.
          RescueMainSave.nomeDacena = "nivel" + nivel;
            if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena" + nivel))
            {
                resgates = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena" + nivel);
            }

            // True when an earlier level is picked, for example level 2 with nivel 5. The tutorial
            // branch leaves this flag unchanged.
            RescueMainSave.isReplayingLevel = nivel < RescueMainSave.nivel;
            Debug.Log("replaying level is " + RescueMainSave.isReplayingLevel);
        }
        else
        {
            //tutorial
            RescueMainSave.nomeDacena = "TUTORIAL";
            if (PlayerPrefs.HasKey("RescueMainSave.resgatetotalCenaTutorial"))
            {
                resgates = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCenaTutorial");
            }
        }

        // Only the best medal earned is shown. For level 1 (gold 11, silver 5), 7 rescues show
        // silver, 3 show bronze, and 0 show none.
        for (int c = 0; c < 3; c++)
        {
            medalhas[c].gameObject.active = false;
        }

        // nivel also indexes the threshold arrays, so only levels 0–13 have thresholds.
        if (resgates >= goldMedals[nivel])
        {
            medalhas[2].gameObject.active = true;
        }
        else if (resgates >= silverMedals[nivel])
        {
            medalhas[1].gameObject.active = true;
        }
        else if (resgates >= 1)
        {
            medalhas[0].gameObject.active = true;
        }

        SetTextLine1("LEVEL STATUS_");
        SetTextLine2("PEOPLE RESCUED    " + resgates);
    }

}
