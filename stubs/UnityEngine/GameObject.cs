// Stand-in for the Unity engine's GameObject, Component, Transform, Collider, AudioSource and
// AudioClip: only the members that the game's scripts and the start use.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		/// <summary>
		/// The object joins the scene that is loaded, or being loaded, now.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			SceneManager.objects.Add(this);
		}

		/// <summary>
		/// An object activated after its scene loaded gets its scripts' Awake then.
		/// </summary>
		public void SetActive(bool value)
		{
			bool activated = value && !activeSelf;
			activeSelf = value;
			if (activated)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
					SceneManager.Awake(script);
		}

		public static GameObject FindWithTag(string tag)
		{
			return SceneManager.objects.Find(o => o.activeSelf && o.tag == tag);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Component
	{
	}

	public class AudioClip
	{
	}
}
