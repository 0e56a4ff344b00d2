// Stand-in for the Unity engine's scene list and player loop: loads the scenes of the build
// settings, runs the frames and calls the scripts' messages and coroutines, even private ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The scenes in build order; each builds its objects when loaded.
		/// </summary>
		public static (string name, Action build)[] buildSettings = { };
		public static int sceneIndex = -1;
		/// <summary>
		/// A scene asked for during a frame; it loads at the end of that frame.
		/// </summary>
		public static int pending = -1;
		public static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static int frameCount;
		static double time;

		class Routine
		{
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		public static int IndexOf(string name)
		{
			return Array.FindIndex(buildSettings, scene => scene.name == name);
		}

		/// <summary>
		/// Drops the old scene's objects and coroutines, builds the new one and wakes its active
		/// objects.
		/// </summary>
		public static void LoadScene(int index)
		{
			pending = -1;
			objects = new List<GameObject>();
			routines.Clear();
			sceneIndex = index;
			buildSettings[index].build();
			Console.WriteLine("scene " + buildSettings[index].name);
			foreach (MonoBehaviour script in Scripts())
				Awake(script);
		}

		public static void LoadScene(string name)
		{
			LoadScene(IndexOf(name));
		}

		/// <summary>
		/// A frame: Start on scripts not yet started, Update, time moves on, due coroutines resume,
		/// and a scene asked for loads.
		/// </summary>
		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				frameCount++;
				foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
				{
					script.started = true;
					Call(script, "Start");
				}
				foreach (MonoBehaviour script in Scripts().Where(script => script.started))
					Call(script, "Update");
				time += Time.deltaTime;
				foreach (Routine routine in routines.ToArray())
					if (routine.frame < frameCount && time + 1e-5 >= routine.resumeAt)
						Resume(routine);
				if (pending >= 0)
					LoadScene(pending);
			}
		}

		/// <summary>
		/// The scripts of the scene's active objects.
		/// </summary>
		public static MonoBehaviour[] Scripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		public static void Awake(MonoBehaviour script)
		{
			if (!script.awoken)
			{
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		public static object Call(object target, string method, params object[] arguments)
		{
			MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return found == null ? null : found.Invoke(target, arguments);
		}

		/// <summary>
		/// Runs the coroutine to its first yield at once.
		/// </summary>
		public static void StartCoroutine(IEnumerator body)
		{
			Resume(new Routine { body = body });
		}

		static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}
	}
}
