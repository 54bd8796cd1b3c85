using UnityEngine;

/// <summary>
/// Runs the Yes button of the try-again dialog. A retry costs 2 from MenuController's count. With
/// too few, it opens the coin panel instead.
/// </summary>
public class YesTryAgain : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;
    GameObject coin;
    SpriteRenderer render;
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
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
        if (MenuController.getKimCuong >= 2)
        {
            // For example, a count of 5 leaves 3 after the retry.
            MenuController.setKimCuong(-2);
            Debug.Log(MenuController.getKimCuong);
            // The score is restored from the saved Score value, so points earned in the failed
            // attempt are dropped.
            Score.score = PlayerPrefs.GetInt("Score");
            Score.scoreNew = Score.score;
            if (Score.currentLevel == 0)
            {
                Application.LoadLevel("Target");
            }
            else
            {
                Application.LoadLevel("Shop");
            }
            Destroy(transform.parent.gameObject);
        }
        else
        {
            
            // Same lock and coin spawn as AddCoin. The dialog stays open, so the player can retry
            // after adding coins.
            MenuController.isCoin = true;
            coin = (GameObject)Instantiate(Resources.Load("coin"), new Vector3(0, -4, 0), Quaternion.identity);
            TimeScript.questionGoMenu = false;
        }
        
    }
}
