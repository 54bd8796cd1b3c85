using UnityEngine;

public class ControllerApplication : MonoBehaviour {
    /// <summary>
    /// Objects left in the mine.
    /// </summary>
    public static int numberObject = 0;
}
