/*
 * Xunit tests that reload the level before each test and drive it frame by frame through the stub
 * scene, checking movement, the bump contact, camera shake and revival.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	Player player => Player.instance;
	CameraController cam => CameraController.instance;

	public Tests() => Level.load();

	static void frames(int count)
	{
		for (int i = 0; i < count; i++)
			Scene.frame();
	}

	/// <summary>
	/// Returns whether the player's object is still active after the contact.
	/// </summary>
	bool touchBump()
	{
		Level.touchBump();
		return player.gameObject.activeSelf;
	}

	[Fact]
	public void CameraClimbsAndBallStaysOnScreen()
	{
		player.transform.position = new(9, 9);
		frames(10);
		Assert.Equal(new Vector3(2, 4), player.transform.position);
		// The expected 0.4 is ten 0.02 s frames at the speed of 2 set in load.
		Assert.Equal(0.4f, cam.transform.position.y, 3);
	}

	[Fact]
	public void DragSteers()
	{
		foreach (var x in new[] { 10, 20, -1, 50 })
		{
			Input.mousePosition = new(x, 0);
			Input.mouseButton = x > 0;
			frames(1);
		}
		Input.mouseButton = false;
		frames(5);
		// Only the 10 px drag moves, × 5 × 0.02, plus 8 steps at 1/s; -1 is the release.
		Assert.Equal(1.16f, player.transform.position.x, 3);
		Assert.Equal(2.2f, player.GetComponent<Rigidbody>().velocity.y, 3);
	}

	[Fact]
	public void OnlyABumpOfAnotherColourEndsTheRun()
	{
		Level.bump.tag = "Wall";
		Assert.True(touchBump());
		Level.bump.tag = "ColorBump";
		var pump = Level.bump.GetComponent<ColorPump>();
		pump.currentColor = player.currentColor;
		Assert.True(touchBump());
		pump.currentColor = default;
		Assert.False(touchBump());
		Assert.True(cam.gameOver && UI.instance.gameOverScreen.activeSelf && player.deathFx.isPlaying && player.deathFx.transform.parent == null);
		touchBump();
		Assert.Equal(0.2f, cam.transform.position.x);
		frames(10);
		// Ten frames pass the 0.1 s that Delegate.Schedule waits before taking back the 0.2 shake.
		Assert.Equal(0, cam.transform.position.x);
	}

	[Fact]
	public void ReviveGivesTwoSecondsOfSafety()
	{
		touchBump();
		player.Revive();
		Assert.True(!cam.gameOver && touchBump() && player.invicibleObj.activeSelf);
		// 95 frames is 1.9 s, still inside the two seconds; ten more frames, reaching 2.1 s, pass
		// it.
		frames(95);
		Assert.True(touchBump());
		frames(10);
		Assert.False(touchBump() || player.invicibleObj.activeSelf);
	}
}
