/*
 * Draws a grid of fixed-pixel immediate-mode buttons, four per row at 130-pixel column steps and
 * 80-pixel row steps. Each button loads the tutorial scene, a scene nivel1 through nivel10, or the
 * menu scene.
 */
using UnityEngine;

public class selecionarCena : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
	
		// Rects are raw screen pixels with no scaling, so the grid keeps its size whatever the
		// screen resolution.
		if (GUI.Button(new Rect(0, 0, 100, 50), "cena tutorial"))
			{
			Application.LoadLevel( "Tutorial" );
			}
			
		if (GUI.Button(new Rect(130, 0, 100, 50), "cena 1"))
			{
			Application.LoadLevel("nivel1");
			}
			
		if (GUI.Button(new Rect(260, 0, 100, 50), "cena 2"))
			{
			Application.LoadLevel("nivel2");
			}
		if (GUI.Button(new Rect(390, 0, 100, 50), "cena 3"))
			{
			Application.LoadLevel("nivel3");
			}
		if (GUI.Button(new Rect(0, 80, 100, 50), "cena 4"))
			{
			Application.LoadLevel("nivel4");
			}
		if (GUI.Button(new Rect(130, 80, 100, 50), "cena 5"))
			{
			Application.LoadLevel("nivel5");
			}
			
		if (GUI.Button(new Rect(260, 80, 100, 50), "cena 6"))
			{
			Application.LoadLevel("nivel6");
			}
		if (GUI.Button(new Rect(390, 80, 100, 50), "cena 7"))
			{
			Application.LoadLevel("nivel7");
			}
			if (GUI.Button(new Rect(0, 160, 100, 50), "cena 8"))
			{
			Application.LoadLevel("nivel8");
			}
			if (GUI.Button(new Rect(130, 160, 100, 50), "cena 9"))
			{
			Application.LoadLevel("nivel9");
			}
			if (GUI.Button(new Rect(260, 160, 100, 50), "cena 10"))
			{
			Application.LoadLevel("nivel10");
			}
			// The last button in the third row returns to the menu scene.
			if (GUI.Button(new Rect(390, 160, 100, 50), "VOLTAR"))
			{
			Application.LoadLevel("Menu_Ipod");
			}
	}
}
