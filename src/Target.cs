using UnityEngine;

public class Target : MonoBehaviour {

    /// <summary>
    /// The amount with comma thousands separators: 275912 gives "275,912".
    /// </summary>
    public static string MoneyFomat(int money)
    {
        return money.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
    }
}
