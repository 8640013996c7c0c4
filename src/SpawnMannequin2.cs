/*
 * Each entry by a Player-tagged collider creates another SpawnGroup2 copy at (20, 4, -17) with no
 * rotation, and each exit destroys the MannequinSpawn2 object set on this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnMannequin2 : MonoBehaviour
{
    public GameObject SpawnGroup2;
    public GameObject MannequinSpawn2;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(SpawnGroup2, new Vector3(20, 4, -17), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            DestroyObject(MannequinSpawn2.gameObject);
        }
    }
}
