/*
 * Checks the reintegration cameras, the pit, the trick floor and the wall blocker. The follow
 * camera's counter, position and shake flags are read after fixed 0.1 s frames, and collisions and
 * triggers are sent by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ReIntegrationTests : Scene
{
	[Fact]
	public void OrientationTriggerTurnsTheFollowCameraAndChangesItsDistance()
	{
		var player = new GameObject("Player");
		player.transform.position = new Vector3(0, 2, 10);
		var follow = Make<ReIntegrationCameraScript>("Camera", typeof(Camera));
		follow.mPlayer = player; follow.mActive = true; follow.mDistance = 5; follow.mTargetDist = 5; follow.mCameraRotSpd = 90; follow.mSpeed = 10;
		var trigger = Make<CameraOrientationTrigger>("Trigger");
		trigger.mCamera = Get<Camera>(follow); trigger.mOrientateX = 30; trigger.mTargetZ = 8;
		Run(1);
		// With mDistance 5, the camera sits 1 above and 5 behind the player at (0, 2, 10).
		Assert.Equal(new Vector3(0, 3, 5), follow.transform.position);
		trigger.gameObject.SendMessage("OnTriggerEnter");
		Run(1);
		// mCameraRotSpd 90 turns 9 degrees per 0.1 s frame, so 30 is reached within 0.5 s.
		// Meanwhile the distance moves to mTargetZ 8, which puts the camera at z 2.
		Assert.Equal(9, follow.mCounter, 3);
		Run(4);
		Assert.False(follow.mIsSpinning);
		Assert.Equal(30, follow.mCounter);
		Assert.Equal(Quaternion.Euler(30, 0, 0).x, follow.transform.rotation.x, 4);
		Assert.Equal(new Vector3(0, 3, 2), follow.transform.position);
		follow.mOrientateX = 300;
		Run(11);
		// Going from 30 to 300 the long way is 270 degrees, which takes 3 s at this speed.
		// Reaching 300 in 1.1 s therefore means turning 90 degrees the other way.
		Assert.Equal(300, follow.mCounter);
	}

	[Fact]
	public void PitShakesTheCameraStopsThePlayerAndDrops()
	{
		var player = Make<FinalLevelMovementScript>("Player", typeof(AudioSource));
		player.mActive = true;
		var shake = Make<CameraEventScript>("Camera", typeof(ReIntegrationCameraScript));
		var follow = Get<ReIntegrationCameraScript>(shake);
		follow.mPlayer = player.gameObject; follow.mActive = true; shake.mPlayer = player.gameObject;
		var pit = Make<PitTriggerScript>("Pit Trigger");
		pit.mPlayer = player.gameObject; pit.mCamera = shake.gameObject; pit.mPit = new GameObject("Pit"); pit.mShakeDuration = 0.5f; pit.mAcc = 1;
		pit.gameObject.SendMessage("OnTriggerEnter");
		// The pit stops the player at once; the follow camera stops on the next frame.
		Assert.False(player.mActive);
		Run(1);
		Assert.False(follow.mActive);
		Assert.True(!shake.mShakeZ && shake.mShakeY);
		Run(1);
		// Shaking alternates between Y and Z each frame.
		Assert.True(shake.mShakeZ && !shake.mShakeY);
		Run(4);
		Assert.True(follow.mActive && player.mActive);
		// After mShakeDuration 0.5, both the player and the follow camera resume, and the pit has
		// dropped to -2.1. A second entry starts no shake.
		Assert.Equal(-2.1f, pit.mPit.transform.position.y, 3);
		pit.gameObject.SendMessage("OnTriggerEnter");
		Run(1);
		Assert.False(shake.mIsShaking);
	}

	[Fact]
	public void Camera2DFollowsItsTargetWithinItsLimits()
	{
		var target = new GameObject("Player");
		target.transform.position = new Vector3(0, 5, 0);
		var camera = Make<Camera2DFollow>("Camera");
		camera.target = target.transform; camera.distance = 10; camera.height = 2;
		target.transform.position = new Vector3(2, 5, 0);
		Run(1);
		// The camera sits mDistance behind and mHeight above the target and looks along (0, -2,
		// 10), normalized.
		Assert.Equal(new Vector3(2, 7, -10), camera.transform.position);
		Vector3 view = camera.transform.rotation * Vector3.forward - new Vector3(0, -2, 10).normalized;
		Assert.True(view.magnitude < 0.001f);
		Quaternion look = camera.transform.rotation;
		target.transform.position = new Vector3(10, 30, 0);
		Run(1);
		// Offsets alone would put the camera at (10, 32, -10). The expected (6, 21, -10), with the
		// rotation unchanged, shows the camera's limits.
		Assert.Equal(new Vector3(6, 21, -10), camera.transform.position);
		Assert.Equal(look, camera.transform.rotation);
	}

	[Fact]
	public void TrickFloorFliesBackWhenThePlayerComesNear()
	{
		var player = new GameObject("Player");
		player.transform.position = new Vector3(0, 0, 20);
		var floor = Make<TrickFloorScript>("Floor", typeof(Collider));
		floor.transform.position = new Vector3(-2, 0, 5);
		floor.mPlayer = player; floor.mDuration = 1; floor.mZDetect = 3; floor.mYDetect = 2;
		Run(2);
		Vector3 away = floor.transform.position;
		// At start the floor is thrown into a distant box with its collider disabled.
		Assert.True(away.x <= -10 && away.x >= -20 && away.y <= -15 && away.y >= -25 && away.z >= 60 && away.z <= 70);
		Assert.False(floor.collider.enabled);
		player.transform.position = new Vector3(0, 1, 6);
		Run(15);
		// With the player within mZDetect 3 and mYDetect 2, the floor flies back and its collider
		// is enabled again.
		Assert.Equal(new Vector3(-2, 0, 5), floor.transform.position);
		Assert.True(floor.collider.enabled);
	}

	[Fact]
	public void WallBlockerSlidesInAndBreaksUnderAPlayerThatCannotJump()
	{
		var player = Make<FinalLevelMovementScript>("Player", typeof(AudioSource));
		player.gameObject.tag = "Player";
		player.transform.position = new Vector3(0, 0, 10);
		var wall = Make<WallBlockerScript>("Wall");
		wall.transform.position = new Vector3(10, 0, 0);
		wall.mPlayer = player.gameObject; wall.mDetectZ = 5; wall.mAccel = 10;
		wall.WallGibPrefab = Make<Renderer>("Gib").gameObject;
		wall.WallGibPrefab.active = false;
		Run(1);
		Assert.Equal(10, wall.transform.position.x);
		player.transform.position = new Vector3(0, 0, 5);
		Run(2);
		// With the player at z 5, the wall slides in: x 7 after two frames and 0 after five, where
		// it stops.
		Assert.Equal(7, wall.transform.position.x, 3);
		Run(3);
		Assert.Equal(0, wall.transform.position.x);
		wall.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
		// A player that can still jump does not break the wall, and the inactive gib prefab is not
		// found among the renderers. After DisableJump the wall is destroyed and one gib clone
		// appears.
		Assert.Empty(Object.FindObjectsOfType(typeof(Renderer)));
		player.BroadcastMessage("DisableJump");
		wall.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
		Run(1);
		Assert.False(wall.gameObject);
		Assert.Equal("Gib(Clone)", Object.FindObjectsOfType(typeof(Renderer)).Single().name);
	}
}
