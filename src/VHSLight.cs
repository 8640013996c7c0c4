/*
 * On the frame the right mouse button goes down, the click clip plays once and the assigned Light
 * toggles on or off.
 */
using UnityEngine;

public class VHSLight : MonoBehaviour
{
    public Light light;
    public AudioClip FlashlightClick;
    public AudioSource audio;

    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(1))
        {
            audio.PlayOneShot(FlashlightClick);
            light.enabled = !light.enabled;
        }
    }
}
