/*
 * Shows a note when the player stands within minDist of it and left-clicks. Update measures the
 * player's distance each frame, toggles reading on each click in range, plays sfxTest only when
 * opening, and clears reading once the player walks away. OnGUI then draws either the note text or
 * a read prompt at screen centre.
 */
using UnityEngine;

public class NoteReadA : MonoBehaviour {
    
    public GameObject Player;
    public AudioClip sfxTest;
    public AudioSource audio;
    public Font VCR_OSD_MONO_1001;
    public float minDist = 3.0f;

    float dist;
    bool reading;
    public string text = "THE KEY TO THE STORAGE ROOM HAS GONE MISSING. SORRY THAT WE COULDN'T FIND IT. -W";

    void Update()
    {
        // Example: a player 2.5 units away with minDist 3 gets the prompt; at 3.2 nothing shows
        // and an open note closes.
        dist = Vector3.Distance(Player.gameObject.transform.position, gameObject.transform.position);

        if (dist <= minDist)
        {
            if (Input.GetMouseButtonDown(0))
            {
                if(reading)
                {
                    reading = false;
                }
                else
                {
                    audio.PlayOneShot(sfxTest);
                    reading = true;
                }
            }
        }
        else
        {
            reading = false;
        }
    }

    void OnGUI()
    {
        if (reading == true)
        {
            GUI.skin.font = VCR_OSD_MONO_1001; // CUSTOM
            GUI.TextArea(new Rect((Screen.width / 2), (Screen.height / 2), 500, 100), text);
        }
        else if (dist <= minDist )
        {
            GUI.skin.font = VCR_OSD_MONO_1001; // CUSTOM
            GUI.TextArea(new Rect((Screen.width / 2), (Screen.height / 2), 500, 100), "READ NOTE (LEFT CLICK)");
        }
    }
}
