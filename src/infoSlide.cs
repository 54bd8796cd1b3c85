using UnityEngine;

public class infoSlide : MonoBehaviour {
    Vector3 current;
	// Use this for initialization
	void Start () {
        current = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        // A fixed step per frame, so scroll speed follows frame rate. Past y 2 the text wraps back
        // to y -1.7.
        transform.Translate(Vector3.up / 500f);
        if(transform.position.y > 2)
        {
            transform.position = new Vector3(0, -1.7f, 0);
        }
	}
}
