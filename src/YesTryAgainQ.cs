using UnityEngine;

/// <summary>
/// Runs the Yes button of the quit-confirm dialog. It swaps that dialog for the TryAgain prefab.
/// </summary>
public class YesTryAgainQ : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;

    SpriteRenderer render;
    GameObject coin;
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
        // Moves the question state from go-to-menu to try-again before the new dialog appears.
        TimeScript.questionGoMenu = false;
        TimeScript.questionTryAgain = true;
        Instantiate(Resources.Load("TryAgain"));
        Destroy(transform.parent.gameObject);
    }
}
