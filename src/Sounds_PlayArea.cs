using UnityEngine;

/// <summary>
/// Holds the play area's sounds for the other scripts.
/// </summary>
public class Sounds_PlayArea : MonoBehaviour {
	public static Sounds_PlayArea myscript;
	public GameObject sound_CarIdle;

	void Start () {
		myscript = this;
	}
}
