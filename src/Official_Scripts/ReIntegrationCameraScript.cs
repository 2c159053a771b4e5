/*
 * While mActive, keeps a camera a set distance behind mPlayer on z and above it on y. Each frame
 * it also eases the camera's x rotation toward mOrientateX and its distance toward mTargetDist.
 */
using System;
using UnityEngine;
[Serializable]
public class ReIntegrationCameraScript : MonoBehaviour
{
	public GameObject mPlayer;
	public float mDistance;
	public float mYDiff;
	public bool mActive;
	public bool mIsSpinning;
	public float mOrientateX;
	public float mCounter;
	public float mCameraRotSpd;
	public float test;
	public float mTargetDist;
	public float mSpeed;
	public ReIntegrationCameraScript()
	{
		this.mYDiff = 1f;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (this.mActive)
		{
			Vector3 position = this.transform.position;
			position.z = this.mPlayer.transform.position.z - this.mDistance;
			this.transform.position = position;
			position = this.transform.position;
			position.y = this.mPlayer.transform.position.y + this.mYDiff;
			this.transform.position = position;
			this.handleOrientateX();
			this.ChangeTargetDist();
		}
	}
	/// <summary>
	/// Turns mCounter up by mCameraRotSpd degrees per second when the target is less than 180 above
	/// it, and otherwise turns it down, adding 360 first when the target is 180 or more above.
	/// Within one step it snaps and clears mIsSpinning. Example: counter 0 and target 300 put the
	/// counter at 360, and it then steps down to 355 and on to 300.
	/// </summary>
	public virtual void handleOrientateX()
	{
		if (this.mCounter != this.mOrientateX)
		{
			float step = this.mCameraRotSpd * Time.deltaTime;
			this.test = this.mOrientateX - this.mCounter;
			if (this.mOrientateX - this.mCounter < 180f && this.test > 0f)
			{
				if (this.test > step)
				{
					this.mCounter += step;
				}
				else
				{
					this.mCounter = this.mOrientateX;
					this.mIsSpinning = false;
				}
			}
			else
			{
				if (this.mOrientateX - this.mCounter >= 180f)
				{
					this.mCounter += 360f;
				}
				step = -step;
				this.test = this.mCounter - this.mOrientateX;
				if (this.test > 0f)
				{
					this.test = -this.test;
				}
				if (this.test < step)
				{
					this.mCounter += step;
				}
				else
				{
					this.mCounter = this.mOrientateX;
					this.mIsSpinning = false;
				}
			}
			this.transform.rotation = Quaternion.Euler(this.mCounter, 0f, 0f);
		}
	}
	/// <summary>
	/// Moves mDistance toward mTargetDist by mSpeed per second and snaps when within one step:
	/// distance 5, target 8 and a step of 1 give 6.
	/// </summary>
	public virtual void ChangeTargetDist()
	{
		if (this.mTargetDist != this.mDistance)
		{
			float step = this.mSpeed * Time.deltaTime;
			this.test = this.mTargetDist - this.mDistance;
			if (this.test > 0f)
			{
				if (this.test > step)
				{
					this.mDistance += step;
				}
				else
				{
					this.mDistance = this.mTargetDist;
				}
			}
			else
			{
				if (this.test < -step)
				{
					this.mDistance -= step;
				}
				else
				{
					this.mDistance = this.mTargetDist;
				}
			}
		}
	}
}
