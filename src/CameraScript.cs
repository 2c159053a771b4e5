/*
 * Glides the camera toward mTargetPosition at mVelocity units per second while mCameraMove is set.
 * Other scripts set both fields to start a move.
 */
using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour {
	
	public Vector3 mTargetPosition;
	public float mVelocity;
	public bool mCameraMove;
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (mCameraMove)
		{
			handleMove();
		}
	}

	public virtual void handleMove ()
	{
		Vector3 diff = mTargetPosition - transform.position;
		float f = mVelocity * Time.deltaTime;
		// Squared lengths skip a square root. Once the gap is under one frame's step, the camera
		// snaps to the target and stops.
		if (diff.sqrMagnitude >= f * f)
		{
			diff.Normalize();
			diff *= f;
			transform.position += diff;
		}
		else
		{
			transform.position = mTargetPosition;
			mCameraMove = false;
		}
	}
}
