/*
 * Fire-mission version of MissionInfo with the same settings but no victim list or type. Update
 * shows its minimap icon only while the shared map flag is on, held at -90 degrees yaw.
 */
using UnityEngine;

public class MissionInfoFOGO : MonoBehaviour
{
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
                Icone.transform.rotation = Quaternion.Euler(new Vector3(0, -90, 0));
            }

            Icone.enabled = RescueMainSave.mapinhaLigado;
        }
    }
}
