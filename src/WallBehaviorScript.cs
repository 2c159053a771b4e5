/*
 * Flies a wall piece in from a random far point to where it was placed, over a randomised
 * duration. Its collider turns on only once it has arrived.
 */
using UnityEngine;

[System.Serializable]
public class WallBehaviorScript : MonoBehaviour {

	public Vector3 mPosition;
	public float mDuration;
	public float mCounter;
	public Vector3 mInterPos;
	public Vector3 mInterRot;
	// Use this for initialization
	public virtual void Start () {
		mPosition = transform.position;
		collider.enabled = false;
		// Integer Random.Range excludes the upper bound, so each axis gets a value from 40 to 49.
		System.Int32 random = Random.Range(40, 50);
		Vector3 posX = transform.position;
		posX.x = random;
		transform.position = posX;
		random = Random.Range(40, 50);
		Vector3 posY = transform.position;
		posY.y = random;
		transform.position = posY;
		random = Random.Range(40, 50);
		Vector3 posZ = transform.position;
		posZ.z = random;
		transform.position = posZ;
		if (mPosition.x >= 0)
		{
		}
		else
		{
			Vector3 flipX = transform.position;
			flipX.x = transform.position.x * -1;
			transform.position = flipX;
		}
		// This tests the new random y, so values 40 to 44 become negative and 45 to 49 stay
		// positive.
		if (transform.position.y >= 45)
		{
		}
		else
		{
			Vector3 flipY = transform.position;
			flipY.y = transform.position.y * -1;
			transform.position = flipY;
		}
		if (mPosition.z >= 0)
		{
		}
		else
		{
			Vector3 flipZ = transform.position;
			flipZ.z = transform.position.z * -1;
			transform.position = flipZ;
		}
		mDuration = Random.Range(mDuration, mDuration + 2);
		// This is the velocity per second. For example, a wall placed at (3,0,-5) that starts at
		// (42,47,-44) with a duration of 4 moves at (-9.75,-11.75,9.75).
		mInterPos = mPosition - transform.position;
		mInterPos *= 1.0F / mDuration;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (mCounter <= mDuration)
		{
			interpolate();
			mCounter += Time.deltaTime;
			if (mCounter > mDuration)
			{
				// Snapping to the placed position removes any overshoot from the last frame's
				// step.
				transform.position = mPosition;
				collider.enabled = true;
			}
		}
	}
	
	// interpolate movement
	public virtual void interpolate ()
	{
		transform.position += mInterPos * Time.deltaTime;
	}
}
