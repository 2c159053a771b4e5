using UnityEngine;

public class Move_Jump : MonoBehaviour {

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
	
	public float
	ConveyerSpeed = 0.02f;
	
	public GameObject	CharLegs;

  private Vector3 mMoveDir = Vector3.zero;
	
	private bool mJumpBtnDown = false;
	
	private CharacterController mController;
	
	private bool mFrontHit = false;
	
  // Use this for initialization
	public void Start () {
	  mController = (CharacterController)GetComponent(typeof(CharacterController));
	}
	
	// Update is called once per frame
	public void Update () 
  {
		if(Input.GetAxis("Horizontal") > 0f)
		{
			Quaternion rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
			PlayFootStep();
			CharLegs.animation.Play();
		}
		else if(Input.GetAxis("Horizontal") < 0f)
		{
			Quaternion rotation = transform.rotation;
			rotation.y = 180;
			transform.rotation = rotation;
			PlayFootStep();
			CharLegs.animation.Play();
		}
		else
		{
			CharLegs.animation.Stop();
		}
		
		// Clearing the latch only on release means holding Jump cannot trigger a second jump on
		// landing.
		if(Input.GetButtonUp("Jump"))
		{
			if(mJumpBtnDown)
				mJumpBtnDown = false;
		}
		
    if( mController.isGrounded ) 
    {
	  	//First check if there is a hit
      if(!mFrontHit)
      {
			  //Change this to Input.GetAxis("") for a joystick
			  mMoveDir = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
			
			  mMoveDir *= Speed;
      }
      else
      {
        // Only horizontal motion is cancelled; vertical speed is kept.
        mMoveDir.x = 0;
      }
			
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
    else if( Mathf.Abs(mMoveDir.x) < JumpSmallMove )
    {
      mMoveDir.x = Input.GetAxis("Horizontal") * JumpSmallMove;
    }

    // Values are units per second, scaled by frame time below.
    mMoveDir.y -= Gravity * Time.deltaTime;

    mController.Move(mMoveDir * Time.deltaTime);
	}

	public void StopJump()
	{
		// Replaces the upward speed with a fixed downward one, so the jump ends at once.
		mMoveDir.y = JumpSpeedHit;
	}
	
	public void StopForward()
	{
		mFrontHit = true;
	}
	
	public void AllowForward()
	{
		mFrontHit = false;
	}
	
	public void OnControllerColliderHit(ControllerColliderHit _collision)
	{
		if(_collision.gameObject.name == "Coveyor Belt Top")
		{
			// Fixed per-contact push, not scaled by frame time; the name must match exactly as
			// spelled.
			mController.Move(new Vector3(ConveyerSpeed, 0, 0));
		}
	}
  
  public bool mAudioSwitch;
  public float mAudioDelay;
  
  public AudioClip mStep1;
  public AudioClip mStep2;
  
  public void PlayFootStep()
  {
    if(!audio.isPlaying)
    {
      if(mAudioSwitch)
      {
        audio.clip = mStep1;
        audio.Play((ulong)mAudioDelay);
      }
      else
      {
        audio.clip = mStep2;
        audio.Play((ulong)mAudioDelay);
      }
      // Toggled only when a clip starts, so the two steps alternate without overlapping.
      mAudioSwitch = !mAudioSwitch;
    }
  }
}
