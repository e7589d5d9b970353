/*
 * Ends the tutorial when the helicopter named heliTutorial, a name set by TutorialManager, hits
 * this object after two passengers are counted. Otherwise it shows a reminder once the tutorial
 * has started.
 */
using UnityEngine;

public class VerfificaFimTutorial : MonoBehaviour {

	private int quantidadeDeSalvos;
	// Use this for initialization
	void Start () {
		quantidadeDeSalvos = 0;
		AdWhirlBanner.GetInstance().SetVisible(false);
	}
	
	void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.name == "heliTutorial"){
			if(quantidadeDeSalvos >=2){
				PlayerPrefs.SetInt("RescueMainSave.resgatetotalCenaTutorial",2);
				// Sets nivel to 1 only when no level is stored, so later progress is kept.
				if(PlayerPrefs.HasKey("nivel")){} else PlayerPrefs.SetInt("nivel",1);
				RescueMainSave.nivel = PlayerPrefs.GetInt("nivel");
				GamePlay.Instance().FinalizaNivel();
			}
			else{
				if(TutorialManager.Instance() != null && TutorialManager.Instance().tipCount >0)TutorialManager.Instance().ShowMessage(TextFiles.tutorial9);
				
			}
		}
	}
	
	void FixedUpdate(){
		if(quantidadeDeSalvos < RescueMainSave.passageirosatual){
			quantidadeDeSalvos = RescueMainSave.passageirosatual;
		}
	}
}
