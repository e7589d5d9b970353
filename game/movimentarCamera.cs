/*
 * Sways the object from OnGUI. rodar swings between about -0.1 and 0.1 in 0.0001 steps, and
 * rotacionar2 does the same only while rotacionarRandom is on. OnGUI can run more than once a
 * frame, so these rates follow the GUI event count rather than time.
 */
using UnityEngine;

public class movimentarCamera : MonoBehaviour {
	
	private float temporizador = 0 ;
	private float rodar = 0;
	private bool andar = true;
	private float rotacionar2 = 0;
	private bool rotacionar = true;
	private bool rotacionarRandom = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI () {
		// At 0.001 per call a full cycle takes 12000 calls; between 4 and 8 the flag keeps its
		// previous value.
		temporizador+=0.001f;
		if (temporizador <4f)
		{
			rotacionarRandom = true;
		}
		if(temporizador > 8f)
		{
			rotacionarRandom = false;
		}
		if(temporizador > 12)
		{
			temporizador = 0;
		}
		//rotacionar a camera
		transform.Rotate (rotacionar2 * Time.deltaTime, rodar * Time.deltaTime,0);
		if (andar == true)
		{
		rodar +=0.0001f;
		if (rodar >=0.1)
		{
			andar = false;
		}
		}
		//cancelar o girar
		if (andar == false)
		{
		rodar -=0.0001f;
		if (rodar <=-0.1)
		{
			andar = true;
		}
		}
		
		//rotacao random
		if(rotacionarRandom){
		if (rotacionar == true)
		{
		rotacionar2+=0.0001f;
		if (rotacionar2 >=0.1)
		{
				rotacionar = false;
		}
		}
		//cancelar o girar
		if (rotacionar == false)
		{
		rotacionar2-=0.0001f;
		if (rotacionar2 <=-0.1)
		{
			rotacionar = true;
		}
		}
		}
	}
}
