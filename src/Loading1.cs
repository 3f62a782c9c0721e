using UnityEngine;

/// <summary>
/// The Loading1 scene: loads levelName as soon as it starts.
/// </summary>
public class Loading1 : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
