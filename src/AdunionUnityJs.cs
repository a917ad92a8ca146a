/*
 * Test harness that drives the AdunionUnityIns singleton from a column of immediate-mode GUI
 * buttons. Awake calls InitAdunionInsCs once, and only on Android, before any button can be
 * pressed. Each button then forwards one request to that same singleton: a named full-screen
 * placement, a banner show, or a banner close. Every call sits behind the same Android check, so
 * on other platforms the buttons still draw but do nothing.
 */
using UnityEngine;

/// <summary>
/// AdunionUnity UnityJs 测试示例
/// </summary>
[System.Serializable]
public class AdunionUnityJs : MonoBehaviour {

	/// <summary>
    /// Awake
    /// </summary>
	public void Awake () {
		//Init AdunionUnity
		if(Application.platform == RuntimePlatform.Android){
			AdunionUnityIns.Instance.InitAdunionInsCs();
		}
	}

	/// <summary>
	/// Buttons are full width and 80 pixels tall, placed at 90-pixel steps (y = 0, 90 ... 540), so
	/// all seven need about 620 pixels of screen height.
	/// </summary>
	public void OnGUI () {
		//Full screen ad
		if (GUI.Button (new Rect(0, 0, Screen.width, 80), "Show game start ad")) {
			if (Application.platform == RuntimePlatform.Android) {
				// The five full-screen buttons differ only in the placement key string they pass
				// through.
				AdunionUnityIns.Instance.ShowFullScreenAdCs("gamestart");
			}
		}
		if (GUI.Button (new Rect(0, 90, Screen.width, 80), "Show game pause ad")) {
			if (Application.platform == RuntimePlatform.Android) {
				AdunionUnityIns.Instance.ShowFullScreenAdCs("gamepause");
			}
		}
		if (GUI.Button (new Rect(0, 180, Screen.width, 80), "Show game exit ad")) {
			if (Application.platform == RuntimePlatform.Android) {
				AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
			}
		}
		if (GUI.Button (new Rect(0, 270, Screen.width, 80), "Show game gift")) {
			if (Application.platform == RuntimePlatform.Android) {
				AdunionUnityIns.Instance.ShowFullScreenAdCs("gamegift");
			}
		}
		if (GUI.Button (new Rect(0, 360, Screen.width, 80), "Show game default")) {
			if (Application.platform == RuntimePlatform.Android) {
				AdunionUnityIns.Instance.ShowFullScreenAdCs("gamedefault");
			}
		}
		//Banner ad
		if (GUI.Button (new Rect(0, 450, Screen.width, 80), "Show banner ad")) {
			if (Application.platform == RuntimePlatform.Android) {
				// The argument 6 is passed through unchanged to ShowBannerAdCs.
				AdunionUnityIns.Instance.ShowBannerAdCs(6);
			}
		}
		if (GUI.Button (new Rect(0, 540, Screen.width, 80), "Close banner ad")) {
			if (Application.platform == RuntimePlatform.Android) {
				AdunionUnityIns.Instance.CloseBannerAdCs();
			}
		}
	}
}
