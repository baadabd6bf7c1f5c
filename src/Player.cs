/*
 * Drives the player body from pointer drags and keeps it at most at the camera's upward speed,
 * then clamps it to an X range and the camera's Y bounds. FixedUpdate calls Move only while the
 * camera's gameOver flag is false. A collision with a "ColorBump" object whose color differs from
 * currentColor ends the game, unless the player is invincible. Revive clears gameOver and grants
 * invincibility until a scheduled callback removes it.
 */
using DG.Tweening;
using KR;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Player : Singleton<Player>, IColorComparison
{
	public float maxForce;
	public Vector2 accelerationSpeed;
	public float minX;
	public float maxX;
	
	public ParticleSystem deathFx;
	public GameObject invicibleObj;

	Rigidbody body;
	/// <summary>
	/// Looked up on first access and cached afterwards.
	/// </summary>
	MeshRenderer meshRenderer => _meshRenderer ?? (_meshRenderer = GetComponent<MeshRenderer>());
	MeshRenderer _meshRenderer;

	void Start()
	{
		body = GetComponent<Rigidbody>();
	}



	bool invicible
	{
		get => _invicible;
		// Also shows or hides invicibleObj, so the visual always matches the flag.
		set
		{
			_invicible = value;
			invicibleObj.SetActive(_invicible);
		}
	}

	bool _invicible;

	public void Revive()
	{
		CameraController.instance.gameOver = false;
		invicible = true;
		gameObject.SetActive(true);
		Delegate.Schedule(this, 2, () =>
		{
			invicible = false;
		});
	}

	Vector3 lastMousePos;
	[SerializeField]
	[GUIColor("currentColor"),ReadOnly]
	public Color _currentColor;

	public Color currentColor
	{
		get => _currentColor;
		set
		{
			_currentColor = value;
			// Tints the material too, so the visible color follows the value that collisions
			// compare.
			meshRenderer.material.color = value;
		}
	}








	void TouchControl()
	{
		if (Input.touchCount > 0)
		{
			var touch = Input.GetTouch(0);
			switch (touch.phase)
			{

				case TouchPhase.Moved:

					TryMove(touch.position);
					break;
			}
			
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch t = Input.GetTouch(i);
				switch (t.phase)
				{




					case TouchPhase.Ended:
						lastMousePos = Vector3.zero;
						break;
					
				}
			}
		}
		else
		{
			if (body.velocity.y > CameraController.instance.body.velocity.y)
				return;
			
			body.AddForce(CameraController.instance.body.velocity / 2 , ForceMode.VelocityChange);
		}
	}

	void TryMove(Vector3 mousePos)
	{
		// Vector3.zero means no previous sample, so the first call only records the position. For
		// samples (100,50) then (110,50), dir becomes (10,0) times maxForce times fixedDeltaTime.
		if (lastMousePos == Vector3.zero)
		{
			lastMousePos = mousePos;
			return;
		}
		var dir = (mousePos - lastMousePos);
		dir *= maxForce * Time.fixedDeltaTime;
		lastMousePos = mousePos;
		body.MovePosition(body.position + dir);
		// The catch-up push of half the camera velocity plus dir is applied only while the player
		// is not rising faster than the camera.
		if (body.velocity.y > CameraController.instance.body.velocity.y)
			return;
		body.AddForce(CameraController.instance.body.velocity / 2 + dir, ForceMode.VelocityChange);
	}

	void Move()
	{
		if (Input.GetMouseButtonUp(0))
		{
			// Clearing on release stops the next press from jumping by the distance between two
			// separate presses.
			lastMousePos = Vector3.zero;
		}
		else if (Input.GetMouseButton(0))
		{
			TryMove(Input.mousePosition);
		
		}
		else
		{
			lastMousePos = Vector3.zero;
			if (body.velocity.y > CameraController.instance.body.velocity.y)
				return;
				
			// With no input, the player drifts upward with a gentler push of a fifth of the camera
			// velocity.
			body.AddForce(CameraController.instance.body.velocity / 5, ForceMode.VelocityChange);
		}

	}

	bool death => CameraController.instance.gameOver;


	private void OnCollisionEnter(Collision collision)
	{
		if (death || invicible)
			return;
		if (collision.gameObject.tag == "ColorBump")
		{
			var colorBump = collision.gameObject.GetComponent<ColorPump>();
			if (colorBump.currentColor != currentColor)
			{
				CameraController.instance.Shake();
				// Unparenting lets the effect keep playing after the player object is deactivated.
				deathFx.transform.parent = null;
				deathFx.transform.position = transform.position;
				deathFx.Play();
				UI.instance.GameOver();
				gameObject.SetActive(false);
			}
		}
	}



	void FixedUpdate()
	{
		if (death)
			return;
		
		Move();
	}




	void JoystickMove()
	{
		if (Input.GetMouseButton(0))
		{
			var solo_horizobtal = UltimateJoystick.GetHorizontalAxis("Player");//左右
			var solo_vertical = UltimateJoystick.GetVerticalAxis("Player");//上下
			var dir = new Vector3(solo_horizobtal, solo_vertical);
			// Holding the same direction moves at one tenth speed while following the camera. A
			// new direction moves once at full speed.
			if (dir == lastMoveDir)
			{
				FollowCamera();
				body.MovePosition(body.position + dir * maxForce * 0.1f * Time.deltaTime);
			}
			else
			{
				body.MovePosition(body.position + dir * maxForce * Time.deltaTime);
				lastMoveDir = dir;
			}
		}
		else
		{
			FollowCamera();
		}
	}


	void FollowCamera()
	{
		if (body.velocity.y > CameraController.instance.body.velocity.y)
			return;
		
		body.AddForce(CameraController.instance.body.velocity / 3 , ForceMode.VelocityChange);
	}



	/// <summary>
	/// Clamping runs after the physics movement of the frame.
	/// </summary>
	void LateUpdate()
	{
		LockX();
		LockY();
	}

	void LockX()
	{
		transform.position = new Vector3(
			Float.clamp(transform.position.x, minX, maxX),
			transform.position.y,
			transform.position.z);
	}

	void LockY()
	{
		var cam = CameraController.instance;
		transform.position = new Vector3(
			transform.position.x,
			Float.clamp(transform.position.y, cam.minY.position.y, cam.maxY.position.y),
			transform.position.z);
	}
	
	

	private Vector3 lastMoveDir;
	
}
