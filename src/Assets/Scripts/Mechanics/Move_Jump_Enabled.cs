/*
 * Moves a CharacterController from the horizontal and vertical axes, with optional held-button
 * jumping and constant gravity. Each frame it restores the saved z, moves, keeps z at MinZ or
 * above, saves z again and finally zeroes the rotation.
 */
using UnityEngine;

public class Move_Jump_Enabled : MonoBehaviour {

  /*
    * Maximum speed that the player travels.
    */
  public float
  Speed = 15f;

  public float
  JumpSpeed = 25f;

  public float
  Gravity = 70f;

  public float
  InitialZ;

  public float
  MinZ;
	
	public bool
  Jump;
	
	public GameObject
	LegsObject;
	
	public GameObject mWheel;
	
  private Vector3 mMoveDir = Vector3.zero;

  private float mZPos;
  // Use this for initialization
  public void Start()
  {
    mZPos = InitialZ;
  }

  // Update is called once per frame
  public void Update()
  {
    CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));

    Vector3 position = transform.position;
    // Puts back the z saved at the end of the last frame (InitialZ on the first frame), undoing
    // any z change made between frames.
    position.z = mZPos;
    transform.position = position;

    if (controller.isGrounded)
    {
      //Change this to Input.GetAxis("") for a joystick
      mMoveDir = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));

      mMoveDir = transform.TransformDirection(mMoveDir);

      mMoveDir *= Speed;		
		
      if (Jump)
      {
        if (Input.GetButton("Jump"))
          mMoveDir.y = JumpSpeed;
      }
			
			// LegsObject wins when both are set; mWheel is used only when no legs object is
			// assigned.
			if(LegsObject)
				LegsObject.animation.Play();
			else
				mWheel.animation.Play();
    }

    mMoveDir.y -= Gravity * Time.deltaTime;

    controller.Move(mMoveDir * Time.deltaTime);

    if(transform.position.z < MinZ)
    {
      position = transform.position;
      position.z = MinZ;
      transform.position = position;
    }

    mZPos = transform.position.z;

    transform.rotation = Quaternion.Euler(0, 0, 0);
  }
}
