/*
 * Scrolls the material's main texture sideways at speed offset units per second, and sets the
 * offset back to 0 once it reaches 100.
 */
using UnityEngine;

public class MoveTextureX : MonoBehaviour {
	
	private float timeMove = 0;
	public float speed = 0.04f;

	void Update () 
	{
		timeMove += Time.deltaTime * speed;
		renderer.material.mainTextureOffset = new Vector2(timeMove, 0);
		if(timeMove >= 100) timeMove = 0;
	}
}
