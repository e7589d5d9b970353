/*
 * Plays Musica at the saved music volume, scaled from 0 to 10 down to 0 to 1, and restarts it
 * whenever it stops.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public AudioSource Musica;
    public AudioSource Ambiencia;

    void Start()
    {
        Musica.volume = RescueMainSave.volumemus / 10;
        Musica.Play();
    }

    void Update()
    {
        if (!Musica.isPlaying)
        {
            Musica.Play();
        }
    }
}
