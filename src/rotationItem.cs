using UnityEngine;

/// <summary>
/// Spins the object about Z at 100 degrees per second.
/// </summary>
public class rotationItem : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	float t;
	void Update () {
		// t is never wrapped, so it keeps growing without bound.
		t += 100*Time.deltaTime;
		transform.rotation = Quaternion.Euler(new Vector3(0, 0, t));
		
	}
	
}
