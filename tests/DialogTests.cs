/*
 * Drives the in-game dialog buttons by sending OnMouseDown or pressing Escape. It then checks the
 * static flags on TimeScript and MenuController, the Score and ItemManager fields, the saved
 * PlayerPrefs and the scene loaded. Buttons come from HostTest.Button, so each one sits alone in a
 * dialog container unless the test adds more. A frame is stepped after a button is built wherever
 * its start-up work, such as hiding the magnet, is under test.
 */
using UnityEngine;
using Xunit;

public class DialogTests : HostTest
{
    [Fact]
    public void BackMenuHidesMagnetYesStepsLevelBackAndNoRestoresMagnet()
    {
        GameObject magnet = Make("magnet", 0, 0);
        // Ten seconds left on the timer is what lets yes below step the level back; the next test
        // never sets the timer, and there the level stays.
        Make("Time", 0, 0, typeof(TimeScript)).GetComponent<TimeScript>().setTime(10);
        Score.currentLevel = 7;
        TimeScript.questionGoMenu = true;
        GameObject no = Button("no", typeof(BackMenu));
        Frames(1);
        Assert.False(magnet.activeSelf);
        no.SendMessage("OnMouseDown");
        Frames(1);
        Assert.True(magnet.activeSelf);
        Assert.False(TimeScript.questionGoMenu);
        Assert.False(no);

        Button("yes", typeof(BackMenu));
        Frames(1);
        // Yes steps level 7 back to 6, saves it under Level and loads Menu.
        GameObject.Find("yes").SendMessage("OnMouseDown");
        Assert.Equal(6, Score.currentLevel);
        Assert.Equal(6, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void BackMenuKeepsLevelWithNoTimeLeftAndYesInShopGoesToMenu()
    {
        // No setTime call is made here, so yes keeps level 7 and saves no Level key.
        Make("Time", 0, 0, typeof(TimeScript));
        Score.currentLevel = 7;
        GameObject yes = Button("yes", typeof(BackMenu));
        Frames(1);
        yes.SendMessage("OnMouseDown");
        Assert.Equal(7, Score.currentLevel);
        Assert.False(PlayerPrefs.HasKey("Level"));
        Assert.Equal("Menu", Application.loadedLevelName);

        // In the Shop scene, yes leaves the level at 7 even with 10 seconds left.
        Application.LoadLevel("Shop");
        Frames(1);
        Make("Time", 0, 0, typeof(TimeScript)).GetComponent<TimeScript>().setTime(10);
        yes = Button("yes", typeof(BackMenu));
        Frames(1);
        yes.SendMessage("OnMouseDown");
        Assert.Equal(7, Score.currentLevel);
        Assert.Equal("Menu", Application.loadedLevelName);
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.False(yes);
    }

    [Fact]
    public void TryAgainYesPaysTwoGemsAndRestoresScoreNoRollsBackTheBlock()
    {
        MenuController.setKimCuong(5);
        PlayerPrefs.SetInt("Score", 700);
        Score.currentLevel = 4;
        // With 5 gems, a retry costs 2 and leaves 3. Score and scoreNew both come back from the
        // saved Score of 700. Level 4 goes to Shop, while level 0 below goes to Target.
        Button("yes", typeof(YesTryAgain)).SendMessage("OnMouseDown");
        Assert.Equal(3, MenuController.getKimCuong);
        Assert.Equal(700, Score.score);
        Assert.Equal(700, Score.scoreNew);
        Assert.Equal("Shop", Application.loadedLevelName);
        Score.currentLevel = 0;
        Button("yes", typeof(YesTryAgain)).SendMessage("OnMouseDown");
        Assert.Equal("Target", Application.loadedLevelName);

        Score.currentLevel = 13;
        // For level 13, the rollback reads the level 9 entries: Level becomes 9, score becomes 500
        // from MocScore9 and the bomb count becomes 2 from NumBoom9, and Score and NumBoom are
        // saved again.
        PlayerPrefs.SetInt("MocScore9", 500);
        PlayerPrefs.SetInt("NumBoom9", 2);
        Button("no", typeof(NoTryAgain)).SendMessage("OnMouseDown");
        Assert.Equal(9, PlayerPrefs.GetInt("Level"));
        Assert.Equal(500, Score.score);
        Assert.Equal(500, PlayerPrefs.GetInt("Score"));
        Assert.Equal(2, ItemManager.num);
        Assert.Equal(2, PlayerPrefs.GetInt("NumBoom"));
        Assert.Equal("Shop", Application.loadedLevelName);

        Score.currentLevel = 3;
        Button("no", typeof(NoTryAgain)).SendMessage("OnMouseDown");
        Assert.Equal(0, Score.currentLevel);
        Assert.Equal(0, Score.score);
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, ItemManager.num);
        Assert.Equal(0, PlayerPrefs.GetInt("NumBoom"));
        Assert.Equal("Target", Application.loadedLevelName);
    }

    [Fact]
    public void TryAgainWithFewGemsOpensGemPanelAndIgnoresClicksWhileItIsOpen()
    {
        MenuController.setKimCuong(1);
        TimeScript.questionGoMenu = TimeScript.questionTryAgain = true;
        GameObject yes = Button("yes", typeof(YesTryAgain));
        GameObject no = Button("no", typeof(NoTryAgain));
        Frames(1);
        // One gem is below the price of 2, so yes opens the gem panel instead, closes the menu
        // question and takes nothing.
        yes.SendMessage("OnMouseDown");
        Assert.True(MenuController.isCoin);
        Assert.False(TimeScript.questionGoMenu);
        Assert.Equal(1, MenuController.getKimCuong);
        MenuController.setKimCuong(4);
        // With the panel open, clicks on either button and Escape change nothing. There is still
        // one panel, no scene is loaded and the no button is kept. The count ends at 5, not the 2
        // that a paid retry from 4 would leave.
        yes.SendMessage("OnMouseDown");
        no.SendMessage("OnMouseDown");
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.Equal(1, Count("coin(Clone)"));
        Assert.Equal(5, MenuController.getKimCuong);
        Assert.Equal("", Application.loadedLevelName);
        Assert.True(no);

        MenuController.isCoin = false;
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.False(no);
        Assert.False(TimeScript.questionTryAgain);
    }

    [Fact]
    public void QuitToMenuQuestionYesOpensTryAgainNoZeroesSavedProgress()
    {
        TimeScript.questionGoMenu = true;
        GameObject yes = Button("yes", typeof(YesTryAgainQ));
        // Yes swaps the menu question for the try-again dialog and instances the TryAgain prefab
        // once.
        yes.SendMessage("OnMouseDown");
        Frames(1);
        Assert.False(TimeScript.questionGoMenu);
        Assert.True(TimeScript.questionTryAgain);
        Assert.Equal(1, Count("TryAgain(Clone)"));
        Assert.False(yes);

        TimeScript.questionGoMenu = true;
        GameObject no = Button("no", typeof(NoTryAgainQ));
        Engine.Press(KeyCode.Escape);
        Frames(2);
        Assert.False(no);
        Assert.False(TimeScript.questionGoMenu);

        PlayerPrefs.SetInt("Level", 8);
        PlayerPrefs.SetInt("Score", 800);
        PlayerPrefs.SetInt("NumBoom", 3);
        Button("no", typeof(NoTryAgainQ)).SendMessage("OnMouseDown");
        // Level, Score and NumBoom are each set nonzero above; no is expected to bring their sum
        // to 0 and load Menu.
        Assert.Equal(0, PlayerPrefs.GetInt("Level") + PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("NumBoom"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void RestartYesZeroesProgressNoCloses()
    {
        TimeScript.questionGoMenu = true;
        GameObject no = Button("no", typeof(RestartToMenu));
        no.SendMessage("OnMouseDown");
        Frames(1);
        Assert.False(no);
        Assert.False(TimeScript.questionGoMenu);

        Score.score = Score.scoreNew = 900;
        Score.currentLevel = 12;
        ItemManager.num = 2;
        PlayerPrefs.SetInt("Score", 900);
        PlayerPrefs.SetInt("Level", 12);
        PlayerPrefs.SetInt("NumBoom", 2);
        // Yes clears every static and saved progress value set just above and loads Target.
        Button("yes", typeof(RestartToMenu)).SendMessage("OnMouseDown");
        Assert.Equal(0, Score.score + Score.scoreNew + Score.currentLevel + ItemManager.num);
        Assert.Equal(0, PlayerPrefs.GetInt("Level") + PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("NumBoom"));
        Assert.Equal("Target", Application.loadedLevelName);
    }
}
