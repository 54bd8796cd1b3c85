/*
 * Shows a one-off bonus label. Start adds a random amount to both static score counters, then
 * after 0.8 s Update drifts the label up and fades it until its parent object is destroyed.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {
    public int bonus; private float delay = 0;
	// Use this for initialization
	void Start () 
    {
        // The integer overload of Random.Range excludes its upper bound, so the bonus is between
        // 500 and 1200.
        bonus = Random.Range(500, 1201);
        Score.score += bonus;
        Score.scoreNew += bonus;
        
        GetComponent<UILabel>().text = "Bonus " + bonus + " $";
	}
	
	// Update is called once per frame
	void Update () 
    {
        delay += Time.deltaTime;
        if (delay >= 0.8f)
        {
            transform.Translate(Vector3.up * 0.7f * Time.deltaTime);
            GetComponent<UIWidget>().color -= new Color(0, 0, 0, 2 * Time.deltaTime);
            if (GetComponent<UIWidget>().color.a <= 0)
            {
                Destroy(transform.parent.gameObject);   
            }
        }
		
	}
}
