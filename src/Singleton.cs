/*
 * Each subclass's instance points to its most recently awakened component.
 */
using UnityEngine;

namespace KR
{
	public class Singleton<T> : MonoBehaviour where T : Singleton<T>
	{
		public static T instance;

		protected void Awake() => instance = (T)this;
	}
}
