/*
 * Drives the object toward negative z once it lands on Floor and hides and disables any object
 * named Wall AI that it strikes. When its own renderer is turned off elsewhere, it stops and
 * teleports back to StartX, StartY, StartZ.
 */
using System;
using UnityEngine;
[Serializable]
public class Wall_Smash_AI : MonoBehaviour
{
	public int HitCountDuration;
	public float SpeedForce;
	public float StartX;
	public float StartY;
	public float StartZ;
	int Count;
	bool mAIMove;
	Vector3 mUp;
	public Wall_Smash_AI()
	{
		this.HitCountDuration = 150;
		this.SpeedForce = 15f;
	}
	public virtual void Start()
	{
		this.mUp = new Vector3(0f, 0f, 1f);
	}
	public virtual void Update()
	{
		if (this.mAIMove)
		{
			// mUp is (0,0,1), so this pushes with SpeedForce toward negative z each frame.
			rigidbody.AddForce(this.mUp * -this.SpeedForce);
		}
		if (!renderer.enabled)
		{
			this.mAIMove = false;
			this.Reset();
		}
	}
	public virtual void OnCollisionEnter(Collision _collision)
	{
		if (_collision.gameObject.name == "Wall AI")
		{
			_collision.gameObject.renderer.enabled = false;
			_collision.gameObject.collider.enabled = false;
		}
		if (_collision.gameObject.name == "Floor")
		{
			this.mAIMove = true;
		}
	}
	public virtual void OnCollisionExit()
	{
		this.Count = 0;
	}
	public virtual void Reset()
	{
		rigidbody.velocity = new Vector3(0f, 0f, 0f);
		Vector3 position = this.transform.position;
		position.x = this.StartX;
		this.transform.position = position;
		position = this.transform.position;
		position.y = this.StartY;
		this.transform.position = position;
		position = this.transform.position;
		position.z = this.StartZ;
		this.transform.position = position;
		// Showing the renderer again keeps Update from resetting on every frame; movement resumes
		// at the next Floor contact.
		renderer.enabled = true;
	}
}
