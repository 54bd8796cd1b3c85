using UnityEngine;

/// <summary>
/// Slides a frame down at 15 units per second and parks it at y = 0.67 with stop set. Once another
/// script clears stop, it slides up and destroys its parent at y = 5.5.
/// </summary>
public class khungLang : MonoBehaviour {

    public bool stop = false;
    public bool down = true;

    void Awake()
    {

    }

    // Update is called once per frame
    void Update () {
        if (stop)
        {
            return;
        }
        if (!down)
        {
            transform.Translate(Vector3.up * 15 * Time.deltaTime);
            if (transform.position.y >= 5.5)
            {
                Destroy(transform.parent.gameObject);
            }
        }
        else
        {
            transform.Translate(Vector3.down * 15 * Time.deltaTime);
            if (transform.position.y <=  0.67)
            {
                // Snapping fixes any overshoot from the last frame's step. Setting down false
                // means the next release moves it upward.
                transform.position = new Vector3(0f, 0.67f, 0);
                down = false;
                stop = true;
            }
        }
    }
}
