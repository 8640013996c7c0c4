/*
 * Same click-driven door as DoorScript, gated by EndingKey, which KeyExit sets when the exit key
 * is taken. While something is in the trigger, the first click with close false only marks the
 * door closed; after that a click opens it if EndingKey is true, and a click on an open door
 * closes it again. Update turns the door each frame toward -90 or 0 degrees of world yaw, and
 * OnGUI shows the matching prompt.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour
{
    public bool EndingKey = false;

    public AudioClip DoorOpenSFX;
    public AudioSource audio;
    public Font VCR_OSD_MONO_1001;

    public bool open = false;
    public bool close = false;

    /// <summary>
    /// Set by any collider entering and cleared by any leaving, with no tag check.
    /// </summary>
    public bool inTrigger = false;

    private void OnTriggerEnter(Collider other)
    {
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
                if (EndingKey == true && Input.GetMouseButtonDown(0))
                {
                    audio.PlayOneShot(DoorOpenSFX);
                    open = true;
                    close = false;
                }         
            }
            //if door has not been closed
            else if (Input.GetMouseButtonDown(0))
            {

                // Covers both the first click and clicks while open; either way the door ends
                // closed.
                audio.PlayOneShot(DoorOpenSFX);
                close = true;                
                open = false;
            }
        }//End In trigger 

        if (open == true)
        {         
            // The step is at most 200 degrees per second; at 60 fps that is about 3.3 degrees a
            // frame, so the full 90 degrees takes about 27 frames.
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
                // Drawn 400 by 40 pixels from screen centre rightward and downward.
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "LEFT CLICK TO CLOSE");
            }
            else if (EndingKey == true)
            {
                GUI.skin.font = VCR_OSD_MONO_1001;
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "LEFT CLICK TO OPEN");
            }
            else
            {
                GUI.skin.font = VCR_OSD_MONO_1001;
                GUI.Box(new Rect((Screen.width / 2), (Screen.height / 2), 400, 40), "EXIT IS LOCKED");
            }
        }
    }
}
