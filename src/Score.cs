/*
 * Holds the static score state shared by other scripts: score is what the HUD shows and scoreNew
 * collects pending gains. When isIncrease is set, Update copies scoreNew into score and may stop
 * the timer. OnGUI draws a progress bar clipped to the share of scoreTargetEndless reached, plus
 * the current and target amounts.
 */
using UnityEngine;

public class Score : MonoBehaviour {
    public static int score = 1;
    public static int currentLevel = 0;
    public static int scoreNew = 1;
    public GUIStyle ScoreBGStyle, ScoreBGStyle2, ScoreStyle, MoneyStyle, fontStyle;
    private static float t;
    public static int[] listTarget = { 900,1992,3996,7986,10336,13400,15555,19108,24066,26490,28860,37945,40810,44766,48168  ,52742,54000,55684,58632,65244,69494,71944,73950,80988,83780,87333,89830,91814,98190,100000,105244,107374,108866,110355,112404,121196,122624,124576,128250,132144,136136,138100,139999,144760,147120,152120,152325,153120,154728,156410,159968,161626,166145,170110,173711,178310,180515,181760,184999,187960,192490,196264,199810,203772,206122,210076,221178,223028,225970,229100,232208,233750,235800,239309,249412,254666,257112,258120,268562,270366,275912 };
    
    public static int scoreTargetEndless = 900;


    /// <summary>
    /// Adds points to the stored ScoreEndless value, caches the sum and writes it back, so targets
    /// build up across calls. With no stored key, GetInt returns 0, so the first call sets the
    /// target to points.
    /// </summary>
    public static void setScoreEndless(int points)
    {
         scoreTargetEndless = PlayerPrefs.GetInt("ScoreEndless") + points;
         PlayerPrefs.SetInt("ScoreEndless", scoreTargetEndless);
    }

	
	// Update is called once per frame
	void Update () {
		if (isIncrease)
		{
			IncreaseMoney();
		}
		
	}
    public static bool isIncrease = false;
	/// <summary>
	/// Once the displayed score has caught up, time is set to 0 if no objects remain and the wagon
	/// isn't being dragged up. Clearing isIncrease makes this run once per request.
	/// </summary>
	public static void IncreaseMoney()
	{
	    score = scoreNew;
        if(ControllerApplication.numberObject<=0 && wagonController.isDragUp==false)
        {
            TimeScript.Instance.setTime(0);
        }
	    isIncrease = false;
	}



    void OnGUI()
    {
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800.0f, Screen.height / 480.0f, 1));
        GUI.Label(new Rect(9, 2, 181, 40), string.Empty, ScoreBGStyle);
        GUI.Label(new Rect(9, 2, 181, 40), string.Empty, ScoreBGStyle2);
        // The group clips the full 181-pixel bar to a width proportional to progress: score 450 of
        // 900 gives 450*181/900 = 90 pixels, using integer division. At or above the target, the
        // group is at least as wide as the bar, so the whole bar shows.
        GUI.BeginGroup(new Rect(9, 2, score*181/scoreTargetEndless, 40));
        GUI.Label(new Rect(0, 0, 181, 40), "", ScoreStyle);
        GUI.EndGroup();
        // Both amount labels share fontStyle, so its alignment is set just before each one.
        fontStyle.alignment = TextAnchor.UpperLeft;
        GUI.Label(new Rect(9, 44, 64, 19), string.Empty + Target.MoneyFomat(score), fontStyle);
        fontStyle.alignment = TextAnchor.UpperRight;
        GUI.Label(new Rect(120, 44, 64, 19), string.Empty + Target.MoneyFomat(scoreTargetEndless), fontStyle);
        GUI.Label(new Rect(95, 3, 29, 35), "", MoneyStyle);
    }
}
