/*
 * Scrolls the material's texture vertically by speed per second, and wraps the offset back to zero
 * at 100.
 */
using UnityEngine;

public class Fluid : MonoBehaviour {
	private  float timeMove=0.0f;
	public float speed = 0.04f;
	
	void Update () {
		timeMove += Time.deltaTime * speed;
   	    this.renderer.material.mainTextureOffset = new Vector2(0, timeMove);
		if(timeMove>=100.0f)timeMove = 0.0f;    
	}
}
