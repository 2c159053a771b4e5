/*
 * Drives a Rigidbody with the arrow keys: up and down push along local z, left and right turn
 * about local y. Inside FixedUpdate, Time.deltaTime is the fixed step.
 */
using UnityEngine;

public class Rotation_Movement_Force : MonoBehaviour {
	
	public float moveForce = 700;
	
	public float turnForce = 5;
	
	// FixedUpdate is called once per physics step
		public void FixedUpdate () 
	{
		if(Input.GetKey("up"))
		    rigidbody.AddRelativeForce(Vector3.forward * moveForce * Time.deltaTime);

		if(Input.GetKey("down"))
		    rigidbody.AddRelativeForce(new Vector3(0, 0, -1) * moveForce * Time.deltaTime);

		if(Input.GetKey("left"))
		    rigidbody.AddRelativeTorque(0,-1 * turnForce * Time.deltaTime,0);

		if(Input.GetKey("right"))
		    rigidbody.AddRelativeTorque(0,1 * turnForce * Time.deltaTime,0);
	}	
}
