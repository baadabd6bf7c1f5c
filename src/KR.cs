/*
 * Schedule runs an action after a delay through a coroutine on its owner; clamp bounds a value,
 * checking min before max.
 */
using System.Collections;
using UnityEngine;

namespace KR
{
	public static class Delegate
	{
		public static void Schedule(MonoBehaviour owner, float seconds, System.Action action)
		{
			owner.StartCoroutine(Run());

			IEnumerator Run()
			{
				yield return new WaitForSeconds(seconds);
				action();
			}
		}
	}

	public static class Float
	{
		public static float clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}
}
