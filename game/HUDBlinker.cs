/*
 * Blinks the object's MeshRenderer every 0.6 seconds until StopPisca cancels the repeat, turns the
 * renderer on and removes this component.
 */
using UnityEngine;

public class HUDBlinker : MonoBehaviour
{
    public bool piscando;

    private float blinkVelocity=0.6f;
    
	void Awake ()
	{
        piscando = false;
	}
    
    public void Pisca()
    {
        piscando = true;
        MeshRenderer mesh = (MeshRenderer)gameObject.GetComponent(typeof(MeshRenderer));
        mesh.enabled = !mesh.enabled;
        Invoke("Pisca", blinkVelocity);
    }

    public void StopPisca()
    {
        CancelInvoke("Pisca");
        MeshRenderer mesh = (MeshRenderer)gameObject.GetComponent(typeof(MeshRenderer));
        mesh.enabled = true;
        Destroy(this);
    }

}
