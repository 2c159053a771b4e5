/*
 * Drives the player in the final level. While mActive is set, the vertical axis moves the player
 * along its own forward axis, the horizontal axis turns it, and Jump gives an upward push; the leg
 * animation and footsteps follow the input. mAutoMove walks the player forward at mMoveSpeed with
 * no input, and other scripts switch these two flags to take or hand back control.
 */
using System;
[System.Serializable]
public class FinalLevelMovementScript : UnityEngine.MonoBehaviour
{
	
	public float mTurnSpeed;
	public float mMoveSpeed;
	public bool mActive;
	public bool mAutoMove;
	public bool mIsOnGround;
	public bool mIsJumpEnabled;
	
	public UnityEngine.GameObject mLegs;
	public UnityEngine.AudioClip mStep1;
	public UnityEngine.AudioClip mStep2;
	public bool mAudioSwitch;
	public float mAudioDelay;
	
	
	public FinalLevelMovementScript()
	{
		this.mTurnSpeed = 90.0f;
		this.mMoveSpeed = 5.0f;
		this.mIsOnGround = true;
		this.mIsJumpEnabled = true;
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		float moveOffSet;
		
		if(this.mActive)
		{
			moveOffSet = this.mMoveSpeed * UnityEngine.Input.GetAxis("Vertical") * UnityEngine.Time.deltaTime;
			this.transform.Translate(0, 0, moveOffSet);
			var turnOffSet = this.mTurnSpeed * UnityEngine.Input.GetAxis("Horizontal") * UnityEngine.Time.deltaTime;
			this.transform.Rotate(0, turnOffSet, 0);
			
			if(this.mIsJumpEnabled && this.mIsOnGround && UnityEngine.Input.GetButton("Jump"))
			{
				// VelocityChange adds 10 units per second upward regardless of mass; mIsOnGround
				// stays false until a collision with an object tagged Floor.
				this.rigidbody.AddForce(0, 10, 0, UnityEngine.ForceMode.VelocityChange);
				this.mIsOnGround = false;
			}
			
			if(UnityEngine.Input.GetAxis("Horizontal") == 0 && UnityEngine.Input.GetAxis("Vertical") == 0)
			{
				if(this.mLegs)	this.mLegs.animation.Stop();
			}
			else
			{
				if(this.mLegs)	this.mLegs.animation.Play();
				this.PlayFootStep();
			}
		}
		
		if(this.mAutoMove)
		{
			this.PlayFootStep();
			moveOffSet = this.mMoveSpeed * UnityEngine.Time.deltaTime;
			this.transform.Translate(0, 0, moveOffSet);
		}
		
	}
	
	public virtual void  OnCollisionEnter( UnityEngine.Collision collision) 
	{
		if(collision.gameObject.tag == "Floor")		this.mIsOnGround = true;
	}
	
	public virtual void  DisableJump() 
	{
		this.mIsJumpEnabled = false;
	}
	
	public virtual void  PlayFootStep() 
	{
		// Plays only when jumping is enabled and nothing is already playing, alternating the two
		// step clips; the cast drops any fraction of mAudioDelay.
		if(this.mIsJumpEnabled && !this.audio.isPlaying)
		{
			if(this.mAudioSwitch)
			{
				this.audio.clip = this.mStep1;
				this.audio.Play(( System.UInt64 )this.mAudioDelay);
			}
			else
			{
				this.audio.clip = this.mStep2;
				this.audio.Play(( System.UInt64 )this.mAudioDelay);
			}
			this.mAudioSwitch = !this.mAudioSwitch;
		}
	}
	
    public virtual void Main()
	{
	}
}
