using UnityEngine;

/// <summary>
/// Clearing the static Help.stop flag lets the help panel shrink and destroy itself.
/// </summary>
public class exitHelp : MonoBehaviour {

	void OnMouseDown()
    {
        Help.stop = false;
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Help.stop = false;
        }
    }
}
