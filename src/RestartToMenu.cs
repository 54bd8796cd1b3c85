using UnityEngine;

/// <summary>
/// Runs the Yes and No buttons of a restart dialog. Yes zeroes score, level and bombs both in
/// memory and in PlayerPrefs, then loads Target. No or Escape closes the dialog.
/// </summary>
public class RestartToMenu : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;

    SpriteRenderer render;
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
    }
    void OnMouseExit()
    {
        render.sprite = Normal;
    }

    void OnMouseEnter()
    {
        render.sprite = Hover;
    }

    void OnMouseDown()
    {
        if (name.Equals("yes"))
        {
            Score.score = 0;
            Score.scoreNew = 0;
            Score.currentLevel = 0;
            PlayerPrefs.SetInt("Score", 0);
            PlayerPrefs.SetInt("Level", 0);
            PlayerPrefs.SetInt("NumBoom", 0);
            ItemManager.num = 0;
            Application.LoadLevel("Target");
        }
        else
        {
            Destroy(transform.parent.gameObject);
            // Clearing questionGoMenu lets TimeScript offer the dialog again.
            TimeScript.questionGoMenu = false;
        }
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(transform.parent.gameObject);
            TimeScript.questionGoMenu = false;
        }
    }
}
