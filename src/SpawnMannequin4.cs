/*
 * Entering this trigger as a Player-tagged collider spawns an unrotated SpawnGroup4 copy at (16,
 * 10, -50). Exiting destroys the object referenced by MannequinSpawn4.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnMannequin4 : MonoBehaviour
{
    public GameObject SpawnGroup4;
    public GameObject MannequinSpawn4;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(SpawnGroup4, new Vector3(16, 10, -50), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            DestroyObject(MannequinSpawn4.gameObject);
        }
    }
}
