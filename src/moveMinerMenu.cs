/*
 * Instance points at whichever instance last ran Awake.
 */
using UnityEngine;

public class moveMinerMenu : MonoBehaviour {
    public static moveMinerMenu Instance;

    void Awake()
    {
        Instance = this;
    }
}
