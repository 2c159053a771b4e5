/*
 * Pushes the rigidbody along world X from the horizontal axis and along world Z from the vertical
 * axis with a fixed force each frame, then caps its speed at MaxVelocity.
 */
using UnityEngine;

[System.Serializable]
public class Dir_Movement : MonoBehaviour {
	
	public float SpeedForce;
	public float MaxVelocity;
	private Vector3 mForward;
	private Vector3 mUp;
	private float SqrMaxV;

	public Dir_Movement ()
	{
		SpeedForce = 20.0F;
		MaxVelocity = 15.0F;
	}
	
	// Use this for initialization
	public virtual void Start () {
		mForward = new Vector3(1, 0, 0);
		mUp = new Vector3(0, 0, 1);
		// Caching the squared cap lets Update compare it against sqrMagnitude without a square
		// root.
		SqrMaxV = MaxVelocity * MaxVelocity;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetAxis("Horizontal") < 0)
		{
			rigidbody.AddForce(mForward * -SpeedForce);
		}
		else
		{
			if (Input.GetAxis("Horizontal") > 0)
			{
				rigidbody.AddForce(mForward * SpeedForce);
			}
		}
		if (Input.GetAxis("Vertical") < 0)
		{
			rigidbody.AddForce(mUp * -SpeedForce);
		}
		else
		{
			if (Input.GetAxis("Vertical") > 0)
			{
				rigidbody.AddForce(mUp * SpeedForce);
			}
		}
		// The check takes in every velocity component, falling included. Rescaling keeps the
		// direction, so with a cap of 15 a velocity of (20,0,0) becomes (15,0,0).
		if (rigidbody.velocity.sqrMagnitude > SqrMaxV)
		{
			rigidbody.velocity = rigidbody.velocity.normalized * MaxVelocity;
		}
	}
}
