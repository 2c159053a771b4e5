/*
 * Opens the gate when the player comes within mProximity along X and closes it when they leave. It
 * slides the gate between its starting spot and mOpenPos, with a looping sound that plays until it
 * arrives. mIsOpened changes only when the distance crosses the threshold, so each crossing starts
 * exactly one move.
 */
using UnityEngine;

[System.Serializable]
public class GateBehavior : MonoBehaviour {
	
	public GameObject mPlayer;
	public float mProximity;
	public float mVelocity;
	public bool mIsOpened;
	public bool mIsMoving;
	public Vector3 mClosePos;
	public Vector3 mOpenPos;
	public Vector3 mTargetPosition;
	public AudioClip mAudioOpen;
	public AudioClip mAudioClose;
	
	// Use this for initialization
	public virtual void Start () {
		// The closed position is wherever the gate starts in the scene.
		mClosePos = transform.position;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Only the X gap counts; height and depth are ignored.
		float dist = transform.position.x - mPlayer.transform.position.x;
		if (dist < 0)
		{
			dist = -dist;
		}
		// If the player turns back mid-move, the target simply switches and the gate reverses from
		// where it is.
		if (!mIsOpened && dist <= mProximity)
		{
			openGate();
			mIsMoving = true;
			mIsOpened = true;
		}
		else
		{
			if (mIsOpened && dist > mProximity)
			{
				closeGate();
				mIsMoving = true;
				mIsOpened = false;
			}
		}
		if (mIsMoving)
		{
			handleMove();
		}
	}
	
	public virtual void closeGate ()
	{
		mTargetPosition = mClosePos;
		audio.clip = mAudioClose;
		audio.loop = true;
		audio.Play();
	}
	
	public virtual void openGate ()
	{
		mTargetPosition = mOpenPos;
		audio.clip = mAudioOpen;
		audio.loop = true;
		audio.Play();
	}
	
	public virtual void handleMove ()
	{
		Vector3 diff = mTargetPosition - transform.position;
		float f = mVelocity * Time.deltaTime;
		if (diff.sqrMagnitude >= f * f)
		{
			diff.Normalize();
			diff *= f;
			transform.position += diff;
		}
		else
		{
			// Snapping on the final step prevents overshoot and ends the looping sound.
			transform.position = mTargetPosition;
			mIsMoving = false;
			audio.Stop();
		}
	}
}
