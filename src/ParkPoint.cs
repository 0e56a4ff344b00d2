using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Trigger for the first park zone; the static flag lets GamePlay poll it without holding a
/// reference.
/// </summary>
public class ParkPoint : MonoBehaviour {
	public static bool isCollided;
	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		// Reset on load because the static value would otherwise carry over from the previous
		// scene.
		isCollided = false;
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
			isCollided = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			isCollided = false;
		}
	}
}
