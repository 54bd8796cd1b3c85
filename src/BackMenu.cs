/*
 * Runs the Yes and No buttons of the leave-to-menu dialog. It hides the magnet object while the
 * dialog is open and shows it again when the dialog closes.
 */
using UnityEngine;

public class BackMenu : MonoBehaviour {

    public Sprite Normal;
    public Sprite Hover;

    SpriteRenderer render;
    GameObject magnet;
    void Awake()
    {
        
    }
    void Start()
    {
        // GameObject.Find only returns active objects, so the reference is cached here before
        // hiding; later calls could not find the hidden magnet.
        if ((magnet = GameObject.Find("magnet")) != null)
        {
            magnet.SetActive(false);
        }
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
            if(Application.loadedLevelName.Equals("Shop"))
            {
                TimeScript.questionGoMenu = false;
                Application.LoadLevel("Menu");
            }
            else
            {
                // Leaving a level that still has time left lowers the level by one and saves it.
                // For example, level 7 becomes 6, so the player resumes at 6.
                if (TimeScript.Instance.getTime() > 0)
                {
                    Score.currentLevel--;
                    PlayerPrefs.SetInt("Level", Score.currentLevel);
                    TimeScript.questionGoMenu = false;
                }
                Application.LoadLevel("Menu");
            }
            
        }
        else
        {
            TimeScript.questionGoMenu = false;
            
            if(magnet!=null)
            {
                magnet.SetActive(true);
            }
            // The dialog is the parent object, so destroying it also removes this button and its
            // sibling.
            Destroy(transform.parent.gameObject);
        }
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            TimeScript.questionGoMenu = false;
          
            if(magnet!=null)
            {
                magnet.SetActive(true);
            }
            Destroy(transform.parent.gameObject);
        }
    }
}
