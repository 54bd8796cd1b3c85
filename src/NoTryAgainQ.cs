using UnityEngine;

/// <summary>
/// Runs the No button of the quit-confirm dialog. It wipes saved progress and returns to the menu;
/// Escape just closes the dialog.
/// </summary>
public class NoTryAgainQ : MonoBehaviour {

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
        // The static Score fields are not reset here, only the saved keys.
        PlayerPrefs.SetInt("Level", 0);
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("NumBoom", 0);
        Application.LoadLevel("Menu");
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            TimeScript.questionGoMenu = false;
            Destroy(transform.parent.gameObject);
        }
    }
}
