using UnityEngine;

/// <summary>
/// Grows the scale by 2 per second up to 1, then removes only this component; starting from scale 0
/// that takes half a second.
/// </summary>
public class questionZoom : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.localScale += new Vector3(2 * Time.deltaTime, 2 * Time.deltaTime, 1);
        if (transform.localScale.x >= 1)
        {
            transform.localScale = Vector3.one;
            Destroy(GetComponent(typeof(questionZoom)));
        }
	}
}
