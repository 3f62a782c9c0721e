using UnityEngine;

/// <summary>
/// Follow camera of the race. initTime is the elapsed level time that the results screen shows.
/// </summary>
public class newsmoothfollow : MonoBehaviour {
	public static float initTime;
}
