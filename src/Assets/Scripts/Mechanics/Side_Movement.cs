using UnityEngine;

//A script that handles side scrolling movement, applying a force to a rigidbody
//This makes the player move
[RequireComponent(typeof(Rigidbody))]
public class Side_Movement : MonoBehaviour
{
  private Vector3 mForward;//Forward where the character is facing
  private float mLeftRot;//Direction of the Rotation in Quaternions Y
  private float mRightRot;//Direction of the Rotation in Quaternions Y

  private bool mSuspended;//Tells if the Current gameObject can Move

  public float Speed = 6f;//Maximum speed at start when pressing a directional key, acceleration
  public float MaxVelocity = 15f;//Max velocity to be accelerated, after this its speed is clamped to it
  public float CurrVelocity;
  private float SqrMaxV;
  // Use this for initialization
  public void Start()
  {
    mForward = new Vector3(0, 0, 1);
    mLeftRot = -0.7071069f;
    mRightRot = 0.7071069f;

    mSuspended = false;

    //Get sqr to be used against sqr velocity
    SqrMaxV = MaxVelocity * MaxVelocity;
  }

  // Update is called once per frame
  public void Update()
  {
    Vector3 position = transform.position;
    position.z = 0;
    transform.position = position;

    if (mSuspended)
      return;

    if (Input.GetAxis("Horizontal") < 0)//If player moves left
    {
      Quaternion rotation = transform.rotation;
      rotation.y = mLeftRot;//Set rotation left
      transform.rotation = rotation;

      rigidbody.AddForce(-(Speed * 2), 0, 0);
    }

    if (Input.GetAxis("Horizontal") > 0)//If the play moves right
    {
      Quaternion rotation = transform.rotation;
      rotation.y = mRightRot;//Set rotation right
      transform.rotation = rotation;

      rigidbody.AddForce((Speed * 2), 0, 0);
    }

    //Slow to a stop
    if (Input.GetAxis("Horizontal") == 0)
    {
      if (rigidbody.velocity.x > 0)
        rigidbody.AddForce(-(Speed * 2), 0, 0);
      else if (rigidbody.velocity.x < 0)
        rigidbody.AddForce((Speed * 2), 0, 0);
    }

    //Limit velocity by comparing the sqrVel of the player with the SqrMaxV
    if (rigidbody.velocity.sqrMagnitude > SqrMaxV)
    	//Normalizing to one mean this preserves the direction
      rigidbody.velocity = rigidbody.velocity.normalized * MaxVelocity;
		
		CurrVelocity = rigidbody.velocity.magnitude;
  }

  //Stop player from moving
  public void SetSuspension(bool _setting)
  {
    mSuspended = _setting;
  }
}
