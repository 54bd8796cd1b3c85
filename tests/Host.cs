using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for each test: every stand-in and the game's static state back to the
/// start, objects built as a scene holds them, frames stepped at 1/60 s.
/// </summary>
public abstract class HostTest
{
    protected HostTest()
    {
        Engine.Reset();
        Score.score = Score.scoreNew = 1;
        Score.currentLevel = 0;
        Score.scoreTargetEndless = 900;
        MenuController.isCoin = MenuController.setting = MenuController.isArchievement = MenuController.exitGame = false;
        TimeScript.questionGoMenu = TimeScript.questionTryAgain = false;
        wagonController.isDragUp = wagonController.isDragDown = false;
        Hook.isTrigger = false;
        Hook.indexBag = 0;
        ItemManager.num = 0;
        moveMinerMenu2.isDown = false;
        Help.stop = false;
        Make("SoundsEffect", 0, 0, typeof(AudioSource), typeof(SoundsEffect));
    }

    protected static GameObject Make(string name, float x, float y, params System.Type[] components)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        foreach (System.Type t in components)
        {
            o.AddComponent(t);
        }
        return o;
    }

    /// <summary>
    /// A dialog as its prefab holds it: a container with one button, named yes or no.
    /// </summary>
    protected static GameObject Button(string name, System.Type component)
    {
        GameObject button = Make(name, 0, 0, typeof(SpriteRenderer), component);
        button.transform.parent = new GameObject("dialog").transform;
        return button;
    }

    protected static int Count(string name)
    {
        return System.Linq.Enumerable.Count(Engine.scene, o => o.name == name);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(1 / 60f);
        }
    }
}
