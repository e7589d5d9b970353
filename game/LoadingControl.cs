/*
 * Loading scene that, on its first physics step, passes nextLevel to SendStatistics.send and loads
 * that level; jaTrocou holds this to once. When GameManager.showAdsInterstitial is set, Start
 * clears it and asks the Android activity to show an interstitial ad.
 */
using UnityEngine;

public class LoadingControl : MonoBehaviour
{
	
	public const string MAIN_MENU = "MenuPrincipal";
	public const string MAPA_NIVEIS = "MapaNiveis";
	public const string CREDITOS = "Creditos";
	public const string OPTIONS = "Options";
	public const string RESULTADOS = "Resultado";
	public const string SELECT_NAVE = "SelectChopper";
	public const string INTRODUCTION = "Intro";
	public const string VIDEO = "Video";
	
	public static int to = 0;
	public static string nextLevel = "GalbeLorIntro";
    public static string currentLevel = string.Empty;
    bool jaTrocou;
	
	
    // Use this for initialization
    void Start ()
	{
        if (GameManager.showAdsInterstitial) {
            GameManager.showAdsInterstitial = false;
            StartBannerAdMob();
        }

        jaTrocou = false;  
	}
    
    void FixedUpdate ()
	{
       if (!jaTrocou)
        {
            jaTrocou = true;
            SendStatistics.send(nextLevel);
            Application.LoadLevel(nextLevel);
        }
	}

    public void StartBannerAdMob()
    {
        // Both methods fetch the activity's static instance through JNI and call a named Java
        // method on it. AndroidJavaClass works only on Android.
        AndroidJavaClass jc1 = new AndroidJavaClass("com.galbelor.rescueteam.RescueTeamActivity");
        AndroidJavaObject javaActivity1 = jc1.CallStatic<AndroidJavaObject>("GetInstance_RescueActivity");
        javaActivity1.Call("displayInterstitial");
    }
    public void CriaSolicitacaoDeAnuncio()
    {
        AndroidJavaClass jc1 = new AndroidJavaClass("com.galbelor.rescueteam.RescueTeamActivity");
        AndroidJavaObject javaActivity1 = jc1.CallStatic<AndroidJavaObject>("GetInstance_RescueActivity");
        javaActivity1.Call("criaSolicitacaoDeAnuncio");
    }
}
