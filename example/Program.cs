// Plays Unity's part: drags, lets go, and reports the contact with the bump.
using System;
using UnityEngine;

Level.load();
var ball = Player.instance;
var cam = CameraController.instance;
// Runs until the ball's object goes inactive.
for (int frame = 1; ball.gameObject.activeSelf; frame++)
{
	// Frames 1 to 30 hold the button while the pointer moves right 1 px a frame; frame 31 is the
	// release.
	Input.mouseButton = frame <= 30;
	Input.mouseButtonUp = frame == 31;
	Input.mousePosition = new(frame, 0);
	Scene.frame();
	// Once the ball rises above the bump's y of 3, the contact is reported every frame until the
	// run ends.
	if (ball.transform.position.y > Level.bump.transform.position.y)
		Level.touchBump();
	if (frame % 10 == 0)
		Console.WriteLine($"{Time.time:0.00}s: ball {ball.transform.position}, camera {cam.transform.position}");
}
Console.WriteLine($"Bump at {Time.time:0.00}s: run over {cam.gameOver}, game-over screen {UI.instance.gameOverScreen.activeSelf}, ball hidden {!ball.gameObject.activeSelf}, death effect {ball.deathFx.isPlaying}");
ball.Revive();
while (ball.invicibleObj.activeSelf)
	Scene.frame();
Console.WriteLine($"Revived; safe until {Time.time:0.00}s");
