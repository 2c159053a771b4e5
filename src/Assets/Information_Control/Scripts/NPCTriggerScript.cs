/*
 * When something enters this object's trigger, it clears mIsFollow on the JointMovementScript
 * component of the mNPC object.
 */
using System;
[System.Serializable]
public class NPCTriggerScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mNPC;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		((JointMovementScript)this.mNPC.GetComponent(typeof(JointMovementScript))).mIsFollow = false;
	}
	
    public virtual void Main()
	{
	}
}
