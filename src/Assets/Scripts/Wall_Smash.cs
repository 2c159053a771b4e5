/*
 * Lets a steered object break a Wall by pushing into it. Each physics step of contact while an
 * axis is held adds to Count, and once Count reaches HitCountDuration the wall is destroyed if the
 * contact lies on the side being pushed toward.
 */
using System;
using UnityEngine;
[Serializable]
public class Wall_Smash : MonoBehaviour
{
	public int HitCountDuration;
	int Count;
	bool DirectionHori;
	public Wall_Smash()
	{
		this.HitCountDuration = 150;
		this.DirectionHori = true;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		// Releasing the controls or leaving the wall restarts the count, so the push must be
		// continuous.
		if (Input.GetAxis("Horizontal") == 0f && Input.GetAxis("Vertical") == 0f)
		{
			this.Count = 0;
		}
	}
	public virtual void OnCollisionStay(Collision _collision)
	{
		if (_collision.gameObject.name == "Wall")
		{
			if (Input.GetAxis("Horizontal") != 0f)
			{
				this.Count++;
				this.DirectionHori = true;
			}
			else
			{
				if (Input.GetAxis("Vertical") != 0f)
				{
					this.Count++;
					this.DirectionHori = false;
				}
			}
			if (this.Count >= this.HitCountDuration)
			{
				// In this object's local space, the sign of x or z shows which side the wall is
				// on.
				Vector3 contactPoint = this.transform.InverseTransformPoint(_collision.contacts[0].point);
				if (this.DirectionHori)
				{
					if ((contactPoint.x > 0f && Input.GetAxis("Horizontal") > 0f) || (contactPoint.x < 0f && Input.GetAxis("Horizontal") < 0f))
					{
						UnityEngine.Object.Destroy(_collision.gameObject);
						this.Count = 0;
					}
				}
				else
				{
					if ((contactPoint.z > 0f && Input.GetAxis("Vertical") > 0f) || (contactPoint.z < 0f && Input.GetAxis("Vertical") < 0f))
					{
						UnityEngine.Object.Destroy(_collision.gameObject);
						this.Count = 0;
					}
				}
			}
		}
	}
	public virtual void OnCollisionExit()
	{
		this.Count = 0;
	}
}
