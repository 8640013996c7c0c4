using UnityEngine;

public class LightTrigger : MonoBehaviour
{
    public GameObject TrigLight1;
    public GameObject TriggerLight1;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            // Spawns at the fixed world point (0,3,0) and keeps the copy for exit to destroy.
            TriggerLight1 = Instantiate(TrigLight1, new Vector3(0f, 3f, 0f), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            DestroyObject(TriggerLight1.gameObject);
        }
    }
}
