/*
 * Checks the gem panel, help screen, settings frame and info screen by building objects, sending
 * mouse messages and Escape presses, and stepping frames. GemPanelScene loads a named level before
 * registering prefabs, so the same close and add-button code is tested in Menu, Game and Shop,
 * whose outcomes differ. The tests share state through MenuController's static isCoin and setting
 * flags, which the assertions read after each step.
 */
using UnityEngine;
using Xunit;

public class PanelTests : HostTest
{
    /// <summary>
    /// The gem panel's prefab with its close and reward buttons, the add button's prefab, and the scene.
    /// </summary>
    static void GemPanelScene(string level)
    {
        // Objects are made only after a frame because Unity applies LoadLevel at the end of the
        // frame and would otherwise clear them.
        Application.LoadLevel(level);
        Frames(1);
        GameObject panel = Make("coin", 0, 0, typeof(coin));
        // Parenting close and reward under the panel makes them part of the registered coin
        // prefab.
        Make("close", 1, 0, typeof(closeCoin)).transform.parent = panel.transform;
        Make("reward", -1, 0, typeof(buttonReward)).transform.parent = panel.transform;
        Engine.AddPrefab("coin", panel);
        GameObject add = new GameObject("addCoinButton");
        Engine.AddPrefab("prefabs/addCoinButton", add);
        add.AddComponent<AddCoin>();
        // notEn shows whether opening the panel hid other objects: it is removed on the Menu level
        // and kept when the add button stays.
        Make("notEn", 0, 0);
    }

    [Fact]
    public void AddButtonOpensGemPanelWhichRisesShowsUiCoinAndCloses()
    {
        GemPanelScene("Menu");
        // With three set through setKimCuong, the Menu add button opens the panel. The next test
        // sets none and uses addCoinButtonTry, and that button stays in place.
        MenuController.setKimCuong(3);
        GameObject add = Make("addCoinButton", 0, 0, typeof(SpriteRenderer), typeof(AddCoin));
        Frames(1);
        add.SendMessage("OnMouseDown");
        Assert.True(MenuController.isCoin);
        GameObject panel = GameObject.Find("coin(Clone)");
        // The panel spawns at y -4 and rises: after 15 frames it is between 0 and 0.05 with no UI
        // Coin, and after 25 more it is exactly 0 with one UI Coin.
        Assert.Equal(new Vector3(0, -4, 0), panel.transform.position);
        Frames(1);
        Assert.False(add);
        Assert.Equal(0, Count("notEn"));
        Frames(14);
        Assert.True(panel.transform.position.y >= 0 && panel.transform.position.y <= 0.05f);
        Assert.Equal(0, Count("UI Coin(Clone)"));
        Frames(25);
        Assert.Equal(0, panel.transform.position.y);
        Assert.Equal(1, Count("UI Coin(Clone)"));

        // Closing on the Menu level clears isCoin, destroys the panel and UI Coin, and puts one
        // addCoinButton back.
        GameObject.Find("close").SendMessage("OnMouseDown");
        Frames(1);
        Assert.False(MenuController.isCoin);
        Assert.False(panel);
        Assert.Equal(0, Count("UI Coin(Clone)"));
        Assert.Equal(1, Count("addCoinButton"));
    }

    [Fact]
    public void AddButtonStaysWithNoGemsOrAsTryButtonAndHoverWaitsForThePanel()
    {
        GemPanelScene("Game");
        GameObject add = Make("addCoinButtonTry", 0, 0, typeof(SpriteRenderer), typeof(AddCoin));
        AddCoin button = add.GetComponent<AddCoin>();
        button.Normal = new Sprite();
        button.Hover = new Sprite();
        Frames(1);
        add.SendMessage("OnMouseEnter");
        Assert.Same(button.Hover, add.GetComponent<SpriteRenderer>().sprite);
        // After click, exit and click, exactly one coin clone is expected, the sprite is still
        // Hover, and the button and notEn remain.
        add.SendMessage("OnMouseDown");
        add.SendMessage("OnMouseExit");
        add.SendMessage("OnMouseDown");
        Frames(1);
        Assert.Same(button.Hover, add.GetComponent<SpriteRenderer>().sprite);
        Assert.True(add);
        Assert.Equal(1, Count("notEn"));
        Assert.Equal(1, Count("coin(Clone)"));
    }

