/*
 * Runs the options screen. Difficulty steps between 1 and 3, and Update shows the matching easy,
 * normal or hard object and hides the arrow at either end. Music and effects volume are shown as
 * rows of LED objects: the ajustaVol methods light the first valor LEDs and send valor to
 * SoundManager. goMenu saves the settings and leaves. Sim clears PlayerPrefs, restores the
 * defaults, saves them and reloads Options.
 */
using UnityEngine;

public class optionsez : MonoBehaviour {
	
	public UIButton direita;
	public UIButton esquerda;
	public UIButton dificuldade;
	public GameObject easy;
	public GameObject normal;
	public GameObject hard;
	public GameObject Sdireita;
	public GameObject Sesquerda;
	public GameObject reset;
	public UIButton Yes;
	public UIButton No;
	
	public GameObject[] ledsMus;
	public GameObject[] ledsSFX;
	
	public AudioSource FX;
	
	public GameObject Controles;
	
	private void goDireita()
	{
		#region verificar dificuldade
		// Increments then clamps, so a press at 3 goes to 4 and back to 3.
		RescueMainSave.dificult++;
		if(RescueMainSave.dificult >= 3)
		{
			RescueMainSave.dificult = 3;
		}
		#endregion
	}
	
	private void goEsquerda()
	{
		#region verificar dificuldade
		// The same clamp at the low end: 1 becomes 0, then 1 again.
		RescueMainSave.dificult--;
		if(RescueMainSave.dificult <= 1)
		{
			RescueMainSave.dificult = 1;	
		}
		#endregion
	}
	
	private void goMenu()
	{
		#region Properties save
		// The three settings are written before the scene change, so they persist in PlayerPrefs.
		PlayerPrefs.SetInt("dificult",RescueMainSave.dificult);
		PlayerPrefs.SetFloat("volumefx",RescueMainSave.volumefx);
		PlayerPrefs.SetFloat("volumemus",RescueMainSave.volumemus);
		#endregion
		
		GameManager.ChangeScene("MenuPrincipal");
	}
	
	private void Reset()
	{
		reset.SetActiveRecursively(true);

	}
	
	private void Controls(){
		Controles.SetActiveRecursively(false);
	}
	
	private void Sim()
	{
		//CLEAR
		PlayerPrefs.DeleteAll();
		
		//Properties default
		//audio
		RescueMainSave.volumemus = 5;
		RescueMainSave.volumefx = 5;
		RescueMainSave.dificult = 2;
		RescueMainSave.Heli = 0;
		RescueMainSave.nivel = 0;
		RescueMainSave.money = 0;
		RescueMainSave.IncendioCombatido = 0;
		
		RescueMainSave.resgatetotalCenaTutorial = 0;
		RescueMainSave.resgatetotalCena1 = 0;
		RescueMainSave.resgatetotalCena2 = 0;
		RescueMainSave.resgatetotalCena3 = 0;
		RescueMainSave.resgatetotalCena4 = 0;
		RescueMainSave.resgatetotalCena5 = 0;
		RescueMainSave.resgatetotalCena6 = 0;
		RescueMainSave.resgatetotalCena7 = 0;
		RescueMainSave.resgatetotalCena8 = 0;
		RescueMainSave.resgatetotalCena9 = 0;
		RescueMainSave.resgatetotalCena10 = 0;
		
		RescueMainSave.MiniHeliAnda = 0;
		RescueMainSave.resgatesatual = 0;
		RescueMainSave.nomeDacena = "TUTORIAL";
			
		reset.SetActiveRecursively(false);
		
		// choppersUnlocked keeps its in-memory value, so it is written back after DeleteAll
		// cleared it.
		PlayerPrefs.SetInt("choppersUnlocked", RescueMainSave.choppersUnlocked);
		
		#region Properties save
		PlayerPrefs.SetInt("dificult",RescueMainSave.dificult);
		PlayerPrefs.SetFloat("volumefx",RescueMainSave.volumefx);
		PlayerPrefs.SetFloat("volumemus",RescueMainSave.volumemus);
		#endregion
		
		// ledm5 and leds5 run after the scene change is requested and set both LED rows and
		// volumes to the default 5; leds5 also plays the effect sample.
		GameManager.ChangeScene("Options");
		ledm5 ();
		leds5 ();
	}
	
	private void Nao()
	{
		reset.SetActiveRecursively(false);
	}
	
	void Start () {
		// The casts drop any fraction of the stored volumes, and false keeps the effect sample
		// silent on entry.
		ajustaVolMus((int)RescueMainSave.volumemus);	
		
		ajustaVolSFX((int)RescueMainSave.volumefx, false);
	}
	
