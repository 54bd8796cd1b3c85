using UnityEngine;

public class coinButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnMouseDown()
    {
        
    }
    void OnMouseEnter()
    {
        // Hover lowers the button by 0.02 units and exit restores it; x is kept.
        transform.position = new Vector3(transform.position.x, -1.129488f, 0);
    }
    void OnMouseExit()
    {
        transform.position = new Vector3(transform.position.x, -1.109488f, 0);
    }
}
