/*
 * Tank-style control: the vertical axis moves the object along its local z and the horizontal axis
 * turns it about y. Speed ramps while forward or back is held and falls to startMoveSpeed on
 * release. A trigger named Wheels raises topSpeed to newTopSpeed and shows the wheel meshes.
 * Forward hits above wallBashSpeed break named walls, spawn WallGibPrefab debris and cost
 * ReduceSpeed. The four Last walls also reposition the Tunnel and restore the top speed captured
 * in Start, so the Wheels boost lasts until one of them is broken.
 */
using UnityEngine;

public class Rotation_Movement_Bash : MonoBehaviour {
	public float startMoveSpeed = 5.0f;	
	public float moveSpeedIncrement = 0.5f;
	public float topSpeed =     10f;
	public float turnSpeed =   90.0f;
	public float increaseSpeedTime = 0.1f;
	public float newTopSpeed = 15.0f;
	public float wallBashSpeed = 13f;
	
	public GameObject Tunnel;
  public GameObject WallGibPrefab;
	
	public float ReduceSpeed = 2.5f;
	
	public float moveSpeed = 0;
	
	private float mTimePassed = 0;
	
	/// <summary>
	/// topSpeed as it was at Start; restored after a Last wall breaks and used as the boosted
	/// threshold for the wheel animation.
	/// </summary>
	private float mOldTopSpeed;
	
	private Vector3 mPosition;
	
  public GameObject mWheel;
    
	// Use this for initialization
	public void Start () 
	{
		moveSpeed = startMoveSpeed;
		mOldTopSpeed = topSpeed;
		// Wheel meshes start hidden and are shown only by the Wheels pickup in OnTriggerEnter.
		transform.Find("MCWheel").renderer.enabled = false;
		transform.Find("MCWheel_Main").renderer.enabled = false;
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
				// Once the pickup has raised topSpeed to 15, this same ramp carries moveSpeed past
				// 10 and up to 15.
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
    
    // Above the start-time top speed, for example after the Wheels boost, the animation runs at
    // moveSpeed/2, so 7.5 at 15. Between startMoveSpeed and that top it runs at moveSpeed/5, so 2
    // at 10. At startMoveSpeed the animation speed is left unchanged.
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
	}
	
	public void OnCollisionEnter(Collision _collision)
	{
		// Only forward input counts as a bash; backing into a wall never breaks it.
		if(Input.GetAxis("Vertical") > 0)
		{
			if(_collision.gameObject.name == "Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
					//Gibs;
					mPosition = new Vector3(_collision.transform.position.x , 1, _collision.transform.position.z);
					// Debris spawns at the wall's x and z but always at a height of 1.
					Instantiate(WallGibPrefab, mPosition, Quaternion.identity);
					Destroy(_collision.gameObject);
					moveSpeed -= ReduceSpeed;
				}
			}
			
			
			if(_collision.gameObject.name == "Last Bottom Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
          //Gibs;
          mPosition = new Vector3(_collision.transform.position.x , 1, _collision.transform.position.z);
          Instantiate(WallGibPrefab, mPosition, Quaternion.identity);
					
					Destroy(_collision.gameObject);
					
					moveSpeed -= ReduceSpeed;
					
					Vector3 tunnelPosition = Tunnel.transform.position;
					// The tunnel keeps its facing and is placed 15 units along +x from the broken
					// wall.
					tunnelPosition.x = _collision.transform.position.x + 15;
					tunnelPosition.z = _collision.transform.position.z;
					Tunnel.transform.position = tunnelPosition;
					
					// Ends the Wheels boost; a moveSpeed already above this stops rising but is
					// not cut until input is released.
					topSpeed = mOldTopSpeed;
				}
			}
			
			if(_collision.gameObject.name == "Last Top Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
          //Gibs;
          mPosition = new Vector3(_collision.transform.position.x , 1, _collision.transform.position.z);
          Instantiate(WallGibPrefab, mPosition, Quaternion.identity);
					
					Destroy(_collision.gameObject);
					
					moveSpeed -= ReduceSpeed;
					
					// RotateAround pivots about the world origin, but only the new facing and the
					// unchanged y last, because x and z are overwritten just after.
					Tunnel.transform.RotateAround(Vector3.zero, Vector3.up, 180);
					
					Vector3 tunnelPosition = Tunnel.transform.position;
					tunnelPosition.x = _collision.transform.position.x - 15;
					tunnelPosition.z = _collision.transform.position.z;
					Tunnel.transform.position = tunnelPosition;
					
					topSpeed = mOldTopSpeed;
				}
			}
			
			
			if(_collision.gameObject.name == "Last Right Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
          //Gibs;
          mPosition = new Vector3(_collision.transform.position.x , 1, _collision.transform.position.z);
          Instantiate(WallGibPrefab, mPosition, Quaternion.identity);
					
					Destroy(_collision.gameObject);
					
					moveSpeed -= ReduceSpeed;
					
					// A quarter turn with the tunnel set 15 units along +z; Last Left Wall turns
					// the opposite way and uses -z.
					Tunnel.transform.RotateAround(Vector3.zero, Vector3.up, -90);
					
					Vector3 tunnelPosition = Tunnel.transform.position;
					tunnelPosition.x = _collision.transform.position.x;
					tunnelPosition.z = _collision.transform.position.z + 15;
					Tunnel.transform.position = tunnelPosition;
					
					topSpeed = mOldTopSpeed;
				}
			}
			
			
			if(_collision.gameObject.name == "Last Left Wall")
			{
				if(moveSpeed > wallBashSpeed)
				{
          //Gibs;
          mPosition = new Vector3(_collision.transform.position.x , 1, _collision.transform.position.z);
          Instantiate(WallGibPrefab, mPosition, Quaternion.identity);
					
					Destroy(_collision.gameObject);
					
					moveSpeed -= ReduceSpeed;
					
					Tunnel.transform.RotateAround(Vector3.zero, Vector3.up, 90);
					
					Vector3 tunnelPosition = Tunnel.transform.position;
					tunnelPosition.x = _collision.transform.position.x;
					tunnelPosition.z = _collision.transform.position.z - 15;
					Tunnel.transform.position = tunnelPosition;
					
					topSpeed = mOldTopSpeed;
				}
			}
		}
	}
	
	public void OnTriggerEnter(Collider _object)
	{
		// The pickup is destroyed, so a single Wheels object grants the boost once.
		if(_object.gameObject.name == "Wheels")
		{
			topSpeed = newTopSpeed;
			Destroy(_object.gameObject);
			
			transform.Find("MCWheel").renderer.enabled = true;
			transform.Find("MCWheel_Main").renderer.enabled = true;
		}
	}
}
