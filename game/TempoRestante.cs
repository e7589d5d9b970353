/*
 * Tracks the level countdown and, in the last minute, draws a shrinking time bar. FixedUpdate
 * advances the shared RescueMainSave.timeatual and caps it at AutoMission.TempoParaAcabarLevel.
 * segundosRestantes is the limit minus that elapsed value. After a five second grace period,
 * running out of time marks the level as finished, saves a new best rescue count for the scene and
 * has GamePlay finish two seconds later. The class is not a MonoBehaviour, so FixedUpdate and
 * OnGUI run only when an owner calls them.
 */
using UnityEngine;

public class TempoRestante {
	private Texture textoTempo;
	private Texture barraTempo;
	public float tempoTotal;
	public float tempoRestante;
	private bool acabouTempo;
	/// <summary>
	/// count adds up fixed time until calculaFinalDoNivel turns on after more than 5 seconds; the
	/// time-out check is skipped until then.
	/// </summary>
	private bool calculaFinalDoNivel;
	private float count;
	private bool tempo6;
	private bool tempo3;
	private bool tempo1;
	/// <summary>
	/// The fraction of the final minute that is left, clamped above at 1; it scales the bar height.
	/// </summary>
	private float porcentagem = 1.0f;
	
	public TempoRestante () {
		textoTempo = (Texture)Resources.Load("Reload/gameplay/textoTempo", typeof(Texture));
		barraTempo = (Texture)Resources.Load("Reload/gameplay/barraTempo", typeof(Texture));
		porcentagem = 1f;
		count =0;
		RescueMainSave.timeatual = 0;
		acabouTempo = false;
		tempo6 = false;
		tempo3 = false;
		tempo1 = false;
	}
	
	public float segundosRestantes { 
		get{
			// A limit of 300 and a timeatual of 120 give 180 seconds left.
			return -RescueMainSave.timeatual + AutoMission.TempoParaAcabarLevel; 
		}
		
	}

	public void FixedUpdate(){
		// Dividing by 3 makes the level clock run at a third of fixed-step time, so 3 seconds of
		// steps add 1.
		RescueMainSave.timeatual += Time.fixedDeltaTime/3;
		
		// Clamping to the limit keeps segundosRestantes from going below 0.
		RescueMainSave.timeatual = RescueMainSave.timeatual < AutoMission.TempoParaAcabarLevel  ? RescueMainSave.timeatual : AutoMission.TempoParaAcabarLevel;
		
		MensagensTempo();
		
		// For example, 30 seconds left gives 0.5.
		porcentagem = segundosRestantes/60f;
		
		if(porcentagem>1) porcentagem=1;
		
		if(calculaFinalDoNivel){
			// acabouTempo makes the finish sequence run only once, even though porcentagem stays
			// at 0 on later steps.
			if(!acabouTempo && porcentagem <=0){
				RescueMainSave.finalizar  = true;
				HUDResults.acabouPorTempo = true;
				acabouTempo = true;
				FinalizaNivel();
			}
		}	else {
			count += Time.fixedDeltaTime;
			if(count>5){
				calculaFinalDoNivel = true;
			}
		}
	}

		private void FinalizaNivel(){
			// Records are saved only when the level did not end by fuel or by losing the
			// helicopter. Each branch writes a scene's stored value only when resgatesatual is
			// higher, and a missing key reads as 0.
			if (!RescueMainSave.acabouAgasolina && !HUDResults.destruiuHeli) {
				if(RescueMainSave.nomeDacena =="nivel1" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena1")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena1 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena1",RescueMainSave.resgatetotalCena1);
				}else if(RescueMainSave.nomeDacena =="nivel2" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena2")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena2 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena2",RescueMainSave.resgatetotalCena2);	
				}else if(RescueMainSave.nomeDacena =="nivel3" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena3")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena3 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena3",RescueMainSave.resgatetotalCena3);	
				}else if(RescueMainSave.nomeDacena =="nivel4" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena4")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena4 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena4",RescueMainSave.resgatetotalCena4);	
				}else if(RescueMainSave.nomeDacena =="nivel5" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena5")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena5 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena5",RescueMainSave.resgatetotalCena5);	
				}else if(RescueMainSave.nomeDacena =="nivel6" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena6")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena6 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena6",RescueMainSave.resgatetotalCena6);	
				}else if(RescueMainSave.nomeDacena =="nivel7" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena7")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena7 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena7",RescueMainSave.resgatetotalCena7);	
				}else if(RescueMainSave.nomeDacena =="nivel8" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena8")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena8 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena8",RescueMainSave.resgatetotalCena8);	
				}else if(RescueMainSave.nomeDacena =="nivel9" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena9")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena9 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena9",RescueMainSave.resgatetotalCena9);	
				}else if(RescueMainSave.nomeDacena =="nivel10" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena10")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena10 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena10",RescueMainSave.resgatetotalCena10);	
				}else if(RescueMainSave.nomeDacena =="nivel11" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena11")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena11 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena11",RescueMainSave.resgatetotalCena11);	
				}else if(RescueMainSave.nomeDacena =="nivel12" && (PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena12")<RescueMainSave.resgatesatual)){
					RescueMainSave.resgatetotalCena12 = RescueMainSave.resgatesatual;
					PlayerPrefs.SetInt("RescueMainSave.resgatetotalCena12",RescueMainSave.resgatetotalCena12);	
				}

			}
			
			// Runs whether or not a record was saved.
			GamePlay.Instance().Invoke("FinalizaNivel",2);
		}

		private void MensagensTempo(){
			// FloorToInt keeps each test true for a whole second, the flags limit each message to
			// one showing, and the else-if chain lets at most one fire per step.
			if(!tempo6 && Mathf.FloorToInt(segundosRestantes) == 360){
				tempo6 = true;
				GamePlay.Instance().SetMission(TextFiles.TimeRemaining6);
			} else if(!tempo3 && Mathf.FloorToInt(segundosRestantes) == 180){
				tempo3 = true;
				GamePlay.Instance().SetMission(TextFiles.TimeRemaining3);
			} else if(!tempo1 && Mathf.FloorToInt(segundosRestantes) == 60){
				tempo1 = true;
				GamePlay.Instance().SetMission(TextFiles.TimeRemaining1);
			}
		}
		


	public void OnGUI(){
		if(segundosRestantes<=60){
			// Textures scale at 1.5 times the HUD scale; x sits 50 scaled units from the right
			// edge, and bottoms align at three quarters of the screen height.
			float sc = GenericHud.scale*1.5f;
			
			float x = Screen.width - (50*sc) ;
			float y = Screen.height * 0.75F;

			if(textoTempo!=null){
				float h = textoTempo.height * sc;
				float w = textoTempo.width * sc;
				GUI.DrawTexture(new Rect(x,y-h,w,h), textoTempo);
			}
			if(barraTempo!=null){
				float h = barraTempo.height * sc;
				float w = barraTempo.width * sc;
				// Height shrinks with the time left while y - h keeps the bottom edge fixed; with
				// 30 seconds left the bar is half height.
				h *= porcentagem;
				
				GUI.DrawTexture(new Rect(	(x + (20*sc)) ,y-h ,w ,h), barraTempo);
				
			}
		
		}
		 
		
	}
}
