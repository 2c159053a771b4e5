/*
 * Spawns copies of BoxPrefab at SpawnLocation from coroutines, keeping boxes from SpawnBox
 * oldest-first in Boxes so their count stays under MaxBoxes. Start must run before either
 * coroutine, since it sets BoxesMinus1 and creates the list.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spawn_Box : MonoBehaviour 
{
    public Transform SpawnLocation;
    public GameObject BoxPrefab;
    public float TimeToSpawn = 4.0f;
    public float TimeInterval = 1.0f;
    public int BoxesToSpawn = 4;
    public int MaxBoxes = 200;
    private int BoxesMinus1;
    private int TotalBoxes;
    private UnityScript.Lang.Array Boxes;
 
	void Start () 
    {
        BoxesMinus1 = BoxesToSpawn - 1;

        Boxes = new UnityScript.Lang.Array();
	}
	
	void Update () 
    {
	}

    IEnumerator SpawnBoxAuto() 
    {
        for (int x = 1; x<BoxesToSpawn; x++) 
        {
            yield return new WaitForSeconds(TimeInterval);

            Instantiate(BoxPrefab, SpawnLocation.transform.position, SpawnLocation.transform.rotation);

            if (x == BoxesMinus1) 
            {
                yield return new WaitForSeconds(TimeToSpawn);
                // With BoxesToSpawn 4, x reaches 3, becomes -1 and then 0 after the increment, so
                // every batch after the first spawns four boxes and the loop never ends.
                x = x - BoxesToSpawn;
            }
        }
    }

    public IEnumerator SpawnBox() 
    {
        for (int x = 1; x<BoxesToSpawn; x++) 
        {
            yield return new WaitForSeconds(TimeInterval);

            GameObject cloneBox = (GameObject) Instantiate(BoxPrefab, SpawnLocation.transform.position, SpawnLocation.transform.rotation);

            Boxes.push(cloneBox);
            TotalBoxes++;
            Overflow();
        }
    }

    public void ReduceBox()
    {
        TotalBoxes--;

        Boxes.shift();
    }

    void Overflow()
    {
        // With MaxBoxes 200, the 200th tracked box causes the oldest one to be destroyed, leaving
        // 199.
        if (TotalBoxes >= MaxBoxes)
        {
            TotalBoxes--;

            GameObject temp = (GameObject) Boxes.shift();
            Destroy(temp);
        }
    }
}
