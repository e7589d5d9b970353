/*
 * Turns the camera smoothly toward target each frame when one is set, and copies the helicopter
 * script's zoom into the field of view when that script is assigned.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour {
	public Transform target;	
	public Helifly scriphel;	
	public float damping=0.5f;
	
	void Update () {
		if(target)
		{
			Quaternion eajustado = Quaternion.LookRotation(target.position-transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, eajustado, Time.deltaTime*damping);
		}
		if(scriphel)
		{
			camera.fieldOfView = scriphel.zoom;
		}
	}
}
