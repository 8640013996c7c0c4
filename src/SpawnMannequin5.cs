/*
 * On Player entry, a SpawnGroup5 copy is placed at (16, 10, -63), 13 units along z from the
 * SpawnMannequin4 spot. On exit, MannequinSpawn5 is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnMannequin5 : MonoBehaviour
{
    public GameObject SpawnGroup5;
    public GameObject MannequinSpawn5;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            Instantiate(SpawnGroup5, new Vector3(16, 10, -63), Quaternion.identity);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            DestroyObject(MannequinSpawn5.gameObject);
        }
    }
}
