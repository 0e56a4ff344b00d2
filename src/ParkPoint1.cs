using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Second park zone; GamePlay counts the car as parked only while this and ParkPoint both report
/// contact.
/// </summary>
public class ParkPoint1 : MonoBehaviour {
	public static bool isCollided1;
	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		// Reset on load because the static value would otherwise carry over from the previous
		// scene.
		isCollided1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	void OnTriggerEnter(Collider other)
	{

		// Only the car tagged "Player" sets the flag; other colliders are ignored.
		if (other.gameObject.tag == "Player")
		{
			print ("I Am Inn");
			isCollided1 = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			isCollided1 = false;
		}
	}
}
