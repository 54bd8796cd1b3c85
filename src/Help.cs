using UnityEngine;

/// <summary>
/// Animates a help panel. It grows at 1.5 per second to scale 1, marks the settings view open, then
/// freezes on the static stop flag. When exitHelp clears stop, it shrinks to zero and destroys
/// itself.
/// </summary>
public class Help : MonoBehaviour {
    public bool zoom = true;
    SpriteRenderer render;
    /// <summary>
    /// Static, so one flag freezes or releases every Help instance at once.
    /// </summary>
    public static bool stop = false;
	// Use this for initialization
	void Start () {
        render = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        if(stop)
        {
            return;
        }
        if(!zoom)
        {
           transform.localScale -= new Vector3(1.5f*Time.deltaTime, 1.5f*Time.deltaTime, 0);
            if(transform.localScale.x <= 0f)
            {
                // MenuController.setting is cleared only when no Setting clone is open, so closing
                // help does not mark an open settings panel as closed.
                if(GameObject.Find("Setting(Clone)") == null)
                {
                    MenuController.setting = false;
                }
                Destroy(gameObject);
            }
        }
        else
        {
            transform.localScale += new Vector3(1.5f*Time.deltaTime, 1.5f*Time.deltaTime, 0);
            if(transform.localScale.x >= 1f)
            {
                transform.localScale = Vector3.one;
                zoom = false;
                MenuController.setting = true;
                stop = true;
            }
        }
	}
}
