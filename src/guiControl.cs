using UnityEngine;

/// <summary>
/// Shared sizing sums: buttoncalculations turns a texture's authored size into two divisors of
/// Screen.width, ydashval for the width and zval for the height, that keep its aspect ratio.
/// </summary>
public class guiControl : MonoBehaviour {
	public static float xval, xdashval, ydashval, zval;

	public static void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen) {
		xval = buttonwidth / buttonheight;
		xdashval = buttonwidth * minscreen / pageres;
		ydashval = minscreen / xdashval;
		zval = xval * ydashval;
	}
}
