/*
 * Draws the main menu through GenericHud on every OnGUI pass: a white backdrop, Facebook and
 * Twitter buttons that open pages in the browser, the logo, and play, options and credits buttons.
 * Pressing one of the three swaps it to its pressed texture and sets loading. That stops all three
 * from taking clicks and draws the loading image that Start fetches from Resources.
 */
using UnityEngine;

public class botaoMenuGeral : GameScene {
	private bool loading = false;
	
	public GUISkin  GUIMENU;
	public Texture2D load;
	public Texture2D logo;
	public Texture2D fadebranco;
	public Texture2D play;
	public Texture2D playApertado;
	public Texture2D options;
	public Texture2D optionsApertado;
	public Texture2D howtoplay;
	public Texture2D howtoplayApertado;
	public Texture2D credits;
	public Texture2D creditsApertado;
	public Texture2D ImagemFacebook;
	public Texture2D ImagensTwiter;
	private Texture2D imgLoading;
	
	private bool playPrec = false;
	private bool optionsPrec = false;
	private bool howPrec = false;
	private bool creditsPrec = false;

	int espaco = 10;

	void Start(){
		// Unused assets are released as the menu opens.
		Resources.UnloadUnusedAssets();
		this.loading = false;
		this.imgLoading = (Texture2D)Resources.Load("Reload/generic/loading");
	}
	
	void OnGUI () {
		
		//fundo
		GenericHud.DrawTexture (Screen.width, Screen.height, fadebranco.width, fadebranco.height, fadebranco, false, GenericAlign.BOTTON_RIGHT);
		
		
		if(GenericHud.Button(GenericHud.DrawTexture(20f*GenericHud.scale,Screen.height-20f*GenericHud.scale, 100, 100, ImagemFacebook, true, GenericAlign.BOTTON_LEFT),"F"))
		{
			Application.OpenURL ("http://www.facebook.com/pages/Example-Games/100000000000000");
		}
		// The Twitter button sits 105 scaled units to the right of the Facebook one, and both are
		// 20 scaled units above the bottom edge.
		if(GenericHud.Button(GenericHud.DrawTexture(125f*GenericHud.scale,Screen.height-20f*GenericHud.scale, 100 ,100 , ImagensTwiter, true, GenericAlign.BOTTON_LEFT),"T"))
		{
			Application.OpenURL ("http://twitter.com/examplegames");
		}

		GenericHud.DrawTexture(Screen.width/2.3f, Screen.height/4.2f, logo.width*1.2f, logo.height*1.2f, logo, false, GenericAlign.MIDDLE_CENTER);		
		
		// The pressed flag is never cleared in this class, so once pressed the button keeps its
		// pressed look.
		Texture temp = playPrec ? playApertado : play;
		// The three buttons are right-aligned espaco (10) pixels from the right edge, at 210, 135
		// and 60 scaled units above the bottom, 75 apart.
		if (!loading && GenericHud.Button(GenericHud.DrawTexture(Screen.width - espaco, Screen.height - 210f*GenericHud.scale, 221, 55, temp, true, GenericAlign.MIDDLE_RIGHT), "JOGAR")) {
			playPrec = true;
			loading = true;
		}
		
		temp = optionsPrec ? optionsApertado : options;
		if (!loading && GenericHud.Button(GenericHud.DrawTexture(Screen.width - espaco, Screen.height - 135f*GenericHud.scale, 358, 55, temp, true, GenericAlign.MIDDLE_RIGHT), "OPTIONS")) {
			optionsPrec = true;
			loading = true;
		}
                            
        temp = creditsPrec ? creditsApertado : credits;
		if (!loading && GenericHud.Button(GenericHud.DrawTexture(Screen.width - espaco, Screen.height - 60f*GenericHud.scale, 327, 55, temp, true, GenericAlign.MIDDLE_RIGHT), "CREDITOS")) {			
			creditsPrec = true;
			loading = true;		
		}

									
		if (loading){	
		GenericHud.DrawTexture(Screen.width/2, Screen.height/2, imgLoading.width*1.3f, imgLoading.height*1.3f, imgLoading, false, GenericAlign.MIDDLE_CENTER);
		}
	}
}
