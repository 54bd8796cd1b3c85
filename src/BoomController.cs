using UnityEngine;

/// <summary>
/// The bomb's component.
/// </summary>
public class BoomController : MonoBehaviour {
}
