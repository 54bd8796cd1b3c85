/*
 * Holds a time value behind getTime and setTime; Instance points at whichever instance last ran
 * Awake.
 */
using UnityEngine;

public class TimeScript : MonoBehaviour {
    public static TimeScript Instance;
    public static bool questionGoMenu = false;
    public static bool questionTryAgain = false;
    private float time;

    void Awake()
    {
        Instance = this;
    }

    public float getTime()
    {
        return time;
    }

    public void setTime(float value)
    {
        time = value;
    }
}
