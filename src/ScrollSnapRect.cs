using UnityEngine;

/// <summary>
/// The toolbar's snapping scroll. The tools switch it off while one is dragged; IsDrag tells the
/// tools' tips that a tool is out of the toolbar.
/// </summary>
public class ScrollSnapRect : MonoBehaviour
{
    public static bool IsDrag;
}
