// Stand-in for the ad service: no ad can be shown here, so showad only says so.
using UnityEngine;

public class Showads {
	public static Showads inst = new Showads();

	public void showad () {
		Debug.Log("No ad shown: there is no ad service here.");
	}
}
