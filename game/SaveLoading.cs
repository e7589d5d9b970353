/*
 * Copies saved values into RescueMainSave when its object starts. Each of the seven keys is read
 * only if present, so a missing one leaves the static default; for example, dificult stays 2 on a
 * fresh install.
 */
using UnityEngine;

public class SaveLoading : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.HasKey("Heli"))
        {
            RescueMainSave.Heli = PlayerPrefs.GetInt("Heli");
        }

        if (PlayerPrefs.HasKey("nivel"))
        {
            RescueMainSave.nivel = PlayerPrefs.GetInt("nivel");
        }

        if (PlayerPrefs.HasKey("dificult"))
        {
            RescueMainSave.dificult = PlayerPrefs.GetInt("dificult");
        }

        if (PlayerPrefs.HasKey("money"))
        {
            RescueMainSave.money = PlayerPrefs.GetInt("money");
        }

        if (PlayerPrefs.HasKey("choppersUnlocked"))
        {
            RescueMainSave.choppersUnlocked = PlayerPrefs.GetInt("choppersUnlocked");
        }

        // The volumes are read as floats, matching how SaveGame stores them.
        if (PlayerPrefs.HasKey("volumefx"))
        {
            RescueMainSave.volumefx = PlayerPrefs.GetFloat("volumefx");
        }

        if (PlayerPrefs.HasKey("volumemus"))
        {
            RescueMainSave.volumemus = PlayerPrefs.GetFloat("volumemus");
        }

        Debug.Log("SaveLoading finished");
    }
}
