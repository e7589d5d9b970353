/*
 * Drives a carousel of helicopter models for selection. Start gives each model either its own
 * material or HELIbloqueadoSEMCOR, based on bits in RescueMainSave.choppersUnlocked and, for the
 * first two models, on RescueMainSave.nivel. Update turns this object 45 degrees for each next or
 * prev press over about a second. It also steps index around the rot array with wrap-around,
 * writes it to RescueMainSave.Heli, and spins the current model. Other code requests an unlock
 * through SetChopperToUnlock; the next Update ORs that mask into the unlocked bits, recolours the
 * matching model and saves the mask to PlayerPrefs.
 */
using UnityEngine;

public class AngularSelect : MonoBehaviour {

	public Material HELIbloqueadoSEMCOR;
	public Material HELI1 ;
	public Material HELI2 ;
	public Material HELI3 ;
	public Material HELI4 ;
	public Material HELI5 ;
	public Material HELI6 ;
	public Material HELI7 ;
	
	public GameObject heli_1_JAHAWNK;
	public GameObject heli_1_JAHAWNK_ROTOR;
	
	public GameObject heli_2_EUROCOPTER;
	public GameObject heli_2_EUROCOPTER_ROTOR;
	
	public GameObject heli_3_SHINOBI;
	public GameObject heli_3_SHINOBI_ROTOR1;
	
	public GameObject heli_4_OSPREY;
	public GameObject heli_4_OSPREY_ROTOR1;
	public GameObject heli_4_OSPREY_ROTOR2;
	
	public GameObject heli_5_WESTPAC;
	public GameObject heli_5_WESTPAC_ROTOR1;
	public GameObject heli_5_WESTPAC_ROTOR2;
	
	public GameObject heli_6_W3RM;
	public GameObject heli_6_W3RM_ROTOR1;
	public GameObject heli_6_W3RM_ROTOR2;
	
	public GameObject heli_7_IRISH;
	public GameObject heli_7_IRISH_ROTOR1;
	public GameObject heli_7_IRISH_ROTOR2;
	
	public UIPanelManager Manager;
	
	public bool next;
	public bool prev;
	public float rotacao;
	private float angulo;
	private float oldangulo;
	/// <summary>
	/// Start and UnlockChopper index rot up to 7, so it needs at least eight entries, and entry 0
	/// never receives a material here.
	/// </summary>
	public GameObject[] rot;
	public int index;
	private float tempoGiro;

	/// <summary>
	/// Progress counter saved as free_chopperUnlocked: 1 before the level-3 notice, 2 after it, and
	/// 3 after the level-5 notice.
	/// </summary>
	private int free_chopper = 1;
	/// <summary>
	/// Pending unlock mask shared by all instances; 0 means nothing is pending.
	/// </summary>
	private static int chopperToUnlock = 0;
	
	/// <summary>
	/// True while no turn is running; the first frame of a turn clears it, so the target angle and
	/// index change only once per press.
	/// </summary>
	private bool first = true;
	
	public static void SetChopperToUnlock(int chopperMask) {
		chopperToUnlock = chopperMask;
	}

