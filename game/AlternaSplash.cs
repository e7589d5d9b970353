/*
 * Shows one or two splash screens, then loads the "Intro" scene. Start makes an Android ad
 * request, shows the first splash and forces time scale to 1. Update advances count by frame time
 * to fade out, swap to the second splash with a fade-in and audio, then fade again and load Intro.
 * A click jumps count ahead to skip waiting.
 */
using UnityEngine;
public class AlternaSplash : MonoBehaviour 
{
    public GameObject cylaviaSplash, galbelorSplash;
    public CameraFade fadeScript;
     private bool isFading = false;
     private float oldTimeScale;
     public float count;
    public void CriaSolicitacaoDeAnuncio() {

		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.galbelor.rescueteam.RescueTeamActivity");
		AndroidJavaObject androidJavaObject = androidJavaClass.CallStatic<AndroidJavaObject>("GetInstance_RescueActivity");
		androidJavaObject.Call("criaSolicitacaoDeAnuncio");
	}

    void Start()
    {
		CriaSolicitacaoDeAnuncio();
        if (cylaviaSplash != null)
        {
            cylaviaSplash.SetActiveRecursively(true);
            galbelorSplash.SetActiveRecursively(false);
     
        }
        // Saved for restoring at exit; scale 1 lets the scaled deltaTime advance count even if
        // time was paused.
        oldTimeScale = Time.timeScale;
        Time.timeScale = 1f;
     }

void Update()
    {
 
    
if (cylaviaSplash != null)
    {
        if (count < 2.5f && Input.GetMouseButtonDown(0))
        {
            count = 2.5f;
        }
        if (count > 2.5f && isFading == false)
        {

            isFading = true;
            fadeScript.StartFade(Color.black, 1f);
        }
        if (count > 3f && isFading == true)
        {
            // Count resets to 0 so the second phase times from zero; nulling the field routes
            // later frames to the else branch.
            isFading = false;
            Destroy(cylaviaSplash);
            count = 0f;
            cylaviaSplash = null;
            galbelorSplash.SetActiveRecursively(true);
            fadeScript.StartFade(new Color(0, 0, 0, 0), 1f);
            GetComponent<AudioSource>().Play();
        }
    }
    else
    {
        if (count < 3f && Input.GetMouseButtonDown(0))
        {
            count = 3f;
        }
        if (count > 3f && isFading == false)
        {

            isFading = true;
            fadeScript.StartFade(Color.black, 3f);
        }
        // Nothing stops this from repeating each frame until the scene load completes.
        if (count > 5f)
        {
            Application.LoadLevel("Intro");
            Time.timeScale = oldTimeScale;
        }
    }
        count += Time.deltaTime;
    }
}
