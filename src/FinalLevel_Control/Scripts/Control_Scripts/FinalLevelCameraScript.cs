/*
 * Moves and turns the final-level camera toward targets set by other scripts. Update runs the yaw
 * easing every frame and the position move only while mIsMoving is set. reset sends the camera
 * back to where Start found it, with yaw 0.
 */
using System;
[System.Serializable]
public class FinalLevelCameraScript : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Vector3 mTargetPosition;
	public float mVelocity;
	
	public bool mIsMoving;
	public bool mIsSpinning;
	public float mOrientateY;
	
	public float mCounter;
	
	public UnityEngine.Vector3 mInitPosition;
	public float mCameraRotSpd;
	
	public float test;
	
	
	
	public virtual void Start()
	{
		this.mInitPosition = this.transform.position;
	}
	
	public virtual void Update()
	{
		this.handleOrientateY();
		if(this.mIsMoving)		this.handleMove();
	}
	
	public virtual void  reset() 
	{
		this.mTargetPosition = this.mInitPosition;
		this.mIsMoving = true;
		this.mOrientateY = 0;
	}
	
	public virtual void  handleMove() 
	{
		
		var dir = this.mTargetPosition - this.transform.position;
		// Arrives when the remaining distance is below one frame's step: with mVelocity 10 and
		// 0.02 s frames the step is 0.2, so a gap of 0.15 snaps to the target and clears
		// mIsMoving.
		if(!(dir.sqrMagnitude < this.mVelocity * this.mVelocity * UnityEngine.Time.deltaTime * UnityEngine.Time.deltaTime))
		{
			dir.Normalize();
			dir *= this.mVelocity * UnityEngine.Time.deltaTime;
			this.transform.position = this.transform.position + dir;
		}
		else
		{
			this.transform.position = this.mTargetPosition;
			this.mIsMoving = false;
		}
	}
	
	public virtual void  handleOrientateY() 
	{
		if(!(this.mCounter == this.mOrientateY))
		{
			var step = this.mCameraRotSpd * UnityEngine.Time.deltaTime;
			this.test = this.mOrientateY - this.mCounter;
			if(this.mOrientateY - this.mCounter < 180 && this.test > 0)
			{
				if(this.test > step)
				{
					this.mCounter += step;
				}
				else
				{
					this.mCounter = this.mOrientateY;
					this.mIsSpinning = false;
				}
			}
			else
			{
				// Turning the other way round is shorter here, so the counter is lifted by 360 and
				// then counts down: going from 0 toward 270, it becomes 360 and steps down to 270.
				if(this.mOrientateY - this.mCounter >= 180)	this.mCounter += 360;
				step = - step;
				this.test = this.mCounter - this.mOrientateY;
				if(this.test > 0)	this.test *= - 1;
				if(this.test < step)
				{
					this.mCounter += step;
				}
				else
				{
					this.mCounter = this.mOrientateY;
					this.mIsSpinning = false;
				}
			}
		
			this.transform.rotation = UnityEngine.Quaternion.Euler(10, this.mCounter, 0);
		}
	}
	
    public virtual void Main()
	{
	}
}
