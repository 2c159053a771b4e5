/*
 * Moves a wall into place once the player comes close, and lets it break when hit. Update arms the
 * wall when the player's z is at or below mDetectZ. From then on MoveToTarget slides it toward
 * mTargetX along negative x with growing speed.
 */
using System;
[System.Serializable]
public class WallBlockerScript : UnityEngine.MonoBehaviour
{
	public float mTargetX;
	public float mDetectZ;
	public UnityEngine.GameObject mPlayer;
	public float mSpeed;
	public float mAccel;
	public bool mTriggered;
	public UnityEngine.GameObject WallGibPrefab;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if(!this.mTriggered)
		{
			if(this.mPlayer)
			{
				if(!(this.mPlayer.transform.position.z > this.mDetectZ))
				{
					this.mTriggered = true;
				}
			}
		}
		if(this.mTriggered)	this.MoveToTarget();
	}
	
	public virtual void  MoveToTarget() 
	{
		if(this.mTargetX < this.transform.position.x)
		{
			// Speed grows by mAccel times deltaTime and is used directly as a per-frame step. A
			// step that overshoots mTargetX is snapped back onto it, and a wall already at or left
			// of the target is simply placed on it.
			this.mSpeed += this.mAccel * UnityEngine.Time.deltaTime;
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x - this.mSpeed, this.transform.position.y, this.transform.position.z);
			if(this.mTargetX > this.transform.position.x)
			{
				this.transform.position = new UnityEngine.Vector3(this.mTargetX, this.transform.position.y, this.transform.position.z);
			}
		}
		else
		{
			this.transform.position = new UnityEngine.Vector3(this.mTargetX, this.transform.position.y, this.transform.position.z);
		}
	}
	
	public virtual void  OnCollisionEnter( UnityEngine.Collision collision) 
	{
		// Breaks only for an object tagged Player whose movement script has jumping disabled, as
		// set by DisableJump.
		if(collision.gameObject.tag == "Player" && this.mPlayer && this.mPlayer.GetComponent(typeof(FinalLevelMovementScript)) && !((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mIsJumpEnabled)
		{
			// Integer Random.Range excludes its upper bound, so the gib's y offset is 1 or 2.
			UnityEngine.Object.Instantiate(this.WallGibPrefab, new UnityEngine.Vector3(this.transform.position.x + UnityEngine.Random.Range(- 1, 0), this.transform.position.y + UnityEngine.Random.Range(1, 3), this.transform.position.z + UnityEngine.Random.Range(- 1, 3)), UnityEngine.Quaternion.identity);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
    public virtual void Main()
	{
	}
}
