using UnityEngine;

/// <summary>
/// Turns this object to face the main camera every frame; Camera.main must exist.
/// </summary>
public class HeadFollow : MonoBehaviour {

    public GameObject mannequin_head_follow;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
        transform.LookAt(Camera.main.transform.position, Vector3.up);
    }
}
