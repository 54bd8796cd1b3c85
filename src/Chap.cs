/*
 * A chapter cutscene. Awake creates the sound-effect object and, only for levels 0, 3, 30 and 60,
 * one matching chapter prefab. The Target scene loads after five seconds or when Skip is pressed.
 */
using UnityEngine;

public class Chap : MonoBehaviour {
    public GUIStyle Skip;
    private float delay;
	// Use this for initialization
	void Awake () {
        Instantiate(Resources.Load("prefabs/SoundsEffect"));
        if (Score.currentLevel == 0)
        {
             Instantiate(Resources.Load("Chap/chap1"));
        }

        if (Score.currentLevel == 3)
        {
            Instantiate(Resources.Load("Chap/chap2"));
        }
        if (Score.currentLevel == 30)
        {
            Instantiate(Resources.Load("Chap/chap3"));
        }

        if (Score.currentLevel == 60)
        {
            Instantiate(Resources.Load("Chap/chap4"));
        }
	}

    void Start()
    {
    }

	// Update is called once per frame
	void Update () {
	    delay += Time.deltaTime;
        if (delay > 5)
        {
            Application.LoadLevel("Target");
        }
	}

    void OnGUI()
    {
        // Scales GUI coordinates from an 800x480 layout to the real screen, so the Skip rect stays
        // near the lower right at any resolution.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800.0f, Screen.height / 480.0f, 1));
        if (GUI.Button(new Rect(700, 430, 70, 28), string.Empty, Skip))
        {
            SoundsEffect.Instance.MakeClickSound();
            Application.LoadLevel("Target");
        }
    }
}
