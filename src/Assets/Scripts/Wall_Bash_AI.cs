/*
 * Drives a runner that slides along its local z axis at a rising speed once it is activated and
 * has landed on the floor, and that smashes objects named Wall AI, which slows it. Other code sets
 * its spawn point with StartXPos, StartYPos and StartZPos, starts it with ActivateAI, flips its
 * direction with DirectionChange and freezes it with StopAI. When its AI Mesh child is hidden, it
 * waits AIRespawnTime and then Reset returns it to the spawn point at starting speed.
 */
using System;
using UnityEngine;
[Serializable]
public class Wall_Bash_AI : MonoBehaviour
{
	public float startMoveSpeed;
	public float moveSpeedIncrement;
	public float topSpeed;
	public float increaseSpeedTime;
	public float moveSpeed;
	public float ReduceSpeed;
	public float AIRespawnTime;
	public GameObject WallGibPrefab;
	float StartX;
	float StartY;
	float StartZ;
	bool mActivate;
	bool mAIMove;
	bool mStopAI;
	Vector3 mUp;
	/// <summary>
	/// Shared by the speed ramp and the respawn countdown; Reset clears it.
	/// </summary>
	float mTimePassed;
	/// <summary>
	/// Sign of travel along local z: -1 at first, +1 after DirectionChange.
	/// </summary>
	int mDir;
	Vector3 mPosition;
	public Wall_Bash_AI()
	{
		this.startMoveSpeed = 8f;
		this.moveSpeedIncrement = 0.5f;
		this.topSpeed = 15f;
		this.increaseSpeedTime = 0.05f;
		this.moveSpeed = 5f;
		this.ReduceSpeed = 2.5f;
		this.AIRespawnTime = 3f;
		this.mDir = -1;
	}
	public virtual void Start()
	{
		this.mUp = new Vector3(0f, 0f, 1f);
		// Gravity stays off until ActivateAI or Reset, so the runner hangs in place and cannot
		// reach the Floor that enables movement.
		gameObject.rigidbody.useGravity = false;
	}
	public virtual void Update()
	{
		if (this.mAIMove && this.mActivate && !this.mStopAI)
		{
			float moveAmount = this.moveSpeed * this.mDir * Time.deltaTime;
			this.transform.Translate(0f, 0f, moveAmount);
			Vector3 position = this.transform.position;
			// Height and x are pinned each frame, which keeps the runner on a fixed lane.
			position.y = 0.9f;
			this.transform.position = position;
			position = this.transform.position;
			position.x = -12f;
			this.transform.position = position;
			this.mTimePassed += Time.deltaTime;
			// With defaults, speed rises 0.5 every 0.05 s, so from 8 it reaches topSpeed 15 after
			// 14 steps, about 0.7 s.
			if (this.mTimePassed >= this.increaseSpeedTime && this.moveSpeed < this.topSpeed)
			{
				this.moveSpeed += this.moveSpeedIncrement;
				this.mTimePassed = 0f;
			}
		}
		if (!transform.Find("AI Mesh").renderer.enabled)
		{
			this.mTimePassed += Time.deltaTime;
			if (this.mTimePassed >= this.AIRespawnTime)
			{
				this.mAIMove = false;
				this.Reset();
				this.mTimePassed = 0f;
			}
		}
	}
	public virtual void OnCollisionEnter(Collision _collision)
	{
		if (_collision.gameObject.name == "Wall AI")
		{
			this.mPosition = new Vector3(_collision.transform.position.x, 1f, _collision.transform.position.z);
			UnityEngine.Object.Instantiate(this.WallGibPrefab, this.mPosition, Quaternion.identity);
			_collision.gameObject.renderer.enabled = false;
			_collision.gameObject.collider.enabled = false;
			// Each smashed wall costs ReduceSpeed, which the ramp then wins back.
			this.moveSpeed -= this.ReduceSpeed;
		}
		if (_collision.gameObject.name == "Floor")
		{
			// Movement starts only after touching the floor; Reset clears this, so a respawned
			// runner must land first.
			this.mAIMove = true;
		}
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
		transform.Find("AI Mesh").renderer.enabled = true;
		this.mTimePassed = 0f;
		this.moveSpeed = this.startMoveSpeed;
		gameObject.rigidbody.useGravity = true;
		this.mStopAI = false;
	}
	public virtual void ActivateAI()
	{
		gameObject.rigidbody.useGravity = true;
		this.mActivate = true;
	}
	public virtual void StopAI()
	{
		gameObject.rigidbody.useGravity = false;
		this.mStopAI = true;
	}
	public virtual void StartXPos(float XPos)
	{
		this.StartX = XPos;
		Vector3 position = this.transform.position;
		position.x = this.StartX;
		this.transform.position = position;
	}
	public virtual void StartYPos(float YPos)
	{
		this.StartY = YPos;
		Vector3 position = this.transform.position;
		position.y = this.StartY;
		this.transform.position = position;
	}
	public virtual void StartZPos(float ZPos)
	{
		this.StartZ = ZPos;
		Vector3 position = this.transform.position;
		position.z = this.StartZ;
		this.transform.position = position;
	}
	public virtual void DirectionChange()
	{
		this.mDir = 1;
	}
}
