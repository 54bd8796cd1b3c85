/*
 * A breakable obstacle. The first hook contact plays the break animation, sends the wagon back up
 * and spawns one of two gem prefabs where the obstacle stood. After a 0.2 s wait, Update destroys
 * the obstacle once the animator reports the breakIdle state.
 */
using UnityEngine;

public class Break : MonoBehaviour {

    private Animator animation;
    private float delay;
    private bool isBreak;
	// Use this for initialization
	void Start () {
        animation = GetComponent<Animator>();
        isBreak=false;
    }
	
	// Update is called once per frame
	void Update () {
        if (isBreak)
        {
            delay -= Time.deltaTime;
            if (delay > 0)
            {
                return;
            }

            if (animation.GetCurrentAnimatorStateInfo(0).IsName("breakIdle"))
            {
                Destroy(gameObject);
            }
        }

		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // isBreak makes the hit count only once, so later trigger contacts during the break spawn
        // no extra gems.
        if (isBreak)
            return;
        if (other.name.Equals("hook"))
        {
              SoundsEffect.Instance.MakeGapHuSound();
            animation.Play("break");
            wagonController.isDragUp = true;
            wagonController.isDragDown = false;
            Hook.setIsTrigger(true);
            isBreak = true;
            delay = 0.2f;

            // Random.Range(0,2) yields 0 or 1, so each gem type comes up about half the time.
            if(Random.Range(0,2)==1)
            {
                GameObject item = (GameObject)Instantiate(Resources.Load("prefabs/gem2"), transform.position, Quaternion.identity);
                item.name = "gem2";
            }
            else
            {
                GameObject item = (GameObject)Instantiate(Resources.Load("prefabs/gem_love"), transform.position, Quaternion.identity);
                item.name = "gem_love";
            }
            
        }
    }
}
