/*
 * Runs the options screen. Start restores difficulty and volumes from PlayerPrefs into the shared
 * RescueMainSave fields once per run and loads the textures. OnGUI then draws either the options
 * panel or a reset confirmation popup, switched by mostrandoPopup. The panel changes difficulty
 * with arrow buttons and sets volumes by pressing on two 10-step bars, writing both into
 * RescueMainSave at once. PlayerPrefs are written only when the close area is pressed, and Escape
 * in Update leaves for the main menu without saving.
 */
using UnityEngine;

public class Options : MonoBehaviour
{
    /// <summary>
    /// Volume levels as whole steps, normally 0 to 10, shown as lit LEDs and copied into
    /// RescueMainSave on every pass that draws the panel.
    /// </summary>
    private int VolumeFX;
    private int VolumeMU;
    public AudioSource Fx;
    public static bool morre = false;

    Texture2D background;
    Texture2D frame;
    Texture2D genericFrame;

    Texture2D btnResetGame;

    Texture2D flechaEsquerda;
    Texture2D flechaDireita;

    Texture2D txtNormal;
    Texture2D txtEasy;
    Texture2D txtHard;

    Texture2D currentDificulty;

    Texture2D ledAceso;

    Texture2D doYouWant;
    Texture2D btnYes;
    Texture2D btnNo;

    bool mostrandoPopup;

    bool sair;

    /// <summary>
    /// Static, so it outlives scene reloads. PlayerPrefs are read only on the first visit, and
    /// later visits start from the in-memory RescueMainSave values.
    /// </summary>
    private static bool firstLoading = true;

    void Start()
    {
        // Centers the ad banner horizontally and pins its bottom edge to the bottom of the screen.
        AdWhirlBanner.GetInstance().SetPosition(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2, Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true));
        sair = false;
        mostrandoPopup = false;
        if (firstLoading)
        {
            firstLoading = false;
            // Difficulty 2 is the default when no saved value exists.
            RescueMainSave.dificult = 2;
            if (PlayerPrefs.HasKey("dificult"))
            {
                RescueMainSave.dificult = PlayerPrefs.GetInt("dificult");
            }
            if (PlayerPrefs.HasKey("volumefx"))
            {
                RescueMainSave.volumefx = PlayerPrefs.GetFloat("volumefx");
            }
            if (PlayerPrefs.HasKey("volumemus"))
            {
                RescueMainSave.volumemus = PlayerPrefs.GetFloat("volumemus");
            }
        }

        // The float volumes are truncated to whole steps, so 7.0 becomes 7.
        VolumeFX = (int)RescueMainSave.volumefx;
        VolumeMU = (int)RescueMainSave.volumemus;

        background = (Texture2D)Resources.Load("Reload/generic/genericBackground");
        frame = (Texture2D)Resources.Load("Reload/options/frameOptions");

        btnResetGame = (Texture2D)Resources.Load("Reload/options/btnResetGame");

        flechaEsquerda = (Texture2D)Resources.Load("Reload/options/flechaEsquerda");
        flechaDireita = (Texture2D)Resources.Load("Reload/options/flechaDireita");

        //Dificuldades(nivel 1)
        txtNormal = (Texture2D)Resources.Load("Reload/options/dificultyNormal");
        txtEasy = (Texture2D)Resources.Load("Reload/options/dificultyEasy");
        txtHard = (Texture2D)Resources.Load("Reload/options/dificultyHard");

        ledAceso = (Texture2D)Resources.Load("Reload/options/ledAceso");

        genericFrame = (Texture2D)Resources.Load("Reload/generic/genericFrameBackground");

        doYouWant = (Texture2D)Resources.Load("Reload/options/question/doYouWantToResetTheGame");
        btnYes = (Texture2D)Resources.Load("Reload/options/question/btnYes");
        btnNo = (Texture2D)Resources.Load("Reload/options/question/btnNo");

