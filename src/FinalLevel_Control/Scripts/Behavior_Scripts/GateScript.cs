/*
 * Once GateOpen sets mOpen, moves the gate along x toward mTargetX. After passing the target, it
 * stops the gate and sends the claw's JointMovementScript to y -10 with its crane loop sound
 * playing.
 */
using System;
[System.Serializable]
public class GateScript : UnityEngine.MonoBehaviour
{
	public float mTargetX;
	
	public bool mOpen;
	public float mSpeed;
	public UnityEngine.GameObject mClaw;
	
	
	
	
	public virtual void Start()
	{
		// Sets the speed so the trip takes two seconds; for example, moving from x 4 to 10 gives 3
		// units per second.
		this.mSpeed = (this.mTargetX - this.transform.position.x) / 2;
	}
	
	public virtual void Update()
	{
		if(this.mOpen)
		{
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x + this.mSpeed * UnityEngine.Time.deltaTime, this.transform.position.y, this.transform.position.z);
	
			if(this.mSpeed != 0)
			{
				// Fires only after overshooting the target, and the position is not snapped.
				// Zeroing the speed stops this branch from firing again.
				if((this.mSpeed < 0 && this.mTargetX - this.transform.position.x > 0) || (this.mSpeed > 0 && this.mTargetX - this.transform.position.x < 0))
				{
					this.mSpeed = 0;
					
					((JointMovementScript)this.mClaw.GetComponent(typeof(JointMovementScript))).mIsMoving = true;
					((JointMovementScript)this.mClaw.GetComponent(typeof(JointMovementScript))).mTargetPosition.y = - 10;
					
					this.mClaw.audio.clip = ((JointMovementScript)this.mClaw.GetComponent(typeof(JointMovementScript))).mLoopCrane;
					this.mClaw.audio.loop = true;
					this.mClaw.audio.Play();
				}
			}
		}
	}
	
	public virtual void  GateOpen() 
	{
		this.mOpen = true;
	}
	
    public virtual void Main()
	{
	}
}
