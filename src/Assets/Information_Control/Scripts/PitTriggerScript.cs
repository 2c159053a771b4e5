/*
 * Drops a pit once something enters its trigger. The first entry broadcasts StartEvent with the
 * shake duration to the camera and its children and takes control away from the player; every
 * later Update then sinks the pit.
 */
using System;
[System.Serializable]
public class PitTriggerScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mPlayer;
	public UnityEngine.GameObject mPit;
	public UnityEngine.GameObject mCamera;
	public float mShakeDuration;
	public float mSpeed;
	public float mAcc;
	public bool mTriggered;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if(this.mTriggered)	this.DropPit();
	}
	
	public virtual void OnTriggerEnter()
	{
		if(!this.mTriggered)
		{
			this.mCamera.BroadcastMessage("StartEvent", this.mShakeDuration);
			if(this.mPlayer.GetComponent(typeof(FinalLevelMovementScript)))	((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mActive = false;
			this.mTriggered = true;
		}
	}
	
	public virtual void  DropPit() 
	{
		// mSpeed is a distance per frame and is not scaled again by deltaTime: with mAcc 1 and
		// 0.02 s frames it grows by 0.02 each frame, and the pit has no stopping point.
		this.mSpeed += this.mAcc * UnityEngine.Time.deltaTime;
		this.mPit.transform.position = new UnityEngine.Vector3(this.mPit.transform.position.x, this.mPit.transform.position.y - this.mSpeed, this.mPit.transform.position.z);
	}
	
    public virtual void Main()
	{
	}
}
