using UnityEngine;

public class GDPRDialog : MonoBehaviour {
    public GameObject dialogGDPR;
	// Use this for initialization
	void Start () {
	    // The dialog shows until the consent flag is stored.
	    if (PlayerPrefs.GetInt("gdprok")==0)
	    {
	        dialogGDPR.SetActive(true);
	    }
        StartApp.StartAppWrapper.init();
	}

    void OnGUI()
    {
        // OnGUI can run several times a frame, so the splash call repeats.
        StartApp.StartAppWrapper.showSplash();
    }

    /// <summary>
    /// Relies on WelmetroController having been created already; otherwise Instance is null.
    /// </summary>
    public void GDPROk()
    {
        dialogGDPR.SetActive(false);
        PlayerPrefs.SetInt("gdprok",1);
       WelmetroController.Instance.CallGDPR();
    }
	// Update is called once per frame
	void Update () {
	
	}
}
