/*
 * Draws a splash logo and, once any touch has been seen, a loading image. Small or large textures
 * are chosen by comparing the screen width captured in Start with RescueConstantes.IPOD.
 */
using UnityEngine;

public class Entrada : MonoBehaviour {
	
public GUISkin GUIMENU;
GUIStyle estilo;
bool ativaloading;
Texture2D logo;
Texture2D loading;
		public Texture2D logoIpod;
		public Texture2D loadingIpod;
						public Texture2D logo4g;
						public Texture2D loading4g;
float posX;
float posY;

	void Start () {
		posX = Screen.width;
		posY = Screen.height;
	}
	
	void Update () {
	}

	void OnGUI(){
		GUI.skin = GUIMENU;
		if (posX < RescueConstantes.IPOD){
		logo = logoIpod;
			loading = loadingIpod;
						}
		if (posX >= RescueConstantes.IPOD){
			logo = logo4g;
			loading = loading4g;
		}
			// The logo is centred horizontally, with its centre at one fifth of screen height; a
			// 480-wide screen and a 200-wide logo give x = 140.
			GUI.DrawTexture(new Rect(posX/2 - logo.width/2 ,posY/5 - logo.height/2,logo.width,logo.height), logo);
			// ativaloading is never cleared, so the loading image stays up after the first touch.
			if(Input.touches.Length > 0){
				ativaloading = true;
			}
			if (ativaloading == true){
			GUI.DrawTexture(new Rect(posX/2 - loading.width/2 , posY /2 ,loading.width,loading.height), loading);
		}
	}
}
