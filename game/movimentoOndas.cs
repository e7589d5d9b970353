/*
 * Slides the material's texture offset along Y at speed per second. It rises until 0.015 or more,
 * then falls until below -0.2, so the swing is uneven.
 */
using UnityEngine;

public class movimentoOndas : MonoBehaviour {

	private float timeMove;
	private bool aguaOnda = true;
	
	public float speed = 0.04f;
	
	void Update () {
		
		if(aguaOnda)timeMove = timeMove+Time.deltaTime * speed;
		
		if(!aguaOnda)timeMove = timeMove-Time.deltaTime * speed;

		renderer.material.mainTextureOffset = new Vector2 (0, timeMove);
		
		if(timeMove >= 0.015f)
		{
			aguaOnda = false;
		}

		if(timeMove < -0.2f){
			aguaOnda = true;
		}
	}
}
