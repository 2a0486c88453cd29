using UnityEngine;

public class OpenPrivacyPolicyScript : MonoBehaviour {

	public GameObject CanvasPrivacyPolicy;
    private string clickedOn;

    
    private void Start()
    {
        CanvasPrivacyPolicy.SetActive(false);
    }
	
	public void openPrivacyPolicy() {

		CanvasPrivacyPolicy.SetActive(true);
	}

    public bool getCanvasActive()
    {
        return CanvasPrivacyPolicy.activeInHierarchy;
    }

    private string RaycastFunct(Vector3 v)
    {
        Ray ray = GameObject.Find("Main Camera").GetComponent<Camera>().ScreenPointToRay(v + Vector3.forward * 10);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 500))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //if the mouse is down, save what was clicked on
            clickedOn = RaycastFunct(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0))
        {
            //if the mouse is up, check to see if you are still "on" the same object
            string mouseClickedHere = RaycastFunct(Input.mousePosition) ;
            if (mouseClickedHere == clickedOn &&
                mouseClickedHere == name)
            {
                CanvasPrivacyPolicy.SetActive(true);
            }
        }
    }
}
