/*
 * Applies the result of an in-app purchase. KupljenInApp takes a product string, sends a
 * confirmation string back to the current Android activity, sets the matching unlock flag in
 * GeneralManager, saves it with PlayerPrefs and updates the scene objects that show the lock.
 * Every theme purchase and BuyAll also unlock RemoveAds. One second after a theme or BuyAll
 * purchase, Invoke runs PromenaBrojeva, which draws new numbers for the Levo and Desno groups, and
 * VracanjeDugmicaInApp, which resets the purchase buttons and clears the ButtonsScript flags. The
 * object survives scene loads, so every object it finds by name must be active in whatever scene
 * is loaded when a call arrives.
 */
using UnityEngine;
using UnityEngine.UI;

public class AndroidInApp : MonoBehaviour {
	GameObject Restore, RemoveAds, MasnicaForest, MasnicaJungle, MasnicaSea;
	/// <summary>
	/// Hold the numbers last drawn by PromenaBrojeva, one set for the Levo side and one for the
	/// Desno side; they are overwritten on each draw.
	/// </summary>
	int LevoX, LevoY, LevaPrvaVrednost, LevaDrugaVrednost, LevaTrecaVrednost, DesnoX, DesnoY, DesnaPrvaVrednost, DesnaDrugaVrednost, DesnaTrecaVrednost;
	GameObject xLevo, yLevo, LevaPrva, LevaDruga, LevaTreca, LevaPrvaSenka, LevaDrugaSenka, LevaTrecaSenka, xDesno, yDesno, DesnaPrva, DesnaDruga, DesnaTreca, DesnaPrvaSenka, DesnaDrugaSenka, DesnaTrecaSenka;

