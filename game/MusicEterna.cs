/*
 * Keeps a single music player across scene loads. The first instance survives loads and plays, and
 * later ones destroy themselves while playing is set. Destruir clears playing and raises morre, so
 * the live player destroys itself on its next Update.
 */
using UnityEngine;

public class MusicEterna : MonoBehaviour
{
    public AudioSource Musica;
    public static bool playing;
    public AudioSource Ambiencia;
    static public bool morre = false;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        Musica.volume = RescueMainSave.volumemus / 10;
		morre = false;
        if (playing)
        {
            Destroy(gameObject);
        }
        else
        {
            playing = true;
            Musica.Play();
        }
    }

    void Update()
    {
        if (!Musica.isPlaying)
        {
            Musica.Play();
        }

        if (morre)
        {
            if (gameObject)
			{
                Destroy(gameObject);
			}
        }
        Musica.volume = RescueMainSave.volumemus/10;
    }

    public static void Destruir()
    {
        playing = false;
        morre = true;
    }
}
