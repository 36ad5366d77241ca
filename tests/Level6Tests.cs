/*
 * Plays Level6: two brush sweeps, then the foot path pieces and lights are dropped one at a time
 * on a single target. Build creates the brush, the two sweep targets, the path target and one
 * far-off object for each name in pieces. Brs.childCounter counts the sweeps, and nextLevel must
 * clear it before FinalScene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level6Tests
{
	GameObject brush, childDown, childUp, target;
	/// <summary>
	/// Holds "foot path", "foot path1" to "foot path11", then "lights1" to "lights3": 15 names in
	/// all.
	/// </summary>
	string[] pieces = Enumerable.Range(0, 12).Select(i => i == 0 ? "foot path" : "foot path" + i).Concat(new[] { "lights1", "lights2", "lights3" }).ToArray();

	Level6 Build()
	{
		Game.Level("Level6", -9.56f, "Main Camera");
		Level6 level = Game.Make("level6").AddComponent<Level6>();
		brush = Game.Make("brush", -10.34f, -0.82f);
		brush.AddComponent<Level6_Drag>();
		brush.AddComponent<Brs>();
		childDown = Game.Make("childDown", -12, -1.59f);
		childDown.AddComponent<BoxCollider>();
		childUp = Game.Make("childUp1", -12, 1.1f);
		childUp.AddComponent<BoxCollider>();
		target = Game.Make("FoothPaath", -5, 1);
		target.AddComponent<BoxCollider>();
		foreach (string name in pieces) Game.Make(name, -20, -5).AddComponent<foothPathCollision>();
		Host.Step();
		return level;
	}

	[Fact]
	public void BrushSweepsThenPathAndLightsAreLaidPieceByPiece()
	{
		Level6 level = Build();
		GameObject camera = GameObject.Find("Main Camera"), next = Game.Make("NextButton", 600, -224);
		Game.Drop(brush, childDown);
		Assert.Equal(1, Brs.childCounter);
		Assert.Null(brush.GetComponent<Level6_Drag>());
		Host.Seconds(2);
		// While the brush is away, the camera moves within its range.
		Assert.InRange(camera.transform.position.x, -9.5f, 4.1f);
		Assert.True(Host.RunUntil(() => brush.GetComponent<Level6_Drag>() != null, 6));
		Assert.Equal(-10.34f, brush.transform.localPosition.x, 3);
		Assert.InRange(GameObject.Find("DepthMask2").transform.position.x, 20, 33);

		Game.Drop(brush, childUp);
		Assert.Equal(2, Brs.childCounter);
		GameObject first = GameObject.Find("foot path");
		Assert.True(Host.RunUntil(() => first.GetComponent<Level6_Drag>() != null, 8));
		Assert.Null(brush.GetComponent<Level6_Drag>());
		// After the second sweep the brush is hidden at alpha 0 and not draggable, and the first
		// piece becomes draggable at x -9.75.
		Assert.Equal(0f, brush.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(-9.75f, first.transform.position.x, 3);

		// There is one entry per index in pieces, and 0 means no camera check. Index 11 is skipped
		// and index 14 breaks before its check, so 14 entries are enough.
		float[] cameraAfter = { 0, 0, 0, -0.91f, 0, 0, 0, 4.1f, 0, 0, -9.56f, 0, -0.91f, 4.1f };
		for (int i = 0; i < pieces.Length; i++)
		{
			// foot path11 is never handed out, so after foot path10 the next piece is lights1.
			if (pieces[i] == "foot path11") continue;
			GameObject piece = GameObject.Find(pieces[i]);
			Assert.NotNull(piece.GetComponent<Level6_Drag>());
			Game.Drop(piece, target);
			Assert.Null(piece.GetComponent<Level6_Drag>());
			Assert.False(piece.GetComponent<BoxCollider>().enabled);
			if (pieces[i] == "lights3") break;
			string nextPiece = pieces[i] == "foot path10" ? "lights1" : pieces[i + 1];
			Assert.True(Host.RunUntil(() => GameObject.Find(nextPiece).GetComponent<Level6_Drag>() != null, 3));
			Host.Seconds(3);
			// A laid path piece settles at local y 1.01, and a light at 1.1.
			Assert.Equal(pieces[i].StartsWith("lights") ? 1.1f : 1.01f, piece.transform.localPosition.y, 3);
			if (cameraAfter[i] != 0) Assert.Equal(cameraAfter[i], camera.transform.position.x, 3);
		}
		Assert.True(Host.RunUntil(() => GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().isPlaying, 5));
		Assert.Equal(-9.56f, camera.transform.position.x, 3);
		Host.Seconds(1.1f);
		Assert.Equal(374f, next.transform.localPosition.x, 3);
		Assert.NotEmpty(Host.Components<ButtonEffect>(next));

		level.nextLevel();
		Host.Step();
		Assert.Equal(0, Brs.childCounter);
		Assert.Equal("FinalScene", Host.ActiveScene);
	}

	[Fact]
	public void BrushAndPathMoveOnlyInTurnAndOnce()
	{
		Build();
		Game.Drop(brush, childUp);
		// Sweeping the upper child first does not count, and the brush stays draggable.
		Assert.Equal(0, Brs.childCounter);
		Assert.NotNull(brush.GetComponent<Level6_Drag>());
		Game.Drop(brush, childDown);
		Host.Touch(brush, childDown);
		// A touch after the drop does not count the same sweep twice.
		Assert.Equal(1, Brs.childCounter);

		GameObject second = GameObject.Find("foot path1");
		Host.Drag(second, target.transform.position);
		// A piece that has not had its turn cannot be dragged, so it stays at x -20.
		Assert.Equal(-20f, second.transform.position.x);
	}
}