	void Update () {
		
		// At 2 both arrows are shown; at 1 and 3 only the arrow pointing past the limit is hidden.
		// Any other value leaves the objects as they were.
		if(RescueMainSave.dificult == 1)
		{
			easy.SetActiveRecursively(true);
			normal.SetActiveRecursively(false);
			hard.SetActiveRecursively(false);
			
			Sesquerda.SetActiveRecursively(false);
		}
		else if(RescueMainSave.dificult == 2)
		{
			easy.SetActiveRecursively(false);
			normal.SetActiveRecursively(true);
			hard.SetActiveRecursively(false);
			
			Sesquerda.SetActiveRecursively(true);
			Sdireita.SetActiveRecursively(true);
		}
		else if(RescueMainSave.dificult == 3)
		{
			easy.SetActiveRecursively(false);
			normal.SetActiveRecursively(false);
			hard.SetActiveRecursively(true);
			
			Sdireita.SetActiveRecursively(false);
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape closes the reset panel first, then Controles, and only otherwise loads
			// MenuPrincipal; unlike goMenu, this path writes nothing to PlayerPrefs.
			if(reset.active){
				reset.SetActiveRecursively(false);
			}
			else if(Controles.active){
				Controles.SetActiveRecursively(false);
			
			}else {
				Application.LoadLevel("MenuPrincipal");
			}
		}
	}
	
	//* * *MUSICA * * *
	/*
	 *LEDS MUS
	 */
	private void ledm1(){
		// ledm1 hides every music LED and sets the music volume to 0 without going through
		// ajustaVolMus.
		for(int i=0; i<ledsMus.Length; i++){
			ledsMus[i].SetActiveRecursively(false);
		}
		SoundManager.Instance().SetMusicVolume(0);
		
	}
	
	private void ledm2(){
		ajustaVolMus(2);	
	}
	
	private void ledm3(){
		ajustaVolMus(3);	
	}
	
	private void ledm4(){
		ajustaVolMus(4);	
	}
	
	private void ledm5(){
		ajustaVolMus(5);	
	}
	
	private void ledm6(){
		ajustaVolMus(6);	
	}
	
	private void ledm7(){
		ajustaVolMus(7);	
	}
	
	private void ledm8(){
		ajustaVolMus(8);	
	}
	
	private void ledm9(){
		ajustaVolMus(9);	
	}
	
	private void ledm10(){
		ajustaVolMus(10);	
	}
	
	private void ajustaVolMus(int valor){
		for(int i=0; i<ledsMus.Length; i++){
			// LEDs with an index below valor are lit: with valor 3 and ten LEDs, 0–2 turn on and
			// 3–9 turn off.
			if( i >= valor){
				ledsMus[i].SetActiveRecursively(false);	
			}else{
				ledsMus[i].SetActiveRecursively(true);	
			}
		}
		
		SoundManager.Instance().SetMusicVolume(valor);
	}
	
	
	/*
	 *LEDS SFX
	 */
	private void leds1(){
		// leds1 sets volumefx to 0 and hides every effects LED, but it does not call SoundManager.
		for(int i=0; i<ledsSFX.Length; i++){
			RescueMainSave.volumefx = 0;
			ledsSFX[i].SetActiveRecursively(false);
		}
	}
	
	private void leds2(){
		ajustaVolSFX(2);	
	}
	
	private void leds3(){
		ajustaVolSFX(3);	
	}
	
	private void leds4(){
		ajustaVolSFX(4);	
	}
	
	private void leds5(){
		ajustaVolSFX(5);	
	}
	
	private void leds6(){
		ajustaVolSFX(6);	
	}
	
	private void leds7(){
		ajustaVolSFX(7);	
	}
	
	private void leds8(){
		ajustaVolSFX(8);	
	}
	
	private void leds9(){
		ajustaVolSFX(9);	
	}
	
	private void leds10(){
		ajustaVolSFX(10);	
	}
	
	private void ajustaVolSFX(int valor){
		ajustaVolSFX(valor, true);
	}	
	
	private void ajustaVolSFX(int valor, bool playSound){
		for(int i=0; i<ledsSFX.Length; i++){
			if( i >= valor){
				ledsSFX[i].SetActiveRecursively(false);	
			}else{
				ledsSFX[i].SetActiveRecursively(true);	
			}
		}
		SoundManager.Instance().SetFXVolume(valor);
		if(!FX.isPlaying && playSound)
		{
			// The sample's volume comes from the stored volumefx divided by 10, not from valor,
			// and it starts only if it is not already playing.
			FX.volume = RescueMainSave.volumefx/10;
			FX.Play();	
		}
	}
}
