using UnityEngine;
/// <summary>
/// Obstacle trigger: each hit of the car takes one of the level's chances, and the level fails
/// when none are left; GamePlay shows the chances left from the static count.
/// </summary>
public class Failed : MonoBehaviour {
	public static int chancesLeft;
	// Use this for initialization
	void Start () {

		// Reset on load because the static value would otherwise carry over from the previous
		// level.
		chancesLeft = 3;
	}

	void OnTriggerEnter(Collider other)
	{

		// Only the car tagged "Player" takes a chance; other colliders are ignored.
		if (other.gameObject.tag == "Player" && chancesLeft > 0)
		{
			chancesLeft--;
			if (chancesLeft == 0)
			{
				GamePlay.Isfailed = true;
			}
		}
	}
}
