/*
 * Plays an angel appearance in three phases chosen by zoomInc and zoomDec. The sprite grows while
 * easing toward (1.8,0,0) and bursts a particle effect at full size. It then flashes between
 * Normal and Hover for 1.6 s, then shrinks while sliding toward (-1,2,0). At 0.1 scale it is
 * replaced by a thienthan prefab. A tip prefab appears only while the tipThienThan key is absent.
 */
using UnityEngine;

public class angelZoomController : MonoBehaviour {

    private float speedZoom = 2;
    private bool zoomInc=true;
    public Sprite Normal, Hover;
    private SpriteRenderer render;
    private float delay;
    private bool zoomDec = false;
    private GameObject tipThienThan;
    private float delayTime;
	// Use this for initialization
	void Start () {
	    // HasKey gates the tip, not the stored value, so the tip stays hidden for as long as the
	    // key exists.
	    if(!PlayerPrefs.HasKey("tipThienThan"))
	    {
	        tipThienThan = (GameObject) Instantiate(Resources.Load("tipThienThan"), transform.position, Quaternion.identity);
	        PlayerPrefs.SetInt("tipThienThan", 1);
	    }
	    // The catch keeps Start running when no sound instance exists, so render is still assigned
	    // below.
	    try
	    {
	        SoundsEffect.Instance.MakeNangTienHienHinhSound();
	    }
	    catch (System.NullReferenceException)
	    {
	        Debug.Log("angelZoomController error SoundEffect Instance");
	    }

        render = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        // Slerp by 4*deltaTime covers a fraction of the remaining distance each frame, easing
        // toward the target. It stops once the blink phase passes 1.6 s.
        if (delayTime <= 1.6f)
            transform.position = Vector3.Slerp(transform.position, new Vector3(1.8f, 0, 0), 4*Time.deltaTime);
        if (zoomInc)
        {
            // At speedZoom 2, each 0.5 s adds 1 to both scale axes.
            transform.localScale += new Vector3(speedZoom * Time.deltaTime, speedZoom * Time.deltaTime, 0);
            if (transform.localScale.x >= 1)
            {
                zoomInc = false;
                Instantiate(Resources.Load("Particles/holyExplosionBase"), new Vector3(transform.position.x, transform.position.y, 10), Quaternion.identity);
            }
        }
       else if (zoomDec)
        {
            
            transform.position = Vector3.Slerp(transform.position, new Vector3(-1, 2, 0), 2*Time.deltaTime);

           // Shrinks at half speed, 1 unit per second, so from 1 the scale reaches 0.1 in about
           // 0.9 s.
           transform.localScale -= new Vector3(speedZoom / 2 * Time.deltaTime, speedZoom / 2 * Time.deltaTime, 0);
           if (transform.localScale.x <= 0.1f)
           {
               GameObject h = (GameObject)Instantiate(Resources.Load("thienthan"), transform.position, Quaternion.identity);
               h.name = "thienthan";

               Destroy(gameObject);
           }
        }
        else
        {
            // delayTime counts only in this branch, so the 1.6 s of blinking starts after the grow
            // phase ends.
            if (delayTime > 1.6f)
            {
                zoomDec = true;
                return;
            }

            delay += Time.deltaTime;
            delayTime += Time.deltaTime;
            // delay cycles from 0 to 0.4: Normal for the first 0.2 s, Hover for the next, then a
            // reset, giving a 0.4 s blink.
            if (delay >= 0.2f)
            {
                render.sprite = Hover;
               
                if (delay >= 0.4f)
                {
                    delay = 0;
                }
            }
            else
            {
                render.sprite = Normal;
            }
        }
	}
}
