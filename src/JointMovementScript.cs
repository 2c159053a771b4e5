/*
 * Moves a crane head across a grid toward a target, with accelerating and dragged speed and with
 * start, loop and end sounds. Targets come from player input, or from a fixed list for NPC cranes.
 * A following NPC crane instead snaps to keep a set offset from another object. No new target is
 * taken until handleMove reaches the current one and clears mIsMoving.
 */
using UnityEngine;

[System.Serializable]
public class JointMovementScript : MonoBehaviour {
	
	public Vector3 mTargetPosition;
	public bool mIsMoving;
	public float mAcceleration;
	public float mVelocity;
	public float mFBLimit;
	public float mLLimit;
	public float mRLimit;
	public float mDrag;
	public float mGridSize;
	public float mFurnaceX;
	public FixedJoint mJoint;
	public AudioClip mStartCrane;
	public AudioClip mLoopCrane;
	public AudioClip mEndCrane;
	public bool mIsNPC;
	public Vector3[] mNPCTargets;
	public System.Int32 mIndex;
	public GameObject mFollow;
	public bool mIsFollow;
	public Vector3 mFollowDist;
	public float mFollowEpsilon;
	
	public JointMovementScript ()
	{
		mFollowEpsilon = 0.25F;
	}
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (mIsMoving)
		{
			handleMove();
		}
		else
		{
			if (!mIsMoving && mIsNPC)
			{
				if (!mIsFollow)
				{
					// Each list entry is used once, in order, and after the last one the crane
					// stays idle.
					if (mIndex < mNPCTargets.Length)
					{
						mIsMoving = true;
						mTargetPosition = mNPCTargets[mIndex];
						mIndex++;
					}
				}
				else
				{
					Vector3 diff = transform.position - mFollow.transform.position;
					// Each axis is handled on its own, and a zero offset turns snapping off for
					// that axis. For example, an x offset of 2 with tolerance 0.25 snaps once the
					// two are less than 2.25 apart on x, placing this head at the followed x plus
					// 2.
					if (mFollowDist.x != 0 && Mathf.Abs(diff.x) < (mFollowDist.x + mFollowEpsilon))
					{
						Vector3 pos = transform.position;
						pos.x = mFollow.transform.position.x + mFollowDist.x;
						transform.position = pos;
					}
					if (mFollowDist.y != 0 && Mathf.Abs(diff.y) < (mFollowDist.y + mFollowEpsilon))
					{
						Vector3 pos = transform.position;
						pos.y = mFollow.transform.position.y + mFollowDist.y;
						transform.position = pos;
					}
					if (mFollowDist.z != 0 && Mathf.Abs(diff.z) < (mFollowDist.z + mFollowEpsilon))
					{
						Vector3 pos = transform.position;
						pos.z = mFollow.transform.position.z + mFollowDist.z;
						transform.position = pos;
					}
				}
			}
			else
			{
				PlayerFunc();
			}
		}
	}
	
	public virtual void PlayerFunc ()
	{
		float temp = 0;
		if (transform.position.x < mFurnaceX)
		{
			if (Input.GetButton("Jump"))
			{
				BreakJoint();
			}
		}
		// Only one direction is taken per frame, in the order forward, back, right, left. A step
		// that reaches or passes a limit is refused.
		if (Input.GetAxis("Vertical") > 0)
		{
			temp = transform.position.z + mGridSize;
			if (temp < mFBLimit)
			{
				SetTarget();
				mTargetPosition.Set(transform.position.x, transform.position.y, temp);
			}
		}
		else
		{
			if (Input.GetAxis("Vertical") < 0)
			{
				temp = transform.position.z - mGridSize;
				if (temp > -mFBLimit)
				{
					SetTarget();
					mTargetPosition.Set(transform.position.x, transform.position.y, temp);
				}
			}
			else
			{
				if (Input.GetAxis("Horizontal") > 0)
				{
					temp = transform.position.x + mGridSize;
					if (temp < mRLimit)
					{
						SetTarget();
						mTargetPosition.Set(temp, transform.position.y, transform.position.z);
					}
				}
				else
				{
					if (Input.GetAxis("Horizontal") < 0)
					{
						temp = transform.position.x - mGridSize;
						if (temp > mLLimit)
						{
							SetTarget();
							mTargetPosition.Set(temp, transform.position.y, transform.position.z);
						}
					}
				}
			}
		}	// end of horiz
	}
	
	public virtual void handleMove ()
	{
		Vector3 diff = mTargetPosition - transform.position;
		mVelocity += mAcceleration * Time.deltaTime;
		mVelocity *= mDrag;
		// Speed gains acceleration times deltaTime and is then scaled by drag once per frame, and
		// the step is in units per frame. For example, acceleration 10, deltaTime 0.02 and drag
		// 0.9 give a first step of 0.18. When less than one step remains, the head snaps onto the
		// target.
		if (diff.sqrMagnitude >= mVelocity * mVelocity)
		{
			diff.Normalize();
			diff *= mVelocity;
			transform.position += diff;
		}
		else
		{
			transform.position = mTargetPosition;
			mVelocity = 0;
			audio.Stop();
			audio.PlayOneShot(mEndCrane);
			mIsMoving = false;
		}
	}
	
	public virtual void BreakJoint ()
	{
		if (mJoint)
		{
			// A break force of zero lets any force break the joint, freeing whatever it holds.
			mJoint.breakForce = 0;
		}
	}
	
	public virtual void SetTarget ()
	{
		mIsMoving = true;
		audio.PlayOneShot(mStartCrane);
		audio.clip = mLoopCrane;
		audio.loop = true;
		audio.Play();
	}
}
