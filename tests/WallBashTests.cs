/*
 * Checks the wall-bash level: the area trigger and AI runner, wall pieces, reactivating walls,
 * smash counters, the tunnel spawner, exit triggers and rotation movers. Gib makes an inactive
 * prefab, and Gibs counts its clones by name. Frames run for 0.1 s or 0.2 s, and the expected
 * numbers depend on which.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class WallBashTests : Scene
{
	static GameObject Gib()
	{
		var gib = Thing("Gib", typeof(Renderer));
		gib.active = false;
		return gib;
	}

	static int Gibs() { return Object.FindObjectsOfType(typeof(Renderer)).Count(r => r.name == "Gib(Clone)"); }

	[Fact]
	public void AreaTriggerSendsTheAiRunningIntoWallsUntilTheSuckTriggerTakesItAndItRespawns()
	{
		var ai = Make<Wall_Bash_AI>("AI", typeof(Rigidbody), typeof(Collider));
		ai.WallGibPrefab = Gib();
		var mesh = Thing("AI Mesh", typeof(Renderer));
		mesh.transform.parent = ai.transform;
		var suck = Make<AI_Trigger>("AI Trigger");
		suck.AI = ai.gameObject; suck.SuckTime = 0.5f;
		var area = Make<Area_Wall_Trigger>("Area");
		var block = Thing("Wall Block", typeof(Renderer), typeof(Collider));
		block.transform.parent = area.transform;
		block.renderer.enabled = block.collider.enabled = false;
		area.AI = ai.gameObject; area.AITrigger = suck.gameObject; area.StartX = 5; area.StartY = 1; area.StartZ = 20; area.TriggerStartZ = -10;
		Run(1);
		area.gameObject.SendMessage("OnTriggerEnter", Thing("Character", typeof(Collider)).collider);
		// Entering the area shows and enables the hidden wall block and turns on the AI's gravity.
		// It also moves the suck trigger to TriggerStartZ -10.
		Assert.True(block.renderer.enabled && block.collider.enabled && ai.rigidbody.useGravity);
		Assert.Equal(new Vector3(0, 0, -10), suck.transform.position);
		Run(1);
		Assert.Equal(new Vector3(5, 1, 20), ai.transform.position);
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision(Thing("Floor")));
		Run(1);
		// After one frame the AI is at its start. Once it touches the floor, one frame carries it
		// to (-12, 0.9, 19.5) with moveSpeed 5.5.
		Assert.Equal(new Vector3(-12, 0.9f, 19.5f), ai.transform.position);
		Assert.Equal(5.5f, ai.moveSpeed);
		var wall = Thing("Wall AI", typeof(Renderer), typeof(Collider));
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision(wall));
		// Hitting a Wall AI hides it, spawns one gib and drops moveSpeed to 3.
		Assert.True(!wall.renderer.enabled && !wall.collider.enabled && Gibs() == 1);
		Assert.Equal(3, ai.moveSpeed);
		ai.rigidbody.velocity = new Vector3(0, 0, -3);
		suck.gameObject.SendMessage("OnTriggerEnter", ai.collider);
		Run(6);
		Assert.Equal(Vector3.zero, ai.rigidbody.velocity);
		// Inside the suck trigger the AI stops, rises 3 to y 3.9 and hides its mesh. 3.5 s later
		// it is back at its start and shown again.
		Assert.Equal(new Vector3(-12, 3.9f, 19.5f), ai.transform.position);
		Assert.False(mesh.renderer.enabled);
		Run(35);
		Assert.Equal(new Vector3(5, 1, 20), ai.transform.position);
		Assert.True(mesh.renderer.enabled);
		area.DirectionChange = true;
		area.gameObject.SendMessage("OnTriggerEnter", Thing("Character", typeof(Collider)).collider);
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision(Thing("Floor")));
		Run(1);
		// With DirectionChange set, touching the floor moves the AI the other way, raising z from
		// 20 to 20.8.
		Assert.Equal(20.8f, ai.transform.position.z, 3);
	}

	[Fact]
	public void WallPiecesLetThePlayersThroughAndVanish()
	{
		var gibs = new GameObject("Gibs");
		var piece = Make<Wall_Pieces>("Piece", typeof(Collider));
		piece.transform.parent = gibs.transform;
		piece.Timer = 0.3f;
		GameObject character = Thing("Character", typeof(Collider)), wall = Thing("Wall", typeof(Collider));
		piece.gameObject.SendMessage("OnCollisionEnter", new Collision(character));
		piece.gameObject.SendMessage("OnCollisionEnter", new Collision(wall));
		// A piece ignores the Character but still collides with the Wall. After 0.4 s, past Timer
		// 0.3, the piece and its parent are both gone.
		Assert.True(Physics.GetIgnoreCollision(piece.collider, character.collider));
		Assert.False(Physics.GetIgnoreCollision(piece.collider, wall.collider));
		Run(2);
		Assert.True(gibs);
		Run(2);
		Assert.False(gibs || piece);
	}

	[Fact]
	public void HiddenWallDropsBackInAfterItsTimer()
	{
		var wall = Make<Wall_Reactivate>("Wall AI", typeof(Renderer), typeof(Collider));
		wall.ReactiveTimer = 0.25f; wall.StartY = 20; wall.DropSpeed = 10; wall.StopHeight = 15;
		wall.renderer.enabled = wall.collider.enabled = false;
		Run(2);
		Assert.False(wall.renderer.enabled);
		Run(1);
		Assert.True(wall.renderer.enabled && wall.collider.enabled);
		// At 0.2 s, before ReactiveTimer 0.25, the wall stays hidden. At 0.3 s it shows at 20 − 10
		// × 0.1 = 19. After 0.7 s more it would reach 12 but stops at StopHeight 15.
		Assert.Equal(19, wall.transform.position.y, 3);
		Run(7);
		Assert.Equal(15, wall.transform.position.y, 3);
	}

	[Fact]
	public void PushingIntoAWallLongEnoughSmashesIt()
	{
		var smash = Make<Wall_Smash>("Character");
		smash.HitCountDuration = 3;
		var wall = Thing("Wall");
		var hit = new Collision(wall, new Vector3(0.5f, 0, 0));
		Input.SetAxis("Horizontal", 1);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		smash.gameObject.SendMessage("OnCollisionExit");
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		Input.SetAxis("Horizontal", 0);
		Run(1);
		Input.SetAxis("Horizontal", 1);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		Run(1);
		// A smash needs HitCountDuration 3 consecutive stays. Two stays and then an exit reset the
		// count, and two more followed by a frame with no horizontal input reset it again. The
		// next two leave the wall standing, and the third smashes it.
		Assert.True(wall);
		smash.gameObject.SendMessage("OnCollisionStay", hit);
		Run(1);
		Assert.False(wall);
	}

	[Fact]
	public void SmashAiPushesOnFromTheFloorHidesWallsAndResetsWhenHidden()
	{
		var ai = Make<Wall_Smash_AI>("AI", typeof(Rigidbody), typeof(Renderer));
		ai.StartX = 1; ai.StartY = 2; ai.StartZ = 3;
		Run(1);
		Assert.Equal(Vector3.zero, ai.rigidbody.velocity);
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision(Thing("Floor")));
		Run(1);
		// Velocity stays at zero until the floor is touched, and then its z reaches -1.5.
		Assert.Equal(-1.5f, ai.rigidbody.velocity.z, 3);
		var wall = Thing("Wall AI", typeof(Renderer), typeof(Collider));
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision(wall));
		Assert.False(wall.renderer.enabled || wall.collider.enabled);
		ai.renderer.enabled = false;
		Run(1);
		// Once its renderer is disabled, the AI returns to StartX, StartY, StartZ and shows again.
		Assert.Equal(new Vector3(1, 2, 3), ai.transform.position);
		Assert.True(ai.renderer.enabled);
	}

	[Fact]
	public void DestroyedTunnelSpawnerMovesTheTunnelToItsPlace()
	{
		var spawner = Make<Spawn_Tunnel>("Tunnel Spawner");
		spawner.transform.position = new Vector3(4, 0, 9);
		spawner.Tunnel = new GameObject("Tunnel");
		Object.Destroy(spawner.gameObject);
		Run(1);
		// Destroying the spawner places the tunnel at the spawner's position.
		Assert.Equal(new Vector3(4, 0, 9), spawner.Tunnel.transform.position);
	}

	[Fact]
	public void ExitsReloadTheRunOrLogForTheCharacterOnly()
	{
		var log = new StringWriter();
		System.Console.SetOut(log);
		Application.loadedLevel = 3;
		var run = Make<Exit_InfiniteRun_Trigger>("Run Exit").gameObject;
		var maze = Make<Exit_Maze_Trigger>("Maze Exit").gameObject;
		var platformer = Make<Exit_Platformer_Trigger>("Platformer Exit").gameObject;
		Collider box = Thing("Box", typeof(Collider)).collider, character = Thing("Character", typeof(Collider)).collider;
		foreach (var exit in new[] { run, maze, platformer }) exit.SendMessage("OnTriggerEnter", box);
		Assert.Null(Application.requestedLevel);
		Assert.Equal("", log.ToString());
		foreach (var exit in new[] { run, maze, platformer }) exit.SendMessage("OnTriggerEnter", character);
		// A Box collider does nothing at any exit. The Character makes the run exit request the
		// current level, 3, as a string. The maze and platformer exits each log one line, in that
		// order, and the trailing newline gives the final empty part.
		Assert.Equal("3", Application.requestedLevel);
		Assert.Equal(new[] { "Hit and Exit Mazeeeeeeeee", "Hit and Exit", "" }, log.ToString().Split(System.Environment.NewLine));
	}

	[Fact]
	public void TankMoveSpeedsUpAlongItsFacingAndTurns()
	{
		var tank = Make<Rotation_Movement>("Character");
		tank.startMoveSpeed = 5; tank.moveSpeedIncrement = 0.5f; tank.topSpeed = 6;
		Input.SetAxis("Vertical", 1);
		Run(4, 0.2f);
		// Speed is used first and then raised by moveSpeedIncrement, capped at topSpeed. Over four
		// 0.2 s frames that gives speeds of 5, 5.5, 6 and 6, so z = 1 + 1.1 + 1.2 + 1.2 = 4.5.
		Assert.Equal(4.5f, tank.transform.position.z, 3);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 1);
		Run(5, 0.2f);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Run(1, 0.2f);
		// One second of turning faces +x. The next forward frame covers 1 = 5 × 0.2, so the speed
		// went back to startMoveSpeed when forward input stopped.
		Assert.Equal(1, tank.transform.position.x, 3);
		Assert.Equal(4.5f, tank.transform.position.z, 3);
	}

	[Fact]
	public void BashMoveTakesWheelsBashesFastAndTurnsTheTunnelAtTheLastWall()
	{
		var player = Make<Rotation_Movement_Bash>("Character");
		foreach (var name in new[] { "MCWheel", "MCWheel_Main" }) Thing(name, typeof(Renderer)).transform.parent = player.transform;
		player.mWheel = Thing("Wheel", typeof(Animation));
		player.Tunnel = new GameObject("Tunnel");
		player.WallGibPrefab = Gib();
		player.moveSpeedIncrement = 1;
		Run(1);
		Assert.False(player.transform.Find("MCWheel").renderer.enabled);
		var wheels = Thing("Wheels", typeof(Collider));
		player.gameObject.SendMessage("OnTriggerEnter", wheels.collider);
		// Both wheel renderers are hidden after the first frame. Touching the Wheels collider
		// shows MCWheel_Main.
		Assert.True(player.transform.Find("MCWheel_Main").renderer.enabled);
		Input.SetAxis("Vertical", 1);
		Run(12, 0.2f);
		Assert.False(wheels);
		Assert.Equal(15, player.moveSpeed);
		// After 2.4 s moveSpeed is 15, and the wheel animation runs at half of it, 7.5.
		Assert.Equal(7.5f, player.mWheel.animation["WheelsRotation"].speed);
		var wall = Thing("Wall");
		player.gameObject.SendMessage("OnCollisionEnter", new Collision(wall));
		// A wall hit takes 2.5 off the speed, and the wall is gone after the next frame.
		Assert.Equal(12.5f, player.moveSpeed);
		var last = Thing("Last Left Wall");
		last.transform.position = new Vector3(2, 0, 30);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision(last));
		Run(1, 0.2f);
		Assert.True(last && !wall);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision(last));
		Run(1, 0.2f);
		// The Last Left Wall survives its first hit and breaks on the second, making two gibs in
		// all. The tunnel is then set to (2, 0, 15) and turned to face +x.
		Assert.False(last);
		Assert.Equal(2, Gibs());
		Assert.Equal(new Vector3(2, 0, 15), player.Tunnel.transform.position);
		Assert.True((player.Tunnel.transform.rotation * Vector3.forward - new Vector3(1, 0, 0)).magnitude < 0.001f);
	}

	[Fact]
	public void SideAndVerticalBashersBreakWallsOnlyPushingForwardFastEnough()
	{
		var side = Make<Rotation_Movement_Bash2>("Character");
		side.transform.rotation = Quaternion.Euler(0, 90, 0);
		side.mWheel = Thing("Wheel", typeof(Animation));
		side.wallBashSpeed = 5.4f;
		var up = Make<PlatFormer_Bash>("Climber");
		up.wallBashSpeed = 5.4f;
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", 1);
		Run(1, 0.2f);
		// The side basher, rotated 90 degrees, moves along x, and the climber moves up y. Each
		// covers 1 in a 0.2 s frame.
		Assert.Equal(1, side.transform.position.x, 3);
		Assert.Equal(1, up.transform.position.y, 3);
		Input.SetAxis("Horizontal", -1);
		Input.SetAxis("Vertical", -1);
		GameObject wall1 = Thing("Wall"), wall2 = Thing("Wall");
		side.gameObject.SendMessage("OnCollisionEnter", new Collision(wall1));
		up.gameObject.SendMessage("OnCollisionEnter", new Collision(wall2));
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", 1);
		Run(1, 0.2f);
		Assert.True(wall1 && wall2);
		side.gameObject.SendMessage("OnCollisionEnter", new Collision(wall1));
		up.gameObject.SendMessage("OnCollisionEnter", new Collision(wall2));
		Run(1, 0.2f);
		// Walls hit while input is reversed survive. Hit again while pushing forward, they break,
		// and the side basher's z stays 0.
		Assert.False(wall1 || wall2);
		Assert.Equal(0, side.transform.position.z);
	}

	[Fact]
	public void ArrowKeysPushAndTurnTheBody()
	{
		var body = Make<Rotation_Movement_Force>("Character", typeof(Rigidbody));
		Input.SetButton("right", true);
		Run(10);
		Input.SetButton("right", false);
		Vector3 facing = body.transform.rotation * Vector3.forward;
		Assert.True(facing.x > 0.2f);
		Input.SetButton("up", true);
		Run(1);
		// After turning right for 1 s, one frame of up sets the velocity to 7 along the facing
		// direction.
		Assert.Equal(7 * facing.x, body.rigidbody.velocity.x, 3);
		Assert.Equal(7 * facing.z, body.rigidbody.velocity.z, 3);
	}
}
