/*
 * A speed-ramping bash controller driven by the horizontal axis, with no turning or tunnel
 * handling. Speed ramps while the axis is held and resets on release, the wheel animation speed
 * follows moveSpeed, and z is forced to 0 at the end of every frame. Rightward hits on an object
 * named Wall above wallBashSpeed destroy it and subtract ReduceSpeed.
 */
using UnityEngine;

public class Rotation_Movement_Bash2 : MonoBehaviour {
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
	
	private float mOldTopSpeed;
	
	public GameObject mWheel;
	
	// Use this for initialization
	public void Start () 
	{
		moveSpeed = startMoveSpeed;
		// Nothing here changes topSpeed, so this value only sets the animation thresholds.
		mOldTopSpeed = topSpeed;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		float moveAmountX = moveSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
		
		transform.Translate(0, 0, moveAmountX);
	
		//If the player is pressing down the speed will increase
		if(Input.GetAxis("Horizontal") != 0)
		{
			mTimePassed += Time.deltaTime;
			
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
    
    
    if(moveSpeed > mOldTopSpeed)
    {
      mWheel.animation.Play();
      mWheel.animation["WheelsRotation"].speed = moveSpeed / 2.0f;
    }
    else if(moveSpeed > startMoveSpeed)
    {
    
      mWheel.animation.Play();
      mWheel.animation["WheelsRotation"].speed = moveSpeed /5.0f;
    }
		
		Vector3 position = transform.position;
		position.z = 0;
		transform.position = position;
	}
	
	public void OnCollisionEnter(Collision _collision)
	{
		// Only positive horizontal input counts as a bash.
		if(Input.GetAxis("Horizontal") > 0)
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
