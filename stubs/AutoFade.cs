// Stand-in for the AutoFade helper: it loads the level; the fade itself is drawing, which nothing
// here shows.
using UnityEngine;

public static class AutoFade
{
    public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
    {
        Application.LoadLevel(level);
    }
}
