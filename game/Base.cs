/*
 * On Start, spawns the helicopter prefab chosen by RescueMainSave.Heli at this marker's position
 * and rotation, registers its map icon, then destroys the marker.
 */
using UnityEngine;

public class Base : MonoBehaviour {
	public GameObject[] helis;
	private GameObject Heli;
							
							

	void Start () {
		Heli = (GameObject)Instantiate(helis[RescueMainSave.Heli],transform.position,transform.rotation);
		GamePlay.Instance().AddHelicopterIcon(Heli);
		Destroy(gameObject);		
	}
}
