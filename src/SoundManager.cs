/*
 * Loads three clips from Resources and keeps one AudioSource in static fields, so any script can
 * play a sound by name through AddSound without holding a reference.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static AudioClip fly;
    public static AudioClip getScore;
    public static AudioClip gameOver;
    static AudioSource source;

    /// <summary>
    /// AddSound needs the static fields set here, so it works only after this Start has run on an
    /// object that has an AudioSource.
    /// </summary>
    private void Start()
    {
        fly = Resources.Load<AudioClip>("wing");
        getScore = Resources.Load<AudioClip>("point");
        gameOver = Resources.Load<AudioClip>("die");
        source = GetComponent<AudioSource>();
    }



    public static void AddSound(string sound)
    {
        // A name that matches no case plays nothing; PlayOneShot lets sounds overlap.
        switch (sound)
        {
            case "fly":
                {
                    source.PlayOneShot(fly);
                }
                break;
            case "getpoint":
                {
                    source.PlayOneShot(getScore);
                }
                break;
            case "die":
                {
                    source.PlayOneShot(gameOver);
                }
                break;
        }
    }

}
