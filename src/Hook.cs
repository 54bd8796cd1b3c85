using UnityEngine;

public class Hook : MonoBehaviour {
    /// <summary>
    /// Which mystery-bag item was caught; 6 is a bomb.
    /// </summary>
    public static int indexBag = 0;
    public static bool isTrigger = false;

    public static void setIsTrigger(bool value)
    {
        isTrigger = value;
    }
}
