/*
 * On every GUI pass, draws the three strings set in the inspector with GenericHud.Label at x 10
 * and y 10, 50 and 100, using the HUD scale.
 */
using UnityEngine;

public class TesteLabel : MonoBehaviour {

	public string label1;
	public string label2;
	public string label3;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
		GenericHud.Label(label1,"Reload/letrasPretas", 10, 10,GenericHud.scale);
		GenericHud.Label(label2,"Reload/letrasBrancas", 10, 50,GenericHud.scale);
		GenericHud.Label(label3,"Reload/letrasBrancas", 10, 100,GenericHud.scale);
	}

	void Update(){
	
	}
}
