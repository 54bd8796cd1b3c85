/*
 * Holds two static flags, isDragUp and isDragDown, both starting false.
 */
using UnityEngine;

public class wagonController : MonoBehaviour {
    public static bool isDragUp = false;
    public static bool isDragDown = false;
}
