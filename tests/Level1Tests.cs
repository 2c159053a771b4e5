using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests : Scene
{
	[Fact]
	public void RoundGoesOnWhileATargetIsHitAndEndsOtherwise()
	{
		var claw = Make<JointMovementScript>("Claw", typeof(AudioSource), typeof(FixedJoint));
		claw.mJoint = Get<FixedJoint>(claw);
		var tiles = new[] { 0, 2 }.Select(x => Make<BasicTileBehaviorScript>("Tile", typeof(TileScript))).ToArray();
		tiles[1].transform.position = new Vector3(2, 0, 0);
		var laser = Make<LaserScript>("Laser", typeof(Light));
		laser.transform.position = new Vector3(9, 0, 9);
		foreach (var t in tiles) Get<TileScript>(t).mLight = laser.gameObject;
		var game = Make<Level1GameScript>("Controller", typeof(GameEndScript), typeof(Rigidbody));
		game.mObjects = tiles.Select(t => t.gameObject).ToArray();
		var end = Get<GameEndScript>(game);
		end.mClaw = claw.gameObject;
		end.mTimer = 5;
		Get<Rigidbody>(game).useGravity = false;

		Run(1);
		Assert.Equal(1, game.mTargetCount);
		var target = tiles.Single(t => t.mIsTarget);
		Assert.Equal(Color.green, target.mLight.light.color);
		target.BroadcastMessage("ToggleTile");
		Run(2);
		Assert.Equal(1, game.mTargetCount);
		Assert.False(end.mIsEnded);
		Assert.All(tiles, t => Assert.False(Get<TileScript>(t).mIsToggled));

		tiles.Single(t => !t.mIsTarget).BroadcastMessage("ToggleTile");
		Run(2);
		Assert.True(end.mIsEnded);
		Assert.True(Get<Rigidbody>(game).useGravity);
		Assert.All(tiles, t => Assert.Equal(0, t.mLight.light.intensity));
		Assert.Equal(0, claw.mJoint.breakForce);
		Assert.True(end.mTimer < 5);
	}
}
