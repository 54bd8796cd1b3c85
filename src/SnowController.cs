using UnityEngine;

/// <summary>
/// Spins a snowflake sprite in a random direction, faster each frame, then fades it out and
/// destroys it.
/// </summary>
public class SnowController : MonoBehaviour {
    float t;
    int v;
    // Use this for initialization
    void Start () {
        if(Random.Range(0, 2) == 0)
        {
            v = 1;
        }
        else
        {
            v = -1;
        }
    }
	
	// Update is called once per frame
	void Update () {
        t += Time.deltaTime;
        // The angle added each frame equals the elapsed time, so rotation speeds up over time.
        transform.Rotate(new Vector3(0, 0, v*t));
        // Fading starts once t reaches 1.5 s. At 2 alpha per second a fully opaque flake is gone
        // about 0.5 s later.
        if(Mathf.Abs(v*t) >= 1.5f)
        {
            GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, 2*Time.deltaTime);
            if(GetComponent<SpriteRenderer>().color.a <= 0)
            {
                Destroy(gameObject);
            }
        }
	}
}
