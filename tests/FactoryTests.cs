/*
 * Checks the factory components, each test in a fresh scene: the fuel machines, the conveyors, the
 * gate with its box spawner and sink, box collision filtering, the random can spawner and the
 * destroy trigger. Each test sets fields by hand, then alternates Run, which advances frames, with
 * SendMessage, which delivers a trigger or collision event at once. The order of those calls
 * therefore decides what each assertion sees. Tagged and Live are shared helpers that make
 * collider objects and count them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FactoryTests : Scene
{
	/// <summary>
	/// Makes a bare object that has a Collider and the given tag, which are the two things the
	/// trigger and collision handlers are handed.
	/// </summary>
	static GameObject Tagged(string name, string tag = "Untagged")
	{
		var go = Thing(name, typeof(Collider));
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// Finds live colliders by name prefix. Instantiate appends "(Clone)", so "Box(Clone)" counts
	/// only spawned copies and not the prefab named "Box", while "Fuel" matches both kinds of can.
	/// </summary>
	static Collider[] Live(string name) { return Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.name.StartsWith(name)).ToArray(); }

	[Fact]
	public void FuelMachineBurnsFuelTakesCansStopsEmptyAndLetsThePlayerLeave()
	{
		var machine = Make<Fuel_Machine>("Fuel Machine");
		// Expected fuel trace: 10 burns to 9 in 1.2 s, and a good can brings it to 10 rather than
		// 12. A bad can then gives 6, 3.6 s more leave 3, and the next bad can empties the
		// machine.
		machine.FuelTime = 10; machine.GainFuel = 3; machine.ReduceFuel = 4; machine.CrushingSpeed = 1; machine.ExitDelay = 0.5f; machine.TransitionLevel = "Level2";
		machine.FuelIndicator = Make<Fuel_Indicator>("Indicator").gameObject;
		var belt = Make<Conveyor_Belt_Z>("Belt", typeof(Renderer));
		belt.mAnimationSpeed2 = 1;
		machine.ConveyorBelt = belt.gameObject;
		machine.MachineCrusher = new GameObject("Crusher"); machine.PlaneBlock = new GameObject("Plane");
		machine.MachineCrusher.transform.position = new Vector3(0, 3, 0);
		Run(2, 0.6f);
		Assert.Equal(9, machine.FuelTime);
		// The indicator sits at -0.1 after one unit is lost and at 0.2 after the good can. That is
		// -0.1 plus 0.1 for each of the three GainFuel units, although FuelTime itself rose by
		// only one.
		Assert.Equal(-0.1f, machine.FuelIndicator.transform.position.y, 4);
		var good = Tagged("Can", "FuelGood");
		machine.gameObject.SendMessage("OnTriggerEnter", good.collider);
		Assert.Equal(10, machine.FuelTime);
		Assert.Equal(0.2f, machine.FuelIndicator.transform.position.y, 4);
		machine.gameObject.SendMessage("OnTriggerEnter", Tagged("Can", "FuelBad").collider);
		Assert.Equal(6, machine.FuelTime);
		Run(6, 0.6f);
		// A destroyed UnityEngine object converts to false, so this shows that the good can was
		// consumed.
		Assert.False(good);
		Assert.Equal(7, machine.MachineCrusher.transform.position.y, 3);
		Assert.Equal(3, machine.FuelTime);
		machine.gameObject.SendMessage("OnTriggerEnter", Tagged("Can", "FuelBad").collider);
		Assert.False(machine.PlaneBlock.active);
		// The belt offset is saved here because, with the machine empty, it must not move during
		// the next run.
		float offset = machine.ConveyorBelt.renderer.material.mainTextureOffset.x;
		Run(4, 0.6f);
		Assert.Equal(9, machine.MachineCrusher.transform.position.y, 3);
		Assert.Equal(offset, machine.ConveyorBelt.renderer.material.mainTextureOffset.x);
		machine.gameObject.SendMessage("OnTriggerEnter", Tagged("Player", "Player").collider);
		Run(1, 0.6f);
		// 0.6 s after the player enters, alpha is 0.6 and no level has been requested yet. At 1.2
		// s Level2 is requested, alpha is 1, and the last rect drawn covers the whole screen.
		Assert.Null(Application.requestedLevel);
		Assert.Equal(0.6f, GUI.color.a, 4);
		Run(1, 0.6f);
		Assert.Equal("Level2", Application.requestedLevel);
		Assert.Equal(1, GUI.color.a);
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), GUI.drawn.Last());
	}

	[Fact]
	public void OldFuelMachinePutsOutALightEachPeriodUntilTheLevelEnds()
	{
		var log = new StringWriter();
		// Console output is redirected because the end of the level shows only as a logged "Level
		// End" line. The lights go out from the last child backwards.
		System.Console.SetOut(log);
		var machine = Make<Fuel_Machine_Old>("Fuel Machine");
		machine.FuelDepleteTime = 1;
		machine.FuelIndicator = Make<Fuel_Indicator_Old>("Indicator").gameObject;
		var lights = new[] { "Light 1", "Light 2", "Light 3" }.Select(n => Make<Renderer>(n)).ToArray();
		foreach (var l in lights) l.transform.parent = machine.FuelIndicator.transform;
		machine.ConveyorBelt = Make<Conveyor_Belt_X>("Belt", typeof(Renderer)).gameObject;
		Run(2, 0.6f);
		Assert.False(lights[2].enabled);
		Run(1, 0.6f);
		// By 1.8 s the last light is out. The good can sent here keeps the middle light on at 2.4
		// s; that light goes out at 3.0 s, and the first light and the log line follow by 4.2 s.
		machine.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Can", "FuelGood")));
		Run(1, 0.6f);
		Assert.True(lights[1].enabled);
		Run(1, 0.6f);
		Assert.False(lights[1].enabled);
		Assert.DoesNotContain("Level End", log.ToString());
		Run(2, 0.6f);
		Assert.False(lights[0].enabled);
		Assert.Contains("Level End", log.ToString());
	}

	[Fact]
	public void ConveyorsScrollAndCarryWhatRestsOnThem()
	{
		var beltZ = Make<Conveyor_Belt_Z>("Belt Z", typeof(Renderer));
		beltZ.mAnimationSpeed = 2; beltZ.mAnimationSpeed2 = 1;
		var beltX = Make<Conveyor_Belt_X>("Belt X", typeof(Renderer));
		beltX.mAnimationSpeed = 5;
		var box = new GameObject("Box");
		Run(1);
		// One 0.1 s frame gives a Z offset of -0.1, from mAnimationSpeed2 1, and an X offset of
		// 0.5, from mAnimationSpeed 5.
		Assert.Equal(-0.1f, beltZ.renderer.material.mainTextureOffset.x, 4);
		Assert.Equal(0.5f, beltX.renderer.material.mainTextureOffset.x, 4);
		beltZ.gameObject.SendMessage("OnCollisionStay", new Collision(box));
		beltX.gameObject.SendMessage("OnCollisionStay", new Collision(box));
		Assert.Equal(new Vector3(2.5f, 0, 1), box.transform.position);
		Run(1);
		// 0.5 plus 0.5 is expected to give 0, not 1, so the X offset wraps at 1.
		Assert.Equal(0, beltX.renderer.material.mainTextureOffset.x);
		beltZ.BroadcastMessage("Stop");
		Run(1);
		beltZ.gameObject.SendMessage("OnCollisionStay", new Collision(box));
		// Stop froze the Z belt after two frames, so its offset stays at -0.2 rather than reaching
		// -0.3, and the box is no longer carried along z.
		Assert.Equal(-0.2f, beltZ.renderer.material.mainTextureOffset.x, 4);
		Assert.Equal(1, box.transform.position.z);
	}

	[Fact]
	public void GateOpensSpawnsBoxesAndTheSinkTakesThemBack()
	{
		var gate = Make<Gate_Spawn>("Gate");
		gate.GateCloseTime = 0.5f; gate.GateOpenHeight = 0.05f; gate.GateOpenTime = 0.3f;
		var spawner = Make<Spawn_Box>("Spawner");
		spawner.transform.parent = gate.transform;
		spawner.SpawnLocation = new GameObject("Spawn Point").transform;
		spawner.SpawnLocation.position = new Vector3(1, 2, 3);
		spawner.BoxPrefab = Tagged("Box", "FactoryBox");
		spawner.BoxPrefab.active = false;
		spawner.TimeInterval = 0.2f; spawner.MaxBoxes = 4;
		var lamp = Make<Gate_Light>("Gate Light", typeof(Light));
		var sink = Make<Box_Destroy>("Sink");
		sink.GateSpawn = gate.gameObject;
		// At 0.4 s the lamp is not yet green. By 0.7 s it is green and the gate has risen. By 1.3
		// s three clones exist, with the newest at SpawnLocation. By 1.9 s the gate is back at 0
		// and the lamp is red.
		Run(4);
		Assert.NotEqual(Color.green, lamp.light.color);
		Run(3);
		Assert.Equal(Color.green, lamp.light.color);
		Assert.True(gate.transform.position.y > 0);
		Run(6);
		Assert.Equal(3, Live("Box(Clone)").Length);
		var newest = Live("Box(Clone)").Last();
		Assert.Equal(new Vector3(1, 2, 3), newest.transform.position);
		Run(6);
		Assert.Equal(Color.red, lamp.light.color);
		Assert.Equal(0, gate.transform.position.y, 3);
		sink.gameObject.SendMessage("OnCollisionEnter", new Collision(newest.gameObject));
		// Once the sink has taken the newest box, 1.5 s more bring the count to MaxBoxes, which is
		// 4.
		Run(15);
		Assert.Equal(4, Live("Box(Clone)").Length);
	}

	[Fact]
	public void FactoryBoxIgnoresOnlyTheBoxInCollider()
	{
		var box = Make<Factory_Box>("Box", typeof(Collider));
		GameObject chute = Tagged("Chute", "BoxIn"), floor = Tagged("Floor");
		box.gameObject.SendMessage("OnCollisionEnter", new Collision(chute));
		box.gameObject.SendMessage("OnCollisionEnter", new Collision(floor));
		// Only the chute tagged BoxIn is ignored; the untagged floor still collides.
		Assert.True(Physics.GetIgnoreCollision(box.collider, chute.collider));
		Assert.False(Physics.GetIgnoreCollision(box.collider, floor.collider));
	}

	[Fact]
	public void FuelSpawnerDropsGoodAndBadCansAcrossItsRange()
	{
		var spawner = Make<RandomX_Spawn_Box>("Fuel Spawner");
		spawner.RangeMinX = -3; spawner.RangeMaxX = 3; spawner.PositionY = 8; spawner.TimeToSpawn = 0.1f; spawner.RandomNumber = 3;
		spawner.FuelGoodPrefab = Tagged("FuelGood"); spawner.FuelBadPrefab = Tagged("FuelBad");
		spawner.FuelGoodPrefab.active = spawner.FuelBadPrefab.active = false;
		// The kind of each can is chosen at random, so the count is checked only within a range
		// and each kind only for presence. Every can must sit at PositionY 8 between RangeMinX and
		// RangeMaxX.
		Run(40);
		var cans = Live("Fuel");
		Assert.InRange(cans.Length, 20, 41);
		Assert.NotEmpty(Live("FuelGood(Clone)"));
		Assert.NotEmpty(Live("FuelBad(Clone)"));
		Assert.All(cans, c => Assert.True(c.transform.position.y == 8 && c.transform.position.x >= -3 && c.transform.position.x <= 3));
	}

	[Fact]
	public void DestroyTriggerRemovesWhatEnters()
	{
		var can = Tagged("Can");
		Make<Destroy_Trigger>("Floor Trigger").gameObject.SendMessage("OnTriggerEnter", can.collider);
		// The removal is checked only after one frame has run.
		Run(1);
		Assert.False(can);
	}
}
