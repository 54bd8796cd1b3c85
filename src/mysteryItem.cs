using UnityEngine;

/// <summary>
/// Animates an item that grows, then flies to a corner target while shrinking. There it may add a
/// bomb. The static move flag is shared by every instance.
/// </summary>
public class mysteryItem : MonoBehaviour
{
    void Awake()
    {
        // The BoomController is removed while the item flies and added again at arrival.
        Destroy(GetComponent(typeof (BoomController)));
    }
    Vector3 des;
    public static bool move;
    // Use this for initialization
    void Start()
    {
        move = false;
        // Above level 60 the level is folded into a 55-level cycle offset by 5. For example, level
        // 70 gives 5 + 10 = 15, which is 30 or less, so the target y is 2. Level 90 gives 35, so
        // the target y is 2.14. Level 116 wraps to 6, so the target y is 2.
        if(Score.currentLevel > 60)
        {
            if(5 +(Score.currentLevel-60)%55 <= 30)
            {
                des = new Vector3(2.1f, 2f, 0);
            }
            else
            {
                des = new Vector3(2.1f, 2.14f, 0);
            }
        }
        else  if(Score.currentLevel <= 30)
        {
            des = new Vector3(2.1f, 2f, 0);
        }
        else
        {
            des = new Vector3(2.1f, 2.14f, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(!move)
        {
            // Width grows at 4 per second and height at 2 per second, until the width reaches 1.5.
            transform.localScale += new Vector3(4*Time.deltaTime, 2*Time.deltaTime, 0);
            if(transform.localScale.x >= 1.5f)
            {
                move = true;
            }
        }
        else
        {
            
            Vector3 temp = des - transform.position;
            temp.Normalize();
            // Lerp with a unit direction moves about 6 units per second toward des.
            transform.position = Vector3.Lerp(transform.position, transform.position + temp, 6*Time.deltaTime);

            if(transform.localScale.x > 0.45f)
            {
                transform.localScale -= new Vector3(Time.deltaTime, Time.deltaTime, 0);
            }

            // The item counts as arrived when either coordinate passes the lower target. It then
            // snaps to des at scale 0.45.
            if(transform.position.x >= 2.1f || transform.position.y >= 2f)
            {
                transform.localScale = new Vector3(0.45f, 0.45f, 0);
                transform.position = des;
                gameObject.AddComponent(typeof (BoomController));
                /// Bom
                if(Hook.indexBag == 6)
                {
                    ItemManager.num++;
                    PlayerPrefs.SetInt("NumBoom", ItemManager.num);
                }
                Destroy(gameObject);
                // Only the first bomb, when the count becomes 1, calls MakeBomb.
                if(ItemManager.num == 1)
                {
                    ItemManager.MakeBomb();
                }
            }
        }
    }
}
