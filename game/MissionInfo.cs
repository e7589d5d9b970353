/*
 * Holds one mission's settings and its minimap icon, which shows only while the shared map flag is
 * on and is held at -90 degrees yaw. When an object named exactly "boia" enters the trigger, each
 * non-null victim not named "fire" is sent SetObjective with that object. Vitimanova uses this as
 * the target to run to.
 */
using UnityEngine;

public class MissionInfo : MonoBehaviour
{
    public GameObject[] vitimas;
    public GameObject[] Objetos;
    public string messageStart = "Mission Started";
    public string messageBadEnd = "Mission Failed";
    public string messageGoodEnd = "Mission Complete";
    public bool sucess = false;
    public bool bandido = false;
    public bool fire = false;
    public int quantibandi = 0;
    public float timetocomplete;
    public float pontos;
    public int type;
    public Renderer Icone;

    void Start()
    {

    }

    void Update()
    {
		if (Icone)
        {
            if (RescueMainSave.mapinhaLigado)
            {
                Icone.transform.rotation = Quaternion.Euler(new Vector3(0,-90,0));
            }

            Icone.enabled = RescueMainSave.mapinhaLigado;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name.Equals("boia"))
        {
            for (int i = 0; i < vitimas.Length; i++)
            {
                // Each victim is guarded on its own, so an exception from one is printed and the
                // rest still get the message.
                try
                {
                    if (vitimas[i])
                    {
                        if (vitimas[i].name != "fire")
                        {
                            vitimas[i].SendMessage("SetObjective", other.gameObject);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    print(e.ToString());
                }
            }
        }
    }
}
