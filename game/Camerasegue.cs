/*
 * Each frame finds the "cameralook" target if none is set, clamps the target's x and z inside the
 * limits, then moves the camera by the offset to it. The .x component of each limit is the upper
 * bound and .y the lower, so limitesx (100, -100) keeps x between -100 and 100.
 */
using UnityEngine;

public class Camerasegue : MonoBehaviour {

	public Transform target;
	public Vector2 limitesx,limitesz;
	public float smooth = 20.0f;
	void Start () {

	}

	void Update () {
		if(!target){
	GameObject obj = GameObject.Find("cameralook");
		if(obj)
		{
			target = obj.transform;
		}
		else
		return;
		}
		// The target itself is moved, so the clamped position persists for any other code reading
		// it.
		if(target.position.x > limitesx.x)
		{
			target.position = new Vector3(limitesx.x,target.position.y,target.position.z);
		}
		if(target.position.x > limitesx.x)
		{
			target.position = new Vector3(limitesx.x,target.position.y,target.position.z);
		}
		if(target.position.x < limitesx.y)
		{
			target.position = new Vector3(limitesx.y,target.position.y,target.position.z);
		}
		if(target.position.z > limitesz.x)
		{
			target.position = new Vector3(target.position.x,target.position.y,limitesz.x);
		}
		if(target.position.z < limitesz.y)
		{
			target.position = new Vector3(target.position.x,target.position.y,limitesz.y);
		}
		transform.Translate(target.transform.position - transform.position);
		

	}
}
