/*
 * Opens and closes a door by turning it about the world y axis while something stands in its
 * trigger and the player left-clicks. Two flags drive it: the first click while close is false
 * only sets close, since the door is already shut, after which opening needs StorageKey, which
 * KeyStorage sets. Update eases the rotation toward -90 or 0 degrees every frame, and OnGUI shows
 * a prompt matching the flags.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour
{
    /// <summary>
    /// Set to true from outside, by KeyStorage when its key is picked up.
    /// </summary>
    public bool StorageKey = false;

    public AudioClip DoorOpenSFX;
    public AudioSource audio;
    public Font VCR_OSD_MONO_1001;

    public bool open = false;
    public bool close = false;

    public bool inTrigger = false;

    private void OnTriggerEnter(Collider other)
    {
        // Any collider counts, as there is no tag check, and any exit clears the flag.
        inTrigger = true;
    }

    private void OnTriggerExit(Collider other)
    {
        inTrigger = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (inTrigger == true)
        {
            //If door has been closed
            if(close == true)
            {
                // If you have key && not open
                if (StorageKey == true && Input.GetMouseButtonDown(0))
                {
                    audio.PlayOneShot(DoorOpenSFX);
                    open = true;
                    close = false;
                }         
            }
            //if door has not been closed
            else if (Input.GetMouseButtonDown(0))
            {

                // Also reached when open is true, so a click on an open door closes it.
                audio.PlayOneShot(DoorOpenSFX);
                close = true;                
                open = false;
            }
        }//End In trigger 

        if (open == true)
        {         
            // RotateTowards caps the step at 200 degrees per second, so the 90-degree swing takes
            // about 0.45 s; the target is a world rotation, not one relative to the door's start.
            Quaternion wantedRotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0f, -90f, 0f), Time.deltaTime * 200f);

            transform.rotation = wantedRotation;
        }
        else
        {            
            Quaternion wantedRotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0f, 0f, 0f), Time.deltaTime * 200f);

            transform.rotation = wantedRotation;
        }//End open door test        
    }//End Update

    void OnGUI()
    {
        if (inTrigger == true)
        {
            if (open == true)
            {
                GUI.skin.font = VCR_OSD_MONO_1001;
                // The box's top-left corner sits at screen centre, so it extends right and down
                // from there.
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "LEFT CLICK TO CLOSE");
            }
            else if (StorageKey == true)
            {
                GUI.skin.font = VCR_OSD_MONO_1001;
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "LEFT CLICK TO OPEN");
            }
            else
            {
                GUI.skin.font = VCR_OSD_MONO_1001;
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "STORAGE ROOM IS LOCKED");
            }
        }                
    }
}
