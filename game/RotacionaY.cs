using UnityEngine;

public class RotacionaY : MonoBehaviour {
	
	public float velocidade;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about local Y at velocidade degrees per second, whatever the frame rate.
		transform.Rotate(0, velocidade*Time.deltaTime, 0);
	
	}
}