	// Use this for initialization
	void Start () {
		index = 0;
		angulo = 0;

		// A saved mask replaces whatever RescueMainSave.choppersUnlocked holds; without the key
		// the in-memory value is kept.
		if(PlayerPrefs.HasKey("choppersUnlocked")) {
			RescueMainSave.choppersUnlocked = PlayerPrefs.GetInt("choppersUnlocked");
		}

		// The first two models also show as unlocked once nivel reaches 3 or 5, even with their
		// bit clear. Each renderer gets a new Material copy, so body, rotor and rot entry do not
		// share one instance.
		if((RescueMainSave.choppersUnlocked & 2) != 0 || RescueMainSave.nivel >= 3){
			heli_1_JAHAWNK.renderer.material = new Material(HELI1);
			heli_1_JAHAWNK_ROTOR.renderer.material = new Material(HELI1);
			rot[1].renderer.material = new Material(HELI1);
		} else {
			heli_1_JAHAWNK.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_1_JAHAWNK_ROTOR.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[1].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 4) != 0 || RescueMainSave.nivel >= 5){
			heli_2_EUROCOPTER.renderer.material = new Material(HELI2);
			heli_2_EUROCOPTER_ROTOR.renderer.material = new Material(HELI2);
			rot[2].renderer.material = new Material(HELI2);
		} else {
			heli_2_EUROCOPTER.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_2_EUROCOPTER_ROTOR.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[2].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 16) != 0){
			heli_3_SHINOBI.renderer.material = new Material(HELI3);
			heli_3_SHINOBI_ROTOR1.renderer.material = new Material(HELI3);
			rot[3].renderer.material = new Material(HELI3);
		} else {
			heli_3_SHINOBI.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_3_SHINOBI_ROTOR1.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[3].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 32) != 0){
			heli_4_OSPREY.renderer.material = new Material(HELI4);
			heli_4_OSPREY_ROTOR1.renderer.material = new Material(HELI4);
			heli_4_OSPREY_ROTOR2.renderer.material = new Material(HELI4);
			rot[4].renderer.material = new Material(HELI4);
		} else {
			heli_4_OSPREY.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_4_OSPREY_ROTOR1.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_4_OSPREY_ROTOR2.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[4].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 64) != 0){
			heli_5_WESTPAC.renderer.material = new Material(HELI5);
			heli_5_WESTPAC_ROTOR1.renderer.material = new Material(HELI5);
			heli_5_WESTPAC_ROTOR2.renderer.material = new Material(HELI5);
			rot[5].renderer.material = new Material(HELI5);
		} else {
			heli_5_WESTPAC.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_5_WESTPAC_ROTOR1.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_5_WESTPAC_ROTOR2.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[5].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 128) != 0){
			heli_6_W3RM.renderer.material = new Material(HELI6);
			heli_6_W3RM_ROTOR1.renderer.material = new Material(HELI6);
			heli_6_W3RM_ROTOR2.renderer.material = new Material(HELI6);
			rot[6].renderer.material = new Material(HELI6);
		} else {
			heli_6_W3RM.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_6_W3RM_ROTOR1.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_6_W3RM_ROTOR2.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[6].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}

		if((RescueMainSave.choppersUnlocked & 256) != 0){
			heli_7_IRISH.renderer.material = new Material(HELI7);
			heli_7_IRISH_ROTOR1.renderer.material = new Material(HELI7);
			heli_7_IRISH_ROTOR2.renderer.material = new Material(HELI7);
			rot[7].renderer.material = new Material(HELI7);
		} else {
			heli_7_IRISH.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_7_IRISH_ROTOR1.renderer.material = new Material(HELIbloqueadoSEMCOR);
			heli_7_IRISH_ROTOR2.renderer.material = new Material(HELIbloqueadoSEMCOR);
			rot[7].renderer.material = new Material(HELIbloqueadoSEMCOR);
		}


		if(PlayerPrefs.HasKey("free_chopperUnlocked")) {
			free_chopper = PlayerPrefs.GetInt("free_chopperUnlocked");
		}

		// The else-if advances at most one step per Start. With nivel 5 and free_chopper 1, a
		// visit only reaches 2, and the level-5 step waits for the next Start. HELI_UNLOCK is
		// shown only if that model's bit was not already set.
		if(RescueMainSave.nivel >= 3 && free_chopper == 1) {
			free_chopper++;
			PlayerPrefs.SetInt("free_chopperUnlocked", free_chopper);
			if((RescueMainSave.choppersUnlocked & 2) == 0) {
				Manager.BringIn("HELI_UNLOCK");
			}
		} else if(RescueMainSave.nivel >= 5 && free_chopper == 2) {
			free_chopper++;
			PlayerPrefs.SetInt("free_chopperUnlocked", free_chopper);
			if((RescueMainSave.choppersUnlocked & 4) == 0) {
				Manager.BringIn("HELI_UNLOCK");
			}
		}

		// Any unlock requested before this Start is discarded here.
		chopperToUnlock = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so an unlock set through SetChopperToUnlock takes effect on the next
		// Update.
		if(chopperToUnlock != 0) {
			UnlockChopper();
		}

		if(next)
		{
			if(first) {
				angulo = angulo + 45f;
				// The outgoing model is reset to zero rotation before index moves; with eight
				// entries, index 7 steps to 8 and wraps to 0.
				rot[index].transform.eulerAngles = new Vector3(0,0,0);
				index += 1;
				if(index >= rot.Length){index = 0;}
				RescueMainSave.Heli = index;
			}

			first = false;
			tempoGiro += Time.deltaTime;
			oldangulo = transform.eulerAngles.y;
			
			// The turn lasts about one second; at the end the flag clears and first re-arms for the
			// next press.
			if(tempoGiro > 1){
				tempoGiro = 0;
				next = false;
				first = true;
			}
			
			// Because oldangulo is re-read every frame, each frame lerps from the current angle
			// toward angulo with t equal to elapsed time. At 0.5 s the object is halfway from
			// where it is now, not from where the turn began. On the frame tempoGiro passes 1 it
			// is reset to 0 first, so that frame keeps the current angle. angulo keeps growing
			// past 360, and LerpAngle takes the shortest way round.
			float quant = Mathf.LerpAngle(oldangulo,angulo,tempoGiro);
			transform.eulerAngles = new Vector3(0,quant,0);
		}
		
		if(prev)
		{
			if(first) {
				// Mirrors the next branch: the target drops 45 degrees, and index 0 wraps to
				// rot.Length-1.
				angulo = angulo - 45f;
				rot[index].transform.eulerAngles = new Vector3(0,0,0);
				index -= 1;
				if(index < 0){index = rot.Length-1;}
				RescueMainSave.Heli = index;
			}

			first = false;
			tempoGiro += Time.deltaTime;
			oldangulo = transform.eulerAngles.y;
			
			if(tempoGiro > 1){
				tempoGiro = 0;
				prev = false;
				first = true;
			}

			float quant = Mathf.LerpAngle(oldangulo,angulo,tempoGiro);
			transform.eulerAngles = new Vector3(0,quant,0);
		}
		
		if(index <= RescueMainSave.nivel){
			RescueMainSave.Heli = index;
		}else{
			RescueMainSave.Heli = index;
		}
		
		// Spins the selected model about its own Y axis at rotacao degrees per second.
		rot[index].transform.Rotate(0,rotacao*Time.deltaTime,0);
	}

	void UnlockChopper() {
		// The bits are ORed in and saved whatever the mask holds, but materials change only when
		// the mask equals one of the listed Chopper values.
		RescueMainSave.choppersUnlocked |= chopperToUnlock;
		
		switch(chopperToUnlock) {
		case ((int) Chopper.HH2_JAHAWNK):
			heli_1_JAHAWNK.renderer.material = new Material(HELI1);
			heli_1_JAHAWNK_ROTOR.renderer.material = new Material(HELI1);
			rot[1].renderer.material = new Material(HELI1);

			break;
		case ((int) Chopper.HH3_EUROCOPTER):
			heli_2_EUROCOPTER.renderer.material = new Material(HELI2);
			heli_2_EUROCOPTER_ROTOR.renderer.material = new Material(HELI2);
			rot[2].renderer.material = new Material(HELI2);

			break;
		case ((int) Chopper.HH5_SHINOBI):
			heli_3_SHINOBI.renderer.material = new Material(HELI3);
			heli_3_SHINOBI_ROTOR1.renderer.material = new Material(HELI3);
			rot[3].renderer.material = new Material(HELI3);

			break;
		case ((int) Chopper.HH60_OSPREY):
			heli_4_OSPREY.renderer.material = new Material(HELI4);
			heli_4_OSPREY_ROTOR1.renderer.material = new Material(HELI4);
			heli_4_OSPREY_ROTOR2.renderer.material = new Material(HELI4);
			rot[4].renderer.material = new Material(HELI4);

			break;
		case ((int) Chopper.R_44_WESTPAC):
			heli_5_WESTPAC.renderer.material = new Material(HELI5);
			heli_5_WESTPAC_ROTOR1.renderer.material = new Material(HELI5);
			heli_5_WESTPAC_ROTOR2.renderer.material = new Material(HELI5);
			rot[5].renderer.material = new Material(HELI5);

			break;
		case ((int) Chopper.S_92_W3RM):
			heli_6_W3RM.renderer.material = new Material(HELI6);
			heli_6_W3RM_ROTOR1.renderer.material = new Material(HELI6);
			heli_6_W3RM_ROTOR2.renderer.material = new Material(HELI6);
			rot[6].renderer.material = new Material(HELI6);

			break;
		case ((int) Chopper.S_92_IRISH):
			heli_7_IRISH.renderer.material = new Material(HELI7);
			heli_7_IRISH_ROTOR1.renderer.material = new Material(HELI7);
			heli_7_IRISH_ROTOR2.renderer.material = new Material(HELI7);
			rot[7].renderer.material = new Material(HELI7);

			break;
		}

		PlayerPrefs.SetInt("choppersUnlocked", RescueMainSave.choppersUnlocked);

		// Cleared last so the next Update does not repeat the unlock.
		chopperToUnlock = 0;
	}
}
