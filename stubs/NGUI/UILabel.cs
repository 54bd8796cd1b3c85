// Stand-in for NGUI's widgets: a widget's colour and a label's text, drawn by nothing here.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text;
}
