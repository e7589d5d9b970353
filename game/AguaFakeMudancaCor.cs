/*
 * Each frame sets the ramp texture on the renderer's material and swings a ramp offset back and
 * forth between 0 and 1 over duration seconds, then reapplies the start colour.
 */
using UnityEngine;


public class AguaFakeMudancaCor : MonoBehaviour {
	public Texture textureRamp;
	public Color colorStart = Color.red;
	public float duration = 1.0F;
	
	void Update () {
		// PingPong climbs from 0 to duration and back, and dividing by duration normalises it;
		// with duration 2 at time 3, PingPong gives 1, so phi is 0.5.
		float phi = Mathf.PingPong (Time.time, duration) / duration;
		renderer.material.SetTexture ("_RampTex", textureRamp);
		renderer.material.SetFloat("_RampOffset" ,phi);
		renderer.material.color = colorStart;
	}
}
