using UnityEngine;

public class Move_Bash : MonoBehaviour {

  /*
    * Maximum speed that the player travels.
    */
  public float
  Speed = 10f;

  /*
    * Percentage of the speed divides by how many degrees the movement changes.
    * Setting a weak value will give smooth movement.
    * Setting a hard value will give reactive movement. 
    * 
    * Speed  = 10f
    * Division    = 50f
    * - Smoother movement but the speed decrease a bit depending on the angle.
    * 
    * Speed = 10f
    * Division = 5f
    * - Stronger movements can hit higher speeds.
    * - More Reactive movement.
    * 
    * Suggested value 50f
    */
  public float
  SpeedDivision = 50f;

  public float
  JumpSpeed = 20f;

  public float
  Gravity = 40f;

  public float
  JumpSpeedHit = -4f;

  public float
  JumpSmallMove = 2f;

  private Vector3 mMoveDir = Vector3.zero;

  private bool mJumpBtnDown = false;
	
  // Update is called once per frame
  public void Update()
  {
    CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));

    if (Input.GetButtonUp("Jump"))
      mJumpBtnDown = false;

    if (controller.isGrounded)
    {
      //Change this to Input.GetAxis("") for a joystick
      mMoveDir = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
			
      mMoveDir = transform.TransformDirection(mMoveDir);

      mMoveDir *= Speed;
			
			if(Input.GetButtonDown("Jump"))
			{
				//Check if the board key is pressed
				if(!mJumpBtnDown)
				{
					mMoveDir.y = JumpSpeed;
				
					mJumpBtnDown = true;
				}
			}
    }
    else if (Mathf.Abs(mMoveDir.x) < JumpSmallMove)
    {
      mMoveDir.x = Input.GetAxis("Horizontal") * JumpSmallMove;
    }

    mMoveDir.y -= Gravity * Time.deltaTime;

    controller.Move(mMoveDir * Time.deltaTime);
  }
	
	public void OnCollisionEnter(Collision _collision)
	{
		Destroy(_collision.gameObject);
		
	}
}
