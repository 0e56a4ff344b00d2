// The start: plays the Unity player's part. It registers the scenes of the build settings, loads
// scene 0, runs the frames and takes typed commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class UnityPlayer
{
	/// <summary>
	/// The GameObject fields that a scene shows from the start; the others are hidden at first.
	/// </summary>
	static readonly string[] shownAtStart = { "MainMenuPanel", "levelsPanel", "l2", "l3", "l4", "l5", "l6", "l7", "l8", "l9", "l10", "l11", "l12", "l13", "l14", "l15" };

	public static void Main()
	{
		RegisterScenes();
		SceneManager.LoadScene(0);
		SceneManager.RunFrames(1);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.InnerException ?? e);
			}
		}
	}

	public static void RegisterScenes()
	{
		SceneManager.buildSettings = new (string, Action)[]
		{
			("Loading", () => Build<Loadingg>()),
			("MainMenuu", () => Build<MainMenu>()),
			("Store", () => Build<Store>()),
			("LevelSelection", () => Build<LevelSelection>()),
			("GamePlay", BuildGamePlay),
		};
	}

	/// <summary>
	/// The scene's script on an object named after it, and an object named after each of its
	/// public GameObject, Image and Text fields.
	/// </summary>
	static T Build<T>() where T : MonoBehaviour
	{
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(GameObject))
			{
				GameObject shown = new GameObject(field.Name);
				shown.SetActive(shownAtStart.Contains(field.Name));
				field.SetValue(script, shown);
			}
			else if (field.FieldType == typeof(Image) || field.FieldType == typeof(Text))
			{
				field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
			}
		}
		return script;
	}

	static void BuildGamePlay()
	{
		GamePlay gamePlay = Build<GamePlay>();
		gamePlay.player = new GameObject[5];
		for (int i = 0; i < gamePlay.player.Length; i++)
		{
			gamePlay.player[i] = new GameObject("Car" + (i + 1)) { tag = "Player" };
			gamePlay.player[i].AddComponent<Collider>();
			gamePlay.player[i].SetActive(false);
		}
		new GameObject("ParkPoint").AddComponent<ParkPoint>();
		new GameObject("ParkPoint1").AddComponent<ParkPoint1>();
		new GameObject("Obstacle").AddComponent<Failed>();
	}

	/// <summary>
	/// tap NAME, enter OBJECT and exit OBJECT run one frame after them; wait SECONDS runs that
	/// many seconds of frames; show prints the scene. A scene loaded by them gets its first frame,
	/// so that it shows.
	/// </summary>
	public static void Command(string line)
	{
		List<GameObject> shown = SceneManager.objects;
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap":
				Tap(argument);
				break;
			case "enter":
				Touch(argument, "OnTriggerEnter");
				break;
			case "exit":
				Touch(argument, "OnTriggerExit");
				break;
			case "wait":
				SceneManager.RunFrames((int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Time.frame));
				break;
			case "show":
				Show();
				return;
			default:
				Console.WriteLine("commands: tap NAME, enter OBJECT, exit OBJECT, wait SECONDS, show");
				return;
		}
		if (words[0] != "wait")
			SceneManager.RunFrames(1);
		if (SceneManager.objects != shown)
			SceneManager.RunFrames(1);
	}

	static MethodInfo[] Handlers(MonoBehaviour script)
	{
		return script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			.Where(method => !method.IsSpecialName && method.GetParameters().Length == 0).ToArray();
	}

	static void Tap(string name)
	{
		foreach (MonoBehaviour script in SceneManager.Scripts())
		{
			MethodInfo handler = Handlers(script).FirstOrDefault(method => method.Name == name);
			if (handler != null)
			{
				handler.Invoke(script, null);
				return;
			}
		}
		Console.WriteLine("no handler " + name);
	}

	/// <summary>
	/// The active car touches or leaves the trigger object.
	/// </summary>
	static void Touch(string name, string message)
	{
		GameObject car = GameObject.FindWithTag("Player");
		GameObject trigger = SceneManager.objects.Find(o => o.activeSelf && o.name == name);
		if (car == null || trigger == null)
		{
			Console.WriteLine("no car or no object " + name);
			return;
		}
		foreach (MonoBehaviour script in trigger.components.OfType<MonoBehaviour>())
			SceneManager.Call(script, message, car.GetComponent<Collider>());
	}

	static void Show()
	{
		Console.WriteLine("scene " + SceneManager.buildSettings[SceneManager.sceneIndex].name + ", time scale " + Time.timeScale);
		Console.WriteLine("handlers: " + string.Join(" ", SceneManager.Scripts().SelectMany(Handlers).Select(method => method.Name)));
		foreach (GameObject o in SceneManager.objects.Where(o => o.activeSelf))
		{
			Text text = o.GetComponent<Text>();
			Image image = o.GetComponent<Image>();
			if (text != null)
				Console.WriteLine("  " + o.name + " \"" + text.text + "\"");
			else if (image != null)
				Console.WriteLine("  " + o.name + " fill " + image.fillAmount);
			else if (o.GetComponent<Collider>() != null)
				Console.WriteLine("  " + o.name + " at " + o.transform.position + " turned " + o.transform.rotation.eulerAngles);
			else
				Console.WriteLine("  " + o.name);
		}
	}
}
