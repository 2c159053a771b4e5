/*
 * Checks the platformer movement scripts: side scrolling with a ground detector,
 * character-controller walkers, a basher, a runner and a force mover. The detectors are children
 * of the mover and receive trigger events directly, and the controller's isGrounded is set by
 * hand.
 */
using UnityEngine;
using Xunit;

public class PlatformerTests : Scene
{
	[Fact]
	public void SideScrollerRunsClampedAndJumpsOnceFromTheGround()
	{
		var side = Make<Side_Movement>("Character", typeof(Jump));
		var ground = Make<Ground_Detection>("Ground");
		ground.transform.parent = side.transform;
		side.transform.position = new Vector3(0, 0, 3);
		Run(1);
		side.BroadcastMessage("SetSuspension", true);
		Input.SetAxis("Horizontal", -1);
		Run(1);
		// With SetSuspension sent and no ground contact yet, input leaves velocity at zero while z
		// is pulled from 3 to 0. After the ground detector is entered, left input gives an x
		// velocity of -1.2 and turns the character toward -x.
		Assert.Equal(Vector3.zero, side.rigidbody.velocity);
		Assert.Equal(0, side.transform.position.z);
		ground.gameObject.SendMessage("OnTriggerEnter");
		Run(1);
		Assert.Equal(-1.2f, side.rigidbody.velocity.x, 3);
		Assert.True(side.transform.rotation.y < 0);
		Input.SetAxis("Horizontal", 1);
		Run(20);
		// Two seconds of right input raise CurrVelocity to its cap of 15.
		Assert.Equal(15, side.CurrVelocity, 3);
		Input.SetButton("Jump", true);
		Run(1);
		Assert.InRange(side.rigidbody.velocity.y, 6, 8);
		ground.gameObject.SendMessage("OnTriggerExit");
		Input.SetAxis("Horizontal", 0);
		Run(2);
		// Off the ground, holding Jump gives no second jump; vertical velocity stays in the first
		// jump's range.
		Assert.InRange(side.rigidbody.velocity.y, 6, 8);
		Assert.InRange(side.rigidbody.velocity.x, 0, 12);
	}

	[Fact]
	public void PlatformerWalksJumpsOnPressAndIsStoppedByWhatItsDetectorsMeet()
	{
		var mover = Make<Move_Jump>("Character", typeof(CharacterController), typeof(AudioSource));
		mover.CharLegs = Thing("Legs", typeof(Animation));
		var front = Make<Front_Detection>("Front");
		var top = Make<Top_Detection>("Top");
		front.transform.parent = top.transform.parent = mover.transform;
		var controller = Get<CharacterController>(mover);
		controller.isGrounded = true;
		var crate = Thing("Crate", typeof(Collider)).collider;
		Input.SetAxis("Horizontal", 1);
		Run(1);
		// One 0.1 s frame while grounded moves x by 1 and lets y fall 0.4. The legs animation and
		// the audio both play.
		Assert.Equal(new Vector3(1, -0.4f, 0), mover.transform.position);
		Assert.True(mover.CharLegs.animation.isPlaying && mover.audio.isPlaying);
		front.gameObject.SendMessage("OnTriggerEnter", crate);
		Run(1);
		// A crate inside the front detector blocks any further x movement.
		Assert.Equal(1, mover.transform.position.x, 3);
		front.gameObject.SendMessage("OnTriggerExit", crate);
		Input.SetButton("Jump", true);
		Run(1);
		Assert.Equal(0.4f, mover.transform.position.y, 3);
		Run(1);
		// The jump rises to 0.4 and comes back to 0. Jump must be released and pressed again
		// before the next jump.
		Assert.Equal(0, mover.transform.position.y, 3);
		Input.SetButton("Jump", false);
		Run(1);
		Input.SetButton("Jump", true);
		Run(1);
		controller.isGrounded = false;
		top.gameObject.SendMessage("OnTriggerEnter", crate);
		float y = mover.transform.position.y;
		Run(1);
		// While airborne, a crate in the top detector makes y fall 0.8 in one frame.
		Assert.Equal(y - 0.8f, mover.transform.position.y, 3);
		mover.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(Thing("Coveyor Belt Top")));
		Assert.Equal(6.02f, mover.transform.position.x, 3);
	}

	[Fact]
	public void BashMoverRunsJumpsAndDestroysWhatItHits()
	{
		var mover = Make<Move_Bash>("Character", typeof(CharacterController));
		Get<CharacterController>(mover).isGrounded = true;
		Input.SetAxis("Horizontal", 1);
		Input.SetButton("Jump", true);
		Run(1);
		Assert.Equal(new Vector3(1, 1.6f, 0), mover.transform.position);
		var wall = Thing("Wall");
		mover.gameObject.SendMessage("OnCollisionEnter", new Collision(wall));
		Run(1);
		Assert.False(wall);
	}

	[Fact]
	public void RunnerMovesOnTheGroundNeverBehindMinZAndStaysLevel()
	{
		var runner = Make<Move_Jump_Enabled>("Character", typeof(CharacterController));
		runner.mWheel = Thing("Wheel", typeof(Animation));
		Get<CharacterController>(runner).isGrounded = true;
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", -1);
		Input.SetButton("Jump", true);
		Run(1);
		Assert.Equal(1.5f, runner.transform.position.x, 3);
		// Vertical -1 cannot take z below 0. Pressing Jump while the Jump field is false leaves
		// the runner falling to -0.7. Once the field is set, y rises to 1.1 and the tilt is
		// cleared.
		Assert.Equal(0, runner.transform.position.z);
		Assert.Equal(-0.7f, runner.transform.position.y, 3);
		Assert.True(runner.mWheel.animation.isPlaying);
		runner.Jump = true;
		runner.transform.rotation = Quaternion.Euler(0, 0, 30);
		Run(1);
		Assert.Equal(1.1f, runner.transform.position.y, 3);
		Assert.Equal(Quaternion.identity, runner.transform.rotation);
	}

	[Fact]
	public void DirMovementPushesAlongTheAxesUpToItsMaxVelocity()
	{
		var mover = Make<Dir_Movement>("Character", typeof(Rigidbody));
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", -1);
		Run(1);
		// Each axis adds 2 to the velocity per frame until its magnitude is clamped at 15.
		Assert.Equal(new Vector3(2, 0, -2), mover.rigidbody.velocity);
		Run(10);
		Assert.Equal(15, mover.rigidbody.velocity.magnitude, 3);
	}
}
