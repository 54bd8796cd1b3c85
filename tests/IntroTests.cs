/*
 * Plays the opening scene with gravity-free bodies and checks where each one stands after one
 * second. It then checks that Levels loads after about 2.9 to 4.5 seconds.
 */
using UnityEngine;
using Xunit;

public class IntroTests : HostTest
{
    static GameObject Body(string name, float x, float y)
    {
        GameObject o = Make(name, x, y, typeof(Rigidbody2D));
        // Gravity starts at 0, so no body falls on its own from the first frame.
        o.GetComponent<Rigidbody2D>().gravityScale = 0;
        return o;
    }

    [Fact]
    public void WalkerStopsAtTheMarkThenTheSceneFallsAndLevelsLoads()
    {
        GameObject manWalk = Body("manWalk", 10, 0);
        manWalk.AddComponent<Animator>();
        GameObject dat = Body("dat", 0, -3);
        GameObject[] layers = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            layers[i] = Body("layer", 0, 0);
            // i / 3 + 1 tags three layers each as layer1, layer2 and layer3. The checks read one
            // of each, which after a second stand near 0.7, 0.2 and 0.4.
            layers[i].tag = "layer" + (i / 3 + 1);
        }
        GameObject controller = Body("OpenGame", 0, 0);
        OpenGameController intro = controller.AddComponent<OpenGameController>();
        intro.manWalk = manWalk;
        intro.dat = dat;

        Frames(60);
        Assert.True(Screen.fullScreen);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.InRange(manWalk.transform.position.x, 7.95f, 8.05f);
        Assert.InRange(layers[0].transform.position.x, 0.65f, 0.75f);
        Assert.InRange(layers[3].transform.position.x, 0.15f, 0.25f);
        Assert.InRange(layers[6].transform.position.x, 0.35f, 0.45f);
        Assert.InRange(dat.transform.position.x, 0.55f, 0.65f);

        int frames = 60;
        while (Application.loadedLevelName != "Levels" && frames < 1000)
        {
            Frames(1);
            frames++;
            // Until the controller is destroyed, the walker must stay right of 7.7 and the
            // controller above -1.8 on every frame.
            if (controller)
            {
                Assert.True(manWalk.transform.position.x > 7.7f);
                Assert.True(controller.transform.position.y > -1.8f);
            }
        }
        Assert.Equal("Levels", Application.loadedLevelName);
        Assert.InRange(frames / 60f, 2.9f, 4.5f);
        Assert.False(controller);
    }
}
