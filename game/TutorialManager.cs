/*
 * Runs the tutorial as a series of tips indexed by tipCount. Triggers and HUD handlers call the
 * public methods. Most of these act only when tipCount is below their step; they then raise it and
 * schedule NextTip, so repeated events are ignored. NextTip shows the current step's message,
 * turns on and flashes the matching HUD control, and may schedule itself again. ShowMessage
 * cancels every pending invoke, so a message that is shown drops any tip still waiting.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {
	public HUDInGame hudInGame;
	public HUDMenuInGame hudMenuInGame;
	public int tipCount;
	public GameObject missaoFire;
	public GameObject IconeMissao;
	private bool Apagoufogo, Salvou;
	public UIButton tutorialBox;
	private SpriteText tutorialMessage;

	private static TutorialManager instance = null;
	/// <summary>
	/// Returns null until Start has run, and again after this object is destroyed.
	/// </summary>
	public static TutorialManager Instance(){
		return TutorialManager.instance;
	}
	void OnDestroy(){
		instance = null;
	}
	
	void Start () {
		tipCount = 0;
		instance = this;
		// The first SpriteText under the tutorial box holds the message text.
		tutorialMessage = tutorialBox.GetComponentsInChildren(typeof(SpriteText))[0] as SpriteText;
		Invoke("NextTip",1);
	}
	
	public void ShowMessage(string message){
		ShowMessage(message,0,0);
		
	}
	
	public void ShowMessage(string message, float x, float y){
		CancelInvoke();
		tutorialBox.gameObject.SetActiveRecursively(true); 
		// A z of -5 puts the box in front; HideMessage moves it far off-screen instead of
		// deactivating it.
		tutorialBox.gameObject.transform.localPosition = new Vector3(x,y,-5);
		tutorialMessage.Text = message;
	}
	
	void HideMessage(){
		tutorialBox.gameObject.transform.localPosition = new Vector3(90000,90000,3);
		// At the final tip, hiding brings tip 10 back after 40 seconds, so the last message keeps
		// returning.
		if(tipCount ==10){
			CancelInvoke();
			Invoke("NextTip",40);
		}
	}
	
	public void SetTipCount(int num){
		if(tipCount<num){
			tipCount = num;
			NextTip();
		}
	}
	
	public void SetMovimentacaoTip(){
		if(tipCount<1){
			HideMessage();
			HUDBlinker bl = (HUDBlinker) hudInGame.flyLand.GetComponent(typeof(HUDBlinker));
			bl.StopPisca();
			tipCount =1;
			CancelInvoke();
			Invoke("NextTip",15);
			GamePlay.Instance().GetHeli().name = "heliTutorial";
		}
	}
	
	public void OnWalk(){
		if(tipCount<2){
			CancelInvoke();
			HideMessage();
			tipCount =2;
			Invoke("NextTip",8);
		}
	}
	
	public void OnMissionEnter(){
		// Does not cancel invokes, so a tip that was already scheduled still runs.
		if(tipCount<5){
			tipCount =5;
			Invoke("NextTip",0.5f);
		}		
	}
	
	public void SetMapaTip(){
		if(tipCount<2){
			tipCount =2;
			NextTip();
		}
	}
	
	public void SetTargetMapaTip(){
		if(tipCount<3){
			HUDBlinker bl = (HUDBlinker) hudInGame.mapa.GetComponent(typeof(HUDBlinker));	
			bl.StopPisca();
			tipCount=3;
			Invoke("NextTip",1.5f);
		}
	}
	
	public void ClicouNoAction(){
		if(tipCount<6){
			try{
				HUDBlinker bl = (HUDBlinker) hudInGame.action.GetComponent(typeof(HUDBlinker));
				bl.StopPisca();
			}catch(System.Exception e){}
			tipCount=6;
			Invoke("NextTip",1.5f);
		}
	}
	
	public void ClicouHover(){
		if(tipCount<7){
			try{
				HUDBlinker bl = (HUDBlinker) hudInGame.hover.GetComponent(typeof(HUDBlinker));	
				bl.StopPisca();
			}catch(System.Exception e){}
			CancelInvoke();
			HideMessage();
			tipCount=7;
			Invoke("NextTip",3);
		}
	}
	
	public void EndTutorial(){
		tipCount = 8;
		NextTip();
	}
	
	private void HabilitaBotoesAnteriores(){
	}
	
	private void NextTip(){
		HabilitaBotoesAnteriores();
		Debug.Log("NEXT TIP " + tipCount);
		if(tipCount == 0){
			hudInGame.flyLand.active = true;
			HUDBlinker bl = (HUDBlinker) hudInGame.flyLand.GetComponent(typeof(HUDBlinker));
			bl.Pisca();
			ShowMessage(TextFiles.tutorial1,0,-60);
			
		}else if(tipCount == 1){
			ShowMessage(TextFiles.tutorial1_5,0,-60);
			
		}else if(tipCount == 2){
			hudInGame.mapa.active = true;
			HUDBlinker bl = (HUDBlinker) hudInGame.mapa.GetComponent(typeof(HUDBlinker));
			bl.Pisca();
			ShowMessage(TextFiles.tutorial3,0,-60);
			
		}else if(tipCount == 3){
			string[] split = TextFiles.tutorialLog.Split(new string[]{"\n"}, System.StringSplitOptions.None);
			for(int i = split.Length-1; i>=0; i--){
				GamePlay.Instance().AddMessageToLog(split[i]);
			}
			GamePlay.Instance().AddMessageToLog("...");
			ShowMessage(TextFiles.tutorial30, 45, -60);
		
		}else if(tipCount == 4){
			// Tip 4 has no message of its own and moves straight on to tip 5.
			tipCount ++;
			NextTip();
			
		}else if(tipCount == 5){
			hudInGame.action.active = true;
			try{
				HUDBlinker bl = (HUDBlinker) hudInGame.mapa.GetComponent(typeof(HUDBlinker));
				bl.StopPisca();
			}catch(System.Exception e){}
			HUDBlinker blAction = (HUDBlinker) hudInGame.action.GetComponent(typeof(HUDBlinker));
			blAction.Pisca();
			ShowMessage(TextFiles.tutorial5,0,60);
			
		}else if(tipCount == 7){
			ShowMessage(TextFiles.tutorial6,0,60);
			
		}else if(tipCount == 6){
			hudInGame.hover.active = true;
			HUDBlinker blAction = (HUDBlinker) hudInGame.hover.GetComponent(typeof(HUDBlinker));
			blAction.Pisca();
			ShowMessage(TextFiles.tutorial2,0,60);
			
		}else if(tipCount == 8){
			// Tip 8 waits for two passengers, checking again every 10 seconds until then.
			if(RescueMainSave.passageirosatual == 2){
				string[] split = TextFiles.tutorialLog.Split(new string[]{"\n"}, System.StringSplitOptions.None);
				for(int i = split.Length-1; i>=0; i--){
					GamePlay.Instance().AddMessageToLog(split[i]);
				}
				
				ShowMessage(TextFiles.tutorial7,0,-60);
				Salvou = true;
				// The mission icon is hidden only once both Apagoufogo and Salvou are set;
				// ClicouNoSubAction checks the same pair from the other side.
				if(Apagoufogo){
					IconeMissao.SetActiveRecursively(false);
				}
				// Moves on to tip 9, which hides the message and shows tip 10 five seconds later.
				tipCount ++;
				Invoke("NextTip",40);
				try{
					HUDBlinker blAction = (HUDBlinker) hudInGame.hover.GetComponent(typeof(HUDBlinker));
					blAction.StopPisca();
					blAction = (HUDBlinker) hudInGame.action.GetComponent(typeof(HUDBlinker));
					blAction.StopPisca();
				}catch(System.Exception e){}
				
				
			}else Invoke("NextTip",10);
		}else if(tipCount == 9){
			HideMessage();
			tipCount ++;
			Invoke("NextTip",5);
		}else if(tipCount == 10){
			ShowMessage(TextFiles.tutorial11,0,-60);
		}
		
	}
	
	public void ClicouNoSubAction(){
		// Jumps to tip 8 without showing a message; that tip runs 10 seconds later.
		if(tipCount<8){
			tipCount = 8;
			Apagoufogo = true;
			if(Salvou){
				IconeMissao.SetActiveRecursively(false);
			}
			CancelInvoke();
			Invoke("NextTip",10);
		}
	}
}
