/*
 * Spawns a fuel object at a random x between RangeMinX and RangeMaxX, at the fixed PositionY and
 * PositionZ. The first spawn comes right away on Start, then one every TimeToSpawn seconds,
 * forever.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class RandomX_Spawn_Box : MonoBehaviour
{
	public float RangeMinX;
	public float RangeMaxX;
	public float PositionY;
	public float PositionZ;
	public int RandomNumber;
	public GameObject FuelGoodPrefab;
	public GameObject FuelBadPrefab;
	public float TimeToSpawn;
	float mTimePassed;
	public RandomX_Spawn_Box()
	{
		this.RandomNumber = 10;
		this.TimeToSpawn = 5f;
	}
	public virtual void Start()
	{
		UnityEngine.Random.seed = DateTime.Now.Millisecond;
		this.StartCoroutine_Auto(this.SpawnRandomBox());
	}
	public virtual void Update()
	{
	}
	public virtual IEnumerator SpawnRandomBox()
	{
		while (true)
		{
			Vector3 spawnPosition = new Vector3(UnityEngine.Random.Range(this.RangeMinX, this.RangeMaxX), this.PositionY, this.PositionZ);
			// Integer Range excludes its upper bound, so with RandomNumber 10 the roll is 1 to 9
			// and a bad fuel appears about one time in nine.
			int obstacleNo = UnityEngine.Random.Range(1, this.RandomNumber);
			if (obstacleNo == 1)
			{
				UnityEngine.Object.Instantiate(this.FuelBadPrefab, spawnPosition, Quaternion.identity);
			}
			else
			{
				UnityEngine.Object.Instantiate(this.FuelGoodPrefab, spawnPosition, Quaternion.identity);
			}
			yield return new WaitForSeconds(this.TimeToSpawn);
		}
	}
}
