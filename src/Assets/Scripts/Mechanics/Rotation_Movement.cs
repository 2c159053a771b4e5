using UnityEngine;

public class Rotation_Movement : MonoBehaviour {
	
	public float startMoveSpeed = 5.0f;	
	public float moveSpeedIncrement = 0.5f;
	public float topSpeed =     10f;
	public float turnSpeed =   90.0f;
	
	public float increaseSpeedTime = 0.1f;
	
	private float moveSpeed = 0;
	
	private float mTimePassed = 0;
	// Use this for initialization
	public void Start () 
	{
		moveSpeed = startMoveSpeed;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		float moveAmountZ = moveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
		
		transform.Translate(0, 0, moveAmountZ);
	
		float moveAmountRot = turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
		
		transform.Rotate(0, moveAmountRot, 0);	
		
		
		//If the player is pressing down the speed will increase
		if(Input.GetAxis("Vertical") != 0)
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
	}
}
