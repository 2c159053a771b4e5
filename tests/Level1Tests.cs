/*
 * Checks the first level's claw, NPC, tiles, round logic, laser, transition, gates and smaller
 * effects. Each test sets the script's fields by hand, advances a fixed number of frames and sends
 * events directly. Every expected position and value is traced from those field values and the
 * frame length.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests : Scene
{
	[Fact]
	public void ClawStepsOneGridCellWithinLimitsAndDropsTheLoadBeforeTheFurnace()
	{
		var claw = Make<JointMovementScript>("Claw", typeof(AudioSource), typeof(FixedJoint));
		AudioClip start = new AudioClip(), loop = new AudioClip(), stop = new AudioClip();
		claw.mStartCrane = start; claw.mLoopCrane = loop; claw.mEndCrane = stop; claw.mJoint = Get<FixedJoint>(claw);
		claw.mGridSize = 2; claw.mAcceleration = 1; claw.mDrag = 0.9f; claw.mFBLimit = 3; claw.mFurnaceX = 1;
		Input.SetAxis("Vertical", 1);
		Run(1);
		Input.SetAxis("Vertical", 0);
		// With mGridSize 2, one forward press aims the claw a single cell ahead, at z 2, and the
		// loop clip plays while it moves.
		Assert.Equal(new Vector3(0, 0, 2), claw.mTargetPosition);
		Assert.True(claw.audio.isPlaying && claw.audio.loop && claw.audio.clip == loop);
		Run(1);
		Assert.Equal(0.09f, claw.transform.position.z, 4);
		Run(30);
		// After 3 s the claw has settled on that cell. It has played the start and end clips as
		// one-shots and stopped the loop.
		Assert.Equal(new Vector3(0, 0, 2), claw.transform.position);
		Assert.Equal(new[] { start, stop }, claw.audio.oneShots);
		Assert.False(claw.audio.isPlaying);
		Input.SetAxis("Vertical", 1);
		Run(1);
		// From z 2 the next cell, z 4, lies beyond mFBLimit 3, so forward input is expected to
		// start no move.
		Assert.False(claw.mIsMoving);
		Input.SetButton("Jump", true);
		Run(1);
		// With the claw at x 0, short of mFurnaceX 1, jumping releases the load by setting the
		// joint's breakForce to 0.
		Assert.Equal(0, claw.mJoint.breakForce);
	}

	[Fact]
	public void NpcClawFollowsUntilItsTriggerThenWalksItsTargets()
	{
		var leader = new GameObject("Player");
		var npc = Make<JointMovementScript>("NPC", typeof(AudioSource));
		npc.transform.position = new Vector3(0, 0, 2.1f);
		npc.mIsNPC = true; npc.mIsFollow = true; npc.mFollow = leader; npc.mFollowDist = new Vector3(0, 0, 2);
		npc.mNPCTargets = new[] { new Vector3(0, 0, 4), new Vector3(1, 0, 4) };
		npc.mAcceleration = 1; npc.mDrag = 0.9f;
		Make<NPCTriggerScript>("NPC Trigger").mNPC = npc.gameObject;
		Run(1);
		// While following, the NPC keeps mFollowDist behind the leader: z 2 with the leader at 0,
		// then 2.5 once the leader moves to 0.5.
		Assert.Equal(2, npc.transform.position.z);
		leader.transform.position = new Vector3(0, 0, 0.5f);
		Run(1);
		Assert.Equal(2.5f, npc.transform.position.z);
		GameObject.FindObjectsOfType(typeof(NPCTriggerScript)).Cast<Component>().Single().gameObject.SendMessage("OnTriggerEnter");
		Run(60);
		// After the trigger, 6 s is enough to walk both targets. mIndex ends at 2, the number of
		// targets.
		Assert.Equal(new Vector3(1, 0, 4), npc.transform.position);
		Assert.Equal(2, npc.mIndex);
	}

	[Fact]
	public void TileSlidesToItsStopAndAfterAFlushGoesOnAndBackToItsStart()
	{
		var tile = Make<BasicTileBehaviorScript>("Tile");
		tile.transform.position = new Vector3(0, 0, 10);
		tile.mVelocity = 2; tile.mTier1Dist = 2; tile.mTier2Dist = 3; tile.mTargetY = -1;
		Run(1, 0.5f);
		// After one 0.5 s frame at mVelocity 2, the tile is at z 9 and its created light is 3
		// above it.
		Assert.Equal(new Vector3(0, 3, 9), tile.mLight.transform.position);
		Assert.True(tile.mLight.light.type == LightType.Spot && tile.mLight.light.color.Equals(Color.red));
		Run(3, 0.5f);
		// Two seconds of travel would carry it 4 units, but it stops at z 8, which is mTier1Dist 2
		// from its start at 10.
		Assert.Equal(new Vector3(0, 0, 8), tile.transform.position);
		Assert.Equal(5, tile.mLight.light.range);
		tile.BroadcastMessage("ToggleTile");
		tile.BroadcastMessage("Flush", new GameObject("Controller"));
		Run(1, 0.5f);
		// A toggle and a flush drop the tile to mTargetY -1, move it one step on to z 7 and set
		// the light's range to 0. The tile then returns to its start.
		Assert.Equal(new Vector3(0, -1, 7), tile.transform.position);
		Assert.Equal(0, tile.mLight.light.range);
		Run(3, 0.5f);
		Assert.Equal(new Vector3(0, 0, 10), tile.transform.position);
	}

	[Fact]
	public void RoundGoesOnWhileATargetIsHitAndEndsOtherwise()
	{
		var claw = Make<JointMovementScript>("Claw", typeof(AudioSource), typeof(FixedJoint));
		claw.mJoint = Get<FixedJoint>(claw);
		var tiles = new[] { 0, 2 }.Select(x => Make<BasicTileBehaviorScript>("Tile", typeof(TileScript))).ToArray();
		tiles[1].transform.position = new Vector3(2, 0, 0);
		var laser = Make<LaserScript>("Laser", typeof(Light));
		laser.transform.position = new Vector3(9, 0, 9);
		foreach (var t in tiles) { Get<TileScript>(t).mLight = laser.gameObject; t.mTargetY = -1; }
		var game = Make<Level1GameScript>("Controller", typeof(GameEndScript), typeof(Rigidbody));
		game.mObjects = tiles.Select(t => t.gameObject).ToArray();
		var end = Get<GameEndScript>(game);
		end.mClaw = claw.gameObject;
		end.mTimer = 5;
		Get<Rigidbody>(game).useGravity = false;

		Run(1);
		// Exactly one tile becomes the target and shows green. Toggling it lowers it to mTargetY
		// at once.
		Assert.Equal(1, game.mTargetCount);
		var target = tiles.Single(t => t.mIsTarget);
		Assert.Equal(Color.green, target.mLight.light.color);
		target.BroadcastMessage("ToggleTile");
		Assert.Equal(-1, target.transform.position.y);
		Run(2);
		// Hitting the target keeps the round going: the count is still 1, the round has not ended,
		// toggles are cleared and the other tile is red.
		Assert.Equal(1, game.mTargetCount);
		Assert.False(end.mIsEnded);
		Assert.All(tiles, t => Assert.False(Get<TileScript>(t).mIsToggled));
		Assert.Equal(Color.red, tiles.Single(t => !t.mIsTarget).mLight.light.color);

		tiles.Single(t => !t.mIsTarget).BroadcastMessage("ToggleTile");
		Run(2);
		// Hitting the non-target ends the round. Gravity turns on for the controller, the tile
		// lights go dark, the claw's joint is released and mTimer counts down from 5.
		Assert.True(end.mIsEnded);
		Assert.True(Get<Rigidbody>(game).useGravity);
		Assert.All(tiles, t => Assert.Equal(0, t.mLight.light.intensity));
		Assert.Equal(0, claw.mJoint.breakForce);
		Assert.True(end.mTimer < 5);
	}

	[Fact]
	public void LaserTurnsGreenOverATileAndItsShotTogglesTheLightAndVolumeButton()
	{
		var laser = Make<LaserScript>("Laser", typeof(Light));
		laser.transform.position = new Vector3(0, 2, 0);
		var shot = Make<LaserProjectileScript>("Laser Projectile", typeof(AudioSource));
		AudioClip fire = new AudioClip(), beep1 = new AudioClip(), beep2 = new AudioClip();
		shot.mPlayer = laser.gameObject; shot.mSpeed = 10; shot.mHit = true; shot.mLaserShot = fire; shot.mAudioBeep = new[] { beep1, beep2 };
		var button = Make<TileScript>("Button", typeof(LightBtnScript), typeof(VolumeScript));
		button.mLight = laser.gameObject; button.mLaserProjectile = shot.gameObject; button.mDimension = 1;
		var lamp = Make<Light>("Lamp");
		Get<LightBtnScript>(button).mLight = lamp;
		Get<VolumeScript>(button).mLight = lamp;
		Run(2);
		// With mDimension 1, the laser is green above the button at the origin and red at x 3.
		Assert.Equal(Color.green, laser.light.color);
		laser.transform.position = new Vector3(3, 2, 0);
		Run(2);
		Assert.Equal(Color.red, laser.light.color);
		laser.transform.position = new Vector3(0, 2, 0);
		Input.SetButton("Jump", true);
		Run(1);
		Assert.True(shot.mFlying);
		Input.SetButton("Jump", false);
		Run(3);
		// Each one-frame Jump press fires one shot. Its hits toggle the lamp (0, then 0.75) and
		// the volume (0, then 1), and a different beep clip follows each fire clip.
		Assert.Equal(0, lamp.intensity);
		Assert.Equal(0, AudioListener.volume);
		Input.SetButton("Jump", true);
		Run(1);
		Input.SetButton("Jump", false);
		Run(3);
		Assert.Equal(0.75f, lamp.intensity);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { fire, beep1, fire, beep2 }, shot.audio.oneShots);
	}

	[Fact]
	public void ClawPastTheTransitionSendsClawAndCameraToTheNextArea()
	{
		var claw = Make<JointMovementScript>("Claw", typeof(AudioSource));
		claw.transform.position = new Vector3(12, 4, 0);
		var player = Make<JointMovementScript>("Player");
		var camera = Make<CameraScript>("Camera");
		camera.transform.position = new Vector3(0, 10, -10);
		camera.mVelocity = 100;
		var gate = Make<Level1Transition>("Transition");
		gate.transform.position = new Vector3(30, 0, 5);
		gate.mTransitionX = 10; gate.mClaw = claw.gameObject; gate.mPlayer = player.gameObject; gate.mCamera = camera.gameObject;
		Run(1);
		// The claw at x 12 is past mTransitionX 10. The player is therefore sent to the
		// transition's position, and the claw to x 25 with new limits of 20 and 30.
		Assert.Equal(new Vector3(30, 0, 5), player.mTargetPosition);
		Assert.Equal(new Vector3(25, 4, 0), claw.mTargetPosition);
		Assert.True(claw.mIsMoving && claw.mLLimit == 20 && claw.mRLimit == 30);
		Assert.True(camera.mCameraMove);
		Run(5);
		// At mVelocity 100 the camera reaches x 25 within 0.5 s, keeping its y and z, and then
		// clears mCameraMove.
		Assert.Equal(new Vector3(25, 10, -10), camera.transform.position);
		Assert.False(camera.mCameraMove);
	}

	[Fact]
	public void GateOpensWhileThePlayerIsNearAndClosesWhenHeLeaves()
	{
		var player = new GameObject("Player");
		player.transform.position = new Vector3(20, 0, 0);
		var gate = Make<GateBehavior>("Gate", typeof(AudioSource));
		AudioClip open = new AudioClip(), close = new AudioClip();
		gate.mPlayer = player; gate.mProximity = 5; gate.mVelocity = 10; gate.mOpenPos = new Vector3(0, 4, 0);
		gate.mAudioOpen = open; gate.mAudioClose = close;
		Run(2);
		player.transform.position = new Vector3(3, 0, 0);
		Run(1);
		// The player at distance 3, inside mProximity 5, opens the gate with a looping open clip.
		// At mVelocity 10 the gate reaches (0, 4, 0) and stops the sound. At distance 6 it closes
		// again with the close clip.
		Assert.True(gate.audio.isPlaying && gate.audio.loop && gate.audio.clip == open);
		Run(5);
		Assert.Equal(new Vector3(0, 4, 0), gate.transform.position);
		Assert.False(gate.audio.isPlaying);
		player.transform.position = new Vector3(-6, 0, 0);
		Run(6);
		Assert.Equal(Vector3.zero, gate.transform.position);
		Assert.Equal(close, gate.audio.clip);
	}

	[Fact]
	public void FireFlickersBetweenItsLimits()
	{
		var fire = Make<FireScript>("Fire", typeof(Light));
		fire.mMinInt = 0.5f; fire.mMaxInt = 1.5f; fire.mFlickerSpeed = 5; fire.mFlicker = true;
		Run(2);
		// Intensity steps 0.5 per 0.1 s frame (mFlickerSpeed 5) and overshoots each limit by one
		// step before mFlicker flips. It climbs to 2 against mMaxInt 1.5, then falls to 0 against
		// mMinInt 0.5.
		Assert.Equal(2, fire.light.intensity, 3);
		Assert.False(fire.mFlicker);
		Run(4);
		Assert.Equal(0, fire.light.intensity, 3);
		Assert.True(fire.mFlicker);
	}

	[Fact]
	public void KeyXSwitchesTheLightOncePerPress()
	{
		var toggle = Make<LightToggleScript>("Lamp", typeof(Light));
		toggle.mLight = toggle.light;
		Input.SetButton("x", true);
		Run(2);
		// Holding x for two frames switches the light only once; a new press switches it back.
		Assert.False(toggle.mLight.enabled);
		Input.SetButton("x", false);
		Input.SetButton("x", true);
		Run(1);
		Assert.True(toggle.mLight.enabled);
	}

	[Fact]
	public void ShadowStaysUnderItsParent()
	{
		var shadow = Make<ShadowScript>("Shadow");
		shadow.mParent = new GameObject("Claw");
		shadow.mParent.transform.position = new Vector3(3, 5, 4);
		Run(1);
		Assert.Equal(new Vector3(3, 0.1f, 4), shadow.transform.position);
	}

	[Fact]
	public void EnteringTheExitQuits()
	{
		Make<ExitScript>("Exit").gameObject.SendMessage("OnTriggerEnter");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void WallPieceFliesBackFromFarAwayAndThenCollides()
	{
		var piece = Make<WallBehaviorScript>("Wall Piece", typeof(Collider));
		piece.transform.position = new Vector3(-1, 2, 3);
		piece.mDuration = 1;
		Run(1);
		// At start the piece is thrown far off with its collider disabled. Within 4 s it returns
		// to where it was placed and its collider is enabled again.
		Assert.InRange(piece.transform.position.x, -50, -35);
		Assert.InRange(piece.transform.position.z, 35, 50);
		Assert.False(piece.collider.enabled);
		Run(40);
		Assert.Equal(new Vector3(-1, 2, 3), piece.transform.position);
		Assert.True(piece.collider.enabled);
	}
}
