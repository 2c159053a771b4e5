/*
 * Trigger that marks itself fired, which DoorBehaviorScript reads to shut its door, and hands the
 * player over to automatic walking: player input is disabled, mAutoMove is set and the player is
 * turned to yaw mOrientation.
 */
using System;
[System.Serializable]
public class DoorTriggerScript : UnityEngine.MonoBehaviour
{
	public bool mTriggered;
	public UnityEngine.GameObject mPlayer;
	public float mOrientation;
	
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		this.mTriggered = true;
		if(this.mPlayer.GetComponent(typeof(FinalLevelMovementScript)))
		{
			((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mActive = false;
			((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mAutoMove = true;
			this.mPlayer.transform.rotation = UnityEngine.Quaternion.Euler(0, this.mOrientation, 0);
		}
	}
	
    public virtual void Main()
	{
	}
}
