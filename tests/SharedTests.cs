/*
 * Tests the shared behaviours used across levels: drag handling, motion and pulse effects,
 * blinking, background scrolling, crack breaking, purple sparks, reparenting by name, and the tk2d
 * demo controllers. Each test resets to a scene and uses With to make a named object with one
 * component. Expected values are derived from elapsed time, such as angles after a set number of
 * seconds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SharedTests
{
	static GameObject With<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
	{
		GameObject go = Game.Make(name, x, y, z);
		go.AddComponent<T>();
		return go;
	}

	/// <summary>
	/// Reads the z Euler angle, which Unity gives in the range 0 to 360.
	/// </summary>
	static float Angle(GameObject go) { return go.transform.eulerAngles.z; }

	[Fact]
	public void DragKeepsTheGrabPointUnderTheCursor()
	{
		Game.Reset("Level1");
		Game.Make("Main Camera", 0, 0, -10).tag = "MainCamera";
		GameObject box = Game.Make("box", 1, 1, 3);
		Drag drag = box.AddComponent<Drag>();
		int downs = 0, moves = 0, ups = 0;
		drag.ActionDownEvent += () => downs++;
		drag.ActionMoveEvent += () => moves++;
		drag.ActionUpEvent += () => ups++;
		Host.Step();
		Host.Press(box, Host.ScreenPoint(new Vector3(1.5f, 1.2f, 0)));
		Host.MoveMouse(Host.ScreenPoint(new Vector3(3.5f, 2.2f, 0)));
		// The grab offset is kept: pressing at (1.5, 1.2) on a box at (1, 1) gives (0.5, 0.2), so
		// moving to (3.5, 2.2) puts it at (3, 2). Its z is set to 0.
		Assert.Equal(new Vector3(3, 2, 0).ToString(), box.transform.position.ToString());
		Host.Release();
		// One press, one move and one release each raise their event exactly once.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { downs, moves, ups });

		GameObject plain = With<Drag>("plain");
		Host.Drag(plain, new Vector3(-2, 1, 0));
		Assert.Equal(-2f, plain.transform.position.x, 3);
	}

	[Fact]
	public void MotionEffectsMoveTurnAndPulse()
	{
		Game.Reset("MainManu");
		GameObject arrow = With<ArrowEffect>("arrow"), button = With<ButtonEffect>("button"), down = With<DownArrowEffect>("down", 2, 3, 5);
		GameObject left = With<LeftArrowEffect>("left", 2, 3), loop = With<LoopRotate>("loop"), rotation = With<Rotation>("rotation");
		GameObject pulse = With<ScaleBtnEffect>("pulse"), anit = With<anitRotation>("anit"), antiClock = With<antiClockRotation>("antiClock");
		GameObject anti = With<antiRotation>("anti"), rotBack = With<rot>("rot"), scroll = With<ScrollScript>("scroll", 1);
		// The pulse starts at 0.8 and must stay between 0.8 and about 1.2.
		pulse.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		Host.Step();
		Assert.Equal(5f, Angle(button), 2);

		Host.Seconds(0.2f);
		Assert.Equal(0.98f, arrow.transform.localScale.x, 3);
		Assert.Equal(9f, Angle(loop), 1);
		Host.Seconds(0.3f);
		Assert.Equal(2.8f, down.transform.position.y, 3);
		Assert.Equal(0f, down.transform.position.z, 3);
		Assert.Equal(2.2f, left.transform.position.x, 3);
		Assert.Equal(1.1f, pulse.transform.localScale.y, 3);
		Assert.Equal(0.99f, arrow.transform.localScale.x, 3);
		Host.Seconds(0.5f);
		Assert.Equal(3f, down.transform.position.y, 3);
		Assert.Equal(0.8f, pulse.transform.localScale.x, 3);
		Assert.Equal(205f, Angle(rotation), 1);
		Assert.Equal(155f, Angle(anit), 1);
		Assert.Equal(30f, Angle(antiClock), 1);
		Assert.Equal(165f, Angle(anti), 1);
		Assert.Equal(165f, Angle(rotBack), 1);
		// The scroll object starts at x 1 and moves left at 3 units per second of Time.time.
		Assert.Equal(1 - 3 * Time.time, scroll.transform.position.x, 3);
		List<float> swing = new List<float>();
		for (int i = 0; i < 30; i++)
		{
			Host.Step();
			// Repeat maps the angle into [-180, 180), so 355 becomes Repeat(535, 360) - 180 = -5.
			// The swing can then be checked as ±5.
			swing.Add(Mathf.Repeat(Angle(button) + 180, 360) - 180);
		}
		Assert.Equal(-5f, swing.Min(), 0);
		Assert.Equal(5f, swing.Max(), 0);
		Host.Seconds(22.6f);
		Assert.InRange(Angle(loop), 0, 5);
		for (int i = 0; i < 120; i++)
		{
			Host.Step();
			Assert.InRange(System.Math.Round(pulse.transform.localScale.x, 2), 0.8, 1.21);
		}
	}

	[Fact]
	public void BlinkAndBackgroundScrollKeepGoing()
	{
		Game.Reset("MainManu");
		tk2dSprite sprite = With<BlinkEffect>("blink").GetComponent<tk2dSprite>();
		GameObject bg = Game.Make("bg");
		bg.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
		bg.AddComponent<bgScrollling>().speed = 0.1f;
		Host.Step();
		HashSet<float> alphas = new HashSet<float>();
		for (int i = 0; i < 600; i++)
		{
			Host.Step();
			alphas.Add(sprite.color.a);
		}
		// Over 600 steps the blink alpha takes only the values 0 and 1.
		Assert.Equal(new HashSet<float> { 0f, 1f }, alphas);
		// The offset wraps: the x offset is time × 0.1 modulo 1.
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), bg.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x, 4);
		foreach (string name in new[] { "collision", "partical1" })
		{
			Assert.True(GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal(50, GameObject.Find(name).GetComponent<Renderer>().sortingOrder);
		}
		Host.Seconds(100);
		Assert.InRange(bg.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x, 0, 1);
		bg.GetComponent<bgScrollling>().enabled = false;
		// Disabling the scroller puts back the offset of 0.3 set before it started.
		Assert.Equal(0.3f, bg.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void CracksBreakWithTheirParticlesAndPurplesSpark()
	{
		Game.Reset("Level1");
		GameObject hammer = With<CollisionScript>("hammer");
		hammer.AddComponent<BoxCollider2D>();
		foreach (int n in new[] { 1, 11 })
		{
			GameObject crack = With<BoxCollider2D>("crack" + n);
			Host.Touch(hammer, crack);
			// A destroyed object compares equal to null through Unity's overloaded ==, so this
			// checks that the crack was destroyed.
			Assert.True(crack == null);
		}
		Assert.All(new[] { 1, 2, 19, 20 }, n => Assert.True(GameObject.Find("crackParticle" + n).GetComponent<ParticleSystem>().isPlaying));
		Assert.False(GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying);

		GameObject a = With<onStayTigger>("a"), b = With<BoxCollider>("b"), grey = With<BoxCollider>("grey");
		a.AddComponent<BoxCollider>();
		a.tag = b.tag = "purple";
		ParticleSystem spark = GameObject.Find("PurpleParticle").GetComponent<ParticleSystem>();
		spark.Play();
		Host.Step();
		Host.Touch(a, grey);
		// Touching the grey object stops the spark, and only a touch between two purple-tagged
		// objects plays it again.
		Assert.False(spark.isPlaying);
		Host.Touch(a, b);
		Host.Step();
		Assert.True(spark.isPlaying);
	}

	[Fact]
	public void PiecesTakeTheParentTheirNameSaysAndLayersAreFreedAgain()
	{
		Game.Reset("Level1");
		GameObject grey = Game.Make("GreyLaptop", 5), lower = Game.Make("Laptop1Lower", -3), right = Game.Make("RightChild", 7);
		GameObject foam = With<childScript>("laptop1foamLeft", 1), upper = With<childScript>("Laptop1Upper"), screw = With<childScript>("screw21");
		GameObject layer = With<childScript>("LowerLayer1", 2, 2);
		Host.Step();
		Assert.Same(grey.transform, foam.transform.parent);
		Assert.Same(lower.transform, upper.transform.parent);
		Assert.Same(lower.transform, screw.transform.parent);
		Assert.Same(right.transform, layer.transform.parent);
		// Reparenting keeps world position, so the foam stays at x 1.
		Assert.Equal(1f, foam.transform.position.x);

		right.transform.position = new Vector3(10, 0, 0);
		layer.AddComponent<RemoveParent1>();
		Host.Step();
		Assert.Null(layer.transform.parent);
		// The layer sat 5 left of its parent at x 7. After the parent moves to 10 the layer is at
		// 5, and it keeps that x when the parent is removed.
		Assert.Equal(5f, layer.transform.position.x, 3);
	}

	[Fact]
	public void DemoButtonsSpinAndReload()
	{
		Game.Reset("demo");
		GameObject spinner = With<tk2dDemoButtonController>("spinner");
		Host.Step();
		spinner.SendMessage("SpinLeft");
		Host.Seconds(1);
		Assert.Equal(4f, spinner.transform.eulerAngles.y, 2);
		spinner.SendMessage("SpinRight");
		Host.Seconds(2);
		// Both spin directions turn 4 degrees per second: 4 after SpinLeft, then 4 - 8 = -4, shown
		// as 356, after two seconds of SpinRight.
		Assert.Equal(356f, spinner.transform.eulerAngles.y, 2);
		spinner.SendMessage("StopSpinning");
		Host.Seconds(1);
		Assert.Equal(356f, spinner.transform.eulerAngles.y, 2);

		string loaded = null;
		Host.SceneLoaded = scene => loaded = scene;
		With<tk2dDemoReloadController>("reload").SendMessage("Reload");
		Host.Step();
		Assert.Equal("demo", loaded);
		// Reload asks for the demo scene again, which destroys the spinner.
		Assert.True(spinner == null);
	}
}
