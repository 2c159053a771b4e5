/*
 * Builds a Level 1 scene by hand: a claw with a joint and a child laser, a projectile, four tiles
 * in a row and a controller, all wired through public fields. It then plays by setting Input
 * values between fixed 0.1 s frames and prints the fields and positions the scripts leave behind.
 */
using System;
using UnityEngine;

// The start: does the host's part for a Level 1 round (the editor's objects and fields, frames, input)
// and prints what the scripts did. The engine is the stand-in in stubs/UnityEngine.
public static class Program
{
	/// <summary>
	/// AddComponent here first adds any component named by a RequireComponent attribute on T that
	/// the object lacks.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component { return (T)go.AddComponent(typeof(T)); }

	public static void Main()
	{
		// Replaces the stub's generator with a seeded System.Random, so the scripts' Random.Range
		// calls repeat from run to run.
		UnityEngine.Random.seed = 4;
		var claw = new GameObject("Claw");
		claw.transform.position = new Vector3(0, 5, 0);
		Add<AudioSource>(claw);
		var move = Add<JointMovementScript>(claw);
		move.mJoint = Add<FixedJoint>(claw);
		move.mGridSize = 2; move.mAcceleration = 1; move.mDrag = 0.9f;
		move.mFBLimit = 5; move.mLLimit = -1; move.mRLimit = 7; move.mFurnaceX = -10;

		var laser = new GameObject("Laser");
		// The parent setter keeps the world pose, so the position set next is world space: with
		// the claw at (0,5,0), the laser's local position becomes (0,-4,0), and it then moves with
		// the claw.
		laser.transform.parent = claw.transform;
		laser.transform.position = new Vector3(0, 1, 0);
		Add<Light>(laser);
		Add<LaserScript>(laser);

		var beam = new GameObject("Laser Projectile");
		Add<AudioSource>(beam);
		var projectile = Add<LaserProjectileScript>(beam);
		projectile.mPlayer = claw; projectile.mSpeed = 20; projectile.mMinHeight = 0.5f;
		projectile.mAudioBeep = new[] { new AudioClip() };
		projectile.mHit = true;

		var tiles = new GameObject[4];
		for (int i = 0; i < tiles.Length; i++)
		{
			tiles[i] = new GameObject("Tile " + i);
			// The tiles sit at x = 0, 2, 4 and 6, and all of them share the one laser and
			// projectile.
			tiles[i].transform.position = new Vector3(2 * i, 0, 0);
			Add<BasicTileBehaviorScript>(tiles[i]).mTargetY = -0.5f;
			var tile = Add<TileScript>(tiles[i]);
			tile.mLight = laser; tile.mLaserProjectile = beam; tile.mDimension = 1;
		}

		var controller = new GameObject("Controller");
		var game = Add<Level1GameScript>(controller);
		game.mObjects = tiles;
		var end = Add<GameEndScript>(controller);
		end.mClaw = claw;
		var camera = new GameObject("Camera");
		Add<CameraScript>(camera).mVelocity = 5;

		// One frame makes the host call Start on every live script before mTargetCount is read.
		Run(1);
		Console.WriteLine("Round starts with " + game.mTargetCount + " target tile(s)");
		// Two shots at target tiles, then shots at plain tiles until the game ends.
		for (int shot = 1; !end.mIsEnded && shot < 10; shot++)
		{
			// Picks the first untoggled tile whose mIsTarget equals shot < 3: shots 1 and 2 aim at
			// target tiles and later shots at plain ones.
			int aim = System.Array.FindIndex(tiles, t => !Get<TileScript>(t).mIsToggled && Get<BasicTileBehaviorScript>(t).mIsTarget == shot < 3);
			// Each pass holds the axis toward the tile for one frame and then releases it for 20
			// frames (2 s). The claw must end within 0.01 of the tile's x.
			while (Mathf.Abs(claw.transform.position.x - tiles[aim].transform.position.x) > 0.01f)
			{
				Input.SetAxis("Horizontal", claw.transform.position.x < tiles[aim].transform.position.x ? 1 : -1);
				Run(1);
				Input.SetAxis("Horizontal", 0);
				Run(20);
			}
			Console.WriteLine("Claw at " + claw.transform.position + " over " + tiles[aim].name + ", laser " + (laser.light.color.g > 0 ? "green" : "red"));
			// Pressing puts Jump in both held and down. RunFrame clears down at its end, so
			// GetButtonDown is true for this one frame only, and the release shows up on the next
			// frame.
			Input.SetButton("Jump", true);
			Run(1);
			Input.SetButton("Jump", false);
			while (!projectile.mHit) Run(1);
			Console.WriteLine("  the shot hits " + tiles[aim].name + " (target: " + Get<BasicTileBehaviorScript>(tiles[aim]).mIsTarget + "), toggled: " + Get<TileScript>(tiles[aim]).mIsToggled);
			Run(5);
			if (end.mIsEnded) Console.WriteLine("  no target was hit this round: the game ends");
			else if (System.Array.TrueForAll(tiles, t => !Get<TileScript>(t).mIsToggled)) Console.WriteLine("  new round with " + game.mTargetCount + " target tile(s)");
			else Console.WriteLine("  round goes on, controller count " + game.mCounter);
		}
		Console.WriteLine("Game ended: " + end.mIsEnded + ", claw joint break force: " + move.mJoint.breakForce);
	}

	/// <summary>
	/// Returns the first component on the object that is a T or derives from T, or null.
	/// </summary>
	static T Get<T>(GameObject go) where T : Component { return (T)go.GetComponent(typeof(T)); }

	static void Run(int frames)
	{
		// Each frame advances the host clock by 0.1 s, so Run(20) covers 2 s of game time.
		for (int i = 0; i < frames; i++) Host.RunFrame(0.1f);
	}
}
