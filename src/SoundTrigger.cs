/*
 * Plays sfxTest once when a Player-tagged collider enters, then on its exit destroys this object,
 * which owns the AudioSource from Start, so the sound fires only once.
 */
using UnityEngine;

public class SoundTrigger : MonoBehaviour
{

    public GameObject Player;

    public AudioClip sfxTest;
    public AudioSource audio;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player")) {
            audio.PlayOneShot(sfxTest);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player")) {
            DestroyObject(audio.gameObject);
        }
    }
}
