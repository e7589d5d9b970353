/*
 * While RescueMainSave.mapinhaLigado is set, the map camera is enabled and casts a ray from the
 * mouse each frame. A hit within 60000 units moves the "objetivo" object there and turns on the
 * HUD arrow.
 */
using UnityEngine;

public class ClicktoMissionTUTORIAL : MonoBehaviour {

	public Camera cam;
	public GameObject Objetivo;
	public HUDtutorial2 hud;
	// Use this for initialization
	void Start () {
	Objetivo = GameObject.Find("objetivo");
	}
	
	// Update is called once per frame
	void Update () {
	cam.enabled = RescueMainSave.mapinhaLigado;
	if(RescueMainSave.mapinhaLigado)
		{
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit,60000))
		{
			Objetivo.transform.position = hit.point;
			hud.enablearrow = true;
		}
		
		
		}
	}
}
