using UnityEngine;

/// <summary>
/// Closes the coin panel on click or Escape, clears the MenuController.isCoin lock, and removes the
/// UI Coin clone that coin.cs spawned. The add-coin button is recreated only on the Menu scene.
/// </summary>
public class closeCoin : MonoBehaviour {
    GameObject addCoinButton;
    void Start()
    {
        addCoinButton = (GameObject)Resources.Load("prefabs/addCoinButton");
    }
    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MenuController.isCoin = false;
            Destroy(transform.parent.gameObject);
            Destroy(GameObject.Find("UI Coin(Clone)"));
            // In the Shop scene the Escape path stops here, after closing the panel.
            if (Application.loadedLevelName.Equals("Shop"))
            {
                return;
            }
            if (Application.loadedLevelName.Equals("Menu"))
            {
                GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
                temp.name = "addCoinButton";
            }
        }
	}
    void OnMouseDown()
    {

        MenuController.isCoin = false;
        Destroy(transform.parent.gameObject);
        Destroy(GameObject.Find("UI Coin(Clone)"));
        // No Find check here: the menu's add-coin button destroyed itself when it opened the
        // panel, so a new one is always spawned.
        if (Application.loadedLevelName.Equals("Menu"))
        {
            GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
            temp.name = "addCoinButton";
        }
    }
}