        // Picks the difficulty label texture before the first OnGUI draws it.
        CalculaCurrentDificult();
    }

    void Update()
    {
        // Leaves without touching PlayerPrefs. RescueMainSave already holds any changed difficulty
        // and volumes, so they last for this run but are not saved.
        if (Input.GetKeyDown(KeyCode.Escape)) GameManager.ChangeScene("MenuPrincipal");
    }

    /// <summary>
    /// Maps difficulty 1, 2 and 3 to the easy, normal and hard label. Any other value leaves
    /// currentDificulty as it was.
    /// </summary>
    private void CalculaCurrentDificult()
    {
        if (RescueMainSave.dificult == 1)
        {
            currentDificulty = txtEasy;
        }
        else if (RescueMainSave.dificult == 2)
        {
            currentDificulty = txtNormal;
        }
        else if (RescueMainSave.dificult == 3)
        {
            currentDificulty = txtHard;
        }
    }

    /// <summary>
    /// Draws numLeds lit LEDs in the music row, 48.6 scaled units apart, starting 132 left of
    /// center. Counts above 10 draw only 10, and zero or less draw nothing. For example, 3 draws
    /// LEDs at offsets -132, -83.4 and -34.8 times scale.
    /// </summary>
    private void DesenhaLedMusica(int numLeds)
    {
        if (numLeds > 0)
        {
            for (int i = 0; i < numLeds; i++)
            {
                if (i < 10)
                {
                    GenericHud.DrawTexture(Screen.width / 2 - 132 * GenericHud.scale + i * 48.6f * GenericHud.scale, Screen.height / 2 - 50 * GenericHud.scale, ledAceso.width * 1.3f, ledAceso.height * 1.3f, ledAceso, true, GenericAlign.MIDDLE_CENTER);
                }
            }
        }
    }
    /// <summary>
    /// Same LED row layout as the music one, but placed 143 scaled units above center instead of
    /// 50, for the effects volume.
    /// </summary>
    private void DesenhaLedSFX(int numLeds)
    {
        if (numLeds > 0)
        {
            for (int i = 0; i < numLeds; i++)
            {
                if (i < 10)
                {
                    GenericHud.DrawTexture(Screen.width / 2 - 132 * GenericHud.scale + i * 48.6f * GenericHud.scale, Screen.height / 2 - 143 * GenericHud.scale, ledAceso.width * 1.3f, ledAceso.height * 1.3f, ledAceso, true, GenericAlign.MIDDLE_CENTER);
                }
            }
        }
    }
    /// <summary>
    /// The background is stretched 4 px past the top and bottom edges. The panel and popup are
    /// never drawn in the same OnGUI pass.
    /// </summary>
    void OnGUI()
    {
        if (!sair)
        {
            GUI.DrawTexture(new Rect(0, -4, Screen.width, Screen.height + 8), background);
            if (!mostrandoPopup) DesenhaOptions();
            else DesenhaPopup();
        }
    }
    private void DesenhaPopup()
    {
        GenericHud.DrawTexture(Screen.width / 2, Screen.height / 2, genericFrame.width * 1.2f, genericFrame.height * 1.2f, genericFrame, true, GenericAlign.MIDDLE_CENTER);

        GenericHud.DrawTexture(Screen.width / 2, Screen.height / 2 - 100 * GenericHud.scale, doYouWant.width * 1.2f, doYouWant.height * 1.2f, doYouWant, true, GenericAlign.MIDDLE_CENTER);

        Rect rectbtnYes = GenericHud.DrawTexture(Screen.width / 2 - 210 * GenericHud.scale, Screen.height / 2 + 150 * GenericHud.scale, btnYes.width, btnYes.height, btnYes, true, GenericAlign.MIDDLE_CENTER);
        Rect rectbtnNo = GenericHud.DrawTexture(Screen.width / 2 + 210 * GenericHud.scale, Screen.height / 2 + 150 * GenericHud.scale, btnNo.width, btnNo.height, btnNo, true, GenericAlign.MIDDLE_CENTER);


        // DeleteAll wipes every saved key, then progress, money and rescue counters are zeroed and
        // settings go back to defaults (volumes 5, difficulty 2). These defaults reach PlayerPrefs
        // only when the panel's close area is later pressed.
        if (GenericHud.Button(rectbtnYes, "YES"))
        {
            PlayerPrefs.DeleteAll();
            RescueMainSave.volumemus = VolumeMU = 5;
            RescueMainSave.volumefx = VolumeFX = 5;
            RescueMainSave.dificult = 2;
            RescueMainSave.Heli = 0;
            RescueMainSave.nivel = 0;
            RescueMainSave.money = 0;
            RescueMainSave.IncendioCombatido = 0;
            RescueMainSave.resgatetotalCenaTutorial = 0;
            RescueMainSave.resgatetotalCena1 = 0;
            RescueMainSave.resgatetotalCena2 = 0;
            RescueMainSave.resgatetotalCena3 = 0;
            RescueMainSave.resgatetotalCena4 = 0;
            RescueMainSave.resgatetotalCena5 = 0;
            RescueMainSave.resgatetotalCena6 = 0;
            RescueMainSave.resgatetotalCena7 = 0;
            RescueMainSave.resgatetotalCena8 = 0;
            RescueMainSave.resgatetotalCena9 = 0;
            RescueMainSave.resgatetotalCena10 = 0;
            RescueMainSave.MiniHeliAnda = 0;
            RescueMainSave.resgatesatual = 0;
            RescueMainSave.nomeDacena = "TUTORIAL";
            mostrandoPopup = false;
            // Runs after DeleteAll, so the unlocked chopper count is written back and survives the
            // reset.
            PlayerPrefs.SetInt("choppersUnlocked", RescueMainSave.choppersUnlocked);
        }
        if (GenericHud.Button(rectbtnNo, "NO"))
        {
            mostrandoPopup = false;
        }
    }
    private void DesenhaOptions()
    {
        // Recomputed on each pass, so an arrow press shows the new label on the next pass.
        CalculaCurrentDificult();
        Rect fundo = GenericHud.DrawTexture(Screen.width / 2, Screen.height / 2, frame.width * 1.15f, frame.height * 1.15f, frame, true, GenericAlign.MIDDLE_CENTER);

        Rect btnReset = GenericHud.DrawTexture(Screen.width / 2 + 18 * GenericHud.scale, Screen.height / 2 + 200 * GenericHud.scale, btnResetGame.width * 1.15f, btnResetGame.height * 1.15f, btnResetGame, true, GenericAlign.MIDDLE_CENTER);

        // Returning right away skips the rest of the panel for this pass, so no other button
        // reacts to the same press.
        if (GenericHud.Button(btnReset, "Reset"))
        {
            mostrandoPopup = true;
            return;
        }

        Rect btnEsq = GenericHud.DrawTexture(Screen.width / 2 - 130 * GenericHud.scale, Screen.height / 2 + 40 * GenericHud.scale, flechaEsquerda.width * 1.3f, flechaEsquerda.height * 1.3f, flechaEsquerda, true, GenericAlign.MIDDLE_CENTER);
        Rect btnDir = GenericHud.DrawTexture(Screen.width / 2 + 300 * GenericHud.scale, Screen.height / 2 + 40 * GenericHud.scale, flechaDireita.width * 1.3f, flechaDireita.height * 1.3f, flechaDireita, true, GenericAlign.MIDDLE_CENTER);
        GenericHud.DrawTexture(Screen.width / 2 + 90 * GenericHud.scale, Screen.height / 2 + 40 * GenericHud.scale, currentDificulty.width * 1.3f, currentDificulty.height * 1.3f, currentDificulty, true, GenericAlign.MIDDLE_CENTER);

        //Botoes de dificuldades
        if (GenericHud.Button(btnEsq, "<"))
        {
            // Decrement, then clamp. 2 becomes 1, and 1 becomes 0 and is set back to 1, so
            // difficulty never drops below 1.
            if ((RescueMainSave.dificult = RescueMainSave.dificult - 1) <= 1) RescueMainSave.dificult = 1;
        }
        if (GenericHud.Button(btnDir, ">"))
        {
            // Increment, then clamp at 3, mirroring the left arrow.
            if ((RescueMainSave.dificult = RescueMainSave.dificult + 1) >= 3) RescueMainSave.dificult = 3;
        }

        // LEDs are drawn from the values before this pass's input, so a volume change appears on
        // the next pass.
        DesenhaLedSFX(VolumeFX);
        DesenhaLedMusica(VolumeMU);

        RescueMainSave.volumefx = VolumeFX;
        RescueMainSave.volumemus = VolumeMU;

        // Touch areas for the two bars, with the effects row above the music row. Both start 200
        // scaled units left of center and are 530 wide, split into 10 steps.
        Rect RectSFX = new Rect( Screen.width / 2 - 200 * GenericHud.scale, Screen.height / 2 - 175 * GenericHud.scale, 530 * GenericHud.scale, 60 * GenericHud.scale );
        Rect RectMUS = new Rect( Screen.width / 2 - 200 * GenericHud.scale, Screen.height / 2 - 80 * GenericHud.scale, 530 * GenericHud.scale, 60 * GenericHud.scale );

        if (GenericInput.pressed)
        {
            // Both rects share x and width, so one offset serves either bar. At scale 1 each step
            // is 53 px, and a press 130 px into the bar gives 130 / 53 ≈ 2.45, rounded to 2.
            float posX = (Input.mousePosition.x - RectMUS.x);
            float peça = (RectMUS.width / 10.0f);
            if (GenericInput.HitTest(RectMUS))
            {
                // Inside the bar the step runs from 0 at its left edge to 10 at its right.
                int volum = Mathf.RoundToInt(posX / peça);
                VolumeMU = volum;
                SoundManager.Instance().SetMusicVolume(volum);
            }
            else if (GenericInput.HitTest(RectSFX))
            {
                int volum = Mathf.RoundToInt(posX / peça);
                VolumeFX = volum;
                // VolumeFX follows the press every pass. The preview sound starts, and
                // SoundManager gets the new effects volume, only when the preview is not already
                // playing.
                if (!Fx.isPlaying)
                {
                    // AudioSource volume runs from 0 to 1, so steps are divided by 10.
                    Fx.volume = volum / 10.0f;
                    Fx.Play();
                    SoundManager.Instance().SetFXVolume(volum);
                }
            }
        }

        // The close button is an invisible 110 by 80 scaled area at the frame's top-left corner.
        Rect voltar = new Rect(fundo.x, fundo.y, 110 * GenericHud.scale, 80 * GenericHud.scale);
        if(GenericHud.Button(voltar,"X"))
        {
            RescueMainSave.volumemus = VolumeMU;
            RescueMainSave.volumefx = VolumeFX;
            // The only place these settings are saved to PlayerPrefs.
            PlayerPrefs.SetInt("dificult", RescueMainSave.dificult);
            PlayerPrefs.SetFloat("volumefx", RescueMainSave.volumefx);
            PlayerPrefs.SetFloat("volumemus", RescueMainSave.volumemus);
            GameManager.ChangeScene("MenuPrincipal", true);
        }
    }
}
