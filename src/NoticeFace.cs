using UnityEngine;

/// <summary>
/// Billboard that turns toward the main camera every frame; Camera.main must exist.
/// </summary>
public class NoticeFace : MonoBehaviour {

    public GameObject NoticeSprite;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Camera.main.transform.position, Vector3.up);
    }
}
