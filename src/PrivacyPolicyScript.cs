/*
 * Opens the URL held as text in the given UI Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicyScript : MonoBehaviour {

    

	public void openUrl(Text objectWithUrl) {
        Application.OpenURL(objectWithUrl.text);
	}

}
