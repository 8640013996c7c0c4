/*
 * When any collider enters this trigger, shows GuiManager's end screen and frees the cursor;
 * GuiManager's Awake must have run.
 */
using UnityEngine;

public class Ending : MonoBehaviour
{
    public GameObject Player;
    public bool inTrigger = false;

    void OnTriggerEnter(Collider col)
    {
        inTrigger = true;
        GuiManager.Instance.ScrEnd.SetActive(true);
        GuiManager.Instance.UnlockCursor();
    }
}
