using System;
using UnityEngine;

/// <summary>
/// Plays the host's part that Unity and the scenes would: builds the objects each scene holds, sets
/// their public fields as the inspector does, attaches the real components and steps frames.
/// </summary>
public static class Program
{
    static string level = "";

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(1 / 60f);
            if (Application.loadedLevelName != level)
            {
                level = Application.loadedLevelName;
                Console.WriteLine("Scene loaded: " + level);
            }
        }
    }

    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        foreach (Type t in components)
        {
            o.AddComponent(t);
        }
        return o;
    }

    /// <summary>
    /// An object with a body that does not fall until a script gives it gravity.
    /// </summary>
    static GameObject Body(string name, float x, float y)
    {
        GameObject o = Make(name, x, y, typeof(Rigidbody2D));
        o.GetComponent<Rigidbody2D>().gravityScale = 0;
        return o;
    }

    static GameObject Prefab(string path, params Type[] components)
    {
        GameObject o = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
        Engine.AddPrefab(path, o);
        foreach (Type t in components)
        {
            o.AddComponent(t);
        }
        return o;
    }

    public static void Main()
    {
        Prefab("prefabs/SoundsEffect", typeof(SoundsEffect), typeof(AudioSource));

        // The ad controller, its ids set before Awake as the inspector does, and the GDPR dialog.
        GameObject ads = Make("WelmetroController", 0, 0);
        ads.SetActive(false);
        WelmetroController controller = ads.AddComponent<WelmetroController>();
        controller.interstitialID = "interstitial";
        controller.videoRewardID = "rewarded-video";
        controller.gameId = "game";
        controller.bannerID = "banner";
        ads.SetActive(true);
        GameObject dialog = Make("dialogGDPR", 0, 0);
        dialog.SetActive(false);
        GDPRDialog gdpr = Make("GDPR", 0, 0).AddComponent<GDPRDialog>();
        gdpr.dialogGDPR = dialog;
        Frames(1);
        Console.WriteLine("GDPR dialog shown: " + dialog.activeSelf);
        gdpr.GDPROk();
        Console.WriteLine("Consent given, dialog shown: " + dialog.activeSelf);

        // The intro: the walker, the ground, three objects for each scrolling layer.
        GameObject manWalk = Body("manWalk", 10, -1);
        manWalk.AddComponent<Animator>();
        GameObject dat = Body("dat", 0, -3);
        GameObject intro = Body("OpenGame", 0, 0);
        for (int i = 0; i < 9; i++)
        {
            Body("layer", i * 6 - 6, 1).tag = "layer" + (i / 3 + 1);
        }
        OpenGameController open = intro.AddComponent<OpenGameController>();
        open.manWalk = manWalk;
        open.dat = dat;
        while (level != "Levels")
        {
            Frames(1);
        }

        // The menu: the gem panel opened by the add button, then a rewarded video watched.
        Application.LoadLevel("Menu");
        Frames(1);
        GameObject panel = Make("coin", 0, 0, typeof(coin));
        Make("close", 1, 0, typeof(closeCoin)).transform.parent = panel.transform;
        Make("reward", -1, 0, typeof(buttonReward)).transform.parent = panel.transform;
        Engine.AddPrefab("coin", panel);
        Prefab("UI Coin");
        Prefab("prefabs/addCoinButton", typeof(AddCoin), typeof(SpriteRenderer));
        Make("notEn", 0, 0);
        GameObject add = Make("addCoinButton", -2.565133f, 2.024286f, typeof(AddCoin), typeof(SpriteRenderer));
        Frames(1);
        Console.WriteLine("Gems before: " + MenuController.getKimCuong);
        add.SendMessage("OnMouseDown");
        Frames(60);
        Console.WriteLine("Gem panel open: " + MenuController.isCoin + ", UI Coin shown: " + (GameObject.Find("UI Coin(Clone)") != null));
        GameObject.Find("reward").SendMessage("OnMouseDown");
        Frames(1);
        Console.WriteLine("Gems after a rewarded video: " + MenuController.getKimCuong);
    }
}
