/*
 * Drives menu-scene behaviours through stepped frames and checks their timed motion. Climbers
 * wait, jump up a ladder and are replaced by a carrying object at its top, and they are held while
 * MenuController.isCoin is set. Snow, item, question and coin-button effects are also checked. The
 * constructor's miner and ladder tops are shared by every test, and the tests read and write
 * static flags on MenuController and moveMinerMenu2.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    /// <summary>
    /// The menu's miner and the tops of its three ladders.
    /// </summary>
    public MenuTests()
    {
        Make("miner", 0, -2, typeof(moveMinerMenu));
        // The ladder tops sit at y -0.1, 1.4 and 2.5, and a climber's starting height picks one:
        // from -1 it reaches -0.1, and from 0.5 it reaches 1.4.
        Make("dauthang", 1, -0.1f);
        Make("dauthang2", 1, 1.4f);
        Make("dauthang3", 1, 2.5f);
    }

    [Fact]
    public void ClimberJumpsUpItsLadderAndBecomesCarryingMinerAtTheTop()
    {
        GameObject climber = Make("climber", 0, -1, typeof(ClimbMoveMenu));
        // The climber holds at y -1 through 29 frames, then within two more rises to between -0.6
        // and -0.5.
        Frames(29);
        Assert.Equal(-1, climber.transform.position.y);
        Frames(2);
        Assert.InRange(climber.transform.position.y, -0.6f, -0.5f);
        Frames(60);
        // Unity's bool conversion on a GameObject makes this pass only once the climber has been
        // destroyed.
        Assert.False(climber);
        Assert.Equal(new Vector3(1, -0.1f, 0), GameObject.Find("carrying(Clone)").transform.position);
    }

    [Fact]
    public void EachHeightPicksItsLadderAndClimbersWaitWhileGemPanelIsOpen()
    {
        GameObject second = Make("climber", 0, 0.5f, typeof(ClimbMoveMenu));
        GameObject third = Make("climber", 0, 2, typeof(ClimbMoveMenu));
        // While isCoin is true, climbers must not move, so 120 frames later the second climber is
        // still at 0.5.
        MenuController.isCoin = true;
        Frames(120);
        Assert.Equal(0.5f, second.transform.position.y);
        MenuController.isCoin = false;
        Frames(70);
        Assert.False(second);
        GameObject carrying = GameObject.Find("carrying(Clone)");
        Assert.Equal(new Vector3(1, 1.4f, 0), carrying.transform.position);
        // The carrying object at the second ladder is turned 180 degrees about y.
        Assert.Equal(180, carrying.transform.rotation.eulerAngles.y);
        Assert.True(third);
        // isDown stays false until the third climber, starting at y 2, finishes within the next
        // 130 frames.
        Assert.False(moveMinerMenu2.isDown);
        Frames(130);
        Assert.False(third);
        Assert.True(moveMinerMenu2.isDown);
        Assert.Equal(2, Count("carrying(Clone)"));
        Assert.Contains(Engine.scene, o => o.transform.position.x == -4.158f);
    }

    [Fact]
    public void SmallMotionsSpinFadeGrowAndDip()
    {
        GameObject snow = Make("snow", 0, 0, typeof(SpriteRenderer), typeof(SnowController));
        GameObject item = Make("item", 0, 0, typeof(rotationItem));
        GameObject question = Make("question", 0, 0, typeof(questionZoom));
        // Starting at scale zero lets the test see the question grow to one, after which
        // questionZoom is removed.
        question.transform.localScale = new Vector3(0, 0, 1);
        GameObject button = Make("coinButton", 3, -1.109488f, typeof(coinButton));
        Frames(60);
        // rotationItem turns about 100 degrees in 60 frames.
        Assert.InRange(item.transform.rotation.eulerAngles.z, 99.9f, 100.1f);
        Assert.Equal(new Vector3(1, 1, 1), question.transform.localScale);
        Assert.Null(question.GetComponent<questionZoom>());
        // Snow spins and stays fully opaque for 60 frames, is partly faded 40 frames later and is
        // destroyed after 30 more.
        Assert.NotEqual(0, snow.transform.rotation.eulerAngles.z);
        Assert.Equal(1, snow.GetComponent<SpriteRenderer>().color.a);
        Frames(40);
        Assert.InRange(snow.GetComponent<SpriteRenderer>().color.a, 0.01f, 0.99f);
        Frames(30);
        Assert.False(snow);

        // SendMessage runs at once, so no frame is needed: hovering lowers the button by 0.02,
        // from -1.109488 to -1.129488, and leaving restores it.
        button.SendMessage("OnMouseEnter");
        Assert.Equal(new Vector3(3, -1.129488f, 0), button.transform.position);
        button.SendMessage("OnMouseExit");
        Assert.Equal(new Vector3(3, -1.109488f, 0), button.transform.position);
    }
}
