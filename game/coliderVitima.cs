/*
 * A shared static counter: it is zeroed whenever any instance starts and set to 2 when this object
 * hits one named heli_arrumado.
 */
using UnityEngine;

public class coliderVitima : MonoBehaviour {

	public static int QuantidadeDeVitimasSalvas;
	// Use this for initialization
	void Start () {
		QuantidadeDeVitimasSalvas = 0;
	}
	
	void OnCollisionEnter (Collision collision) {
	
	if(collision.gameObject.name == "heli_arrumado"){
	QuantidadeDeVitimasSalvas = 2;
		}
	}
}
