using UnityEngine;

public class ItemManager : MonoBehaviour {
    /// <summary>
    /// Bombs held.
    /// </summary>
    public static int num = 0;

    /// <summary>
    /// Puts the held bomb on screen.
    /// </summary>
    public static void MakeBomb()
    {
        GameObject boom = (GameObject)Instantiate(Resources.Load("prefabs/boom"));
        boom.name = "boom";
    }
}
