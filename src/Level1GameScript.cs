/*
 * Runs rounds over the tiles in mObjects. Each round flushes the tiles, marks random ones as
 * targets, then waits for the UpdateCount total to reach zero. CheckEnd then starts a new round if
 * any target was toggled, or ends the game.
 */
using UnityEngine;

[System.Serializable]
public class Level1GameScript : MonoBehaviour
{

	public string mNameOfObject;
	public GameObject[] mObjects;
	public bool mIsStarted;
	public System.Int32 mCounter;
	public System.Int32 mTargetCount;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (!mIsStarted)
		{
			mIsStarted = true;
			InitTile();
		}
		if (mCounter == 0)
		{
			mIsStarted = false;
			CheckEnd();
		}
	}
	
	public virtual void InitTile ()
	{
		Flush();
		// The number of picks is half the array length rounded down, and repeats are allowed. For
		// example, 7 tiles give 3 picks over indices 0 to 6; a repeated pick adds no target, so
		// mCounter ends at 3 or less.
		for (int i = 0; i < mObjects.Length / 2; ++i)
		{
			System.Int32 random = Random.Range(0, mObjects.Length);
			mObjects[random].BroadcastMessage("SetToTarget", 0);
		}
		mTargetCount = mCounter;
	}
	
	public virtual void CheckEnd ()
	{
		for (System.Int32 i = 0; i < mObjects.Length; i++)
		{
			if (mObjects[i].GetComponent(typeof(BasicTileBehaviorScript)) != null && mObjects[i].GetComponent(typeof(TileScript)) != null && (mObjects[i].GetComponent(typeof(BasicTileBehaviorScript)) as BasicTileBehaviorScript).mIsTarget && (mObjects[i].GetComponent(typeof(TileScript)) as TileScript).mIsToggled)
			{
				// A nonzero count leaves mIsStarted false, so the next Update begins a new round.
				mCounter = 1;
				break;
			}
		}
		if (mCounter == 0)
		{
			GameEnd();
			// Setting this stops Update from starting any further round after the end.
			mIsStarted = true;
		}
	}
	
	public virtual void UpdateCount ( System.Int32 val  )
	{
		mCounter += val;
	}
	
	public virtual void Flush ()
	{
		mCounter = 0;
		for (int i = 0; i < mObjects.Length; ++i)
		{
			mObjects[i].BroadcastMessage("Flush", gameObject);
		}
	}
	
	public virtual void GameEnd ()
	{
		if (rigidbody != null)
		{
			rigidbody.useGravity = true;
		}
		for (int i = 0; i < mObjects.Length; i++)
		{
			if (mObjects[i].rigidbody != null)
			{
				mObjects[i].rigidbody.useGravity = true;
			}
			if (mObjects[i].GetComponent(typeof(BasicTileBehaviorScript)) != null)
			{
				(mObjects[i].GetComponent(typeof(BasicTileBehaviorScript)) as BasicTileBehaviorScript).mLight.light.intensity = 0;
			}
		}
		if (GetComponent(typeof(GameEndScript)) != null)
		{
			(GetComponent(typeof(GameEndScript)) as GameEndScript).mIsEnded = true;
		}
	}
}
