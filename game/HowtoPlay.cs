/*
 * Draws a paged how-to-play screen with Unity's immediate-mode GUI. Each OnGUI pass paints a
 * background, a back strip at the bottom-left and a centred panel, then the one of seven page
 * images picked by vai. The right and left arrow buttons move vai up and down. They are not drawn
 * on the last and first page, which keeps vai within 0 to 6. Screen size is read once in Start and
 * reused for every layout.
 */
using UnityEngine;

public class HowtoPlay : MonoBehaviour {
	
	public GUISkin GUIMENU;
	public Texture2D howtoplayfundo;
	public Texture2D howtoplayback;
	public Texture2D howtoplaybase;
	private int vai;
	public Texture2D setaDir;
	public Texture2D setaEsq;
	public Texture2D how1;
	public Texture2D how2;
	public Texture2D how3;
	public Texture2D how4;
	public Texture2D how5;
	public Texture2D how6;
	public Texture2D how7;
	public Texture2D load;
	private float posX;
	private float posY;
	
	private bool LableParaLoading = true;

	void Start(){

		posX = Screen.width;
		posY = Screen.height;

	}

	void OnGUI () {
	
		GUI.skin = GUIMENU;
		
		GUI.DrawTexture (new Rect(0, 0, howtoplayfundo.width,howtoplayfundo.height), howtoplayfundo);
		GUI.DrawTexture (new Rect(0, posY-howtoplayback.height, howtoplayback.width,howtoplayback.height), howtoplayback);
		///image do fundo
		GUI.DrawTexture (new Rect(posX/2-howtoplaybase.width/2+3 ,posY/2.2f-howtoplaybase.height/2,howtoplaybase.width,howtoplaybase.height),howtoplaybase);
		
		
		// Pages are centred on posX/2, shifted 3 pixels right, and vertically on posY/2.2. On a
		// 320-high screen that centre is at about 145, a little above the middle.
		if (vai == 0) {
			GUI.DrawTexture (new Rect(posX/2-how1.width/2+3 ,posY/2.2f-how1.height/2,how1.width,how1.height),how1);
			}
		else if (vai == 1) {
			GUI.DrawTexture (new Rect(posX/2-how2.width/2+3 ,posY/2.2f-how2.height/2,how2.width,how2.height),how2);	
			}
		else if (vai == 2) {
			GUI.DrawTexture (new Rect(posX/2-how3.width/2+3 ,posY/2.2f-how3.height/2,how3.width,how3.height),how3);		
			}
		else if (vai == 3) {
			GUI.DrawTexture (new Rect(posX/2-how4.width/2+3 ,posY/2.2f-how4.height/2,how4.width,how4.height),how4);					
			}
		else if (vai == 4) {
			GUI.DrawTexture (new Rect(posX/2-how5.width/2+3 ,posY/2.2f-how5.height/2,how5.width,how5.height),how5);	
			}
		else if (vai == 5) {
			// The pages at indexes 5 and 6 use their own small pixel offsets instead of the plain
			// +3 shift.
			GUI.DrawTexture (new Rect(posX/2-how6.width/2 - 1,posY/2.2f-how6.height/2 - 5,how6.width,how6.height),how6);	
			}
		else if (vai == 6) {
			GUI.DrawTexture (new Rect(posX/2-how7.width/2+3 - 4,posY/2.2f-how7.height/2,how7.width,how7.height),how7);	
			}
		
		
		
		//botão para proximo
		if(vai ==6)
		{
			
		}
		else if(GUI.Button(new Rect(posX-(setaDir.width*1.5f),posY-posY/2-setaDir.height,setaDir.width*2,setaDir.height*2),setaDir))
		{
			vai++;			
		}
		//botao para anterior
		if(vai == 0)
		{
			
		}
		else if(GUI.Button(new Rect(posX-posX-setaEsq.width/2.5f,posY-posY/2-setaEsq.height,setaEsq.width*2 ,setaDir.height*2),setaEsq))
		{
			vai--;	
			
		}
		//botão back to menu
		if(GUI.Button(new Rect(0, posY-howtoplayback.height,howtoplayback.width,howtoplayback.height),string.Empty))
		{
			// This empty-labelled button covers the back texture drawn at the bottom-left, and a
			// click on it only returns to the first page.
			vai = 0;				
		}
		
		if (!LableParaLoading){
			GUI.Label (new Rect(posX-posX/2-load.width/2.5f,posY-posY/2-load.height/2,load.width,load.height),load);
		
		}
		
	}
}
