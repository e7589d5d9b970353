/*
 * Scrolls the main texture offset by speed × deltaTime on each axis every frame and wraps a
 * counter to 0 at 100; any exception from the assignment is ignored.
 */
using UnityEngine;

public class MoveTextureY : MonoBehaviour {
	void Update (){
		timeMoveY += Time.deltaTime * speedY;
		timeMoveX += Time.deltaTime * speedX;
		try{
			renderer.material.mainTextureOffset = new Vector2 (timeMoveX, timeMoveY);
		}
		catch (System.Exception){
			
		}
		if (timeMoveY >= 100)
			timeMoveY = 0.0F;
		
		if (timeMoveX >= 100)
			timeMoveX = 0.0F;
	}
	
	public void Reset () {
		timeMoveY = -0.43f;
		timeMoveX = 0;
	}

	private float timeMoveY;
	private float timeMoveX;
	
	public  float speedY = 0.04F;
	public  float speedX = 0.04F;

}
