/*
 * Moves the object along its local y axis from the vertical axis, ramping its speed while the axis
 * is held and resetting it on release. Pushing forward faster than wallBashSpeed into an object
 * named Wall destroys that wall and costs ReduceSpeed.
 */
using UnityEngine;

public class PlatFormer_Bash : MonoBehaviour {
	public float startMoveSpeed = 5.0f;	
	public float moveSpeedIncrement = 0.5f;
	public float topSpeed =     10f;
	public float turnSpeed =   90.0f;
	public float increaseSpeedTime = 0.1f;
	public float newTopSpeed = 15.0f;
	public float wallBashSpeed = 13f;
	
	public GameObject Tunnel;
	
	public float ReduceSpeed = 2.5f;
	
	public float moveSpeed = 0;
	
	private float mTimePassed = 0;
	
	// Use this for initialization
	public void Start () 
	{
		moveSpeed = startMoveSpeed;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		float moveAmount = moveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
		
		transform.Translate(0, moveAmount, 0);
		
		//If the player is pressing down the speed will increase
		if(Input.GetAxis("Vertical") != 0)
		{
			mTimePassed += Time.deltaTime;
			
			// Speed grows by moveSpeedIncrement for each increaseSpeedTime of held input; with the
			// defaults, 5 reaches 10 in ten steps, about a second.
			if(mTimePassed > increaseSpeedTime)
			{
				if(moveSpeed < topSpeed)
				{
					moveSpeed += moveSpeedIncrement;
					
					mTimePassed = 0;
				}
			}
		}
		else
		{
			mTimePassed = 0;
			moveSpeed =startMoveSpeed;
		}
	}
	
	public void OnCollisionEnter(Collision _collision)
	{
		if(Input.GetAxis("Vertical") > 0)
		{
			if(_collision.gameObject.name == "Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
					Destroy(_collision.gameObject);
					moveSpeed -= ReduceSpeed;
				}
			}
			
		}
	}
}