	/// <summary>
	/// Renames the object to the class name, "AndroidInApp", so anything that looks it up or
	/// messages it by name finds it under that fixed name whatever the scene called it;
	/// DontDestroyOnLoad keeps this single instance alive across scene changes.
	/// </summary>
	void Awake () {		
		gameObject.name = this.GetType().ToString();
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Dispatches on the product string; a string that matches no case only logs and changes
	/// nothing. Each case first echoes "Kupljen " plus the product to the activity, then unlocks.
	/// </summary>
	public void KupljenInApp(string poruka) {
		Debug.Log("USAO");
		switch(poruka) {
			case "RemoveAds" :
				// Gets the running activity through UnityPlayer.currentActivity and calls its
				// PorukaOdUnity method; the using blocks release both Java references once the
				// call returns.
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
						jo.Call("PorukaOdUnity", new object[]{"Kupljen RemoveAds"});
					}
				}					
				// The check against 0 makes a repeated delivery of the same purchase harmless.
				// GameObject.Find returns only active objects, so on a second pass
				// Find("RemoveAds") would return null after the first pass deactivated it.
				if(GeneralManager.RemoveAdsOtkljucan == 0) {						
					GeneralManager.RemoveAdsOtkljucan = 1;
					// The flag is written to PlayerPrefs and saved at once, so the unlock survives
					// even if the app is closed before a normal save.
					PlayerPrefs.SetInt("RemoveAdsOtkljucan", GeneralManager.RemoveAdsOtkljucan);
					PlayerPrefs.Save();
					// Hides the RemoveAds button. No delayed Invoke follows in this case, unlike
					// the theme cases.
					GameObject.Find("RemoveAds").SetActive(false);
				}
			break;
		case "ForestTheme":
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					jo.Call("PorukaOdUnity", new object[]{"Kupljen ForestTheme"});
				}
			}
			if(GeneralManager.ForestThemeOtkljucan == 0) {						
				GeneralManager.ForestThemeOtkljucan = 1;
				PlayerPrefs.SetInt("ForestThemeOtkljucan", GeneralManager.ForestThemeOtkljucan);
				PlayerPrefs.Save();
				// Setting the sprite tint to white removes any colour tint on the theme button,
				// and the overlay object is deactivated.
				GameObject.Find("Buttons_Forest").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaForest").SetActive(false);
				// Closing the purchase board and showing BoxGames happens only inside the
				// first-unlock branch, so a repeated theme purchase leaves the board as it is.
				GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppHide");
				GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
				GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
			}
			// A theme purchase also grants RemoveAds, with the same guard as the RemoveAds case.
			if(GeneralManager.RemoveAdsOtkljucan == 0) {						
				GeneralManager.RemoveAdsOtkljucan = 1;
				PlayerPrefs.SetInt("RemoveAdsOtkljucan", GeneralManager.RemoveAdsOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("RemoveAds").SetActive(false);
			}
			// Invoke finds methods by their string name, so renaming PromenaBrojeva or
			// VracanjeDugmicaInApp stops these calls without a compile error. Both run after 1
			// second in the order they were scheduled.
			Invoke("PromenaBrojeva", 1.0f);
			Invoke("VracanjeDugmicaInApp", 1.0f);
			break;
		case "JungleTheme":
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					jo.Call("PorukaOdUnity", new object[]{"Kupljen JungleTheme"});
				}
			}
			if(GeneralManager.JungleThemeOtkljucan == 0) {						
				GeneralManager.JungleThemeOtkljucan = 1;
				PlayerPrefs.SetInt("JungleThemeOtkljucan", GeneralManager.JungleThemeOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("Buttons_Jungle").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaJungle").SetActive(false);
				GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppHide");
				GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
				GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
			}
			if(GeneralManager.RemoveAdsOtkljucan == 0) {						
				GeneralManager.RemoveAdsOtkljucan = 1;
				PlayerPrefs.SetInt("RemoveAdsOtkljucan", GeneralManager.RemoveAdsOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("RemoveAds").SetActive(false);
			}
			Invoke("PromenaBrojeva", 1.0f);
			Invoke("VracanjeDugmicaInApp", 1.0f);
			break;
		case "SeaTheme":
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					jo.Call("PorukaOdUnity", new object[]{"Kupljen SeaTheme"});
				}
			}
			if(GeneralManager.SeaThemeOtkljucan == 0) {						
				GeneralManager.SeaThemeOtkljucan = 1;
				PlayerPrefs.SetInt("SeaThemeOtkljucan", GeneralManager.SeaThemeOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("Buttons_Sea").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaSea").SetActive(false);
				GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppHide");
				GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
				GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
			}
			if(GeneralManager.RemoveAdsOtkljucan == 0) {						
				GeneralManager.RemoveAdsOtkljucan = 1;
				PlayerPrefs.SetInt("RemoveAdsOtkljucan", GeneralManager.RemoveAdsOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("RemoveAds").SetActive(false);
			}
			Invoke("PromenaBrojeva", 1.0f);
			Invoke("VracanjeDugmicaInApp", 1.0f);
			break;
		// Unlike the single themes, BuyAll plays the board-hide animations before and outside the
		// guards, so they run even when every item was already unlocked.
		case "BuyAll" :
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					jo.Call("PorukaOdUnity", new object[]{"Kupljen BuyAll"});
				}
			}
			GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppHide");
			GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
			GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
			// Each product has its own guard, so an item bought earlier is skipped while the rest
			// are still unlocked.
			if(GeneralManager.ForestThemeOtkljucan == 0) {						
				GeneralManager.ForestThemeOtkljucan = 1;
				PlayerPrefs.SetInt("ForestThemeOtkljucan", GeneralManager.ForestThemeOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("Buttons_Forest").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaForest").SetActive(false);
			}
			if(GeneralManager.JungleThemeOtkljucan == 0) {						
				GeneralManager.JungleThemeOtkljucan = 1;
				PlayerPrefs.SetInt("JungleThemeOtkljucan", GeneralManager.JungleThemeOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("Buttons_Jungle").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaJungle").SetActive(false);
			}
			if(GeneralManager.SeaThemeOtkljucan == 0) {						
				GeneralManager.SeaThemeOtkljucan = 1;
				PlayerPrefs.SetInt("SeaThemeOtkljucan", GeneralManager.SeaThemeOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("Buttons_Sea").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("MasnicaSea").SetActive(false);
			}
			if(GeneralManager.RemoveAdsOtkljucan == 0) {						
				GeneralManager.RemoveAdsOtkljucan = 1;
				PlayerPrefs.SetInt("RemoveAdsOtkljucan", GeneralManager.RemoveAdsOtkljucan);
				PlayerPrefs.Save();
				GameObject.Find("RemoveAds").SetActive(false);
			}
			Invoke("PromenaBrojeva", 1.0f);
			Invoke("VracanjeDugmicaInApp", 1.0f);
			break;			
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound. X and Y are each 1 to 4. The first value is
	/// 10 to 14, the third is 15 to 18, and the second is X plus Y, so it is 2 to 8 and can never
	/// equal either of the other two. Example: LevoX 3 and LevoY 4 give LevaDrugaVrednost 7.
	/// </summary>
	public void PromenaBrojeva() {
		LevoX = Random.Range(1, 5); LevoY = Random.Range(1, 5); DesnoX = Random.Range(1, 5); DesnoY = Random.Range(1, 5);
		LevaPrvaVrednost = Random.Range(10, 15);
		LevaDrugaVrednost = LevoX + LevoY;
		LevaTrecaVrednost = Random.Range(15, 19);

		DesnaPrvaVrednost = Random.Range(10, 15);
		DesnaDrugaVrednost = DesnoX + DesnoY;
		DesnaTrecaVrednost = Random.Range(15, 19);

		// Each value is written twice, to a text object and to its matching "Senka" object, so the
		// two always show the same number.
		GameObject.Find("xLevo").GetComponent<TextMesh>().text = LevoX.ToString();
		GameObject.Find("yLevo").GetComponent<TextMesh>().text = LevoY.ToString();
		GameObject.Find("LevaPrva").GetComponent<TextMesh>().text = LevaPrvaVrednost.ToString();
		GameObject.Find("LevaPrvaSenka").GetComponent<TextMesh>().text = LevaPrvaVrednost.ToString();
		GameObject.Find("LevaDruga").GetComponent<TextMesh>().text = LevaDrugaVrednost.ToString();
		GameObject.Find("LevaDrugaSenka").GetComponent<TextMesh>().text = LevaDrugaVrednost.ToString();
		GameObject.Find("LevaTreca").GetComponent<TextMesh>().text = LevaTrecaVrednost.ToString();
		GameObject.Find("LevaTrecaSenka").GetComponent<TextMesh>().text = LevaTrecaVrednost.ToString();

		GameObject.Find("xDesno").GetComponent<TextMesh>().text = DesnoX.ToString();
		GameObject.Find("yDesno").GetComponent<TextMesh>().text = DesnoY.ToString();
		GameObject.Find("DesnaPrva").GetComponent<TextMesh>().text = DesnaPrvaVrednost.ToString();
		GameObject.Find("DesnaPrvaSenka").GetComponent<TextMesh>().text = DesnaPrvaVrednost.ToString();
		GameObject.Find("DesnaDruga").GetComponent<TextMesh>().text = DesnaDrugaVrednost.ToString();
		GameObject.Find("DesnaDrugaSenka").GetComponent<TextMesh>().text = DesnaDrugaVrednost.ToString();
		GameObject.Find("DesnaTreca").GetComponent<TextMesh>().text = DesnaTrecaVrednost.ToString();
		GameObject.Find("DesnaTrecaSenka").GetComponent<TextMesh>().text = DesnaTrecaVrednost.ToString();

		}


	/// <summary>
	/// Copies the sprite of the template object "InAppButtonNormal" onto the six answer buttons and
	/// the sprite of "InAppBuyOff" onto the two buy buttons; both templates must be active for Find
	/// to return them.
	/// </summary>
	void VracanjeDugmicaInApp() {
		GameObject.Find("InAppButton1LevoNetacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppButton2LevoTacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppButton3LevoNetacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppButtonDesno1Netacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppButtonDesno2Tacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppButtonDesno3Netacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNormal").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppBuyOn1Levo").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppBuyOff").GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("InAppBuyOn2Desno").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppBuyOff").GetComponent<SpriteRenderer>().sprite;

		// Clears both purchase-mode flags, so ButtonsScript treats no purchase as in progress
		// after this reset.
		ButtonsScript.InAppSingleTheme = false;
		ButtonsScript.InAppAllTheme = false;
	}


}
