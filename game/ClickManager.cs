/*
 * Renames its object on wake and keeps it alive across scene loads.
 */
using UnityEngine;
 public class ClickManager : MonoBehaviour {
	
	void Awake(){
		gameObject.name = "CLICK MANAGER";
		DontDestroyOnLoad(gameObject);
	}
}
