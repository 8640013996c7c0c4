/*
 * A Player-tagged collider entering the trigger spawns SpawnGroup3 at (31, 3, 3), and leaving it
 * destroys the assigned MannequinSpawn3 object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnMannequin3 : MonoBehaviour
{
    public GameObject SpawnGroup3;
    public GameObject MannequinSpawn3;
    public VHSLight Hero;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            // Every entry creates a new copy, so re-entering adds another group.
            Instantiate(SpawnGroup3, new Vector3(31, 3, 3), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            DestroyObject(MannequinSpawn3.gameObject);
        }
    }
}
