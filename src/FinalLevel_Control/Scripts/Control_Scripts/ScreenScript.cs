/*
 * Waits mDelay seconds, then moves the object along y toward mTargetY at mSpeed units per second.
 */
using System;
[System.Serializable]
public class ScreenScript : UnityEngine.MonoBehaviour
{
	
	public float mDelay;
	public float mTargetY;
	public float mSpeed;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if(this.mDelay > 0)
		{
			this.mDelay -= UnityEngine.Time.deltaTime;
		}
		else
		{
			
			if(this.transform.position.y != this.mTargetY)
			{
				var dist = this.mTargetY - this.transform.position.y;
				var moveDist = this.mSpeed * UnityEngine.Time.deltaTime;
				// Snaps onto the target when a frame's step would reach or pass it: a gap of 0.3
				// with speed 2 and 0.2 s frames gives a step of 0.4, so y is set to the target.
				if(dist > 0 && moveDist < dist)		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + moveDist, this.transform.position.z);
				else if(dist < 0 && moveDist < -dist)	this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y - moveDist, this.transform.position.z);
				else			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.mTargetY, this.transform.position.z);
			}
		}
	}
	
    public virtual void Main()
	{
	}
}
