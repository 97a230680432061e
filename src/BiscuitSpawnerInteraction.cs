/*
 * Places one biscuit on the surface under the given x and z by casting down from height 50. A miss
 * spawns nothing.
 */
using DG.Tweening;
using UnityEngine;

public class BiscuitSpawnerInteraction : MonoBehaviour
{
    public GameObject biscuitPrefab;
    public LayerMask groundMask;

    public void SawnBiscuit(Vector3 location)
    {
        if (Physics.Raycast(new Vector3(location.x, 50f, location.z), Vector3.down, out RaycastHit hit, 200f))
        {
            GameObject biscuit = Instantiate(biscuitPrefab, hit.point + Vector3.up * 0.1f, Quaternion.identity);
            biscuit.transform.SetParent(transform);
        }
    }
}
