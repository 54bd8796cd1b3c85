/*
 * Each frame, moves a progress marker up according to the integer percentage of scoreTargetEndless
 * reached, capped at 100. Levels 31 to 60 use a base height 0.2 higher than levels up to 30, and
 * levels above 60 alternate between the two bases in a repeating cycle.
 */
using UnityEngine;

public class GoldDragedController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
      
        if (Score.currentLevel > 60)
        {
            // Past level 60 the base repeats every 55 levels. Level 61 gives 5+1=6 (low base),
            // level 86 gives 5+26=31 (high base), and level 116 gives 5+(56%55)=6 (low again).
            if ((5 + (Score.currentLevel - 60) % 55) <= 30)
            {
                if (Score.score * 100 / Score.scoreTargetEndless >= 100)
                {
                    transform.position = new Vector3(-1.1f, 1.4f, 0);
                }
                else
                {
                    // The percentage uses integer division and is truncated. Score 450 of 900
                    // gives 50, so y = 1.02 + 0.38*50/100 = 1.21, partway to the capped 1.4.
                    transform.position = new Vector3(-1.1f, 1.02f + 0.38f * (Score.score * 100 / Score.scoreTargetEndless) / 100, 0);
                }
            }
            else
            {
                if (Score.score * 100 / Score.scoreTargetEndless >= 100)
                {
                    transform.position = new Vector3(-1.1f, 1.6f, 0);
                }
                else
                {
                    transform.position = new Vector3(-1.1f, 1.22f + 0.38f * (Score.score * 100 / Score.scoreTargetEndless) / 100, 0);
                }
            }
        }
        else if (Score.currentLevel <= 30)
        {
            if (Score.score * 100 / Score.scoreTargetEndless >= 100)
            {
                transform.position = new Vector3(-1.1f, 1.4f, 0);
            }
            else
            {
                transform.position = new Vector3(-1.1f, 1.02f + 0.38f * (Score.score * 100 / Score.scoreTargetEndless) / 100, 0);
            }
        }
        else
        {
            if (Score.score * 100 / Score.scoreTargetEndless >= 100)
            {
                transform.position = new Vector3(-1.1f, 1.6f, 0);
            }
            else
            {
                transform.position = new Vector3(-1.1f, 1.22f + 0.38f * (Score.score * 100 / Score.scoreTargetEndless)  / 100, 0);
            }
        }



    }
}
