// The game's scene, built in code.
using UnityEngine;

public static class Level
{
	/// <summary>
	/// Replaced on each load; read by touchBump and by the example loop.
	/// </summary>
	public static GameObject bump;

	public static void load()
	{
		// Emptied first so that each repeated load, such as the one before every test, leaves no
		// old objects in the frame loop.
		Scene.objects.Clear();
		var rig = new GameObject();
		rig.AddComponent<Rigidbody>();
		rig.AddComponent<PlaneController>().speed = 2;
		var cam = rig.AddComponent<CameraController>();
		cam.minY = new() { position = new(0, -4) };
		cam.maxY = new() { position = new(0, 4) };
		rig.AddComponent<UI>().gameOverScreen = new GameObject { activeSelf = false };
		var ball = new GameObject();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<MeshRenderer>();
		var player = ball.AddComponent<Player>();
		player.maxForce = 5;
		player.minX = -2;
		player.maxX = 2;
		player.deathFx = new GameObject { transform = { parent = ball.transform } }.AddComponent<ParticleSystem>();
		player.invicibleObj = new GameObject { activeSelf = false };
		player.currentColor = new(1, 0, 0);
		bump = new GameObject { tag = "ColorBump", transform = { position = new(2, 3) } };
		bump.AddComponent<ColorPump>().currentColor = new(0, 0, 1);
	}

	/// <summary>
	/// Fakes a physics contact by sending OnCollisionEnter with the bump to each component on the
	/// player's object; load must run first so that bump is set.
	/// </summary>
	public static void touchBump() => Player.instance.gameObject.SendMessage("OnCollisionEnter", new Collision(bump));
}
