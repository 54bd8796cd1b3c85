/*
 * Checks the HUD and story scripts by adding each one to a bare object and stepping frames at 1/60
 * s. The static Score fields are set before the component is made.
 */
using UnityEngine;
using Xunit;

public class HudTests : HostTest
{
    [Fact]
    public void ChapterStoryShowsForItsLevelThenTargetLoads()
    {
        Score.currentLevel = 3;
        // Level 3 brings out chap2 as soon as the component is added. Target loads between frame
        // 295 and frame 305, about five seconds in.
        Make("Chap", 0, 0, typeof(Chap));
        Assert.Equal(1, Count("chap2(Clone)"));
        Frames(295);
        Assert.Equal("", Application.loadedLevelName);
        Frames(10);
        Assert.Equal("Target", Application.loadedLevelName);
    }

    [Fact]
    public void LevelWithoutChapterShowsNoneAndSkipLoadsTargetAtOnce()
    {
        Score.currentLevel = 5;
        Screen.width = 1600;
        Screen.height = 960;
        Make("Chap", 0, 0, typeof(Chap));
        Frames(1);
        Assert.DoesNotContain(Engine.scene, o => o.name.StartsWith("chap"));
        // With the screen at 1600 x 960, this click lands near the lower right corner and loads
        // Target on the next frame, with no chapter shown.
        Engine.Click(1420, 880);
        Frames(1);
        Assert.Equal("Target", Application.loadedLevelName);
    }

    [Fact]
    public void ScoreBarAndMoneyLabelsFollowScoreAndTarget()
    {
        Score.score = 137956;
        Score.scoreTargetEndless = 275912;
        Make("Score", 0, 0, typeof(Score));
        Frames(1);
        // The score is exactly half of the target. The bar is expected as a drawn entry with empty
        // text and width 90, and both numbers appear with thousands commas.
        Assert.Contains(Engine.drawn, d => d.Key == "" && d.Value.width == 90);
        Assert.Contains(Engine.drawn, d => d.Key == "137,956");
        Assert.Contains(Engine.drawn, d => d.Key == "275,912");

        TimeScript time = Make("Time", 0, 0, typeof(TimeScript)).GetComponent<TimeScript>();
        time.setTime(30);
        Score.scoreNew = 200000;
        // With isIncrease set, one frame moves score to scoreNew and clears the flag; the timer is
        // also expected to drop from 30 to 0 in that frame.
        Score.isIncrease = true;
        Frames(1);
        Assert.Equal(200000, Score.score);
        Assert.False(Score.isIncrease);
        Assert.Equal(0, time.getTime());
    }

    [Fact]
    public void TimeEndsOnlyWithNoObjectLeftAndHookNotPullingAndEndlessTargetAdds()
    {
        TimeScript time = Make("Time", 0, 0, typeof(TimeScript)).GetComponent<TimeScript>();
        time.setTime(30);
        ControllerApplication.numberObject = 1;
        Score.IncreaseMoney();
        ControllerApplication.numberObject = 0;
        wagonController.isDragUp = true;
        Score.IncreaseMoney();
        Assert.Equal(30, time.getTime());

        // The expected 350 is 100 + 250, so the host's 900 in scoreTargetEndless is not the base;
        // the sum is also saved as ScoreEndless.
        Score.setScoreEndless(100);
        Score.setScoreEndless(250);
        Assert.Equal(350, Score.scoreTargetEndless);
        Assert.Equal(350, PlayerPrefs.GetInt("ScoreEndless"));
    }

    static float MarkerY(int level, int score)
    {
        Score.currentLevel = level;
        Score.score = score;
        Score.scoreTargetEndless = 900;
        GameObject marker = Make("marker", 0, 0, typeof(GoldDragedController));
        Frames(1);
        return marker.transform.position.y;
    }

    [Fact]
    public void TargetMarkerRisesWithScorePercent()
    {
        Assert.Equal(1.21f, MarkerY(10, 450), 3);
    }

    [Fact]
    public void TargetMarkerTrackFollowsLevelBandAndCapsAtFullScore()
    {
        // Levels 40, 31, 86 and 90 use the higher track (1.41 at 50%, 1.6 at full score). Levels
        // 80, 30 and 85, like 10, use the lower track (1.21 and 1.4). A score of 1800 is 200% of
        // the target, yet it gives the full-score 1.4.
        Assert.Equal(1.41f, MarkerY(40, 450), 3);
        Assert.Equal(1.21f, MarkerY(80, 450), 3);
        Assert.Equal(1.41f, MarkerY(86, 450), 3);
        Assert.Equal(1.4f, MarkerY(30, 1800), 3);
        Assert.Equal(1.6f, MarkerY(31, 900), 3);
        Assert.Equal(1.4f, MarkerY(85, 900), 3);
        Assert.Equal(1.6f, MarkerY(90, 900), 3);
    }

    [Fact]
    public void BonusAddsToScoreShowsItThenRisesFadesAndGoes()
    {
        GameObject label = Make("Bonus", 0, 0, typeof(UILabel), typeof(Bonus));
        label.transform.parent = new GameObject("BonusBox").transform;
        Frames(1);
        int bonus = label.GetComponent<Bonus>().bonus;
        Assert.InRange(bonus, 500, 1200);
        Assert.Equal(1 + bonus, Score.score);
        Assert.Equal(1 + bonus, Score.scoreNew);
        Assert.Equal("Bonus " + bonus + " $", label.GetComponent<UILabel>().text);
        Frames(46);
        Assert.Equal(0, label.transform.position.y);
        Frames(20);
        Assert.True(label.transform.position.y > 0);
        Assert.InRange(label.GetComponent<UILabel>().color.a, 0.01f, 0.99f);
        Frames(20);
        Assert.Equal(0, Count("BonusBox"));
    }
}
