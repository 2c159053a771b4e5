/*
 * Trigger whose mTriggered flag is read by LightScript and DoorBehaviorScript. Any collider
 * entering sets the flag and gives control back to the player's FinalLevelMovementScript if one is
 * present.
 */
using System;
[System.Serializable]
public class Event1TriggerScript : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.GameObject mPlayer;
	public bool mTriggered;
	
	
	public virtual void Start()
	{
		this.mTriggered = false;
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		this.mTriggered = true;
		if(this.mPlayer && this.mPlayer.GetComponent(typeof(FinalLevelMovementScript)))
		{
			((FinalLevelMovementScript)this.mPlayer.GetComponent(typeof(FinalLevelMovementScript))).mActive = true;
		}
	}
	
    public virtual void Main()
	{
	}
}
