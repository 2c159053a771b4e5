/*
 * Slides one tile along negative z through a cycle of movement tiers, with a spot light it creates
 * showing its state: red for normal and green once marked as a target. A controller object, handed
 * over by Flush, gets UpdateCount messages: +1 when the tile becomes a target and -1 when it is
 * toggled. Flush also advances the tier, which lets a tile parked at tier 1 move on.
 */
using UnityEngine;

[System.Serializable]
public class BasicTileBehaviorScript : MonoBehaviour {
	
	public float mCounter;
	public float mTargetY;
	public float mStartY;
	public float mDuration;
	public GameObject mLight;
	public GameObject mController;
	public bool mIsTarget;
	public int mMovementTier;
	public float mVelocity;
	public Vector3 mStartPos;
	public float mTier1Dist;
	public float mTier2Dist;
	
	// Use this for initialization
	public virtual void Start () {
		mStartPos = transform.position;
		mStartY = transform.position.y;
		// The range starts at 0, so the light shows nothing until the tile finishes its first
		// slide.
		mLight = new GameObject("Tile Light");
		mLight.AddComponent(typeof(Light));
		mLight.light.color = Color.red;
		mLight.transform.position = transform.position;
		Vector3 lightPos = mLight.transform.position;
		lightPos.y = mLight.transform.position.y + 3;
		mLight.transform.position = lightPos;
		// The light is raised 3 units and turned 90 degrees about x, so the spot points down at
		// the tile.
		mLight.transform.Rotate(new Vector3(90, 0, 0));
		mLight.light.type = LightType.Spot;
		mLight.light.range = 0;
		mLight.light.intensity = 30;
		mLight.light.renderMode = LightRenderMode.ForcePixel;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		handleMove();
	}
	
	public virtual void ToggleTile ()
	{
		Vector3 pos = transform.position;
		pos.y = mTargetY;
		transform.position = pos;
		if (GetComponent(typeof(TileScript)) != null)
		{
			if (mController != null)
			{
				mController.BroadcastMessage("UpdateCount",  -1);
			}
			(GetComponent(typeof(TileScript)) as TileScript).mIsToggled = true;
		}
	}
	
	public virtual void SetToTarget ()
	{
		// Repeat calls are ignored, so the controller count rises at most once per tile per round.
		if (!mIsTarget)
		{
			mController.BroadcastMessage("UpdateCount",  1);
			mIsTarget = true;
			mLight.light.color = Color.green;
		}
	}
	
	public virtual void Flush ( GameObject controller  )
	{
		mController = controller;
		if (GetComponent(typeof(TileScript)) != null)
		{
			(GetComponent(typeof(TileScript)) as TileScript).mIsToggled = false;
		}
		mIsTarget = false;
		mLight.light.color = Color.red;
		// The tier goes from 0 to 1 and is put back to 0, or from 1 to 2, which lets a parked tile
		// carry on sliding.
		mMovementTier++;
		if (mMovementTier == 1)
		{
			mMovementTier = 0;
		}
	}
	
	public virtual void handleMove ()
	{
		if (mMovementTier == 0)
		{
			MoveZ();
			// At tier 0 the tile passes start z minus mTier1Dist and is clamped there. It then
			// parks at tier 1 with its light lit until Flush moves it to tier 2.
			if (mStartPos.z - mTier1Dist > transform.position.z)
			{
				Vector3 pos = transform.position;
				pos.z = mStartPos.z - mTier1Dist;
				transform.position = pos;
				mMovementTier = 1;
				mLight.light.range = 5;
			}
		}
		else
		{
			if (mMovementTier == 1)
			{
			}
			else
			{
				if (mMovementTier == 2)
				{
					MoveZ();
					mLight.light.range = 0;
					if (mStartPos.z - mTier1Dist - mTier2Dist > transform.position.z)
					{
						// Once past both distances the tile returns to its start position and
						// height, and the cycle begins again.
						transform.position = mStartPos;
						mMovementTier = 0;
						Vector3 resetPos = transform.position;
						resetPos.y = mStartY;
						transform.position = resetPos;
					}
				}
			}
		}
	}
	
	public virtual void MoveZ ()
	{
		Vector3 pos = transform.position;
		pos.z = transform.position.z - mVelocity * Time.deltaTime;
		transform.position = pos;
		Vector3 lightPos = mLight.transform.position;
		lightPos.z = transform.position.z;
		mLight.transform.position = lightPos;
	}
}
