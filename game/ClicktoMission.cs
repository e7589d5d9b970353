/*
 * While the shared map flag is on, this enables cam and moves the "objetivo" object to the point
 * where a ray from the mouse through cam hits, within 60000 units. Hits whose x lies above
 * limiteup or below limitedown are ignored.
 */
using UnityEngine;

public class ClicktoMission : MonoBehaviour {
	public Camera cam;
	public GameObject Objetivo;
	public float limiteup=400;
	public float limitedown=-250;
	public float limiteleft=400;
	public float limiteright=-250;
	
	// Use this for initialization
	void Start () {
		Objetivo=GameObject.Find("objetivo");
	}
	
	// Update is called once per frame
	void Update () {
		cam.enabled=RescueMainSave.mapinhaLigado;
		if(RescueMainSave.mapinhaLigado)
		{
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit  = new RaycastHit();
  
			if(Physics.Raycast(ray,out hit,60000f))
			{
				if(hit.point.x>limiteup)
				return;
				
				if(hit.point.x<limitedown)
				return;
				
				Objetivo.transform.position = hit.point;		
			}
		}
	}
	
}
