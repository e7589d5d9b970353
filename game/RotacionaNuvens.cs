using UnityEngine;

public class RotacionaNuvens : MonoBehaviour {

	public int rotacao;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// rotacao is in degrees per second about the Y axis.
		transform.Rotate (0, rotacao * Time.deltaTime,0);
	}
}
