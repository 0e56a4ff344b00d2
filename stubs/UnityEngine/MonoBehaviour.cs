// Stand-in for the Unity engine's MonoBehaviour, the base of the game's scripts: print and
// coroutines. The scene manager calls Awake, Start, Update and the trigger messages.
using System;
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		public bool awoken;
		public bool started;

		/// <summary>
		/// Writes a line to the engine's log, standard error.
		/// </summary>
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			SceneManager.StartCoroutine(routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)SceneManager.Call(this, methodName));
		}
	}
}
