using UnityEngine;

public class GERADORdeMEDALHAS : MonoBehaviour
{
    /// <summary>
    /// Set to false in Start.
    /// </summary>
    bool MedalhaDePrata;

	// Use this for initialization
	void Start ()
    {
        MedalhaDePrata = false;
	}

    void OnGUI()
    {
    }
}
