/*
 * Runs the in-game pause menu: leaving for the main menu goes through a HUDQuestion confirmation,
 * with this component and the method names OnYes and OnNo passed as callbacks. The static OnResume
 * flag lets other code request a resume, which FixedUpdate performs once and then clears.
 */
using UnityEngine;

public class HUDMenuInGame : MonoBehaviour {

    public HUDQuestion hudQuestion;
    public static bool OnResume = false;  

    void Start()
    {
        GameManager.showAdsInterstitial = true;
        Vector3 v = this.transform.position;
        // Raises the menu ten world units above its scene position.
        v.y += 10;
        this.transform.position = v;

        GameObject g = GameObject.Find("CameraMenu");
        
        if (g != null)
        {
            Vector3 vCam = g.transform.localPosition;
            g.transform.localPosition = vCam;   
        }        
    }

    void OnPressMenu()
    {
        if (!hudQuestion.isShowing)
        {
            // The prompt is not reopened while a question is already showing.
            hudQuestion.Show("DO  YOU  REALLY  WANT\nRETURN  TO  MENU>",this,"OnYes","OnNo");
        }        
    }

    void OnYes()
    {
        // Restores normal time before loading the menu, so the next scene does not run at a paused
        // or altered time scale.
        Time.timeScale = 1;
        GameManager.ChangeScene("MenuPrincipal");
    }

    void OnNo()
    {
        hudQuestion.Hide();
    }

    void FixedUpdate()
    {
        if (OnResume)
        {
            OnPressResume();
            OnResume = false;
        }
         
    }

    void OnPressResume()
    {
        // Cleared even when a question blocks the resume itself.
        GamePlay.ResumeMapa = false;
        if (!hudQuestion.isShowing)
        {
            GamePlay.Instance().SetHUDInGame();
            print("botao resume");
        }        
    }

    public void CriaSolicitacaoDeAnuncio()
    {
        AndroidJavaClass unityActivity = new AndroidJavaClass("com.galbelor.rescueteam.RescueTeamActivity");
        AndroidJavaObject unityActivityUpdate = unityActivity.CallStatic<AndroidJavaObject>("GetInstance_RescueActivity");
        unityActivityUpdate.Call("criaSolicitacaoDeAnuncio");
    }

}