    [Fact]
    public void ClosingOutsideMenuPutsNoAddButtonBack()
    {
        GemPanelScene("Shop");
        OpenPanel();
        Frames(1);
        // Escape closes the panel as the close button does, leaving no clone and isCoin false.
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.Equal(0, Count("coin(Clone)"));
        Assert.False(MenuController.isCoin);
        Application.LoadLevel("Game");
        Frames(1);
        OpenPanel();
        Frames(1);
        GameObject.Find("close").SendMessage("OnMouseDown");
        Frames(1);
        Assert.Equal(0, Count("coin(Clone)"));
        // Outside the Menu level, closing puts no addCoinButton back.
        Assert.Equal(0, Count("addCoinButton"));
    }

    static void OpenPanel()
    {
        // It sets isCoin as the add button does, then instantiates the coin resource directly.
        MenuController.isCoin = true;
        Object.Instantiate(Resources.Load("coin"));
    }

    [Fact]
    public void HelpGrowsWaitsAndExitShrinksAndRemovesIt()
    {
        // Help grows from scale zero to one within 60 frames and sets setting. After exit it
        // survives 30 frames and is gone 15 later, with setting cleared.
        GameObject help = Make("Help", 0, 0, typeof(SpriteRenderer), typeof(Help));
        help.transform.localScale = new Vector3(0, 0, 1);
        GameObject exit = Make("exit", 0, 0, typeof(exitHelp));
        Frames(60);
        Assert.Equal(1, help.transform.localScale.x);
        Assert.True(MenuController.setting);
        exit.SendMessage("OnMouseDown");
        Frames(30);
        Assert.True(help);
        Frames(15);
        Assert.False(help);
        Assert.False(MenuController.setting);
    }

    [Fact]
    public void HelpLeavesSettingOnWhileSettingsAreOpenAndEscapeExits()
    {
        // An existing Setting(Clone) keeps setting true when help closes, and Escape works as the
        // exit button.
        Make("Setting(Clone)", 0, 0);
        GameObject help = Make("Help", 0, 0, typeof(SpriteRenderer), typeof(Help));
        Make("exit", 0, 0, typeof(exitHelp));
        Frames(1);
        Engine.Press(KeyCode.Escape);
        Frames(45);
        Assert.False(help);
        Assert.True(MenuController.setting);
    }

    static GameObject SettingsFrame()
    {
        // The frame starts at y 5 under a Setting(Clone) parent, which is removed 20 frames after
        // the exit.
        GameObject frame = Make("khung-setting", 0, 5, typeof(khungLang));
        frame.transform.parent = new GameObject("Setting(Clone)").transform;
        Make("exit", 0, 0, typeof(exitSetting));
        return frame;
    }

    [Fact]
    public void SettingsSlideDownWaitAndExitSlidesThemUpAndPutsAddButtonBack()
    {
        GameObject frame = SettingsFrame();
        MenuController.setting = true;
        // The frame slides down to 0.67 within 30 frames and stays there.
        Frames(30);
        Assert.Equal(0.67f, frame.transform.position.y);
        Frames(10);
        Assert.Equal(0.67f, frame.transform.position.y);
        // Setting is cleared at once. One frame later the exit is gone and one addCoinButton
        // exists.
        GameObject.Find("exit").SendMessage("OnMouseDown");
        Assert.False(MenuController.setting);
        Frames(1);
        Assert.Equal(0, Count("exit"));
        Assert.Equal(1, Count("addCoinButton"));
        Frames(20);
        Assert.Equal(0, Count("Setting(Clone)"));
    }

    [Fact]
    public void SettingsExitMakesNoSecondAddButton()
    {
        SettingsFrame();
        // With an addCoinButton already present, exiting by Escape must not make another.
        Make("addCoinButton", 0, 0);
        Frames(30);
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.Equal(1, Count("addCoinButton"));
        Assert.Equal(0, Count("exit"));
    }

    [Fact]
    public void InfoHidesGemCounterScrollsItsTextAndCloseShowsItAgain()
    {
        GameObject kimCuong = Make("KimCuong", 0, 0);
        GameObject diamond = Make("diamond", 0, 0);
        GameObject info = new GameObject("info");
        Make("close", 0, 0, typeof(closeInfo)).transform.parent = info.transform;
        // The text starts at y 1.99, moves up on the first frame and is below -1.6 ten frames
        // later.
        GameObject text = Make("text", 0, 1.99f, typeof(infoSlide));
        text.transform.parent = info.transform;
        Frames(1);
        Assert.False(kimCuong.activeSelf);
        Assert.False(diamond.activeSelf);
        Assert.True(text.transform.position.y > 1.99f);
        Frames(10);
        Assert.True(text.transform.position.y < -1.6f);
        // Escape closes info as its close button does, reactivating KimCuong and diamond, which
        // the first frame hid, and destroying the info parent.
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.True(kimCuong.activeSelf);
        Assert.True(diamond.activeSelf);
        Assert.False(info);
    }
}
