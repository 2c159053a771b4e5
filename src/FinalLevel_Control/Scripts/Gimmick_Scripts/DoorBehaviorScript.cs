/*
 * Drives a door from two triggers. When the Event1TriggerScript on mTrigger fires, the door
 * records its position and sinks at mSpeed. When the DoorTriggerScript on mCloseTrigger fires, the
 * door jumps to 5 units below the recorded start, rises back and stops on the start position.
 */
using System;
[System.Serializable]
public class DoorBehaviorScript : UnityEngine.MonoBehaviour
{
	public float mSpeed;
	public UnityEngine.GameObject mTrigger;
	public UnityEngine.GameObject mCloseTrigger;
	public bool mStartMove;
	public bool mShut;
	public UnityEngine.Vector3 mStartPos;
	
	public virtual void Start()
	{
		this.mStartMove = false;
		this.mShut = false;
	}
	
	public virtual void Update()
	{
		if(this.mTrigger && this.mTrigger.GetComponent(typeof(Event1TriggerScript)) && ((Event1TriggerScript)this.mTrigger.GetComponent(typeof(Event1TriggerScript))).mTriggered && !this.mStartMove)
		{
			// mStartPos is recorded only here, so the close path assumes the open trigger has
			// already fired.
			this.mStartPos = this.transform.position;
			this.mStartMove = true;
		}
		
		if(this.mCloseTrigger && this.mCloseTrigger.GetComponent(typeof(DoorTriggerScript)) && ((DoorTriggerScript)this.mCloseTrigger.GetComponent(typeof(DoorTriggerScript))).mTriggered && !this.mShut)
		{
			this.mShut = true;
			this.transform.position = this.mStartPos;
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.mStartPos.y - 5, this.transform.position.z);
		}
		
		if(this.mStartMove && !this.mShut)
		{
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y - this.mSpeed * UnityEngine.Time.deltaTime, this.transform.position.z);
		}
		else if(this.mShut)
		{
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + this.mSpeed * UnityEngine.Time.deltaTime, this.transform.position.z);
			// Clamped on the frame it rises past the start, so the door comes to rest exactly
			// there.
			if(this.transform.position.y > this.mStartPos.y)		this.transform.position = this.mStartPos;
		}
	
	}
	
    public virtual void Main()
	{
	}
}
