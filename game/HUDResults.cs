/*
 * Builds the end-of-level results screen from static state in RescueMainSave and the flags on this
 * class. Start fills the texts of the success and failure panels, then shows one of success,
 * failure or congratulations, saves the game and the current scene's record, and shows a banner at
 * the bottom centre. OK returns to the level map. Reset clears the four flags but not level.
 */
using UnityEngine;
using System.Collections.Generic;

public class HUDResults : MonoBehaviour {

    /// <summary>
    /// Starts at −1; DefineOQueVaiExibir compares it with 12 to decide when to show the
    /// congratulations panel.
    /// </summary>
    public static int level = -1;

    const string SELECT_NIVEL = "MapaNiveis";

    //paineis onde irei expor os resultados
    public SpriteText endText;
    public static bool gold;
    public static bool silver;

    public static bool destruiuHeli;
    public static bool acabouPorTempo;

    public GameObject passed;
    public GameObject nonPassed;
    public GameObject congratulations;

    private List<UIButton> medalha;

    public static void Reset()
    {
        gold = silver = destruiuHeli = acabouPorTempo = false;
    }

	// Use this for initialization
	void Start () {

        // Texts are filled for both panels, active in the scene or not, before
        // DefineOQueVaiExibir turns them all off and shows one.
        if (passed != null)
        {
            ArrumaPassed();
        }

        if (nonPassed != null)
        {
            ArrumaNonPassed();
        }
        // Must come after ArrumaPassed, which builds the medalha list this call reads when the
        // success panel is shown.
        DefineOQueVaiExibir();
        endText.Text = "CHECK OUT FOR UPDATES AND SEQUELS!\nTO SUGEST NEW IDEAS ON THIS GAME SEND US AN E-MAIL\nCONTACT@STUDIO.EXAMPLE";

        RescueMainSave.SaveGame();

        // The record is stored under the scene chosen on the map, such as "nivel3" or "TUTORIAL".
        RescueMainSave.SaveRecord(RescueMainSave.nomeDacena);
      
        // Centres the banner horizontally and sets it one banner height above the bottom. With a
        // width of 800 and a banner width of 320, for example, x is 240.
        AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - 
                                       AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2, 
                                       Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true));
      
        AdWhirlBanner.GetInstance().SetVisible(true);
        
	}

    void OnClickOK() 
    {
      HookedViews.RemoveRate();

        GameManager.ChangeScene(SELECT_NIVEL);  	
    }

    void DefineOQueVaiExibir()
    {
        congratulations.SetActiveRecursively(false);
        passed.SetActiveRecursively(false);
        nonPassed.SetActiveRecursively(false);
        // A crash or running out of fuel takes priority. Otherwise the success panel shows unless
        // level is at least 12 and silver or gold was earned. For example, level 5 with gold shows
        // success, and level 12 with gold shows congratulations.
        int maxLevel = 12;
        
        if (destruiuHeli || RescueMainSave.acabouAgasolina)
        {
         nonPassed.SetActiveRecursively(true);
         HookedViews.ShowRate(0, Screen.height - Screen.height * 35 / 100, true);
      }
        else if (level < maxLevel || (!silver && !gold))
        {
            passed.SetActiveRecursively(true);
            // Each medal is set on its own, so bronze (any rescue), silver and gold can all be
            // visible together. The rating view appears for failure and success but not for
            // congratulations.
            medalha[0].gameObject.active = RescueMainSave.resgatesatual >= 1;
            medalha[1].gameObject.active = silver;
            medalha[2].gameObject.active = gold;
            HookedViews.ShowRate(0, Screen.height - Screen.height * 35 / 100, true);
        }
        else
        {
            congratulations.SetActiveRecursively(true);
        }
    }

    private void ArrumaNonPassed()
    {
        List<SpriteText> txt = new List<SpriteText>();

        txt.Add((SpriteText)nonPassed.transform.Find("txtLinha1").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)nonPassed.transform.Find("txtLinha2").GetComponent(typeof(SpriteText)));

        // Fuel is checked first, so its message wins when both flags are set; if neither is set,
        // the texts keep their scene values.
        if (RescueMainSave.acabouAgasolina){
            txt[0].Text = TextFiles.FUELOVER;
            txt[1].Text = TextFiles.GAMEOVER;
        } else if (destruiuHeli){
            txt[0].Text = TextFiles.CRASHED;
            txt[1].Text = TextFiles.GAMEOVER;        
        }
    }

    private void ArrumaPassed()
    {
        List<SpriteText> txt = new List<SpriteText>();

        txt.Add((SpriteText)passed.transform.Find("txtLinha1").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha2").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha3").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha4").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha5").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha6").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha12").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha22").GetComponent(typeof(SpriteText)));
        txt.Add((SpriteText)passed.transform.Find("txtLinha32").GetComponent(typeof(SpriteText)));

        // Indices 0–5 are labels and indices 6–8 hold the values beside the first three labels.
        txt[0].Text = TextFiles.PEOPLERESCUED;
        txt[6].Text = RescueMainSave.resgatesatual.ToString();
        txt[1].Text = TextFiles.EXTINGUISHEDFIRES;
        txt[7].Text = RescueMainSave.IncendioCombatido.ToString();
        txt[2].Text = TextFiles.TOTALPOINTS;
        // Each rescue scores 14 points and each extinguished fire 24. For example, 5 rescues and 2
        // fires give 70 + 48 = 118.
        txt[8].Text = (RescueMainSave.resgatesatual * 14 + RescueMainSave.IncendioCombatido * 24).ToString();
        txt[3].Text = TextFiles.MEDALEARNED;
        // First-time plays report whether the next level was unlocked, using one line for silver
        // or gold and two lines otherwise; replays leave both lines blank.
        if (silver || gold)
        {
          if (!RescueMainSave.isReplayingLevel) {
            txt[4].Text = string.Empty;
            txt[5].Text = TextFiles.NEXT_LEVEL_UNLOCKED;
          } else {
            txt[4].Text = string.Empty;
            txt[5].Text = string.Empty;
          }
            
        }
        else
        {
          if (!RescueMainSave.isReplayingLevel) {
            txt[4].Text = TextFiles.NEXT_LEVEL_LOCKED_1;
            txt[5].Text = TextFiles.NEXT_LEVEL_LOCKED_2;
          } else {
            txt[4].Text = string.Empty;
            txt[5].Text = string.Empty;
          }
        }

        medalha = new List<UIButton>();

        medalha.Add((UIButton)passed.transform.Find("medalhaBronze").GetComponent(typeof(UIButton)));
        medalha.Add((UIButton)passed.transform.Find("medalhaPrata").GetComponent(typeof(UIButton)));
        medalha.Add((UIButton)passed.transform.Find("medalhaOuro").GetComponent(typeof(UIButton)));

        List<UIButton> medalhaBase = new List<UIButton>();
        medalhaBase.Add((UIButton)passed.transform.Find("medalhaBase1").GetComponent(typeof(UIButton)));
        medalhaBase.Add((UIButton)passed.transform.Find("medalhaBase2").GetComponent(typeof(UIButton)));
        medalhaBase.Add((UIButton)passed.transform.Find("medalhaBase3").GetComponent(typeof(UIButton)));

        // Each medal is placed one unit in front of its matching base slot so it draws over it.
        for (int i = 0; i < medalhaBase.Count; i++)
        {
            medalha[i].gameObject.transform.position = new Vector3(medalhaBase[i].gameObject.transform.position.x, medalhaBase[i].gameObject.transform.position.y, medalhaBase[i].gameObject.transform.position.z - 1);
        }
    }
}
