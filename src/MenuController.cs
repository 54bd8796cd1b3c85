using UnityEngine;

public class MenuController : MonoBehaviour {
    public static bool isCoin = false;
    public static bool setting = false;
    public static bool isArchievement = false;
    public static bool exitGame = false;

    /// <summary>
    /// The gem count, kept in PlayerPrefs so it lasts between runs.
    /// </summary>
    public static int getKimCuong
    {
        get { return PlayerPrefs.GetInt("KimCuong"); }
    }

    public static void setKimCuong(int change)
    {
        PlayerPrefs.SetInt("KimCuong", getKimCuong + change);
    }
}
