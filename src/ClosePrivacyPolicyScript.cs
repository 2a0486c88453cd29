/*
 * Hides the object named CanvasPrivacyPolicy, looked up by name on each call.
 */
using UnityEngine;

public class ClosePrivacyPolicyScript : MonoBehaviour {

	public void closePrivacyPolicy() {
        GameObject.Find("CanvasPrivacyPolicy").SetActive(false);
	}

}
