/*
 * Draws a level-select map with the immediate-mode GUI every frame: the map, eleven level markers,
 * a helicopter icon on the selected marker, a status panel and a PLAY button. Clicking a red
 * marker stores its index in helicopterPosition and in PlayerPrefs under "MiniHeliAnda", and
 * writes the scene name to RescueMainSave.nomeDacena. DesenhaHelicoptero reads helicopterPosition
 * to place the icon. All positions are offsets from the screen centre multiplied by
 * GenericHud.scale.
 */
using UnityEngine;

public class selecCena : MonoBehaviour {
	
	public Texture2D parabensVoceVenceu;
	public Texture2D parabensVoceVenceuIPOD;
	public Texture2D LevelStatusBase;
	public Texture2D MedalhaBase;
	public Texture2D MedalhaBronze;
	public Texture2D MedalhaOuro;
	public Texture2D MedalhaPrata;
	public Texture2D LevelStatusBaseIPOD;
	public Texture2D MedalhaBaseIPOD;
	public Texture2D MedalhaBronzeIPOD;
	public Texture2D MedalhaOuroIPOD;
	public Texture2D MedalhaPrataIPOD;
	public Texture2D SetaVermelhaIpod;
	public Texture2D SetaVerdeIpod;
	public Texture2D MapaIpod;
	public Texture2D HelicopteroIpod;
	public Texture2D SetaVermelhaIphoneIpad;
	public Texture2D SetaVerdeIphoneIpad;
	public Texture2D MapaIphoneIpad;
	public Texture2D HelicopteroIphoneIpad;
	int MiniHeliAnda;
	public Texture2D load;
	public GUISkin SemFundo;
	public GUISkin LetraComputadorPequena;
	public GUISkin LetraComputadorGrande;
	/// <summary>
	/// Index 0..10 of the marker the icon sits on; it starts at 0, the first marker.
	/// </summary>
	private int helicopterPosition;
	
	void Start () 
	{
	}
	
	void OnGUI () 
	{
		GenericHud.DrawTexture(Screen.width/2, Screen.height/2, MapaIphoneIpad.width*2, MapaIphoneIpad.height*2,
                             MapaIphoneIpad, true, GenericAlign.MIDDLE_CENTER);
		
		// Passing 11 to an 11-marker loop makes every marker red, so every marker can be clicked.
		DesenhaBolinhas(11);
		
		DesenhaHelicoptero();
		
		GenericHud.DrawTexture(Screen.width/2 - 200*GenericHud.scale,Screen.height/2 + 60*GenericHud.scale, LevelStatusBase.width*1.4f, LevelStatusBase.height*1.4f, LevelStatusBase, true, GenericAlign.MIDDLE_CENTER);
		
	    // PLAY acts only when the selected scene is TUTORIAL, setting Loading.to to 0; other scene
	    // names do nothing here.
	    if(GenericHud.Button(new Rect((Screen.width - 200),(Screen.height - 100),200,100),"PLAY"))
	    {
			if(RescueMainSave.nomeDacena == "TUTORIAL")
			{
				Loading.to = 0;
			}
		}	
	}
	
	/// <summary>
	/// The offsets repeat the marker table in DesenhaBolinhas so the icon lands on the selected
	/// marker, then posy is moved up by 8. For example, position 3 draws at (135, -180) times the
	/// scale from the centre. A value outside 0..10 leaves the icon at the centre.
	/// </summary>
	void DesenhaHelicoptero()
	{
		int tipoDeHelicoptero =  helicopterPosition;
		
		int posx = 0;
		int posy = 0;
		
		if(tipoDeHelicoptero == 0)
		{
			posx = -430;
			posy = -160;
		}
		if(tipoDeHelicoptero == 1)
		{
			posx = -320;
			posy = -250; 
		}
		if(tipoDeHelicoptero == 2)
		{
			posx = -85;
			posy = -80;
		}
		if(tipoDeHelicoptero == 3)
		{
			posx = 135;
			posy = -172;
		}
		if(tipoDeHelicoptero == 4)
		{
			posx = 450;
			posy = -280;
		}
		if(tipoDeHelicoptero == 5)
		{
			posx = 450;
			posy = 180;
		}
		if(tipoDeHelicoptero == 6)
		{
			posx = 238;
			posy = 95;
		}
		if(tipoDeHelicoptero == 7)
		{
			posx = 355;
			posy = -160;
		}
		if(tipoDeHelicoptero == 8)
		{
			posx = 35;
			posy = 225;
		}
		if(tipoDeHelicoptero == 9)
		{
			posx = -410;
			posy = 225;
		}
		if(tipoDeHelicoptero == 10)
		{
			posx = -435;
			posy = 100;
		}
		posy-=8;
		
		GenericHud.DrawTexture(	Screen.width/2 + posx*GenericHud.scale, Screen.height/2 + posy*GenericHud.scale, HelicopteroIphoneIpad.width, HelicopteroIphoneIpad.height, HelicopteroIphoneIpad,true,
                             		GenericAlign.MIDDLE_CENTER);
	}
	
	/// <summary>
	/// Markers with index below numBolinhas are red and the rest are green; only red markers
	/// respond to clicks. For example, numBolinhas 4 makes markers 0 to 3 red.
	/// </summary>
	void DesenhaBolinhas( int numBolinhas )
	{
		float scale =  1.2f;
		for(int i = 0; i < 11; i++)
	    {
			Texture2D bolinha = SetaVerdeIphoneIpad;
			if(i < numBolinhas)
		    {
		      bolinha = SetaVermelhaIphoneIpad;
		    }
			
			int posx = 0;
			int posy = 0;
			
			if(i == 0)
			{
				posx = -430;
				posy = -160;
			}
			if(i == 1)
			{
				posx = -320;
				posy = -250;
			}
			if(i == 2)
			{
				posx = -85;
				posy = -80;
			}
			if(i == 3)
			{
				posx = 135;
				posy = -172;
			}
			if(i == 4)
			{
				posx = 450;
				posy = -280;
			}
			if(i == 5)
			{
				posx = 450;
				posy = 180;
			}
			if(i == 6)
			{
				posx = 238;
				posy = 95;
			}
			if(i == 7)
			{
				posx = 355;
				posy = -160;
			}
			if(i == 8)
			{
				posx = 35;
				posy = 225;
			}
			if(i == 9)
			{
				posx = -410;
				posy = 225;
			}
			if(i == 10)
			{
				posx = -435;
				posy = 100;
			}
			
			
			Rect rect = GenericHud.DrawTexture(	Screen.width/2 + posx * GenericHud.scale, Screen.height/2 + posy * GenericHud.scale, bolinha.width * scale, bolinha.height * scale, bolinha,true,
                             		GenericAlign.MIDDLE_CENTER);
			
			// GenericHud.Button is called before the colour test, so the button is drawn over
			// every marker.
			if(GenericHud.Button(rect, "O") && bolinha == SetaVermelhaIphoneIpad)
			{
				helicopterPosition = i;
				
				PlayerPrefs.SetInt("MiniHeliAnda", helicopterPosition);
				
				// Marker 0 maps to "TUTORIAL" and marker i to "nivel" plus i; for example, 7 gives
				// "nivel7".
				string levelStr = "nivel";
				
				if(i == 0)
				{
					levelStr = "TUTORIAL";
				}
				else
				{
					levelStr += helicopterPosition.ToString();
				}
				RescueMainSave.nomeDacena = levelStr;
			}
		}
	}
}
