/*
 * Runs a timed camera event started by StartEvent. While the event lasts, the
 * ReIntegrationCameraScript on the same object is switched off every frame and the two shake flags
 * flip each frame. When the duration counts down to zero or below, the camera script and the
 * player's FinalLevelMovementScript control are both switched back on.
 */
using System;
[System.Serializable]
public class CameraEventScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 mInitialPos;
	public float mDuration;
	public bool mIsShaking;
	public bool mShakeY;
	public bool mShakeZ = true;
	
	public float mMagnitude;
	public UnityEngine.GameObject mPlayer;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if(mIsShaking)
		{
			((ReIntegrationCameraScript)this.GetComponent(typeof(ReIntegrationCameraScript))).mActive = false;
			
			
			this.mShakeZ = !this.mShakeZ;
			this.mShakeY = !this.mShakeY;
			this.mDuration -= UnityEngine.Time.deltaTime;
			if(this.mDuration <= 0)
			{
				this.mIsShaking = false;
				((ReIntegrationCameraScript)this.GetComponent(typeof(ReIntegrationCameraScript))).mActive = true;
				((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mActive = true;
			}
		}
		
	}
	
	public virtual void StartEvent( float duration)
	{
		this.mIsShaking = true;
		this.mInitialPos = this.transform.position;
		this.mDuration = duration;
	}
	
	public virtual void Main()
	{
	}
}
