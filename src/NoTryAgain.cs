using UnityEngine;

/// <summary>
/// Runs the No button of the try-again dialog. It sends the player back to the last checkpoint
/// level, restoring the score and bomb count saved for it. The button is ignored while the coin
/// panel is open.
/// </summary>
public class NoTryAgain : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;

    SpriteRenderer render;
    void Awake()
    {
        
    }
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
        int level = Score.currentLevel;
        // Rounds down to a multiple of 5, then steps back one. For example, 13 gives 10 and then
        // 9, and 10 gives 9. Levels 0 to 4 give -1, which is clamped to 0 below.
        level -= level%5;
        level -= 1;
        if(level < 0)
        {
            level = 0;
        }
        Score.currentLevel = level;
        PlayerPrefs.SetInt("Level", level);
        // Level 0 means a fresh start, so score and bombs are zeroed instead of loaded from a
        // checkpoint.
        if (Score.currentLevel == 0)
        {
            PlayerPrefs.SetInt("Score", 0);
            Score.score = Score.scoreNew = 0;
            PlayerPrefs.SetInt("NumBoom", 0);
            ItemManager.num = 0;
            Application.LoadLevel("Target");
        }
        else
        {
            // Per-level keys such as MocScore9 and NumBoom9 hold the checkpoint values. A missing
            // key reads as 0.
            Score.score = Score.scoreNew = PlayerPrefs.GetInt("MocScore" + Score.currentLevel);
            int numBoom = PlayerPrefs.GetInt("NumBoom"+Score.currentLevel);
            PlayerPrefs.SetInt("NumBoom", numBoom);
            ItemManager.num = numBoom;
            PlayerPrefs.SetInt("Score", Score.score);
            Application.LoadLevel("Shop");
        }
    }
    void Update()
    {
        if (MenuController.isCoin)
        {
            return;
        }
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            TimeScript.questionTryAgain = false;
            Destroy(transform.parent.gameObject);
        }
    }
}
