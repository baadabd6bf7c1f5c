/*
 * Ends a run by flagging the camera and showing the game-over screen.
 */
using KR;
using UnityEngine;

public class UI : Singleton<UI>
{
	public GameObject gameOverScreen;

	public void GameOver()
	{
		CameraController.instance.gameOver = true;
		gameOverScreen.SetActive(true);
	}
}
