// Stand-in for the Unity engine's Time, Application, WaitForSeconds, Vector3, Quaternion and the
// Space, Header and SerializeField attributes: only the members that the game and the start use.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// One frame of the player is 1/30 second of real time.
		/// </summary>
		public const float frame = 1f / 30f;
		public static float timeScale = 1f;

		public static float deltaTime
		{
			get { return frame * timeScale; }
		}
	}

	public static class Application
	{
		/// <summary>
		/// Set by Quit; the start ends when it is set.
		/// </summary>
		public static bool quitting;

		public static int loadedLevel
		{
			get { return SceneManager.sceneIndex; }
		}

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			SceneManager.pending = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(SceneManager.IndexOf(name));
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// Keeps the rotation as the Euler angles it was made from.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class SerializeField : Attribute
	{
	}
}
