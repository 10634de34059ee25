/*
 * Caches the AudioSource on its own object in Awake and holds a fail clip and four private float
 * settings.
 */
using UnityEngine;

public class FailSound : MonoBehaviour {
    private AudioSource fondo;

    public AudioClip fail;
    // Use this for initialization
    void Awake()
    {
        fondo = GetComponent<AudioSource>();
    }
    
    private float lowPitchRange = .75f;
    private float highPitchRange = 1.5f;
    private float velToVol = .2f;
    private float velocityClipSplit = 10f;
}
