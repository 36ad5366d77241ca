/*
 * Plays Level4 in a hand-built scene: two stones are dropped into the crusher's load trigger, then
 * the stone truck and the roller each drive out and back under button control. Build creates the
 * scene, keeps the AudioScript returned by Game.Level so sounds and praises can be checked, and
 * sets the Level4 fields. The full run ends with nextLevel, which must save progress and zero
 * StoneCollision.stoneCounter and Level4.truckMoveBackCounter. The second test shows that a single
 * stone, even touched twice, is counted once and does not start the crusher.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level4Tests
{
	Level4 level;
	GameObject stone, stone1, trigger;
	/// <summary>
	/// Returned by Game.Level. Sound index 11 is read as the crusher sound, and Game.Praises counts
	/// the praise clips played.
	/// </summary>
	AudioScript audio;

	void Build()
	{
		audio = Game.Level("Level4", -9.56f, "Main Camera");
		level = Game.Make("level4").AddComponent<Level4>();
		// Each object gets the same name as the public field it fills. A name with no matching
		// public field makes GetField return null, and SetValue then throws.
		foreach (string field in new[] { "stoneFontTyre", "stoneBackTyre1", "stoneBackTyre2", "crushFrontTyre", "crushBackTyre1", "crushBackTyre2", "rollerFrontTyre", "rollerBackTyre", "rightButton", "leftButton", "rollerButtonLeft", "rollerButtonRight" })
			typeof(Level4).GetField(field).SetValue(level, Game.Make(field));
		level.stoneTruckButtons = Game.Make("stoneTruckButtons");
		level.stoneTruckButtons.SetActive(false);
		level.RollerButtons = Game.Make("RollerButtons");
		level.RollerButtons.SetActive(false);
		GameObject crusher = Game.Make("crushingTruck", -2, -1);
		trigger = Game.Make("load", -1.5f, 0.7f);
		// The load trigger is a child of the crusher, so it moves with the truck.
		trigger.transform.parent = crusher.transform;
		trigger.AddComponent<BoxCollider>();
		trigger.AddComponent<StoneCollision>();
		// The cutter animator starts disabled so the test can see the crusher start.
		Game.Make("cutter").AddComponent<Animator>().enabled = false;
		stone = Game.Make("stone", -8, -1.5f);
		stone.AddComponent<Level4_drag>();
		stone1 = Game.Make("stone1", -7, -1.5f);
		stone1.AddComponent<Level4_drag>();
		Host.Step();
	}

	[Fact]
	public void StonesAreCrushedThenTruckAndRollerDriveTheRoad()
	{
		Build();
		GameObject camera = GameObject.Find("Main Camera"), truck = Game.Make("StoneTruck", -17.5f, 0.22f), roller = Game.Make("Roller", -16.89f, 0.22f);
		GameObject mask1 = Game.Make("DepthMask1", 5, -1.24f), mask2 = Game.Make("DepthMask2", 6, -1.24f);
		GameObject mask11 = Game.Make("DepthMask11", 7, -1.24f), mask22 = Game.Make("DepthMask22", 8, -1.24f), next = Game.Make("NextButton", 600, -224);

		Game.Drop(stone, trigger);
		// Dropping a stone on the trigger removes its drag component at once, so it cannot be
		// picked up again.
		Assert.Null(stone.GetComponent<Level4_drag>());
		Host.Seconds(1.1f);
		Assert.Equal(1.47f, stone.transform.localPosition.x, 3);
		Assert.Equal(0.68f, stone.transform.localPosition.y, 3);
		// The first stone sits at local (1.47, 0.68) and plays exactly one praise.
		Assert.Equal(1, Game.Praises(audio));
		Game.Drop(stone1, trigger);
		Host.Seconds(1.1f);
		Assert.Equal(-0.03f, stone1.transform.localPosition.x, 3);
		Assert.True(GameObject.Find("cutter").GetComponent<Animator>().enabled);
		Assert.True(Game.Sounds(audio)[11].isPlaying);
		// With both stones loaded, the cutter animates, sound 11 plays, and the first stone's y
		// scale is shrinking but not yet gone.
		Assert.InRange(stone.transform.localScale.y, 0.1f, 0.99f);

		Assert.True(Host.RunUntil(() => level.stoneTruckButtons.activeSelf, 20));
		Assert.True(stone1.transform.localScale.y <= 0.01f);
		Assert.False(GameObject.Find("cutter").GetComponent<Animator>().enabled);
		Assert.False(Game.Sounds(audio)[11].isPlaying);
		// When crushing ends, the second stone is flat, the cutter and its sound stop, and the
		// crusher has driven to about x -17.55.
		Assert.InRange(GameObject.Find("crushingTruck").transform.localPosition.x, -17.6f, -17.5f);
		Assert.False(GameObject.Find("StoneLeft").GetComponent<Button>().interactable);

		level.moveRight();
		Host.Step();
		// One step of moveRight moves the truck by 0.09, from -17.5 to -17.41.
		Assert.Equal(-17.41f, truck.transform.localPosition.x, 3);
		Assert.True(Host.RunUntil(() => GameObject.Find("StoneLeft").GetComponent<Button>().interactable, 20));
		Assert.Equal(-1f, truck.transform.localScale.x);
		Assert.Equal(4.22f, camera.transform.localPosition.x, 3);
		// The first depth mask is moved to x -50 during the truck's run.
		Assert.Equal(-50f, mask1.transform.position.x);
		Assert.False(GameObject.Find("StoneRight").GetComponent<Button>().interactable);

		level.moveLeft();
		Assert.True(Host.RunUntil(() => level.RollerButtons.activeSelf, 20));
		// On the way back, the truck's buttons hide and the roller's buttons show. The second and
		// eleventh masks are now parented to the truck and the roller.
		Assert.Equal(-17.5f, truck.transform.localPosition.x, 3);
		Assert.False(level.stoneTruckButtons.activeSelf);
		Assert.Same(truck.transform, mask2.transform.parent);
		Assert.Same(roller.transform, mask11.transform.parent);

		level.rollerMoveRight();
		Assert.True(Host.RunUntil(() => !GameObject.Find("RollerRight").GetComponent<Button>().interactable, 20));
		Assert.True(GameObject.Find("RollerLeft").GetComponent<Button>().interactable);
		Assert.Equal(13f, roller.transform.localPosition.x, 3);
		Assert.Equal(-50f, mask11.transform.position.x);
		Assert.Same(roller.transform, mask22.transform.parent);
		level.rollerMoveLeft();
		Assert.True(Host.RunUntil(() => !level.RollerButtons.activeSelf, 20));
		// After the roller returns, its buttons hide, the hit particles play, and about a second
		// later the next button has slid to x 374.
		Assert.Equal(-16.89f, roller.transform.localPosition.x, 3);
		Assert.True(GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().isPlaying);
		Host.Seconds(1.1f);
		Assert.Equal(374f, next.transform.localPosition.x, 3);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));

		level.nextLevel();
		Host.Step();
		Assert.Equal(4, PlayerPrefs.GetInt("Levels"));
		// The sum is zero only if nextLevel reset both static counters.
		Assert.Equal(0, StoneCollision.stoneCounter + Level4.truckMoveBackCounter);
		Assert.Equal("Selection", Host.ActiveScene);
	}

	[Fact]
	public void OneStoneCountsOnceAndDoesNotStartTheCrusher()
	{
		Build();
		Game.Drop(stone, trigger);
		Host.Touch(stone, trigger);
		Host.Seconds(3);
		Assert.Equal(1, StoneCollision.stoneCounter);
		Assert.Equal(1f, stone.transform.localScale.y);
		// The crusher stays at its starting x of -2 because only one stone was loaded.
		Assert.Equal(-2f, GameObject.Find("crushingTruck").transform.localPosition.x);
	}
}
