/*
 * When a collider that has a Helifly enters this trigger, calls TutorialManager's OnMissionEnter.
 */
using UnityEngine;

public class TriggerFogo : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		Helifly heli = other.GetComponent(typeof(Helifly)) as Helifly;
		if(heli != null){
			TutorialManager.Instance().OnMissionEnter();
			
		}
	}
}
