/*
 * Keeps the game-over flag; Shake moves the camera by shake and schedules the same offset to be
 * taken back 0.1 s later.
 */
using KR;
using UnityEngine;

public class CameraController : Singleton<CameraController>
{
	public bool gameOver;
	public Transform minY;
	public Transform maxY;
	public Vector3 shake = new(0.2f, 0.2f);
	public Rigidbody body;

	void Start()
	{
		body = GetComponent<Rigidbody>();
	}

	public void Shake()
	{
		transform.position += shake;
		Delegate.Schedule(this, 0.1f, () => transform.position -= shake);
	}
}
