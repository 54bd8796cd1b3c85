/*
 * Runs the opening scene. A walker moves left while tagged background layers drift right at
 * different speeds. When the walker reaches x 7.8, everything stops and this object drops under
 * gravity to the ground line. There it hovers for one second before AutoFade loads the Levels
 * scene. moveLeft separates the walking phase from the falling phase.
 */
using UnityEngine;

public class OpenGameController : MonoBehaviour
{
   
    /// <summary>
    /// Multiplies the direction vector; 2 while walking.
    /// </summary>
    private float speed = 2;

    public GameObject manWalk;
    public GameObject dat;
    private GameObject[] layer1;
    private GameObject[] layer2;
    private GameObject[] layer3;
    private GameObject[] layer4;
    public GUIStyle font;
    private Vector2 velocity;
    private bool moveLeft = true;
    public float delay = 0;
    public GUIStyle Skip;
    private bool isloading;

    private void Awake()
    {
        Instantiate(Resources.Load("prefabs/SoundsEffect"));
    }

    // Use this for initialization
    void Start()
    {
        Screen.fullScreen = true;
        isloading = false;

        Screen.orientation = ScreenOrientation.LandscapeLeft;

        // The direction starts as (-1,0). Times speed 2, the walker moves left at 2 units per
        // second.
        velocity = new Vector2(-1, 0);
        manWalk.GetComponent<Rigidbody2D>().velocity = velocity * speed;
        layer1 = GameObject.FindGameObjectsWithTag("layer1");
        layer2 = GameObject.FindGameObjectsWithTag("layer2");
        layer3 = GameObject.FindGameObjectsWithTag("layer3");
        layer4 = GameObject.FindGameObjectsWithTag("layer4");
        // Negative factors reverse the direction, so layers slide right while the walker goes
        // left, each at its own parallax speed (0.7, 0.2, 0.4, 0.6 for dat). Each of the three
        // tags needs at least three objects in the scene, or this indexing throws.
        layer1[0].GetComponent<Rigidbody2D>().velocity = velocity * -0.7f;
        layer1[1].GetComponent<Rigidbody2D>().velocity = velocity * -0.7f;
        layer1[2].GetComponent<Rigidbody2D>().velocity = velocity * -0.7f;
        layer2[0].GetComponent<Rigidbody2D>().velocity = velocity * -0.2f;
        layer2[1].GetComponent<Rigidbody2D>().velocity = velocity * -0.2f;
        layer2[2].GetComponent<Rigidbody2D>().velocity = velocity * -0.2f;
        layer3[0].GetComponent<Rigidbody2D>().velocity = velocity * -0.4f;
        layer3[1].GetComponent<Rigidbody2D>().velocity = velocity * -0.4f;
        layer3[2].GetComponent<Rigidbody2D>().velocity = velocity * -0.4f;
        dat.GetComponent<Rigidbody2D>().velocity = velocity * -0.6f;
    }

    // Update is called once per frame
    void Update()
    {
        // This check runs every frame. Clearing moveLeft makes the stop block run only on the
        // first frame past the threshold.
        if (manWalk.transform.position.x <= 7.8f)
        {
            if (moveLeft)
            {
                GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                manWalk.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                manWalk.GetComponent<Animator>().enabled = false;
                velocity.Set(0, -1);
                speed = 5;
                layer1[0].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer1[1].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer1[2].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer2[0].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer2[1].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer2[2].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer3[0].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer3[1].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                layer3[2].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                dat.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                moveLeft = false;
            }
        }

        if (!moveLeft)
        {
            // While above y -1.71, this object falls under half gravity with rotation allowed.
            if (transform.position.y > -1.71f)
            {
                GetComponent<Rigidbody2D>().fixedAngle = false;
                GetComponent<Rigidbody2D>().gravityScale = 0.5f;
            }

        }

        if (!moveLeft)
        {
            // On reaching the ground line, gravity is removed and a small upward velocity of 0.1
            // replaces the fall. delay then counts one second before the fade to Levels starts.
            if (transform.position.y <= -1.71f)
            {
                GetComponent<Rigidbody2D>().fixedAngle = false;
                GetComponent<Rigidbody2D>().gravityScale = 0;
                if(!isloading)
                {
                    isloading = true;
                }
                GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0.1f);
                if (delay < 1)
                {
                    delay += Time.deltaTime;
                }
                else
                {
                    AutoFade.LoadLevel("Levels", 1, 1, Color.black);
                }
            }
        }
    }


}
