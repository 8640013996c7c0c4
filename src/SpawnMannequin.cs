/*
 * When a collider tagged Player enters this object's trigger, a copy of SpawnGroup1 is spawned at
 * a fixed world position. When it leaves, the assigned MannequinSpawn object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnMannequin : MonoBehaviour
{
    public GameObject SpawnGroup1;
    public GameObject MannequinSpawn;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag ("Player"))

        {
            Instantiate(SpawnGroup1, new Vector3(-24, 1, 10), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag ("Player"))

        {
            DestroyObject(MannequinSpawn.gameObject);
        }
    }
}
