/*
 * Puts out a fire when the helicopter comes within 35 units while RescueMainSave.agua is set. Once
 * latched, firelive drops by 0.1 each frame and drives the emitter's maxEmission; at 0 or below
 * fogopai is destroyed. For example, firelive 5 lasts 50 frames.
 */
using UnityEngine;

public class FogoTriggerTUTORIAL : MonoBehaviour {

	public ParticleEmitter fire;
	public GameObject fogopai;
	public float firelive;
	private bool apaga;
	public GameObject helicoptero;

	void Update () {
		try
		{
			if(helicoptero == null)
			{
				helicoptero = GamePlay.Instance().GetHeli();
			}
			Vector3 length;
			length = this.transform.position - helicoptero.transform.position;
			if(length.magnitude < 35 && RescueMainSave.agua)
			{
				// A latch: the fire keeps dying even after the helicopter leaves.
				apaga = true;
			}
			if(apaga)
			{
				firelive -= 0.1f;
				fire.maxEmission = firelive;
				if(firelive <= 0)
				{
					Destroy(fogopai);
				}
			}
		}
		catch(System.Exception E)
		{
			Debug.LogWarning(E.Message);
			// Until the helicopter is found the fire stays, and the lookup runs again next frame.
			if(helicoptero != null)
			{
				Destroy(this.gameObject);
			}
		}
	}
}
