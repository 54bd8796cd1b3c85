/*
 * Moves a climber sprite on the menu screen toward the top of the ladder picked by its start
 * height. When it arrives, it swaps itself for a carrying prefab. Movement pauses while
 * moveMinerMenu2.isDown, MenuController.isArchievement or MenuController.isCoin is set. At a start
 * height of 2.4 or above no branch matches, so direction stays zero and thangthu stays 0.
 */
using UnityEngine;

public class ClimbMoveMenu : MonoBehaviour {

    GameObject carrying;
    Vector3 direction;
    int thangthu;
    void Awake()
    {
        carrying = (GameObject)Resources.Load("prefabs/carrying");
        // The start height picks a ladder: below -0.17 is ladder 1, below 1.3 is ladder 2, below
        // 2.4 is ladder 3. direction is the unit vector from the moveMinerMenu instance to that
        // ladder top.
        if (transform.position.y < -0.17f)
        {
            direction = GameObject.Find("dauthang").transform.position - moveMinerMenu.Instance.gameObject.transform.position;
            thangthu = 1;
        }
        else if(transform.position.y < 1.3f)
        {
          
            direction = GameObject.Find("dauthang2").transform.position - moveMinerMenu.Instance.gameObject.transform.position;
            thangthu = 2;

        }
        else if(transform.position.y < 2.4f)
        {
    
            direction = GameObject.Find("dauthang3").transform.position - moveMinerMenu.Instance.gameObject.transform.position;
            thangthu = 3;
        }
        direction.Normalize();
    }
    /// <summary>
    /// Time since the last step. Movement happens in jumps: one step every 0.5 s instead of a
    /// little each frame.
    /// </summary>
    float t = 0;
    void Update()
    {
        if (moveMinerMenu2.isDown || MenuController.isArchievement || MenuController.isCoin)
        {
            return;
        }
        t += Time.deltaTime;
        if (t >= 0.5f)
        {
            // The step length depends on the deltaTime of the single frame that fires it. At 60
            // fps that is 30 / 60 = 0.5 units.
            transform.Translate(direction * 30f * Time.deltaTime);
            t = 0f;
        }
        // Ladder 1 snaps to its top before spawning. Ladder 2 spawns a carrying prefab turned 180
        // degrees at dauthang2.
        if (transform.position.y >= -0.17f && thangthu == 1)
        {
            transform.position = GameObject.Find("dauthang").transform.position;
            Instantiate(Resources.Load("prefabs/carrying"), transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        else if (transform.position.y >= 1.3f&& thangthu == 2)
        {
            Instantiate(Resources.Load("prefabs/carrying"), GameObject.Find("dauthang2").transform.position, Quaternion.Euler(new Vector3(0,180,0)));
            Destroy(gameObject);
        }
        else if (transform.position.y >= 4)
        {
            // Any climber that reaches y = 4 spawns a turned carrying prefab at a fixed point and
            // sets moveMinerMenu2.isDown. That pauses every climber.
            Instantiate(Resources.Load("prefabs/carrying"), new Vector3(-4.158f, -1.748f, 0), Quaternion.Euler(new Vector3(0, 180, 0)));
            moveMinerMenu2.isDown = true;
            Destroy(gameObject);
        }
    }
}
