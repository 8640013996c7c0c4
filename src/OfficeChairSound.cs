/*
 * Plays ChairHit once from this object's AudioSource whenever a collider tagged Player enters its
 * trigger; Start fetches that source, replacing any inspector value.
 */
using UnityEngine;

public class OfficeChairSound : MonoBehaviour
{

    public GameObject Player;
    public AudioClip ChairHit;    
    public AudioSource ObjSwivelChair;

    // Use this for initialization
    void Start()
    {
        ObjSwivelChair = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            ObjSwivelChair.PlayOneShot(ChairHit);
        }
    }
}
