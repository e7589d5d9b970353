using UnityEngine;

/// <summary>
/// Fills the whole screen with the loading texture; the static field "to" is only logged.
/// </summary>
public class Loading : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		Debug.Log ("Loading::to = "+to);
	}
	
	// OnGUI is called for rendering and handling GUI events
	void OnGUI () {
		GUI.DrawTexture (new Rect(0, 0,Screen.width,Screen.height),loading4g);
	}

	public static int to;
	public Texture2D loading4g;
	public Texture2D loadingipod;
}
