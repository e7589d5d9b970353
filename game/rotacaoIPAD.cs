/*
 * Declares a Unity component whose Start and FixedUpdate hooks contain no statements.
 */
using UnityEngine;

public class rotacaoIPAD : MonoBehaviour {

	void Start () {
	
	}
	
	void FixedUpdate () {
	}
}
