/*
 * Shows a centered logo texture in front of a fading camera background, then loads the "Intro"
 * scene. Start fades the background value from 1 to 0, waits two seconds, fades the logo alpha to
 * 0, then loads the scene. OnGUI draws the logo only once background is 0.5 or lower, starting a
 * one-time alpha fade-in at that point.
 */
using System;
using UnityEngine;

[Serializable]
public class LogoFade : MonoBehaviour
{
	public Texture2D MaskTexture;
	[NonSerialized]
	public static int depth;
	public float fadeTime = 5f;
	public float fadeBackgroundTime = 5f;
	private float alpha;
	private float background;
	private bool startCounterMask = true;

	public virtual void Update()
	{
		// The single background value sets every channel, so 1 gives opaque white and 0 gives
		// transparent black.
		GetComponent<Camera>().backgroundColor = new Color(background, background, background, background);
		fadeBackgroundTime += Time.deltaTime;
	}

	public virtual void OnGUI()
	{
		if (background <= 0.5f)
        {
            if (startCounterMask)
            {
				StartCoroutine(FadeOnGUIAlpha(fadeTime, Fade.In));
                startCounterMask = false;
            }

			GUI.color = new Color(1, 1, 1, alpha);
            // Screens 480 pixels wide or narrower get a half-size logo, with integer division
            // throughout; e.g. a 256x128 texture on 480x320 gives a 128x64 rect at (176, 128).
            if (Screen.width <= 480)
            {
				GUI.DrawTexture(new Rect(Screen.width/2 - MaskTexture.width/4,
                                        Screen.height/2 - MaskTexture.height/4,
                                        MaskTexture.width/2,
                                        MaskTexture.height/2), 
								MaskTexture, ScaleMode.StretchToFill, true);
            }
            else
            {
				GUI.DrawTexture(new Rect(Screen.width/2 - MaskTexture.width/2,
                                        Screen.height/2 - MaskTexture.height/2,
                                        MaskTexture.width,
                                        MaskTexture.height), 
								MaskTexture, ScaleMode.StretchToFill, true);
            }
            GUI.depth = 1;
        }
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		yield return StartCoroutine(FadeOnGUIBackground(fadeTime, Fade.Out));
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(FadeOnGUIAlpha(fadeTime, Fade.Out));
		Application.LoadLevel("Intro");
	}

	public virtual System.Collections.IEnumerator FadeOnGUIBackground(float timer, Fade fadeType) 
	{
		float start = (fadeType == Fade.In) ? 0 : 1f;
		float end = (fadeType == Fade.In) ? 1f : 0;
		float i = 0;
		// i rises by step per second, so timer 5 gives 0.2 per second and the loop ends after
		// about five seconds. The last frame can push i past 1, but Mathf.Lerp clamps, so the
		// value ends exactly at end.
		float step = 1f/timer;
		while (i < 1f)
		{
			i += step * Time.deltaTime;
			background = Mathf.Lerp(start, end, i);
			yield return null;
		}
	}


	public virtual System.Collections.IEnumerator FadeOnGUIAlpha(float timer, Fade fadeType)
	{
		float start = (fadeType == Fade.In) ? 0 : 1f;
		float end = (fadeType == Fade.In) ? 1f : 0;
		float i = 0;
		float step = 1f/timer;
		while (i < 1f)
		{
			i += step * Time.deltaTime;
			alpha = Mathf.Lerp(start, end, i);
			yield return null;
		}
	}
}
