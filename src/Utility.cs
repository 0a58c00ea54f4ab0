using UnityEngine;

/// <summary>
/// Touch helpers for 2D objects, read from the pointer.
/// </summary>
public static class Utility
{
    public static TouchPhase getTouched_Phase2D()
    {
        if (Input.GetMouseButtonDown(0))
        {
            return TouchPhase.Began;
        }
        if (Input.GetMouseButtonUp(0))
        {
            return TouchPhase.Ended;
        }
        return Input.GetMouseButton(0) ? TouchPhase.Moved : TouchPhase.Canceled;
    }

    public static bool isClicked_2D(BoxCollider2D collider)
    {
        return collider.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
    }
}
