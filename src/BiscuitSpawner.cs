/*
 * Scatters biscuits over the ground once at startup. Two passes each try count random columns, one
 * pass for regular and one for special biscuits. Each column casts a ray down and places a biscuit
 * just above the first surface hit, under this object.
 */
using System;
using UnityEngine;

public class BiscuitSpawner : MonoBehaviour
{
    
    public GameObject biscuitPrefab;
    public GameObject specialBiscuitPrefab;

    public Vector3 areaSize = new Vector3(180, 0, 180);
    public int count = 60;
    public LayerMask groundMask;

    void Start()
    {
        for (int i = 0; i < count; i++)
        {
            // The point is centred on world origin, not on this spawner, and areaSize.y is
            // ignored. With 180, x and z range over -90 to 90, and the ray starts at height 50.
            Vector3 origin = new Vector3(UnityEngine.Random.Range(-areaSize.x / 2f, areaSize.x / 2f), 50f, UnityEngine.Random.Range(-areaSize.z / 2f, areaSize.z / 2f));
            // A miss drops that sample, so fewer than count biscuits may appear.
            if (Physics.Raycast(origin, Vector3.down, out RaycastHit hit, 200f))
            {
                // The 0.1 lift keeps the biscuit from sitting inside the surface.
                GameObject biscuit = Instantiate(biscuitPrefab, hit.point + Vector3.up * 0.1f, Quaternion.identity);
                biscuit.transform.SetParent(transform);
            }
        }
        for (int i = 0; i < count; i++)
        {
            Vector3 origin = new Vector3(UnityEngine.Random.Range(-areaSize.x / 2f, areaSize.x / 2f), 50f, UnityEngine.Random.Range(-areaSize.z / 2f, areaSize.z / 2f));
            if (Physics.Raycast(origin, Vector3.down, out RaycastHit hit, 200f))
            {
                GameObject biscuit = Instantiate(specialBiscuitPrefab, hit.point + Vector3.up * 0.1f, Quaternion.identity);
                biscuit.transform.SetParent(transform);
            }
        }
    }
}
