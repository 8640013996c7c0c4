/*
 * Moves the character each frame along the Camera transform's forward direction from the vertical
 * axis and turns that transform with the horizontal axis, then starts or stops the AudioSource
 * depending on whether W is held. Start replaces the inspector's Rigidbody and AudioSource with
 * this object's own.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Character : MonoBehaviour {

    public AudioClip sfxJump;
    public AudioClip Walking;
    public Rigidbody rb;
    public AudioSource audio;
    public Transform Camera;   

    public float Speed = 4.0f;
    public float RotationSpeed = 180.0f;

    public bool CanPickup = true;


    public bool isWalking = false;
    public bool isNotWalking = true;


    void Start()
    {
        rb = GetComponent<Rigidbody>();
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update ()
    {
        UpdateMovement();
        PlayWalkingAudio();
    }

    void PlayWalkingAudio()
    {
        // Only the W key decides walking, not the vertical axis value; isNotWalking is always the
        // inverse of isWalking.
        if (Input.GetKey(KeyCode.W))
        {
            isWalking = true;
            isNotWalking = false;
            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }
        else
        {
            isWalking = false;
            isNotWalking = true;
            if (audio.isPlaying)
            {
                audio.Stop();
            }
        }//Is walking
    }

    void UpdateMovement()
    {
        // Example: Speed 4, full forward input and a 0.02 s frame move the position 0.08 units
        // along the Camera's forward.
        Vector3 InPosition = transform.position;

        // get the axis
        float MovementV = Input.GetAxis("Vertical");
        float RotationH = Input.GetAxis("Horizontal");

        // move the character
        InPosition += Camera.transform.forward * Speed * Time.deltaTime * MovementV;
        // Turning rotates the Camera transform, not this object, at RotationSpeed degrees per
        // second, so it changes the direction later frames move in.
        Camera.transform.Rotate(0, RotationH * RotationSpeed * Time.deltaTime, 0);

        // update our position
        transform.position = InPosition;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("Ground"))
        {

        }
    }
}
