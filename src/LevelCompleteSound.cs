using UnityEngine;

/// <summary>
/// Holds the results screen's button sound for the other scripts.
/// </summary>
public class LevelCompleteSound : MonoBehaviour {
	public static LevelCompleteSound myscript;
	public GameObject Button_Sound;

	void Start () {
		myscript = this;
	}
}
