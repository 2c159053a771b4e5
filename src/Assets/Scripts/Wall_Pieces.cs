/*
 * Removes a wall fragment's whole root object Timer seconds after it appears. Objects named
 * Character or AI pass through it once they touch it.
 */
using System;
using UnityEngine;
[Serializable]
public class Wall_Pieces : MonoBehaviour
{
	public float Timer;
	float mTimePassed;
	public Wall_Pieces()
	{
		this.Timer = 2f;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		this.mTimePassed += Time.deltaTime;
		if (this.mTimePassed > this.Timer)
		{
			UnityEngine.Object.Destroy(transform.root.gameObject);
		}
	}
	public virtual void OnCollisionEnter(Collision _collision)
	{
		if (_collision.gameObject.name == "Character" || _collision.gameObject.name == "AI")
		{
			Physics.IgnoreCollision(_collision.collider, collider);
		}
	}
}
