/*
 * Splash scene: Start resets the time scale and sets up GenericHud at 1024 by 768. In OnGUI, a
 * touch anywhere on screen switches to "MenuPrincipal".
 */
using UnityEngine;

public class INTRO : GameScene
{

    bool LableParaLoading = false;


    void Start()
    {
        Time.timeScale = 1;
        LableParaLoading = false;
        GenericHud.Initialize(1024, 768);
    }

    void OnGUI()
    {
        foreach (Vector2 touch in GenericInput.touches)
        {
            Rect rec = new Rect(0.0f, 0.0f, Screen.width, Screen.height);
            if (rec.Contains(touch))
            {
                LableParaLoading = true;
                GameManager.ChangeScene("MenuPrincipal");
                break;
            }
        }
    }
}
