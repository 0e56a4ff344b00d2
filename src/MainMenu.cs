/*
 * Shows the main menu and keeps the music on or off state in the static musicCheck, which
 * LevelSelection also reads. Start sets the flag true on every entry to this scene, Update copies
 * it each frame into music, of and on, and Music flips it. The remaining handlers swap panels,
 * load scenes, quit or call ADManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
	public GameObject ExitPanel;
	public GameObject MainMenuPanel;
	public GameObject SettingPanel;
	public GameObject music;
	public GameObject on;
	public GameObject of;
	public static bool musicCheck;
	// Use this for initialization
	void Start()
	{
		of.SetActive(true);
		on.SetActive(false);

		// Because the flag is reset here, returning to this scene turns music back on even if it
		// was switched off earlier.
		musicCheck = true;
	}

	// Update is called once per frame
	void Update()
	{

		if (musicCheck == true)
		{
			music.SetActive(true);
			of.SetActive(true);
			on.SetActive(false);
		}
		else
		{
			music.SetActive(false);
			of.SetActive(false);
			on.SetActive(true);

		}
	}
		public void Play()
		{
			Application.LoadLevel("Store");
		}
	public void PrivacyPolicy()
	{
		Application.OpenURL("http://privacy.example/privacy-policy-guidelines.html");

	}

	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carparking");

	}



	public void ExitButton()
	{
		MainMenuPanel.SetActive(false);
		ExitPanel.SetActive(true);
		ADManager.Instance.Exit ();
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}

	public void Yes()
	{
		Application.Quit();
	}

	public void No()
	{
		ExitPanel.SetActive(false);
		MainMenuPanel.SetActive(true);
		ADManager.Instance.Exit ();
		ADManager.Instance.HideBannerBottomRightLarge ();
	}
	public void Settings_Back()
	{
		SettingPanel.SetActive(false);
		MainMenuPanel.SetActive(true);
		ADManager.Instance.Exit ();
		ADManager.Instance.HideBannerBottomRightLarge ();

	}
	public void Settings()
	{
		SettingPanel.SetActive(true);
		MainMenuPanel.SetActive(false);
		ADManager.Instance.ShowBannerBottomRightLarge ();
		

	}
	public void Music()
	{
		musicCheck = !musicCheck;
	}
}
