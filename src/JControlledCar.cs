using UnityEngine;

/// <summary>
/// The race's state that the menus read. The race itself sets these flags.
/// </summary>
public class JControlledCar : MonoBehaviour {
	public static bool levelcompletes;
	public static bool gameWin;
	public static bool levelfail;
	public static bool started;
	public static bool carhit;
	public static int currentlevel;
	public static float timeseconds;
}
