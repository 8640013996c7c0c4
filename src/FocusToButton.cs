/*
 * Each time it is enabled, selects goFocusOn in the current EventSystem.
 */
using UnityEngine; 

public class FocusToButton : MonoBehaviour
{
    public GameObject goFocusOn;

    private void OnEnable()
    {
        UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(goFocusOn);
    }

}
