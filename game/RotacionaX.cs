using UnityEngine;

public class RotacionaX : MonoBehaviour {
	
	public float velocidade;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about local X at velocidade degrees per second, whatever the frame rate.
		transform.Rotate(velocidade*Time.deltaTime, 0, 0);
	
	}
}
