/*
 * Runs a button that opens the coin panel. The static MenuController.isCoin acts as a shared lock:
 * while it is set, hover and clicks do nothing.
 */
using UnityEngine;

public class AddCoin : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;

    SpriteRenderer render;
    GameObject notEn;
    GameObject coin;
    // Use this for initialization
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseExit()
    {
        if (MenuController.isCoin)
        {
            return;
        }
        render.sprite = Normal;
    }

    void OnMouseEnter()
    {
        if (MenuController.isCoin)
        {
            return;
        }
        render.sprite = Hover;
    }

    void OnMouseDown()
    {
        if (MenuController.isCoin)
        {
            return;
        }

        // Sets the lock before spawning the coin prefab at y = -4, so this button and the
        // try-again buttons stay inert until closeCoin or buttonReward clears it.
        MenuController.isCoin = true;

        coin = (GameObject)Instantiate(Resources.Load("coin"), new Vector3(0, -4, 0), Quaternion.identity);
        notEn = GameObject.Find("notEn");
        if (MenuController.getKimCuong > 0)
        {
            Destroy(notEn);
        }
        // The copy named addCoinButtonTry stays in place; any other copy removes itself, and
        // YesQuitGame, exitSetting, closeCoin or buttonReward later recreate it.
        if(!name.Equals("addCoinButtonTry"))
        {
            Destroy(gameObject);
        }
    }

}
