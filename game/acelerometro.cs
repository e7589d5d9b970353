/*
 * Tilts the object by accelerometer x and y times velocidade, but only while maxdist and campos
 * are under 0.3 units apart; every frame it eases back toward the rotation saved in Start.
 */
using UnityEngine;

public class acelerometro : MonoBehaviour {
	
	public Transform maxdist;
	public Transform campos;
	private Quaternion Zeroquat;

	public float velocidade;
	
	// Use this for initialization
	void Start () {
		Zeroquat = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		if(Vector3.Distance(maxdist.position,campos.position) < 0.3f)
		transform.Rotate(Input.acceleration.x * velocidade,Input.acceleration.y * velocidade,0);
		
		
		transform.rotation = Quaternion.Lerp(transform.rotation, Zeroquat, Time.deltaTime);
	}
}
