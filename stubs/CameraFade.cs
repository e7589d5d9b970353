// Stand-in for the camera fade helper: StartFade fades a full-screen colour from the one it shows
// to the given one over the given seconds.
using UnityEngine;

public class CameraFade : MonoBehaviour
{
    public Color current = new Color(0, 0, 0, 0);
    Color from, to;
    float duration, elapsed;

    public void StartFade(Color color, float seconds)
    {
        from = current;
        to = color;
        duration = seconds;
        elapsed = 0;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        current = Color.Lerp(from, to, duration > 0 ? elapsed / duration : 1);
    }

    void OnGUI()
    {
        if (current.a <= 0) return;
        GUI.color = current;
        GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "fade " + current);
        GUI.color = Color.white;
    }
}
