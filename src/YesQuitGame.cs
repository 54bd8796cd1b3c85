using UnityEngine;

/// <summary>
/// Runs the Yes and No buttons of the exit-game dialog. Yes quits the application. No or Escape
/// closes the dialog and puts the add-coin button back at its menu position.
/// </summary>
public class YesQuitGame : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;
    GameObject addCoinButton;

    SpriteRenderer render;
    // Use this for initialization
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        addCoinButton = (GameObject) Resources.Load("prefabs/addCoinButton");
        // Runs in Start, so every instance of this script requests an interstitial when the dialog
        // appears.
        WelmetroController.Instance.ShowInterstitial();
        
    }
    void OnMouseDown()
    {
        if (name.Equals("yes"))
        {
            Application.Quit();
        }
        else
        {
            Destroy(transform.parent.gameObject);
            MenuController.exitGame = false;
            GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
            // A clone would otherwise be named addCoinButton(Clone). Renaming it lets the Find
            // checks in this file and in exitSetting detect it.
            temp.name = "addCoinButton";
        }
    }
    void OnMouseExit()
    {
        render.sprite = Normal;
    }

    void OnMouseEnter()
    {
        render.sprite = Hover;
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(transform.parent.gameObject);
            MenuController.exitGame = false;
            // Every button of the dialog sees Escape; only the first one recreates the button.
            if (GameObject.Find("addCoinButton") == null)
            {
                GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
                temp.name = "addCoinButton";
            }
        }
    }
}
