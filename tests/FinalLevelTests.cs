/*
 * Checks the final level's player, camera, event door, screen and claw-load scripts by running 0.1
 * s frames and sending trigger and collision events by hand. The expected values follow from the
 * speeds set in each test, so changing a speed or a frame count shifts the asserted numbers.
 */
using UnityEngine;
using Xunit;

public class FinalLevelTests : Scene
{
	[Fact]
	public void PlayerWalksTurnsAndJumpsOnlyFromTheFloor()
	{
		var player = Make<FinalLevelMovementScript>("Player", typeof(AudioSource), typeof(Rigidbody));
		var step = new AudioClip();
		player.mActive = true; player.mStep2 = step; player.mLegs = Make<Animation>("Legs").gameObject;
		Input.SetAxis("Vertical", 1);
		Run(1);
		// One 0.1 s frame of forward input moves the player 0.5 along z. One second of turning
		// input then faces it along +x, a 90-degree turn.
		Assert.Equal(new Vector3(0, 0, 0.5f), player.transform.position);
		Assert.True(player.mLegs.animation.isPlaying && player.audio.isPlaying && player.audio.clip == step);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 1);
		Run(10);
		Input.SetAxis("Horizontal", 0);
		Assert.True((player.transform.rotation * Vector3.forward - new Vector3(1, 0, 0)).magnitude < 0.001f);
		Input.SetButton("Jump", true);
		Run(2);
		// Holding Jump for two frames lifts velocity to 10 only once. Each floor collision allows
		// one more jump, to 20, until DisableJump; after that neither jumping nor the step sound
		// resumes.
		Assert.Equal(10, player.rigidbody.velocity.y);
		Assert.False(player.mLegs.animation.isPlaying);
		var floor = new Collision(new GameObject("Floor") { tag = "Floor" });
		player.gameObject.SendMessage("OnCollisionEnter", floor);
		Run(1);
		Assert.Equal(20, player.rigidbody.velocity.y);
		player.gameObject.SendMessage("OnCollisionEnter", floor);
		player.BroadcastMessage("DisableJump");
		player.audio.Stop();
		Input.SetAxis("Vertical", 1);
		Run(1);
		Assert.Equal(20, player.rigidbody.velocity.y);
		Assert.False(player.audio.isPlaying);
	}

	[Fact]
	public void CameraTriggerSendsTheCameraThereAndResetBringsItBack()
	{
		var camera = Make<FinalLevelCameraScript>("Camera", typeof(Camera));
		camera.mVelocity = 10; camera.mCameraRotSpd = 90;
		var trigger = Make<CameraTriggerScript>("Trigger");
		trigger.mCamera = Get<Camera>(camera); trigger.mTargetPosition = new Vector3(0, 0, 5); trigger.mOrientateY = -30;
		Run(1);
		trigger.gameObject.SendMessage("OnTriggerEnter");
		Run(6);
		// In 0.6 s the camera covers 5 units at mVelocity 10 and turns 30 degrees at 90 degrees
		// per second, keeping a pitch of 10 in its final rotation.
		Assert.Equal(new Vector3(0, 0, 5), camera.transform.position);
		Assert.Equal(-30, camera.mCounter);
		Assert.Equal(Quaternion.Euler(10, -30, 0).y, camera.transform.rotation.y, 4);
		camera.reset();
		Run(6);
		Assert.Equal(Vector3.zero, camera.transform.position);
		Assert.Equal(0, camera.mCounter);
		camera.mOrientateY = 270;
		// A 270-degree turn at 90 degrees per second would take 3 s. Reaching 270 within 1.1 s
		// therefore means the counter is expected to get there by turning 90 degrees the other
		// way.
		Run(11);
		Assert.Equal(270, camera.mCounter);
	}

	[Fact]
	public void EventOneLightsUpAndOpensTheDoorThatShutsBehindThePlayer()
	{
		var player = Make<FinalLevelMovementScript>("Player", typeof(AudioSource));
		var evt = Make<Event1TriggerScript>("Event 1");
		evt.mPlayer = player.gameObject;
		var lamp = Make<LightScript>("Lamp", typeof(Light));
		lamp.mTrigger = evt.gameObject;
		var close = Make<DoorTriggerScript>("Door Trigger");
		close.mPlayer = player.gameObject; close.mOrientation = 90;
		var door = Make<DoorBehaviorScript>("Door");
		door.mSpeed = 2; door.mTrigger = evt.gameObject; door.mCloseTrigger = close.gameObject;
		Run(1);
		Assert.False(lamp.light.enabled);
		evt.gameObject.SendMessage("OnTriggerEnter");
		// Half a second after the event, mSpeed 2 has lowered the door to -1, and the player and
		// the lamp are on.
		Run(5);
		Assert.True(player.mActive && lamp.light.enabled);
		Assert.Equal(-1, door.transform.position.y, 3);
		close.gameObject.SendMessage("OnTriggerEnter");
		Run(1);
		// The close trigger drops the door to -4.8 and moves the player from control to auto-move
		// along mOrientation 90, covering 0.5 in x per frame. After 3 s the door is back at the
		// origin.
		Assert.Equal(-4.8f, door.transform.position.y, 3);
		Assert.True(!player.mActive && player.mAutoMove);
		Assert.Equal(0.5f, player.transform.position.x, 3);
		Run(30);
		Assert.Equal(Vector3.zero, door.transform.position);
	}

	[Fact]
	public void ScreenRisesAfterItsDelay()
	{
		var screen = Make<ScreenScript>("Screen");
		screen.mDelay = 0.2f; screen.mTargetY = 3; screen.mSpeed = 10;
		Run(2);
		Assert.Equal(0, screen.transform.position.y);
		Run(1);
		// The first two frames cover mDelay 0.2. The third moves 10 × 0.1 = 1, and three more
		// would reach 4 but stop at mTargetY 3.
		Assert.Equal(1, screen.transform.position.y, 3);
		Run(3);
		Assert.Equal(3, screen.transform.position.y);
	}

	[Fact]
	public void ReattachedLoadOpensTheGatesAndTheClawGoesDown()
	{
		var claw = Make<JointMovementScript>("Claw", typeof(AudioSource), typeof(Rigidbody));
		claw.mLoopCrane = new AudioClip();
		var load = Make<ReAttachedEventScript>("Load", typeof(Rigidbody));
		load.transform.position = new Vector3(0, 1, 0);
		load.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		load.mRigidBody = claw.rigidbody;
		load.mGateLeft = Make<GateScript>("Gate Left").gameObject;
		load.mGateRight = Make<GateScript>("Gate Right").gameObject;
		var left = Get<GateScript>(load.mGateLeft.transform);
		var right = Get<GateScript>(load.mGateRight.transform);
		left.mTargetX = -4; left.mClaw = claw.gameObject; right.mTargetX = 4; right.mClaw = claw.gameObject;
		Run(1);
		// No joint forms while the load is away from the claw. Touching the claw attaches the load
		// and unfreezes it.
		Assert.Null(load.GetComponent(typeof(FixedJoint)));
		load.transform.position = Vector3.zero;
		Run(1);
		load.gameObject.SendMessage("OnCollisionEnter", new Collision(claw.gameObject));
		Assert.Equal(claw.rigidbody, Get<FixedJoint>(load).connectedBody);
		Assert.Equal(RigidbodyConstraints.None, load.rigidbody.constraints);
		// Over 2.1 s the gates reach their mTargetX with at most 0.3 of overshoot. The claw starts
		// down toward y -10 with the looping crane sound.
		Run(21);
		Assert.InRange(left.transform.position.x, -4.3f, -4);
		Assert.InRange(right.transform.position.x, 4, 4.3f);
		Assert.True(claw.mIsMoving && claw.audio.isPlaying && claw.audio.loop && claw.audio.clip == claw.mLoopCrane);
		Assert.Equal(-10, claw.mTargetPosition.y);
	}
}
