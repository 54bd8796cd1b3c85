using UnityEngine;

/// <summary>
/// Runs the close button of the settings frame. It marks settings closed, restarts the frame's
/// khungLang animation upward, and recreates the add-coin button if it is missing.
/// </summary>
public class exitSetting : MonoBehaviour {
   
    khungLang khung;
    GameObject addCoinButton;
   
    void Start()
    {
        // Looks up the frame once by name. It must be active when this Start runs.
        khung = (khungLang) GameObject.Find("khung-setting").GetComponent(typeof(khungLang));
        addCoinButton = (GameObject) Resources.Load("prefabs/addCoinButton");
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MenuController.setting = false;
            // With stop and down both false, khungLang slides the frame up until it destroys its
            // parent at y = 5.5.
            khung.stop = false;
            khung.down = false;
            if (GameObject.Find("addCoinButton") == null)
            {
                GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
                temp.name = "addCoinButton";
            }
            Destroy(gameObject);
        }
	}
    void OnMouseDown()
    {
        MenuController.setting = false;
        khung.stop = false;
        khung.down = false;
        if (GameObject.Find("addCoinButton") == null)
        {
            GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
            temp.name = "addCoinButton";
        }
        Destroy(gameObject);
    }
}
