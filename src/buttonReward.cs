using UnityEngine;

/// <summary>
/// Runs the reward button on the coin panel. It closes the panel, restores the add-coin button on
/// the menu, and asks WelmetroController to show a rewarded video.
/// </summary>
public class buttonReward : MonoBehaviour {
    GameObject addCoinButton;
    // Use this for initialization
    void Start () {
        addCoinButton = (GameObject)Resources.Load("prefabs/addCoinButton");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Releases the lock set by AddCoin or YesTryAgain, so hover and clicks work again.
        MenuController.isCoin = false;
        Destroy(transform.parent.gameObject);
        Destroy(GameObject.Find("UI Coin(Clone)"));
        if (Application.loadedLevelName.Equals("Menu"))
        {
            GameObject temp = Instantiate(addCoinButton, new Vector3(-2.565133f, 2.024286f, 0), Quaternion.identity);
            temp.name = "addCoinButton";
        }

        WelmetroController.Instance.ShowVideoReward();
    }
}
