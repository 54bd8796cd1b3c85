using UnityEngine;

/// <summary>
/// Raises the coin prefab from below the screen to the origin. It jitters it there for 0.4 s, then
/// spawns the UI Coin prefab once.
/// </summary>
public class coin : MonoBehaviour {
    float delay = 0.4f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Rising at 18 units per second, a coin starting at y = -4 arrives in about 0.22 s.
        if (transform.position.y >= 0)
        {
            transform.position = Vector3.zero;
            if (delay > 0)
            {
                transform.position = new Vector3(Random.Range(0, 0.05f), Random.Range(0, 0.05f), 0);
                delay -= Time.deltaTime;
                // delay falls below zero only once, so UI Coin is spawned a single time.
                if (delay <= 0)
                {
                    Instantiate(Resources.Load("UI Coin"));
                }
                
            }
        }
        else
        {
            transform.Translate(Vector3.up * 18 * Time.deltaTime);
        }
	}
}
