/*
 * Drives level picking in two steps. A level button stores its number in the static LevelNo and in
 * the Number key, and swaps the levels panel for the control panel. A control button then stores
 * the Control key, shows the loading object and loads the GamePlay scene, whose Start reads both
 * LevelNo and Control. Each frame, Update checks the levelN keys that GamePlay writes on
 * completion and switches off the matching l object for the following level. Start keeps the first
 * instance in the static Instance and shows music according to MainMenu.musicCheck.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public class LevelSelection : MonoBehaviour
{
	public GameObject levelsPanel;
	public GameObject loading;
	public GameObject music;
	public GameObject ControlPanel;
	public AudioSource Sound_Player;


	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	public GameObject l7;
	public GameObject l8;
	public GameObject l9;
	public GameObject l10;
	public GameObject l11;
	public GameObject l12;
	public GameObject l13;
	public GameObject l14;
	public GameObject l15;



	/// <summary>
	/// instance is static, so the first LevelSelection to run Start keeps the slot and later ones
	/// leave it alone.
	/// </summary>
	private static LevelSelection instance;
	public AudioClip click;
	private GameObject audioSource;

	/// <summary>
	/// LevelNo is static, so it carries across scene loads into GamePlay, which reads it in Start
	/// and advances it in Next.
	/// </summary>
	public static int LevelNo;
	public static LevelSelection Instance {
		get {
			return instance;
		}
	}
	// Use this for initialization
	void Start ()

	{
		ADManager.Instance.HideBannerTopRightLarge ();
		if (instance == null) {
			instance = this;

		}
		// Time.timeScale is global, and a GamePlay panel leaves it at 0.01, so it is reset to 1
		// when this scene starts.
		Time.timeScale = 1f;
		audioSource = this.gameObject;
		if (MainMenu.musicCheck == true) {
			music.SetActive (true);
		} else {
			music.SetActive (false);
		}
	}
	void Update()
	{
		// Key N controls object N+1, so l15 depends on level14 and no object here checks level15.
		// For example, completing level 3 writes level3 = 1 and the next frame switches off l4. No
		// key is cleared here, so once an object is switched off, this check keeps it off on every
		// later frame.
		if (PlayerPrefs.GetInt ("level1") == 1) {
			l2.SetActive (false);
		} 

		if (PlayerPrefs.GetInt ("level2") == 1) {
			l3.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level3") == 1) {
			l4.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level4") == 1) {
			l5.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level5") == 1) {
			l6.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level6") == 1) {
			l7.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level7") == 1) {
			l8.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level8") == 1) {
			l9.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level9") == 1) {
			l10.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level10") == 1) {
			l11.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level11") == 1) {
			l12.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level12") == 1) {
			l13.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level13") == 1) {
			l14.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("level14") == 1) {
			l15.SetActive (false);
		}

	}
	public void Back()
	{
		Application.LoadLevel("Store");
		loading.SetActive(true);

	}


	public void Level01()
	{
		// Level02 through Level15 repeat this pattern and differ only in the number stored.
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 1;
		PlayerPrefs.SetInt ("Number", 1);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level02()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 2;	
		PlayerPrefs.SetInt ("Number", 2);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	public void Level03()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 3;	
		PlayerPrefs.SetInt ("Number", 3);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level04()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 4;	
		PlayerPrefs.SetInt ("Number", 4);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	public void Level05()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 5;
		PlayerPrefs.SetInt ("Number", 5);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level06()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 6;	
		PlayerPrefs.SetInt ("Number", 6);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level07()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 7;	
		PlayerPrefs.SetInt ("Number", 7);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	public void Level08()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 8;
		PlayerPrefs.SetInt ("Number", 8);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level9()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 9;	
		PlayerPrefs.SetInt ("Number", 9);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level10()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 10;	
		PlayerPrefs.SetInt ("Number", 10);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level11()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 11;
		PlayerPrefs.SetInt ("Number", 11);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level12()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 12;	
		PlayerPrefs.SetInt ("Number", 12);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	
	public void Level13()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 13;
		PlayerPrefs.SetInt ("Number", 13);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}

	public void Level14()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 14;
		PlayerPrefs.SetInt ("Number", 14);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	public void Level15()
	{
		levelsPanel.SetActive (false);
		ControlPanel.SetActive (true);
		LevelNo = 15;	
		PlayerPrefs.SetInt ("Number", 15);
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}
	IEnumerator LoadGamePlay ()
	{
		// The scene load runs from this coroutine after a zero-second yield rather than directly
		// inside the button handler.
		yield return new WaitForSeconds (0f);
		Application.LoadLevel ("GamePlay");
	}

	public void Button()
	{
		// The string stored must be one of the values GamePlay.Start compares against, Button,
		// Tilt or Steering, or the steering settings stay unchanged.
		PlayerPrefs.SetString ("Control", "Button");
		ControlPanel.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (LoadGamePlay ());
		ADManager.Instance.HideBannerBottomRightLarge ();

	}
	public void Tilt()
	{
		PlayerPrefs.SetString ("Control", "Tilt");
		ControlPanel.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (LoadGamePlay ());
		ADManager.Instance.HideBannerBottomRightLarge ();
	}
	public void Steer()
	{
		PlayerPrefs.SetString ("Control", "Steering");
		ControlPanel.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (LoadGamePlay ());
		ADManager.Instance.HideBannerBottomRightLarge ();
	}

	public void back()
	{
		Application.LoadLevel ("Store");
		ADManager.Instance.BackPress ();
	}
	
	
	
}
