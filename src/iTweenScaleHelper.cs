using UnityEngine;

/// <summary>
/// The idle pulse of a tool in the toolbar: it puts the iTween that drives the pulse on the tool,
/// which the tools switch off while dragged.
/// </summary>
public class iTweenScaleHelper : MonoBehaviour
{
    void Awake()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1.3f), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
    }
}
