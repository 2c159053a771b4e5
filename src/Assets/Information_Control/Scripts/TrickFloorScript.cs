/*
 * Hides a floor piece away from where it was placed and turns its collider off. Once the player is
 * near it in z and not too far above it, the piece slides in a straight line back to its placed
 * position. When the sliding time runs out, it snaps into place and its collider is turned back
 * on.
 */
using System;
[System.Serializable]
public class TrickFloorScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mPlayer;
	
	public UnityEngine.Vector3 mPosition;
	public float mDuration;
	public float mCounter;
	public UnityEngine.Vector3 mInterPos;
	public UnityEngine.Vector3 mInterRot;
	public bool mIsTriggered;
	
	public float mYDetect;
	public float mZDetect;
	
	public virtual void Start()
	{
		this.mPosition = this.transform.position;
		this.collider.enabled = false;
		// The integer Range excludes its maximum, so the hidden spot is x 10 to 19, y -15 to -24
		// and z 60 to 69. It is then mirrored in x and z to the side where the placed position
		// lies.
		this.transform.position = new UnityEngine.Vector3(UnityEngine.Random.Range(10, 20), this.transform.position.y, this.transform.position.z);
		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, - 1 * UnityEngine.Random.Range(15, 25), this.transform.position.z);
		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, UnityEngine.Random.Range(60, 70));
		if(!(this.mPosition.x >= 0))	this.transform.position = new UnityEngine.Vector3(this.transform.position.x * - 1, this.transform.position.y, this.transform.position.z);
		if(!(this.mPosition.z >= 0))		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z * - 1);
	
		// Adds up to 0.3 seconds of random extra time, so a duration of 1 becomes a value from 1
		// to 1.3.
		this.mDuration = UnityEngine.Random.Range(this.mDuration, this.mDuration + 300f / 1000);
		this.mInterPos = this.mPosition - this.transform.position;
		// Turns the offset into a velocity per second, so moving for mDuration seconds covers the
		// whole offset.
		this.mInterPos *= 1 / this.mDuration;
	}
	
	public virtual void Update()
	{
		if(this.mIsTriggered)
		{
			this.interpolate();
			
			this.mCounter += UnityEngine.Time.deltaTime;
			if(this.mCounter > this.mDuration)
			{
				// Snapping removes the frame-step overshoot left by the per-frame movement.
				this.transform.position = this.mPosition;
				this.collider.enabled = true;
			}
		}
		else
		{
			if(UnityEngine.Mathf.Abs(this.mPosition.z - this.mPlayer.transform.position.z) < this.mZDetect)
			{
				if(this.mPlayer.transform.position.y - this.mPosition.y < this.mYDetect)
				{
					this.mIsTriggered = true;
				}
			}
		}
	}
	
	public virtual void  interpolate() 
	{
		this.transform.position = this.transform.position + this.mInterPos * UnityEngine.Time.deltaTime;
	}
	
    public virtual void Main()
	{
	}
}
