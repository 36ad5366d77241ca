/*
 * Plays Level3 through a scene built by hand, using objects named the way the level code and the
 * assertions look them up. Build runs first in each test and fills the Level3 fields, then sets up
 * the spade, the basket and the box-collider targets. Fill and Mix drop the spade and check the
 * static Level3_Drag.spadeCounter, which counts over the whole run. The first test goes on through
 * the basket pour, the crane moves and nextLevel, which must clear spadeCounter and
 * Level3.mixtureBackBool. The second test checks that out-of-turn and repeated drops leave the
 * counter alone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level3Tests
{
	Level3 level;
	/// <summary>
	/// These are set by Build and shared with Fill and Mix, so Build must run before either helper.
	/// </summary>
	GameObject spade, sand, mixer, cartBack, cartBack1, basket;

	void Build()
	{
		Game.Level("Level3", -9.56f, "Main Camera");
		level = Game.Make("level3").AddComponent<Level3>();
		level.f_tyre1 = Game.Make("f_tyre1");
		level.f_tyre2 = Game.Make("f_tyre2");
		level.b_tyre1 = Game.Make("b_tyre1");
		level.b_tyre2 = Game.Make("b_tyre2");
		level.f_tyre11 = Game.Make("f_tyre11");
		level.b_tyre22 = Game.Make("b_tyre22");
		level.craneButtons = Game.Make("craneButtons");
		// It starts inactive so the crane phase can be detected when the level turns it on.
		level.craneButtons.SetActive(false);
		level.right1 = Game.Make("right1");
		level.left1 = Game.Make("left1");
		level.up1 = Game.Make("up1");
		level.down1 = Game.Make("down1");
		Game.Make("mixerTruck1", -17.25f, -1.02f);
		spade = Game.Make("spade", 9.483f, -1.05f);
		spade.AddComponent<Level3_Drag>();
		basket = Game.Make("Basket", 7.47f, 0.2f);
		sand = Contact("sand", 5, true).gameObject;
		sand.AddComponent<SpadeCollision>();
		mixer = Contact("mixer", 12.78f, true).gameObject;
		mixer.AddComponent<mixterCollision>();
		cartBack = Contact("cart back", 7, true).gameObject;
		// The Rigidbody is here so the test can check that filling this cart back removes it.
		cartBack.AddComponent<Rigidbody>();
		cartBack.AddComponent<SpadeCollision>();
		// This collider starts disabled, and the test expects the level to enable it once the
		// second mixer trip is done.
		cartBack1 = Contact("cart back1", 8, false).gameObject;
		cartBack1.AddComponent<SpadeCollision>();
		Host.Step();
	}

	/// <summary>
	/// Creates a named target at height 0.25 with a BoxCollider whose enabled flag is set by the
	/// caller.
	/// </summary>
	static BoxCollider Contact(string name, float x, bool enabled)
	{
		BoxCollider c = Game.Make(name, x, 0.25f).AddComponent<BoxCollider>();
		c.enabled = enabled;
		return c;
	}

	/// <summary>
	/// The counter is cumulative, so the expected value is the running total after this drop, not a
	/// per-target count.
	/// </summary>
	void Fill(GameObject target, int counter)
	{
		Game.Drop(spade, target);
		Assert.Equal(counter, Level3_Drag.spadeCounter);
	}

	/// <summary>
	/// A mixer drop counts twice: once when dropped, and once when the spade comes back and is
	/// draggable again. For example, Mix(2) expects 2 just after the drop and 3 after the return.
	/// </summary>
	void Mix(int counter)
	{
		Fill(mixer, counter);
		Assert.Null(spade.GetComponent<Level3_Drag>());
		// Level3_Drag is missing while the spade is on its trip, so its return shows as the
		// component being added again.
		Assert.True(Host.RunUntil(() => spade.GetComponent<Level3_Drag>() != null, 10));
		Assert.Equal(counter + 1, Level3_Drag.spadeCounter);
	}

	[Fact]
	public void MixerCraneAndBridgePlayThrough()
	{
		Build();
		GameObject crane = Game.Make("Crane", -9.51f, -0.52f);
		crane.transform.parent = Game.Make("craneBase", -9.45f).transform;
		GameObject rope = Game.Make("crane rope", 0, -0.42f), hock = Game.Make("hock"), rods = Game.Make("Rods", 1, 0);
		rope.transform.parent = crane.transform;
		hock.transform.parent = rope.transform;
		GameObject layer = Game.Make("layerOnFrame", 1, 0), next = Game.Make("NextButton", 600, -224);
		layer.transform.localScale = Vector3.zero;
		Game.Make("bridgelayer");
		// At the start, the rods are draggable and the mixer truck has driven in to about x 0.87.
		Assert.True(Host.RunUntil(() => rods.GetComponent<Level3_Drag>() != null, 10));
		Assert.InRange(GameObject.Find("mixerTruck1").transform.position.x, 0.84f, 0.9f);
		Assert.NotNull(GameObject.Find("indicator").GetComponent<DownArrowEffect>());

		Fill(sand, 1);
		Assert.Equal(0.5f, sand.transform.localScale.x);
		Mix(2);
		Assert.Equal(0f, GameObject.Find("sandChild").transform.localScale.y);
		// The count goes from 3 to 4 because Mix(2) left it at 3.
		Fill(cartBack, 4);
		Assert.Empty(Host.Components<Rigidbody>(cartBack));
		Mix(5);
		Assert.True(cartBack1.GetComponent<BoxCollider>().enabled);
		Fill(cartBack1, 7);
		Mix(8);
		// The drops make the totals 1 (sand), 3 (mixer), 4 (cart back), 6 (mixer), 7 (cart back1),
		// 9 (mixer) and 10 (cart back1). The last mixer drop, at 11, hands dragging over to the
		// basket.
		Fill(cartBack1, 10);
		Fill(mixer, 11);
		Assert.True(Host.RunUntil(() => basket.GetComponent<Level3_Drag>() != null, 10));
		Assert.Null(spade.GetComponent<Level3_Drag>());

		Game.Drop(basket, mixer);
		Host.Seconds(4);
		Assert.Equal(0f, GameObject.Find("water layer").transform.localScale.y);
		Assert.True(GameObject.Find("mixerPart1").GetComponent<Animator>().enabled);
		// mixtureBackBool is static, so it must be cleared again by nextLevel, as checked at the
		// end.
		Assert.True(Host.RunUntil(() => Level3.mixtureBackBool, 20));
		Assert.InRange(layer.transform.localScale.x, 0.99f, 1.01f);

		Assert.True(Host.RunUntil(() => level.craneButtons.activeSelf, 20));
		Assert.InRange(crane.transform.localPosition.x, 10, 10.1f);
		// The crane buttons unlock one at a time in the order right, down, up, right. Each wait
		// below blocks until the next button becomes interactable.
		Assert.False(GameObject.Find("down").GetComponent<Button>().interactable);
		Assert.True(GameObject.Find("right").GetComponent<Button>().interactable);
		level.right();
		Assert.True(Host.RunUntil(() => GameObject.Find("down").GetComponent<Button>().interactable, 10));
		Assert.InRange(crane.transform.localPosition.x, 12, 12.1f);
		Assert.False(GameObject.Find("right").GetComponent<Button>().interactable);
		level.down();
		Assert.True(Host.RunUntil(() => GameObject.Find("up").GetComponent<Button>().interactable, 10));
		Assert.InRange(rope.transform.localPosition.y, -0.97f, -0.96f);
		// Lowering the rope has attached both the rods and the layer to the hook.
		Assert.Same(hock.transform, rods.transform.parent);
		Assert.Same(hock.transform, layer.transform.parent);
		level.up();
		Assert.True(Host.RunUntil(() => GameObject.Find("right").GetComponent<Button>().interactable, 10));
		Assert.InRange(rope.transform.localPosition.y, -0.44f, -0.43f);
		float rodsX = rods.transform.position.x;
		level.right();
		Assert.True(Host.RunUntil(() => layer.transform.parent == null, 20));
		Assert.Equal(17.91f, crane.transform.localPosition.x, 3);
		// The last right move carries the rods about 5.9 units before the layer is released.
		Assert.InRange(rods.transform.position.x - rodsX, 5.8f, 5.95f);
		Host.Seconds(1.1f);
		Assert.Equal(1f, GameObject.Find("bridgelayer").GetComponent<SpriteRenderer>().color.a);
		Host.Seconds(1.1f);
		Assert.Equal(21.52f, GameObject.Find("bridgelayer").transform.localPosition.x, 3);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));

		level.nextLevel();
		Host.Step();
		// Finishing Level3 stores 3 under the Levels key and returns to the level selection scene.
		Assert.Equal(3, PlayerPrefs.GetInt("Levels"));
		Assert.False(Level3.mixtureBackBool);
		Assert.Equal(0, Level3_Drag.spadeCounter);
		Assert.Equal("Selection", Host.ActiveScene);
	}

	[Fact]
	public void SpadeCountsOnlyInTurnAndOnce()
	{
		Build();
		// A mixer drop before any sand is ignored: the count stays 0 and the spade stays
		// draggable.
		Fill(mixer, 0);
		Assert.NotNull(spade.GetComponent<Level3_Drag>());
		Fill(sand, 1);
		// A second sand drop in a row must not count again.
		Fill(sand, 1);
		Fill(mixer, 2);
		Host.Touch(spade, mixer);
		Host.Seconds(4);
		// After the mixer drop the extra touch adds nothing, so only the return trip raises the
		// count from 2 to 3.
		Assert.Equal(3, Level3_Drag.spadeCounter);
	}
}
