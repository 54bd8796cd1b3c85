/*
 * Holds a single static flag, false until some code sets it.
 */
using UnityEngine;

public class moveMinerMenu2 : MonoBehaviour {
    public static bool isDown = false;
}
