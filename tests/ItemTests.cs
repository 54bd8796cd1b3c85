/*
 * Tests what the hook and the mystery bag bring: a rock broken by the hook, the bag's flight to
 * its spot and the angel effect. Each test sends trigger messages or steps frames, then checks the
 * hook and wagon flags, counted objects, sprites and saved bomb counts.
 */
using UnityEngine;
using Xunit;

public class ItemTests : HostTest
{
    static int Gems()
    {
        return Count("gem2") + Count("gem_love");
    }

    [Fact]
    public void HookBreaksRockPullsUpDropsGemAndRockGoesInBreakIdle()
    {
        GameObject rock = Make("rock", 1, -2, typeof(Animator), typeof(Break));
        Collider2D hook = Make("hook", 1, -2, typeof(Collider2D)).GetComponent<Collider2D>();
        wagonController.isDragDown = true;
        Frames(1);
        // A hook contact during a downward drag turns the wagon up, sets Hook.isTrigger, drops one
        // gem and starts the break animation.
        rock.SendMessage("OnTriggerEnter2D", hook);
        Assert.True(wagonController.isDragUp);
        Assert.False(wagonController.isDragDown);
        Assert.True(Hook.isTrigger);
        Assert.Equal(1, Gems());
        Assert.True(rock.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("break"));
        // The rock stays through 30 frames; it goes only on the frame after its animator reaches
        // breakIdle.
        Frames(30);
        Assert.True(rock);
        rock.GetComponent<Animator>().Play("breakIdle");
        Frames(1);
        Assert.False(rock);
    }

    [Fact]
    public void OtherContactsAndSecondHookContactChangeNothing()
    {
        GameObject rock = Make("rock", 1, -2, typeof(Animator), typeof(Break));
        Frames(1);
        rock.SendMessage("OnTriggerEnter2D", Make("gold", 1, -2, typeof(Collider2D)).GetComponent<Collider2D>());
        Assert.False(wagonController.isDragUp);
        Assert.Equal(0, Gems());
        Collider2D hook = Make("hook", 1, -2, typeof(Collider2D)).GetComponent<Collider2D>();
        rock.SendMessage("OnTriggerEnter2D", hook);
        // Clearing isDragUp before the second hook contact shows that this contact does not set
        // the flag again, and no second gem drops.
        wagonController.isDragUp = false;
        rock.SendMessage("OnTriggerEnter2D", hook);
        Assert.False(wagonController.isDragUp);
        Assert.Equal(1, Gems());
    }

    static GameObject Fly(int level, int indexBag)
    {
        Score.currentLevel = level;
        Hook.indexBag = indexBag;
        GameObject item = Make("bag", 0, 0, typeof(BoomController), typeof(mysteryItem));
        item.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Frames(1);
        Assert.Null(item.GetComponent<BoomController>());
        // The loop ends once the bag is destroyed, within 300 frames. Its scale stays at or below
        // 1.6 all the way and ends at 0.45.
        for (int i = 0; i < 300 && item; i++)
        {
            Frames(1);
            Assert.True(item.transform.localScale.x <= 1.6f);
        }
        Assert.False(item);
        Assert.Equal(0.45f, item.transform.localScale.x);
        return item;
    }

    [Fact]
    public void MysteryBombGrowsFliesToItsSpotAndIsHeld()
    {
        // Level 10 with indexBag 6 ends at (2.1, 2, 0) and counts one bomb, saved as NumBoom, with
        // one boom object made.
        GameObject item = Fly(10, 6);
        Assert.Equal(new Vector3(2.1f, 2f, 0), item.transform.position);
        Assert.Equal(1, ItemManager.num);
        Assert.Equal(1, PlayerPrefs.GetInt("NumBoom"));
        Assert.Equal(1, Count("boom"));
    }

    [Fact]
    public void MysteryItemSpotFollowsLevelBandAndOnlyABombCounts()
    {
        // indexBag 3 gives no bomb. The spot's height is 2.14 at levels 40 and 90, and 2 at levels
        // 80 and 10.
        Assert.Equal(2.14f, Fly(40, 3).transform.position.y);
        Assert.Equal(2f, Fly(80, 3).transform.position.y);
        Assert.Equal(2.14f, Fly(90, 3).transform.position.y);
        Assert.Equal(0, ItemManager.num);
        Assert.False(PlayerPrefs.HasKey("NumBoom"));
        Assert.Equal(0, Count("boom"));
    }

    [Fact]
    public void AngelShowsTipOnceGrowsExplodesBlinksAndBecomesThienThan()
    {
        // The test runs twice. Explosions pile up one per run and thienthan grows by one per run,
        // but tipThienThan appears only once.
        for (int run = 0; run < 2; run++)
        {
            GameObject angel = Make("angel", -2, -2, typeof(SpriteRenderer), typeof(angelZoomController));
            angel.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            angelZoomController zoom = angel.GetComponent<angelZoomController>();
            zoom.Normal = new Sprite();
            zoom.Hover = new Sprite();
            Frames(30);
            Assert.Equal(1, Count("holyExplosionBase(Clone)") - run);
            // The sprite is Hover at frame 48 and back to Normal by frame 60. The angel still
            // exists at frame 130 and is gone by frame 190.
            Frames(18);
            Assert.Same(zoom.Hover, angel.GetComponent<SpriteRenderer>().sprite);
            Frames(12);
            Assert.Same(zoom.Normal, angel.GetComponent<SpriteRenderer>().sprite);
            Frames(70);
            Assert.True(angel);
            Frames(60);
            Assert.False(angel);
            Assert.Equal(run + 1, Count("thienthan"));
            Assert.Equal(1, Count("tipThienThan(Clone)"));
        }
    }
}
