/*
 * Lets the player take the exit key: while something is in the trigger, OnGUI shows the key's
 * label, and a left click within minDist of the key object sets EndingKey on the linked ExitScript
 * and destroys the key. The pickup sound plays only if the click lands in the same frame as
 * entering.
 */
using UnityEngine;

public class KeyExit : MonoBehaviour {

    public GameObject Player;
    public GameObject EndingKey;
    public ExitScript Door;
    public string text = "EXIT KEY";
    public AudioClip KeyAcquire;
    public AudioSource audio;
    public Font VCR_OSD_MONO_1001;

    public float minDist = 3.0f;
    public bool inTrigger = false;

    float dist;

    void OnTriggerEnter(Collider col)
    {
        inTrigger = true;

        if (Input.GetMouseButtonDown(0))
        {
            audio.PlayOneShot(KeyAcquire);
        }
    }

    void OnTriggerExit(Collider col)
    {
        inTrigger = false;
    }

    void OnGUI()
    {
        if (inTrigger == true)
        {
            // Measured from Player to the key object, not to this trigger; e.g. 2.8 units with
            // minDist 3 allows the pickup.
            dist = Vector3.Distance(Player.transform.position, EndingKey.transform.position);

            GUI.skin.font = VCR_OSD_MONO_1001; // CUSTOM
            GUI.TextArea(new Rect((Screen.width / 2), (Screen.height / 2), 500, 100), text);

            if (dist <= minDist)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Door.EndingKey = true;
                    Destroy(EndingKey.gameObject);
                }
            }
        }        
    }
}
