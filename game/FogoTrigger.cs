/*
 * Puts out a fire while an object whose name starts with "Heli" stays in the trigger. Once the
 * shared agua flag has been seen, each call lowers firelive by 0.14 and uses it as the emission
 * rate; fogopai is destroyed when firelive reaches zero.
 */
using UnityEngine;

public class FogoTrigger : MonoBehaviour
{
    public ParticleSystem fire;
    public GameObject fogopai;
    public float firelive = 0;

    public MissionInfo mim;

    bool apaga = false;
    bool acertouOfogo = false;

    void Start()
    {
        acertouOfogo = false;
    }

    void OnTriggerStay(Collider other)
    {
		if (other.name.StartsWith("Heli"))
        {
			if (RescueMainSave.agua)
            {
                apaga = true;
            }

            if (apaga == true)
            {
				firelive -= 0.14f;
                fire.emissionRate = firelive;

                if (firelive <= 10 && acertouOfogo == false)
                {
                    acertouOfogo = true;

                }

                if (firelive <= 0)
                    Destroy(fogopai);
            }
        }
    }
}
