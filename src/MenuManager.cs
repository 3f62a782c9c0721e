using UnityEngine;

public class MenuManager : MonoBehaviour {
	public static int level;
	/// <summary>
	/// The PlayerPrefs key of the highest unlocked level.
	/// </summary>
	public static string levelsUnlocked = gameEnum.LevelsUnlocked;
}
