/*
 * Plays levels 1 and 2 through their scripts. Each test builds the camera and music through
 * Game.Level, places the vehicles, triggers, holes and muds at fixed coordinates, then moves them
 * with the scripts' move methods, Host.Drag and Host.Touch. It checks positions, counters and
 * which groups and buttons are active after stepped time. The static counters (tapeCounter,
 * counter, mudCounter) carry state between stages, so each test depends on the order of its
 * touches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level12Tests
{
	static GameObject Trigger(string tag, float x, GameObject tape, GameObject[] groups)
	{
		// The trigger sits at y 0.6, the same height as the tape. Its tag names the stage it
		// accepts.
		GameObject go = Game.Make("trigger" + tag, x, 0.6f);
		go.tag = tag;
		go.AddComponent<BoxCollider>();
		TriggerScript t = go.AddComponent<TriggerScript>();
		t.tape = tape;
		t.center = groups[0];
		t.right = groups[1];
		// The groups array must be in the order center, right, left.
		t.left = groups[2];
		return go;
	}

	[Fact]
	public void Level1TapeIsLaidStageByStage()
	{
		AudioScript audio = Game.Level("Level1", -9.57f);
		GameObject camera = GameObject.Find("Camera");
		GameObject tape = Game.Make("tape", -12, 0.6f);
		tape.tag = "1";
		tape.AddComponent<Level1_Drag>();
		GameObject[] groups = { Game.Make("center"), Game.Make("right"), Game.Make("left") };
		// Only the right group starts active. At the end of the level the test expects center and
		// left active and right hidden.
		groups[0].SetActive(false);
		groups[2].SetActive(false);
		GameObject t1 = Trigger("1", -4, tape, groups), t2 = Trigger("2", 2, tape, groups), t3 = Trigger("3", 10, tape, groups);
		Host.Step();

		Host.Drag(tape, t1.transform.position);
		Assert.Equal(-4f, tape.transform.position.x, 3);
		// The tape's tag "1" matches t1's tag. The touch takes away Level1_Drag, moves the tag on
		// to "2" and plays one praise.
		Host.Touch(tape, t1);
		Assert.Null(tape.GetComponent<Level1_Drag>());
		Assert.Equal("2", tape.tag);
		Assert.Equal(1, Game.Praises(audio));
		// After 2.1 s the camera has moved from -9.57 to -1.9, the stage counter is at 2 and
		// dragging is allowed again.
		Host.Seconds(2.1f);
		Assert.Equal(-1.9f, camera.transform.position.x, 3);
		Assert.Equal(2, TriggerScript.tapeCounter);
		Assert.NotNull(tape.GetComponent<Level1_Drag>());
		Assert.Equal(1f, GameObject.Find("indicator").GetComponent<SpriteRenderer>().color.a);
		Host.Drag(tape, new Vector3(-8, 0.6f, 0));
		Host.Step();
		// The drag aimed at x -8, but the test expects the tape to stop at -6.21.
		Assert.Equal(-6.21f, tape.transform.localPosition.x, 3);

		// Touching the trigger of a stage already passed must leave the drag component in place.
		Host.Touch(tape, t1);
		Assert.NotNull(tape.GetComponent<Level1_Drag>());
		Host.Drag(tape, t2.transform.position);
		Host.Touch(tape, t2);
		Host.Seconds(2.1f);
		Assert.Equal(4.24f, camera.transform.position.x, 3);
		Assert.Equal(3, TriggerScript.tapeCounter);

		Host.Drag(tape, t3.transform.position);
		Host.Touch(tape, t3);
		// Both vectors are compared as ToString text, which rounds to two decimals, so small float
		// errors still match.
		Assert.Equal(new Vector3(13.96f, 0.65f, -1f).ToString(), tape.transform.localPosition.ToString());
		// Center is still hidden at 2.5 s. By 3.1 s the camera is back at -9.57 and the groups
		// have switched. tapeCounter stays at 3.
		Host.Seconds(2.5f);
		Assert.False(groups[0].activeSelf);
		Host.Seconds(0.6f);
		Assert.Equal(-9.57f, camera.transform.position.x, 3);
		Assert.True(groups[0].activeSelf && groups[2].activeSelf && !groups[1].activeSelf);
		Assert.True(GameObject.Find("Right").GetComponent<Button>().interactable);
		Assert.Equal(3, TriggerScript.tapeCounter);
	}

	[Fact]
	public void Level1BulldozerPushesTheTrashAndComesBack()
	{
		AudioScript audio = Game.Level("Level1", -9.57f);
		GameObject camera = GameObject.Find("Camera");
		GameObject dozer = Game.Make("BullDozer1", -18.5f, 0.26f);
		dozer.AddComponent<BoxCollider2D>();
		moveScript move = dozer.AddComponent<moveScript>();
		move.f_tyre = Game.Make("tyre");
		move.b_tyre1 = Game.Make("tyre1");
		move.center = Game.Make("center");
		move.right = Game.Make("right");
		move.left = Game.Make("left");
		move.left.SetActive(false);
		GameObject trash = Game.Make("trash", -5, 0.3f);
		trash.AddComponent<BoxCollider2D>();
		trash.AddComponent<ParentScript>();
		// The Next button sends nextLevel to the dozer. It starts off screen at (600, -224).
		GameObject next = Scenes.Button("NextButton", dozer, "nextLevel");
		next.transform.localPosition = new Vector3(600, -224, 0);
		Host.Step();

		move.MoveStraight();
		Host.Step();
		// One frame moves the dozer 0.1, from -18.5 to -18.4. The front tyre turns by -3 degrees,
		// which eulerAngles wraps to 357, and the back tyre matches it. The truck sound (source
		// 10) plays.
		Assert.Equal(-18.4f, dozer.transform.position.x, 3);
		Assert.Equal(357f, move.f_tyre.transform.eulerAngles.z, 3);
		Assert.Equal(move.f_tyre.transform.rotation.z, move.b_tyre1.transform.rotation.z);
		Assert.True(Game.Sounds(audio)[10].isPlaying);
		Host.RunUntil(() => dozer.transform.position.x >= -5.05f);
		// Touching the trash within 0.05 of x -5 parents it to the dozer and turns its collider
		// off, so the trash travels with the dozer.
		Host.Touch(dozer, trash);
		Assert.Same(dozer.transform, trash.transform.parent);
		Assert.False(trash.GetComponent<BoxCollider2D>().enabled);
		Assert.InRange(camera.transform.position.x, -9.6f, -0.5f);

		// After 10 s the dozer stops near 13.3 with the trash and the camera rests at 4.24. The
		// sound and the Right button are off. After 1.1 s more, Next has slid to x 374.
		Host.Seconds(10);
		Assert.InRange(dozer.transform.position.x, 13.27f, 13.4f);
		Assert.Equal(4.24f, camera.transform.position.x, 3);
		Assert.InRange(trash.transform.position.x, 13.2f, 13.4f);
		Assert.False(Game.Sounds(audio)[10].isPlaying);
		Assert.False(GameObject.Find("Right").GetComponent<Button>().interactable);
		Host.Seconds(1.1f);
		Assert.Equal(374f, next.transform.localPosition.x, 3);
		Assert.Equal(-224f, next.transform.localPosition.y, 3);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));

		move.moveBack();
		Host.Step();
		Assert.InRange(camera.transform.position.x, 4.1f, 4.25f);
		// The return run is bounded by a limit of 20. It ends when the left group appears, with
		// the dozer back near its start.
		Assert.True(Host.RunUntil(() => move.left.activeSelf, 20));
		Assert.InRange(dozer.transform.position.x, -18.7f, -18.52f);
		Host.Seconds(1.1f);
		Assert.Equal(273f, next.transform.localPosition.x, 3);
		Assert.Equal(-171f, next.transform.localPosition.y, 3);

		// tapeCounter is set to 3 so the test can show that nextLevel sets it back to 1.
		// Scenes.Build fills the Selection scene so that Level2 can be found.
		TriggerScript.tapeCounter = 3;
		Host.SceneLoaded = Scenes.Build;
		Host.Click(next);
		Host.Step(2);
		Assert.Equal("Selection", Host.ActiveScene);
		Assert.Equal(1, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(1, TriggerScript.tapeCounter);
		Assert.True(GameObject.Find("Level2").GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void Level2FillsTheHolesThenRollsTheMud()
	{
		AudioScript audio = Game.Level("Level2", -9.56f);
		GameObject camera = GameObject.Find("Camera");
		GameObject dozer = Game.Make("BullDozer", -27.73f, -0.59f);
		dozer.AddComponent<BoxCollider2D>();
		BulldozerMove2 move = dozer.AddComponent<BulldozerMove2>();
		move.f_tyre = Game.Make("tyre");
		move.b_tyre1 = Game.Make("tyre1");
		move.tempRightBtn = Game.Make("tempRight");
		move.tempLeftButton = Game.Make("tempLeft");
		move.bullDozerButtons = Game.Make("bullDozerButtons");
		move.rollerButtons = Game.Make("RollerButtons");
		move.rollerButtons.SetActive(false);
		GameObject front = Game.Make("front");
		GameObject[] holes = new GameObject[4], muds = new GameObject[4];
		// Holes sit at -15.23 + 7i, that is -8.23, -1.23 and 5.77. Muds sit at -15.23 + 8(i - 1),
		// that is -15.23, -7.23 and 0.77. Index 0 stays unused, which is why the checks skip 1.
		for (int i = 1; i <= 3; i++)
		{
			holes[i] = Game.Make("hole" + i, -15.23f + 7 * i);
			holes[i].AddComponent<BoxCollider2D>().enabled = false;
			ParentScript fill = holes[i].AddComponent<ParentScript>();
			fill.door = Game.Make("door" + i);
			fill.door.SetActive(false);
			fill.front = front;
			fill.rightButton = move.tempRightBtn;
			fill.leftButton = move.tempLeftButton;
			// The stone layers start at zero scale. Each one grows to about 1 when its hole is
			// filled.
			Game.Make("stone layer" + i).transform.localScale = Vector3.zero;
			muds[i] = Game.Make("mud" + i, -15.23f + 8 * (i - 1));
			muds[i].AddComponent<BoxCollider2D>().enabled = false;
			muds[i].AddComponent<MudScript>().enabled = false;
		}
		GameObject roller = Game.Make("Roller", -27.73f, -0.59f);
		roller.AddComponent<BoxCollider2D>();
		RollerMove rolling = roller.AddComponent<RollerMove>();
		rolling.f_tyre = Game.Make("rollerTyre");
		rolling.b_tyre1 = Game.Make("rollerTyre1");
		rolling.tempRightBtn = Game.Make("RollerRight");
		rolling.tempLeftButton = Game.Make("RollerLeft");
		rolling.rollerButtons = move.rollerButtons;
		GameObject next = Game.Make("NextButton", 600, -224);
		Host.Step();

		move.MoveStraight();
		Host.RunUntil(() => !move.moveForward);
		Assert.InRange(dozer.transform.localPosition.x, 6.97f, 7.1f);
		Assert.InRange(camera.transform.position.x, 6.4f, 9.41f);
		Assert.False(GameObject.Find("Right").GetComponent<Button>().interactable);
		Assert.True(GameObject.Find("Left").GetComponent<Button>().interactable);
		// Driving forward is expected to turn on all three hole colliders.
		Assert.All(holes.Skip(1), h => Assert.True(h.GetComponent<BoxCollider2D>().enabled));

		move.moveBack();
		for (int i = 3; i >= 1; i--)
		{
			// Holes are filled from right to left. Filling hole i grows stone layer 4 - i, so hole
			// 3 grows layer 1.
			Host.RunUntil(() => dozer.transform.position.x <= holes[i].transform.position.x);
			Host.Touch(dozer, holes[i]);
			Assert.False(move.MoveBackWard);
			Assert.True(front.GetComponent<Animator>().enabled);
			Host.Seconds(1.1f);
			Assert.True(holes[i].GetComponent<ParentScript>().door.activeSelf);
			Assert.True(GameObject.Find("stone").GetComponent<ParticleSystem>().isPlaying);
			Host.Seconds(2.9f);
			Assert.InRange(GameObject.Find("stone layer" + (4 - i)).transform.localScale.x, 0.95f, 1.05f);
			Assert.False(move.tempRightBtn.activeSelf);
			// ParentScript.counter only moves up on the second touch of the same hole. For i = 3
			// it goes from 0 to 1.
			Assert.Equal(3 - i, ParentScript.counter);
			Host.Touch(dozer, holes[i]);
			Host.Seconds(2.1f);
			Assert.Equal(4 - i, ParentScript.counter);
			move.moveBack();
		}
		// Once the third hole is filled, the roller buttons must appear within the limit of 20.
		// The muds must then be enabled, with gravityScale 0.
		Assert.True(Host.RunUntil(() => move.rollerButtons.activeSelf, 20));
		Assert.False(move.bullDozerButtons.activeSelf);
		Assert.All(muds.Skip(1), m => Assert.True(m.GetComponent<MudScript>().enabled && m.GetComponent<BoxCollider2D>().enabled && m.GetComponent<Rigidbody2D>().gravityScale == 0));

		// The roller's stops. The first two equal the x of mud1 and mud2.
		float[] marks = { -15.23f, -7.23f, -0.52f };
		for (int i = 0; i < 3; i++)
		{
			rolling.MoveStraight();
			Host.RunUntil(() => !rolling.moveForward);
			Assert.InRange(roller.transform.localPosition.x, marks[i], marks[i] + 0.11f);
			if (i == 1)
			{
				rolling.moveBack();
				Host.RunUntil(() => !rolling.MoveBackWard);
				rolling.MoveStraight();
				Host.RunUntil(() => !rolling.moveForward);
				// On the second pass a back-and-forth trip is made, and the camera must then rest
				// between -5.8 and -5.5.
				Assert.InRange(camera.transform.position.x, -5.8f, -5.5f);
			}
			Host.Touch(roller, muds[i + 1]);
			Assert.Equal(0.905f, muds[i + 1].transform.localScale.x, 3);
			Assert.Equal(0.905f, holes[i + 1].transform.localScale.x, 3);
			Assert.Equal(0.905f, GameObject.Find("stone layer" + (i + 1)).transform.localScale.x, 3);
			// The first touch shrinks the mud, hole and stone layer to 0.905. Further touches, up
			// to 12, continue until mudCounter goes up. By then that mud is at scale 0 and the
			// next is still at 1.
			for (int pass = 0; pass < 12 && RollerMove.mudCounter == i; pass++) Host.Touch(roller, muds[i + 1]);
			Assert.Equal(i + 1, RollerMove.mudCounter);
			Assert.Equal(0f, muds[i + 1].transform.localScale.x);
			if (i < 2) Assert.Equal(1f, muds[i + 2].transform.localScale.x);
		}
		rolling.MoveStraight();
		Host.RunUntil(() => !rolling.moveForward);
		Assert.False(GameObject.Find("LeftRoller").GetComponent<Button>().interactable);
		Assert.False(move.rollerButtons.activeSelf);
		Host.Seconds(1.1f);
		Assert.Equal(374f, next.transform.localPosition.x, 3);

		// level22.nextLevel saves 2 and clears all three counters before loading Selection.
		Game.Make("level").AddComponent<level22>().nextLevel();
		Host.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(0, ParentScript.counter + RollerMove.mudCounter + BulldozerMove2.bulldozerCounter);
		Assert.Equal("Selection", Host.ActiveScene);
	}

	[Fact]
	public void NextLevelNeverLowersSavedProgress()
	{
		Game.Reset("Level2");
		// Levels is already 5, above the 1 and 2 that moveScript and level22 save in the tests
		// above, so every nextLevel call must keep it at 5.
		PlayerPrefs.SetInt("Levels", 5);
		GameObject level = Game.Make("level");
		level.AddComponent<moveScript>().nextLevel();
		level.AddComponent<level22>().nextLevel();
		level.AddComponent<Level3>().nextLevel();
		level.AddComponent<Level4>().nextLevel();
		Assert.Equal(5, PlayerPrefs.GetInt("Levels"));
	}
}
