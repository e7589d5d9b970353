/*
 * Shows a scrolling credits screen. Start loads the textures and places posY near the bottom of
 * the screen. Update moves posY up by a fixed amount each frame, and OnGUI draws the credits image
 * at posY, clipped to the frame.
 */
using UnityEngine;

public class Creditos : GameScene {

	private Texture2D fundo;
	private Texture2D frame;
	private Texture2D frameOver;
	private Texture2D top;
	private Texture2D topCredits;
	private Texture2D credits;
	
	public float posY;
	
	private float vel = 0.75f;

	void Start () {
		AdWhirlBanner.GetInstance().SetPosition((Screen.width/2)-(AdWhirlBanner.GetInstance().GetMaxWidth(true)/2), Screen.height-AdWhirlBanner.GetInstance().GetMaxHeight(true));
		fundo = (Texture2D) Resources.Load("Reload/generic/genericBackground");
		frame = (Texture2D) Resources.Load("Reload/generic/genericFrame");
		frameOver = (Texture2D) Resources.Load("Reload/creditos/genericFrameOverCredits");
		top = (Texture2D) Resources.Load("Reload/generic/genericTopTitleBackground");
		topCredits = (Texture2D) Resources.Load("Reload/creditos/credits");
		credits = (Texture2D) Resources.Load("Reload/creditos/creditos");
		// Example: on a 480-pixel screen posY starts at 460, and at 0.75 per frame it takes about
		// 2493 frames to fall below -1410 and restart.
		posY = Screen.height - 20;
	}

	void Update () {
		posY -= vel;
		// The wrap test uses unscaled posY, while OnGUI multiplies it by GenericHud.scale when
		// drawing.
		if(posY < -1410) {
			posY = Screen.height - 20;
		}
		if(Input.GetKeyDown(KeyCode.Escape)) {
			GameManager.ChangeScene("MenuPrincipal");
		}
	}
	
	void OnGUI () {
		GUI.DrawTexture(new Rect(0, -4, Screen.width, Screen.height + 8), fundo);
		
		Rect frameRect = GenericHud.DrawTexture(Screen.width / 2, Screen.height / 1.8f, 
			frame.width * 1.2f, frame.height * 1.2f, frame, true, GenericAlign.MIDDLE_CENTER);
		GenericHud.DrawTexture(Screen.width / 2, 0, top.width, top.height, top, true, GenericAlign.TOP_CENTER);
		GenericHud.DrawTexture(Screen.width / 2, 14 * GenericHud.scale, topCredits.width * 2, topCredits.height * 2, topCredits, true, GenericAlign.TOP_CENTER);
		
		// Shrinking the rect by 4 pixels at top and bottom, then drawing inside BeginGroup, clips
		// the scrolling image to the frame's inner area.
		frameRect.y += 4;
		frameRect.height -= 8;
		GUI.BeginGroup(frameRect);
		GenericHud.DrawTexture(frameRect.width / 2, posY * GenericHud.scale, 
			credits.width * 1.5f, credits.height * 1.5f, credits, true, GenericAlign.TOP_CENTER);
		GUI.EndGroup();
		
		// Drawn after the group, so frameOver lies on top of the scrolling credits.
		GenericHud.DrawTexture(Screen.width / 2, Screen.height / 1.8f, 
			frameOver.width * 1.2f, frameOver.height * 1.2f, frameOver, true, GenericAlign.MIDDLE_CENTER);
		
		// A full-screen button, so a click anywhere leaves the screen.
		if(GenericHud.Button(new Rect(0, 0, Screen.width, Screen.height), "PRESS TO EXIT")) {
			GameManager.ChangeScene("MenuPrincipal");
		}
   	}
	
	void OnDisable () {
		// Frees the textures loaded through Resources.Load once nothing references them.
		Resources.UnloadUnusedAssets();
	}
}
