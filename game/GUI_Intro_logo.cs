/*
 * Draws aTexture at 1.3 times its size, centred on screen, with bunda as the GUI alpha.
 */
using UnityEngine;

public class GUI_Intro_logo : MonoBehaviour {

	public Texture aTexture;
	
	public float bunda = 1;
	
	void OnGUI () {
		GUI.color = new Color(255, 255, 255, bunda);
		GenericHud.DrawTexture(Screen.width / 2, Screen.height / 2, 
			aTexture.width * 1.3f, aTexture.height  * 1.3f, aTexture, true, GenericAlign.MIDDLE_CENTER);
	}
}
