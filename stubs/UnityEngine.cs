// Stand-in for Unity; Scene runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z = 0)
{
	public static Vector3 zero => new();
	public static Vector3 up => new(0, 1);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public static Vector3 operator /(Vector3 a, float f) => a * (1 / f);
	public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public record struct Vector2(float x, float y)
{
	public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public record struct Color(float r, float g, float b);
public record struct Touch(TouchPhase phase, Vector2 position);
public enum TouchPhase { Moved, Ended }
public enum ForceMode { VelocityChange }
public class SerializeField : System.Attribute;
public class Material { public Color color; }
public class MeshRenderer : Component { public Material material = new(); }
public record Collision(GameObject gameObject);
public class Transform { public Transform parent; public Vector3 position; }
public static class Time { public static float fixedDeltaTime = 0.02f, deltaTime = 0.02f, time; }

public class WaitForSeconds(float seconds)
{
	public float at = Time.time + seconds;
}

public static class Input
{
	public static Touch[] touches = { };
	public static bool mouseButton, mouseButtonUp;
	public static Vector3 mousePosition;
	public static int touchCount => touches.Length;
	public static Touch GetTouch(int index) => touches[index];
	public static bool GetMouseButton(int button) => mouseButton;
	public static bool GetMouseButtonUp(int button) => mouseButtonUp;
}

public class GameObject
{
	public string tag;
	public bool activeSelf = true;
	public Transform transform = new();
	List<Component> components = new();

	public GameObject() => Scene.objects.Add(this);
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SendMessage(string name, params object[] value) => components.ForEach(c => c.call(name, value));

	/// <summary>
	/// Unlike Unity, which delays Start until just before the component's first frame, this stub
	/// calls Start straight after Awake.
	/// </summary>
	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		c.call("Awake");
		c.call("Start");
		return c;
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	/// <summary>
	/// Finds only non-public methods, so public ones are skipped, unlike Unity's SendMessage, which
	/// calls those too.
	/// </summary>
	internal void call(string name, params object[] value) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, value);
}

public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Scene.resume(routine); }

/// <summary>
/// No gravity acts here, unlike Unity's default Rigidbody; only velocity moves the body, and
/// MovePosition jumps at once instead of on the next physics step.
/// </summary>
public class Rigidbody : Component
{
	public Vector3 velocity;
	public Vector3 position => transform.position;
	public void MovePosition(Vector3 to) => transform.position = to;
	public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class ParticleSystem : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public static class Scene
{
	public static List<GameObject> objects = new();
	static List<IEnumerator> waiting = new();

	internal static void resume(IEnumerator routine)
	{
		if (routine.MoveNext())
			waiting.Add(routine);
	}

	public static void frame()
	{
		var active = objects.FindAll(o => o.activeSelf);
		active.ForEach(o => o.SendMessage("FixedUpdate"));
		foreach (var body in active.Select(o => o.GetComponent<Rigidbody>()).OfType<Rigidbody>())
			body.transform.position += body.velocity * Time.fixedDeltaTime;
		active.ForEach(o => o.SendMessage("LateUpdate"));
		Time.time += Time.fixedDeltaTime;
		var due = waiting.FindAll(r => ((WaitForSeconds)r.Current).at <= Time.time);
		waiting.RemoveAll(due.Contains);
		due.ForEach(resume);
	}
}
