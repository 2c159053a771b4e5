using UnityEngine;

public class Jump : MonoBehaviour {

  /*
   * How long until the player can do a new jump, for example on tap the
   * delay is lowered but if the player holds the key the delay is higher
   */
  public float JumpDelay = 0.1f;

  /*
   * How high does he jump
   */
  public float JumpForce = 8f;

  private bool mCanJump;
  private float mTimeSinceLastJump;
  private Ground_Detection mBase;
  private Side_Movement mMovement;
  
  public void Start()
  {
    mCanJump = false;
    mTimeSinceLastJump = 10;

    mBase = (Ground_Detection)gameObject.GetComponentInChildren(typeof(Ground_Detection));
    mMovement = (Side_Movement)gameObject.GetComponentInChildren(typeof(Side_Movement));
  }

  public void Update()
  {
    mTimeSinceLastJump += Time.deltaTime;

    if (mBase.onGround)
    {
      mMovement.SetSuspension(false);

      if (mTimeSinceLastJump > JumpDelay)
        mCanJump = true;
    }

    if (mBase.onGround == true && mCanJump == true && Input.GetButton("Jump"))
    {
      Vector3 velocity = rigidbody.velocity;
      velocity.y = rigidbody.velocity.y + JumpForce;
      rigidbody.velocity = velocity;
      mCanJump = false;
      mTimeSinceLastJump = 0;
    }
  }

    public bool AirControl()
    {
      return rigidbody.velocity.y > 0;
    }
	
}
