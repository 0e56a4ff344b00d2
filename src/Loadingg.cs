using UnityEngine;
using System.Collections;

public class Loadingg : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(LoadMainMenu());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator LoadMainMenu()
	{
		// A fixed six-second splash before the main menu.
		yield return new WaitForSeconds(6f);
		Application.LoadLevel("MainMenuu");
	}
}
