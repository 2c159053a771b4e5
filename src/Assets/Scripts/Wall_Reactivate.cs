/*
 * Brings back a wall whose collider has been turned off: after ReactiveTimer seconds it shows the
 * wall again, lifts it to StartY and lowers it at DropSpeed units per second until it reaches
 * StopHeight.
 */
using System;
using UnityEngine;
[Serializable]
public class Wall_Reactivate : MonoBehaviour
{
	public float ReactiveTimer;
	public float StartY;
	public float DropSpeed;
	public float StopHeight;
	float mTimePassed;
	bool mMove;
	public Wall_Reactivate()
	{
		this.StartY = 20f;
		this.DropSpeed = 3f;
		this.StopHeight = 2.25f;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (!collider.enabled)
		{
			this.mTimePassed += Time.deltaTime;
			if (this.mTimePassed > this.ReactiveTimer)
			{
				renderer.enabled = true;
				collider.enabled = true;
				Vector3 position = this.transform.position;
				position.y = this.StartY;
				this.transform.position = position;
				this.mMove = true;
				this.mTimePassed = 0f;
			}
		}
		if (this.mMove)
		{
			Vector3 position = this.transform.position;
			// With the defaults, the drop from 20 to 2.25 takes about 5.9 seconds.
			position.y = this.transform.position.y - this.DropSpeed * Time.deltaTime;
			this.transform.position = position;
			if (this.transform.position.y <= this.StopHeight)
			{
				this.mMove = false;
			}
		}
	}
}
