using UnityEngine;

/// <summary>
/// The Loading scene: loads levelName as soon as it starts.
/// </summary>
public class Loading : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
