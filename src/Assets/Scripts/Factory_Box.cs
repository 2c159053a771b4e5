/*
 * Once a box touches an object tagged BoxIn, the physics engine ignores all later collisions
 * between that pair.
 */
using System;
using UnityEngine;
[Serializable]
public class Factory_Box : MonoBehaviour
{
	float mTimePassed;
	bool mNoCollision;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnCollisionEnter(Collision _collision)
	{
		if (_collision.gameObject.tag == "BoxIn")
		{
			Physics.IgnoreCollision(_collision.collider, collider);
		}
	}
}
