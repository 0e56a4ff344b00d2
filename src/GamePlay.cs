/*
 * Runs a single parking level. Awake switches on the chosen car. Start resets the shared static
 * flags, applies the steering mode saved in PlayerPrefs, and activates the objects and start pose
 * for LevelSelection.LevelNo. Each frame, Update fills Health_BAr while both ParkPoint and
 * ParkPoint1 report the player inside; when the bar is full it marks the level done, writes the
 * level key and score to PlayerPrefs, and shows the complete panel after a delay. Failure runs
 * from the static Isfailed flag into the fail panel, and the panels slow Time.timeScale to 0.01
 * until a button handler restores it or loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GamePlay : MonoBehaviour
{
	public GameObject[] player;
	public GameObject Lvl1;
	public GameObject Lvl2;
	public GameObject Lvl3;
	public GameObject Lvl4;
	public GameObject Lvl5;
	public GameObject Lvl6;
	public GameObject Lvl7;
	public GameObject Lvl8;
	public GameObject Lvl9;
	public GameObject Lvl10;
	public GameObject Lvl11;
	public GameObject Lvl12;
	public GameObject Lvl13;
	public GameObject Lvl14;
	public GameObject Lvl15;
	public GameObject RccCam;
	public GameObject RccCanvas;
	public GameObject FailPanel;
	public GameObject CompletePanel;
	public GameObject PausePanel;
	/// <summary>
	/// Isfailed, iscompleted and Accident are static, so they outlive a scene reload, which is why
	/// Start clears the first two on every load.
	/// </summary>
	public static bool Isfailed;
	public static bool iscompleted;
	public static bool Accident;
	private GameObject playerCar;
	private int totalScore;



	public Image Health_BAr;
	public Image Health;
	private GameObject flare;

	public GameObject Lvl1img;
	public GameObject Lvl2img;
	public GameObject Lvl3img;
	public GameObject Lvl4img;
	public GameObject Lvl5img;
	public GameObject Lvl6img;
	public GameObject Lvl7img;
	public GameObject Lvl8img;
	public GameObject Lvl9img;
	public GameObject Lvl10img;
	public GameObject Lvl11img;
	public GameObject Lvl12img;
	public GameObject Lvl13img;
	public GameObject Lvl14img;
	public GameObject Lvl15img;
	/// <summary>
	/// scorePending and completionPending are set true in Start and each is cleared the first time
	/// completion is handled, so scoring and the complete panel happen at most once per load.
	/// </summary>
	bool scorePending;
	private void Awake()
	{
		// FindWithTag only returns active objects, and Awake runs before any Start, so switching
		// the car on here lets the lookup in Start see it if that car carries the Player tag;
		// Store.Counter must be a valid index into player.
		player[Store.Counter].SetActive(true);
	}



	// Use this for initialization
	private bool completionPending;
	void Start ()
	{
		ADManager.Instance.HideBannerTopRightLarge();
		// Time.timeScale is global and survives scene loads, so a reload started from a fail,
		// complete or pause panel arrives at 0.01 and is put back to 1 here.
		Time.timeScale = 1f;
		iscompleted = false;
		playerCar = GameObject.FindWithTag ("Player");
		Isfailed = false;
		iscompleted = false;
		scorePending = true;
		completionPending = true;
		// totalScore is read once per load and only written back when the level is completed.
		totalScore = PlayerPrefs.GetInt ("TotalScore");
		// Each stored control string maps to the two RCC_Settings flags: Button clears both, Tilt
		// sets only the accelerometer, Steering sets only the wheel; any other stored value leaves
		// RCC_Settings as it was.
		if (PlayerPrefs.GetString ("Control") == "Button") {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			print("butten");
		}
		if (PlayerPrefs.GetString ("Control") == "Tilt") {
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			print("tilt");
		}
		if (PlayerPrefs.GetString ("Control") == "Steering") {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			print("steering");
		}
		// At most one block below matches, for a LevelNo from 1 to 15, switching on that level's
		// object and image and placing the car with a yaw-only rotation; for any other LevelNo
		// nothing is activated and the car keeps its scene position.
		if(LevelSelection.LevelNo == 1){
			Lvl1.SetActive(true);
			Lvl1img.SetActive(true);
			playerCar.transform.position = new Vector3(491.79f, 54.31f,220.3f);
			playerCar.transform.rotation = Quaternion.Euler(0,182.537f,0);
		}
		if(LevelSelection.LevelNo == 2){
			Lvl2.SetActive(true);
			Lvl2img.SetActive(true);
			playerCar.transform.position = new Vector3(485.62f, 34.99f,173.35f);
			playerCar.transform.rotation = Quaternion.Euler(0,0,0);
		}
		if(LevelSelection.LevelNo == 3){
			Lvl3.SetActive(true);
			Lvl3img.SetActive(true);
			playerCar.transform.position = new Vector3(409.75f, 35.05f,220.61f);
			playerCar.transform.rotation = Quaternion.Euler(0,180,0);
		}
		if(LevelSelection.LevelNo == 4){
			Lvl4.SetActive(true);
			Lvl4img.SetActive(true);
			playerCar.transform.position = new Vector3(398.71f, 44.65f,215.8774f);
			playerCar.transform.rotation = Quaternion.Euler(0,90,0);
		}
		if(LevelSelection.LevelNo == 5){
			Lvl5.SetActive(true);
			Lvl5img.SetActive(true);
			playerCar.transform.position = new Vector3(398.54f, 34.99f,211.11f);
			playerCar.transform.rotation = Quaternion.Euler(0,90,0);
		}
		if(LevelSelection.LevelNo == 6){
			Lvl6.SetActive(true);
			Lvl6img.SetActive(true);
			playerCar.transform.position = new Vector3(430.64f, 44.61f,220.61f);
			playerCar.transform.rotation = Quaternion.Euler(0,182.537f,0);
		}
		if(LevelSelection.LevelNo == 7){
			Lvl7.SetActive(true);
			Lvl7img.SetActive(true);
			playerCar.transform.position = new Vector3(457.8529f, 54.35f,201.28f);
			playerCar.transform.rotation = Quaternion.Euler(0,0,0);
		}
		if(LevelSelection.LevelNo == 8){
			Lvl8.SetActive(true);
			Lvl8img.SetActive(true);
			playerCar.transform.position = new Vector3(435.51f, 44.73f,220.82f);
			playerCar.transform.rotation = Quaternion.Euler(0,180,0);
		}
		if(LevelSelection.LevelNo == 9){
			Lvl9.SetActive(true);
			Lvl9img.SetActive(true);
			playerCar.transform.position = new Vector3(429.87f, 64.14f,172.6f);
			playerCar.transform.rotation = Quaternion.Euler(0,0,0);
		}
		if(LevelSelection.LevelNo == 10){
			Lvl10.SetActive(true);
			Lvl10img.SetActive(true);
			playerCar.transform.position = new Vector3(408.9672f, 54.35f,172.79f);
			playerCar.transform.rotation = Quaternion.Euler(0,0,0);
		}
		if(LevelSelection.LevelNo == 11){
			playerCar.transform.position = new Vector3(457.46f, 44.72f,200.78f);
			playerCar.transform.rotation = Quaternion.Euler(0,0,0);
			Lvl11.SetActive(true);
			Lvl11img.SetActive(true);
		}
		if(LevelSelection.LevelNo == 12){
			playerCar.transform.position = new Vector3(483.02f, 54.31f,219.86f);
			playerCar.transform.rotation = Quaternion.Euler(0,182.537f,0);
			Lvl12.SetActive(true);
			Lvl12img.SetActive(true);
		}
		if(LevelSelection.LevelNo == 13){
			playerCar.transform.position = new Vector3(448.53f, 44.66f,192.06f);
			playerCar.transform.rotation = Quaternion.Euler(0,180,0);
			Lvl13.SetActive(true);
			Lvl13img.SetActive(true);
		}
		if(LevelSelection.LevelNo == 14){
			playerCar.transform.position = new Vector3(434.9616f, 54.3f,220.67f);
			playerCar.transform.rotation = Quaternion.Euler(0,180,0);
			Lvl14.SetActive(true);
			Lvl14img.SetActive(true);
		}
		if(LevelSelection.LevelNo == 15){
			playerCar.transform.position = new Vector3(398.31f, 64.21f,211.43f);
			playerCar.transform.rotation = Quaternion.Euler(0,90,0);
			Lvl15.SetActive(true);
			Lvl15img.SetActive(true);
		}
		ADManager.Instance.HideBannerTopLeft ();
		ADManager.Instance.HideBannerTopRight ();
		ADManager.Instance.ShowBannerSmart ();
	}
	public Text RemainingChances;
	
	// Update is called once per frame
	void Update ()
	{
		// Failed.chancesLeft is read every frame, so the label follows any change to it.
		RemainingChances.text = Failed.chancesLeft.ToString ();
		flare = GameObject.FindWithTag ("Flare");
		// Isfailed is cleared at once so that each time the flag is raised starts the coroutine
		// only once.
		if (Isfailed) {
			FailPanel.SetActive (true);
			Isfailed = false;
			StartCoroutine (ShowFailPanel ());
		}
		// The bar only grows while both triggers hold the player: with ParkPoint inside but
		// ParkPoint1 not, no branch changes it and it keeps its level, while leaving ParkPoint
		// drops it to zero.
		if (!ParkPoint.isCollided) {
			Health_BAr.fillAmount = 0f;
		}
		if (ParkPoint.isCollided && ParkPoint1.isCollided1) {
			// At 0.3 per scaled second the bar fills in about 3.3 seconds, and at 60 frames per
			// second each frame adds about 0.005; fillAmount is clamped to 0..1, so the sum lands
			// exactly on 1 instead of passing it.
			Health_BAr.fillAmount = Health_BAr.fillAmount + 0.3f * Time.deltaTime;
		}
		if (!ParkPoint.isCollided) {
			Health_BAr.fillAmount = 0f;
		}
		if (Health_BAr.fillAmount == 1) {
			// Clearing ParkPoint.isCollided makes the next frame reset the bar to zero, while
			// iscompleted stays true.
			ParkPoint.isCollided = false;
			iscompleted = true;
			print ("Parked");
		}
		// completionPending makes this block run once per scene load even though iscompleted stays
		// true.
		if (iscompleted && completionPending == true) {
			completionPending = false;
			// The key written here, level1 to level15, is what LevelSelection polls to switch off
			// the object for the following level.
			if (LevelSelection.LevelNo == 1) {
				PlayerPrefs.SetInt ("level1", 1);
			}
			if (LevelSelection.LevelNo == 2) {
				PlayerPrefs.SetInt ("level2", 1);
			}
			if (LevelSelection.LevelNo == 3) {
				PlayerPrefs.SetInt ("level3", 1);
			}
			if (LevelSelection.LevelNo == 4) {
				PlayerPrefs.SetInt ("level4", 1);
			}
			if (LevelSelection.LevelNo == 5) {
				PlayerPrefs.SetInt ("level5", 1);
			}
			if (LevelSelection.LevelNo == 6) {
				PlayerPrefs.SetInt ("level6", 1);
			}
			if (LevelSelection.LevelNo == 7) {
				PlayerPrefs.SetInt ("level7", 1);
			}
			if (LevelSelection.LevelNo == 8) {
				PlayerPrefs.SetInt ("level8", 1);
			}
			if (LevelSelection.LevelNo == 9) {
				PlayerPrefs.SetInt ("level9", 1);
			}
			if (LevelSelection.LevelNo == 10) {
				PlayerPrefs.SetInt ("level10", 1);
			}
			if (LevelSelection.LevelNo == 11) {
				PlayerPrefs.SetInt ("level11", 1);
			}
			if (LevelSelection.LevelNo == 12) {
				PlayerPrefs.SetInt ("level12", 1);
			}
			if (LevelSelection.LevelNo == 13) {
				PlayerPrefs.SetInt ("level13", 1);
			}
			if (LevelSelection.LevelNo == 14) {
				PlayerPrefs.SetInt ("level14", 1);
			}
			if (LevelSelection.LevelNo == 15) {
				PlayerPrefs.SetInt ("level15", 1);
			}

			
			// scorePending guards the score so one completion adds exactly 1000.
			if(scorePending){
				scorePending = false;
				// For example, a saved TotalScore of 3000 becomes 4000 and is stored immediately.
				totalScore = totalScore + 1000;
				PlayerPrefs.SetInt ("TotalScore",totalScore);
				
				
			}
			// Started once because completionPending is already false.
			StartCoroutine (ShowCompletePanel ());


		}
	}
	
	private IEnumerator ShowFailPanel ()
	{
		// WaitForSeconds uses scaled time, still 1 here, so this step follows about one second
		// after failing; FailPanel is already active from Update, and the 0.01 time scale then
		// slows play to one percent rather than stopping it.
		yield return new WaitForSeconds (1f);
		FailPanel.SetActive (true);
		Time.timeScale = .01f;
		ADManager.Instance.HideBannerSmart ();
		ADManager.Instance.ShowBannerTopLeft ();
		ADManager.Instance.ShowBannerTopRight ();
		ADManager.Instance.ShowBannerBottomRightLarge ();

	ADManager.Instance.GamePlay ();
	}
	private IEnumerator ShowCompletePanel ()
	{
		
		// This uses the same one-second scaled delay as the fail path, after which the complete
		// panel appears and time slows to 0.01.
		yield return new WaitForSeconds (1f);
		CompletePanel.SetActive (true);
		Time.timeScale = .01f;
		ADManager.Instance.GamePlay();
		ADManager.Instance.HideBannerSmart ();
		ADManager.Instance.ShowBannerTopLeft ();
		ADManager.Instance.ShowBannerTopRight ();
		ADManager.Instance.ShowBannerBottomRightLarge ();
	}

	public void Next()
	{

		// LevelNo is static, so it survives the reload and the new Start activates the next level;
		// for example, 3 becomes 4. At 15 the LevelSelection scene loads instead and LevelNo is
		// unchanged.
		if (LevelSelection.LevelNo < 15) {
			LevelSelection.LevelNo++;
			Application.LoadLevel (Application.loadedLevel);
		}
		else
		{

			Application.LoadLevel ("LevelSelection");
		}
		ADManager.Instance.HideBannerTopLeft ();
		ADManager.Instance.HideBannerTopRight ();
		ADManager.Instance.ShowBannerSmart ();
		ADManager.Instance.HideBannerBottomRightLarge ();

	}
	public void Resume()
	{
		// Restoring the time scale to 1 undoes the 0.01 set by pause or by a panel.
		Time.timeScale = 1f;
		PausePanel.SetActive (false);
		Time.timeScale = 1f;
		ADManager.Instance.HideBannerTopLeft ();
		ADManager.Instance.HideBannerTopRight ();
		ADManager.Instance.ShowBannerSmart ();
		ADManager.Instance.HideBannerBottomRightLarge ();

	}

	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.carparking");

	}

	public void Replay()
	{
		// Reloading keeps LevelNo, so the same level restarts with fresh Start state and the
		// static flags cleared again.
		Application.LoadLevel (Application.loadedLevel);
		ADManager.Instance.HideBannerTopLeft ();
		ADManager.Instance.HideBannerTopRight ();
		ADManager.Instance.ShowBannerSmart ();
		ADManager.Instance.HideBannerBottomRightLarge ();
	}

	public void Home()
	{
		Application.LoadLevel ("MainMenuu");
		ADManager.Instance.HideBannerBottomRightLarge ();
	}
	public void LvlSelection()
	{
		Application.LoadLevel("LevelSelection");
		ADManager.Instance.HideBannerBottomRightLarge ();
	}

	public void pause()
	{
		// Using 0.01 rather than 0 keeps scaled time moving at one percent, so timers and
		// coroutines waiting on scaled time still advance slowly.
		Time.timeScale = .01f;
		PausePanel.SetActive (true);
		ADManager.Instance.HideBannerSmart ();
		ADManager.Instance.ShowBannerTopLeft ();
		ADManager.Instance.ShowBannerTopRight ();
		ADManager.Instance.ShowBannerBottomRightLarge ();



		
	
	}


	public GameObject controlchangepopup;
	public void controlchange()
	{
		controlchangepopup.SetActive (true);
	}
	/// <summary>
	/// STEERING, BUTTONSSSG and TILTT change RCC_Settings only for the running level; they do not
	/// write the Control key, so the next load of this scene applies the stored choice again in
	/// Start.
	/// </summary>
	public void STEERING(){

		print ("steeringgg");
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
		controlchangepopup.SetActive (false);
	}
	public void BUTTONSSSG(){

		print ("BUTTONSS");
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
		controlchangepopup.SetActive (false);
	}
	public void TILTT(){

		print ("tilltt");
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
		controlchangepopup.SetActive (false);
	}





}
