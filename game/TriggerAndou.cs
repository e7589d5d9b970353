/*
 * When a collider that has a Helifly leaves this trigger, calls TutorialManager's OnWalk.
 */
using UnityEngine;

public class TriggerAndou : MonoBehaviour {

	void OnTriggerExit (Collider other) {
		Helifly heli = other.GetComponent(typeof(Helifly)) as Helifly;
		if(heli != null){
			TutorialManager.Instance().OnWalk();
		}
	}
}
