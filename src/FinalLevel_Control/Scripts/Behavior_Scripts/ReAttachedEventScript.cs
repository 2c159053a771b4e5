/*
 * Pins an object once it has fallen to y 0 or below, by adding a FixedJoint exactly once. On the
 * next collision the joint is connected to mRigidBody, the object's rigidbody constraints are
 * removed and both gates receive a GateOpen broadcast. mOpenGate keeps this from repeating.
 */
using System;
[System.Serializable]
public class ReAttachedEventScript : UnityEngine.MonoBehaviour
{
	
	public bool mAttached;
	public bool mOpenGate;
	public UnityEngine.Rigidbody mRigidBody;
	public UnityEngine.GameObject mGateLeft;
	public UnityEngine.GameObject mGateRight;
	
	
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if(!this.mAttached)
		{
			if(!(this.transform.position.y > 0))
			{
				this.gameObject.AddComponent(typeof(UnityEngine.FixedJoint));
				this.mAttached = true;
			}
		}
	}
	
	public virtual void OnCollisionEnter( UnityEngine.Collision collision) 
	{
		if(!this.mOpenGate && this.gameObject.GetComponent(typeof(UnityEngine.FixedJoint)))
		{
			((UnityEngine.Joint)this.gameObject.GetComponent(typeof(UnityEngine.FixedJoint))).connectedBody = this.mRigidBody;
			
			this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
	
			this.mOpenGate = true;
			
			this.mGateLeft.BroadcastMessage("GateOpen");
			this.mGateRight.BroadcastMessage("GateOpen");
		}
	}
	
    public virtual void Main()
	{
	}
}
