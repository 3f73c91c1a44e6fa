/*
 * Shows or hides the object named Banner; when it is enabled, its top anchor is offset by a
 * fraction of the UI root's shorter side.
 */
using UnityEngine;

public class Banner : MonoBehaviour {
	
	private const float factor = 10.0f / 64.0f;
	public static bool hasBanner = false;
	
	void Awake () {
		if (hasBanner) {
			EnableBanner();
		} else {
			GameObject.Find ("Banner").GetComponent<UITexture>().enabled = false;
		}
	}
	
	public static void EnableBanner() {
		GameObject.Find ("Banner").GetComponent<UITexture>().enabled = true;
		float height = GameObject.Find ("UI Root").GetComponent<UIRoot>().manualHeight;
		
		float screenMinSide;
		if (Screen.width > Screen.height) {
			screenMinSide = height;
		} else {
			// In portrait, the manual height is scaled by width over height, e.g. 1280 * 720 /
			// 1280 = 720.
			screenMinSide = height * Screen.width / Screen.height;
		}
		
		// With a shorter side of 720, the offset is (int)(720 * 0.15625) = 112.
		GameObject.Find ("Banner").GetComponent<UIWidget>().topAnchor.absolute = (int)(screenMinSide * factor);
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("escape"))	// Exit application if Back was pressed
        {
            Application.Quit();
        }
	}
}
