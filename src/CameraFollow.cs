/*
 * Turns this object with the mouse each frame according to axes: the combined mode sets yaw and a
 * clamped pitch directly, the X mode only yaws, and the Y mode only pitches. Pitch is kept in
 * rotationY between frames, while yaw is read back from the transform. Two helpers can instead
 * rotate a Target from raw mouse-position deltas or move the camera to the target's x and y. Start
 * freezes any attached Rigidbody's rotation so physics cannot turn it against the mouse.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public GameObject Target;
    Vector3 LastMousePos;
    public float MouseSensitivity = 1.0f;

    public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;

    public float minimumX = -360F;
    public float maximumX = 360F;

    public float minimumY = -60F;
    public float maximumY = 60F;

    /// <summary>
    /// Accumulated pitch in degrees, kept here because localEulerAngles reads back in 0..360, which
    /// could not be clamped against -60..60.
    /// </summary>
    float rotationY = 0F;
	void Update () 
	{
        if (axes == RotationAxes.MouseXAndY)
        {
            float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;

            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            // Example: rotationY 55 plus a Mouse Y of 0.5 times 15 gives 62.5, which is clamped to
            // 60.
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            // Negated so moving the mouse up gives a negative x angle, which tilts the view
            // upward.
            transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        } // Horizontal
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
        } // Vertical
        else
        {
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
        }// only Y
    } // update

    void UpdateMouseLook()
    {
        // Difference from the previous call; LastMousePos starts at zero, so the first call treats
        // the whole cursor position as movement.
        Vector3 vecDiff = LastMousePos - Input.mousePosition;
        Target.transform.Rotate(0, vecDiff.x * MouseSensitivity * -1, 0);
        transform.Rotate(vecDiff.y * MouseSensitivity * 1, 0, 0);
        LastMousePos = Input.mousePosition;
    }
    void UpdatePanningCamera()
    {
        Vector3 TargetsPosition = new Vector3();
        TargetsPosition.x = Target.transform.position.x;                // make the Camera's X = to the Targets X
        TargetsPosition.y = Target.transform.position.y;                // make the Camera's Y = to the Targets Y
        TargetsPosition.z = transform.position.z - 10;                  // move the Camera's Z back by 10 from its own Z.
        transform.position = TargetsPosition;
    }
    // Use this for initialization
    void Start ()
    {
        //Make the rigid body not change rotation
        Rigidbody rb = GetComponent<Rigidbody>();
        if (rb != null)
        {
            rb.freezeRotation = true;
        }
    }
}
