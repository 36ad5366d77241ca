/*
 * Plays the three Level5 scenes, each built by hand. In Level5, the match is dragged to the match
 * box and then to each drum in order, and the crane is driven until it drops the drums. Level5_1
 * pours each drum into the mixer truck in turn, and Level5_2 drives the truck once and the roller
 * twice. The static counters StickCounter, check3, BottomCollision.counter and
 * DrumCollision.counter carry across drops, and nextLevel must clear them. The crane loop chooses
 * its presses from whichever buttons are usable, so the expected press order is checked as a
 * string.
 */
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level5Tests
{
	AudioScript audio;

	/// <summary>
	/// Reads interactable from the Button on the object found by this name.
	/// </summary>
	static bool Usable(string button) { return GameObject.Find(button).GetComponent<Button>().interactable; }

	Level5 BuildLevel5()
	{
		audio = Game.Level("Level5", -9.56f, "Main Camera");
		// An ads manager is created so the interstitial count can be checked after the crane
		// finishes.
		new GameObject("TsAdsManager").AddComponent<TsAdsManager>();
		Level5 level = Game.Make("level5").AddComponent<Level5>();
		GameObject crane = Game.Make("Crane", -6.98f, 0.55f), bottom = Game.Make("bottom");
		bottom.transform.parent = crane.transform;
		Game.Make("hand2").transform.parent = crane.transform;
		bottom.AddComponent<BoxCollider>();
		bottom.AddComponent<BottomCollision>();
		level.craneButtons = Game.Make("craneButtons");
		level.craneButtons.SetActive(false);
		level.craneRight = Game.Make("craneRight");
		level.craneLeft = Game.Make("craneLeft");
		level.craneUp = Game.Make("craneUp");
		level.craneDown = Game.Make("craneDown");
		level.tyreFront = Game.Make("tyreFront");
		level.TyreBack = Game.Make("TyreBack");
		level.c1 = Game.Make("c1");
		level.c2 = Game.Make("c2");
		level.c3 = Game.Make("c3");
		// The three drum carriers are children of the crane bottom, so they move with the crane.
		foreach (GameObject c in new[] { level.c1, level.c2, level.c3 }) c.transform.parent = bottom.transform;
		foreach (string name in new[] { "MatchBox", "Drum1", "Drum2", "Drum3" })
		{
			// MatchBox goes to x -5. A drum takes the digit at index 4 of its name, so Drum1 is at
			// -12 + 2·1 = -10, Drum2 at -8 and Drum3 at -6.
			GameObject go = Game.Make(name, name == "MatchBox" ? -5 : -12 + 2 * (name[4] - '0'));
			go.AddComponent<BoxCollider>();
			Level5_Trigger t = go.AddComponent<Level5_Trigger>();
			// Each trigger gets the same crane button objects that the level holds.
			t.craneButtons = level.craneButtons;
			t.craneRight = level.craneRight;
			t.craneLeft = level.craneLeft;
			t.craneUp = level.craneUp;
			t.craneDown = level.craneDown;
		}
		level.drum1 = GameObject.Find("Drum1");
		level.drum2 = GameObject.Find("Drum2");
		level.drum3 = GameObject.Find("Drum3");
		Game.Make("matcheks", -3, -1);
		Host.Step();
		return level;
	}

	[Fact]
	public void Level5MatchLightsTheDrumsAndTheCraneDropsThem()
	{
		Level5 level = BuildLevel5();
		GameObject match = GameObject.Find("matcheks"), next = Game.Make("NextButton", 600, -224);
		GameObject coal = Game.Make("Coal1");
		coal.AddComponent<BoxCollider>();
		Assert.NotNull(match.GetComponent<Level5_Drag>());
		Assert.NotNull(GameObject.Find("indicator").GetComponent<DownArrowEffect>());

		Game.Drop(match, GameObject.Find("MatchBox"));
		Assert.Equal(1, Level5_Drag.StickCounter);
		Assert.Null(match.GetComponent<Level5_Drag>());
		// After the match box, the match goes back to local x -6.04, becomes draggable again and
		// lights the left fire.
		Assert.True(Host.RunUntil(() => match.GetComponent<Level5_Drag>() != null, 3));
		Assert.Equal(-6.04f, match.transform.localPosition.x, 3);
		Assert.True(GameObject.Find("FireMobileLeft").GetComponent<ParticleSystem>().isPlaying);
		string[] fires = { "fire111", "fire22", "fire3" };
		for (int i = 1; i <= 3; i++)
		{
			Game.Drop(match, GameObject.Find("Drum" + i));
			// StickCounter is 1 after the match box, so drum i takes it to i + 1. Each lit drum
			// disables its own collider.
			Assert.Equal(i + 1, Level5_Drag.StickCounter);
			Assert.True(GameObject.Find(fires[i - 1]).GetComponent<ParticleSystem>().isPlaying);
			Assert.False(GameObject.Find("Drum" + i).GetComponent<BoxCollider>().enabled);
		}
		Assert.True(level.craneButtons.activeSelf);
		Assert.False(level.craneDown.activeSelf);
		// When the crane buttons first appear, down is hidden and the right, left and up buttons
		// are not interactable.
		Assert.False(Usable("Craneright") || Usable("Craneleft") || Usable("Craneup"));

		List<string> pressed = new List<string>();
		AudioSource motor = Game.Sounds(audio)[10];
		while (level.craneButtons.activeSelf && pressed.Count < 20)
		{
			// The first usable button is pressed, checked in the order down, right, left. Pressing
			// stops when the crane buttons hide or after 20 presses, and each press waits until
			// motor sound 10 stops.
			string button = new[] { "Cranedown", "Craneright", "Craneleft" }.First(Usable);
			pressed.Add(button.Substring(5));
			if (button == "Cranedown") level.down();
			else if (button == "Craneright") level.right();
			else level.left();
			Assert.True(Host.RunUntil(() => !motor.isPlaying, 10));
		}
		// Down, then right, then four rounds of left and down match the expected order. Each word
		// is the button name with its five-letter prefix removed.
		Assert.Equal("down right down left down left down left down left down", string.Join(" ", pressed));
		Host.Seconds(1.1f);
		// The carriers end about 1.74 apart. Their x values are rounded to two places so the float
		// values compare exactly.
		Assert.Equal(new[] { -9.35f, -11.09f, -12.83f }, new[] { level.c1, level.c2, level.c3 }.Select(c => (float)System.Math.Round(c.transform.position.x, 2)));
		Assert.True(GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().isPlaying);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));
		Assert.Equal(1, TsAdsManager.interstitial.shown);
		Host.Touch(GameObject.Find("bottom"), coal);
		// Touching coal with the crane bottom sets the coal's x scale to 0.
		Assert.Equal(0f, coal.transform.localScale.x);

		level.nextLevel();
		Host.Step();
		Assert.Equal(0, Level5_Drag.StickCounter);
		Assert.Equal(1, BottomCollision.counter);
		// Level5 saves nothing here and opens Level5_1 instead of the selection scene.
		Assert.Equal("Level5_1", Host.ActiveScene);
	}

	[Fact]
	public void Level5MatchLightsOnlyInTurnAndEachDrumOnce()
	{
		BuildLevel5();
		GameObject match = GameObject.Find("matcheks"), drum1 = GameObject.Find("Drum1");
		Game.Drop(match, drum1);
		// A drum before the match box is ignored: nothing counts and the fire stays off.
		Assert.Equal(0, Level5_Drag.StickCounter);
		Assert.False(GameObject.Find("fire111").GetComponent<ParticleSystem>().isPlaying);
		Game.Drop(match, GameObject.Find("MatchBox"));
		Host.Seconds(1.5f);
		Game.Drop(match, drum1);
		Game.Drop(match, drum1);
		Game.Drop(match, GameObject.Find("MatchBox"));
		// After the match box, only the first drop on Drum1 counts. The repeat drop and the second
		// match-box drop leave StickCounter at 2.
		Assert.Equal(2, Level5_Drag.StickCounter);
		Assert.Equal(2, Level5_Drag.check3);
	}

	[Fact]
	public void Level5_1DrumsPourInTurnAndSlideBack()
	{
		Game.Level("Level5_1", -9.56f, "Main Camera");
		GameObject truck = Game.Make("mixerTruck"), next = Game.Make("NextButton", 600, -224);
		truck.AddComponent<BoxCollider>();
		// The drums are placed at x -8, -7 and -6.
		GameObject[] drums = Enumerable.Range(1, 3).Select(i => Game.Make("Drum" + i, -9 + i, -1.7f)).ToArray();
		foreach (GameObject d in drums)
		{
			d.AddComponent<BoxCollider>();
			d.AddComponent<Animator>().enabled = false;
			DrumCollision c = d.AddComponent<DrumCollision>();
			c.drum1 = drums[0];
			c.drum2 = drums[1];
			c.drum3 = drums[2];
		}
		Level5_1 level = Game.Make("level").AddComponent<Level5_1>();
		Host.Step();
		Assert.NotNull(drums[0].GetComponent<Level5_1_Drag>());
		// Only the first drum starts draggable, so touching the truck with the second drum leaves
		// it at x -7.
		Host.Touch(drums[1], truck);
		Assert.Equal(-7f, drums[1].transform.localPosition.x);

		Vector3[] slots = { new Vector3(0.74f, -1.72f, 0), new Vector3(2.45f, -1.74f, 0), new Vector3(4.2f, -1.78f, 0) };
		for (int i = 0; i < 3; i++)
		{
			Game.Drop(drums[i], truck);
			Assert.Equal(-0.09f, drums[i].transform.localPosition.x, 3);
			Assert.True(drums[i].GetComponent<Animator>().enabled);
			Host.Seconds(1.1f);
			Assert.True(GameObject.Find("Stones12" + (i + 3)).GetComponent<ParticleSystem>().isPlaying);
			Host.Seconds(4.5f);
			Assert.True(GameObject.Find("BlackLayer" + (i + 1)).transform.localScale.x <= 0);
			Host.Seconds(0.5f);
			Assert.InRange(drums[i].transform.localPosition.y, -1.6f, -0.3f);
			Host.Seconds(0.6f);
			// Positions are compared as strings, which rounds them, so a drum must settle into its
			// own slot.
			Assert.Equal(slots[i].ToString(), drums[i].transform.localPosition.ToString());
			// Each drum adds 2 to DrumCollision.counter, so it reaches 2, 4 and 6. Each pour also
			// makes the next drum draggable.
			Assert.Equal(2 * i + 2, DrumCollision.counter);
			if (i < 2) Assert.NotNull(drums[i + 1].GetComponent<Level5_1_Drag>());
		}
		Assert.True(GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().isPlaying);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));

		level.nextLevel();
		Host.Step();
		Assert.Equal(0, DrumCollision.counter);
		Assert.Equal("Level5_2", Host.ActiveScene);
	}

	[Fact]
	public void Level5_2TruckOnceThenRollerTwiceFinishTheBridge()
	{
		Game.Level("Level5_2", -9.56f, "Main Camera");
		Level5_2 level = Game.Make("level").AddComponent<Level5_2>();
		// The level's public fields are filled by reflection, one object per field name.
		foreach (string field in new[] { "mixerFront1", "mixerFront2", "mixerBack1", "mixerBack2", "rollerFront", "rollerback", "rightButton", "leftButton", "rightButtonRoller", "leftButtonRoller", "TruckButtons", "RollerButtons" })
			typeof(Level5_2).GetField(field).SetValue(level, Game.Make(field));
		level.RollerButtons.SetActive(false);
		GameObject camera = GameObject.Find("Main Camera"), truck = Game.Make("mixerTruck", -9.25f, 0.82f, -3), roller = Game.Make("Roller", -9.25f, 0.82f, -3);
		// Four depth masks are placed at x 6 to 9.
		GameObject[] masks = Enumerable.Range(1, 4).Select(i => Game.Make("DepthMask" + i, 5 + i)).ToArray();
		GameObject bridge = Game.Make("bridge layer2"), next = Game.Make("NextButton", 600, -224);
		bridge.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		Host.Step();

		level.rightMove();
		Host.Step();
		Assert.True(GameObject.Find("Stones123").GetComponent<ParticleSystem>().isPlaying);
		Assert.Same(truck.transform, masks[2].transform.parent);
		// The truck run ends when left becomes usable and right does not, with the truck at 25.73
		// and the third mask at 28.41.
		Assert.True(Host.RunUntil(() => Usable("left") && !Usable("right"), 60));
		Assert.Equal(25.73f, truck.transform.localPosition.x, 3);
		Assert.Equal(4.22f, camera.transform.localPosition.x, 3);
		Assert.Equal(28.41f, masks[2].transform.position.x, 2);
		Assert.Same(truck.transform, masks[3].transform.parent);
		level.leftMove();
		Assert.True(Host.RunUntil(() => level.RollerButtons.activeSelf, 60));
		Assert.Equal(-9.25f, truck.transform.localPosition.x, 3);
		Assert.False(level.TruckButtons.activeSelf);

		// Roller run 0 leaves the bridge alpha at 0 and the roller buttons showing. Run 1 sets the
		// alpha to 1 and hides the buttons for good.
		for (int run = 0; run < 2; run++)
		{
			level.rightMoveRoller();
			Assert.True(Host.RunUntil(() => Usable("leftRoller") && !Usable("rightRoller"), 60));
			Assert.Equal(25.73f, roller.transform.localPosition.x, 3);
			Assert.Equal(28.41f, masks[run].transform.position.x, 2);
			Assert.Equal(run, bridge.GetComponent<SpriteRenderer>().color.a);
			level.leftMoveRoller();
			Assert.True(Host.RunUntil(() => GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().isPlaying, 60));
			Assert.InRange(roller.transform.localPosition.x, -9.4f, -9.25f);
			Assert.Equal(run == 0, level.RollerButtons.activeSelf);
			Host.Seconds(1.1f);
			Assert.Equal(374f, next.transform.localPosition.x, 3);
			// The hit particles are stopped so that the next run's wait sees them start again.
			GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Stop();
		}

		level.nextLevel();
		Host.Step();
		Assert.Equal(5, PlayerPrefs.GetInt("Levels"));
		Assert.Equal("Selection", Host.ActiveScene);
	}
}
