/*
 * Marks the hair section that a dragged tool's child trigger is touching and keeps it for the
 * drag's release. On entering a trigger, the object's own name is checked against the tool names.
 * For a layer 8 collider not tagged face, each active child sprite is tinted gray, the static
 * overlap flag is cleared and the section is stored in curHair. On exit, one active child takes
 * its color back from an inactive sibling. The drag scripts read curHair when the tool is released
 * and call StopCourtine on each press, so curHair holds the last section entered since the latest
 * press.
 */
using UnityEngine;
using UnityEngine.UI;

public class SicssorCollision : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it: entering a section sets it false, and the drag scripts'
    /// Active_Tool_In_ToolBar sets it true again once a returned tool is back.
    /// </summary>
    public static bool _StopOverLaping = true;
    public Animator Cut1, Cut2, Cut3;
    public static bool OneTime;
    /// <summary>
    /// Holds the last section entered and is not cleared on exit, so a drag that leaves a section
    /// and ends over bare space still reports that section until StopCourtine runs at the next
    /// press.
    /// </summary>
    public GameObject curHair;
    public GameObject FrontHair;
    /// <summary>
    /// Set for the length of the exit handler's body and tested at its start.
    /// </summary>
    bool busy;
    void Start()
    {
        OneTime = true;
    }

    void Update()
    {

    }
    /// <summary>
    /// Each name branch is checked on its own; the four tool names share one test, while SprayColor
    /// also accepts a collider tagged front.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {

        // Only layer 8 counts as hair, and face-tagged colliders on it are skipped; inactive
        // children keep their color, which the exit handler relies on.
        if (gameObject.name == "Scessor" && other.gameObject.tag != "face" && other.gameObject.layer == 8)
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (other.transform.GetChild(i).gameObject.activeSelf)
                {
                    other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                }
            }
            print("Scissor : " + DragTool.isUP);
            _StopOverLaping = false;
            curHair = other.gameObject;
        }
        if (gameObject.name == "Straightner" && other.gameObject.tag != "face" && other.gameObject.layer == 8)
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (other.transform.GetChild(i).gameObject.activeSelf)
                {
                    other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                }
            }

            _StopOverLaping = false;
            curHair = other.gameObject;
        }
        if (gameObject.name == "curly" && other.gameObject.tag != "face" && other.gameObject.layer == 8)
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (other.transform.GetChild(i).gameObject.activeSelf)
                {
                    other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                }
            }

            _StopOverLaping = false;
            curHair = other.gameObject;
        }
        if (gameObject.name == "Grow" && other.gameObject.tag != "face" && other.gameObject.layer == 8)
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (other.transform.GetChild(i).gameObject.activeSelf)
                {
                    other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                }
            }

            _StopOverLaping = false;
            curHair = other.gameObject;
        }
        if (gameObject.name == "SprayColor")
        {
            if (other.gameObject.tag != "face" && other.gameObject.tag != "front" && other.gameObject.layer == 8)
            {
                for (int i = 0; i < other.transform.childCount; i++)
                {
                    if (other.transform.GetChild(i).gameObject.activeSelf)
                    {
                        other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                    }
                }
                _StopOverLaping = false;
                curHair = other.gameObject;
            }
            // A front-tagged section is accepted here without the layer 8 test used in the branch
            // above.
            if (other.gameObject.tag == "front")
            {
                for (int i = 0; i < other.transform.childCount; i++)
                {
                    if (other.transform.GetChild(i).gameObject.activeSelf)
                    {
                        other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
                    }
                }
                _StopOverLaping = false;
                curHair = other.gameObject;

            }
        }

    }
    /// <summary>
    /// Copies the color of the first inactive child onto the first active child only, since
    /// inactive children are never grayed on entry; if several active children were grayed, the
    /// rest stay gray, and with no inactive child c keeps the default Color, all components zero.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        // Unlike entry, this tests neither the tool name nor the layer, so any non-face collider's
        // children are changed.
        if (other.gameObject.tag != "face" && busy == false)
        {
            busy = true;
            Color c = new Color();
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (!other.transform.GetChild(i).gameObject.activeSelf)
                {
                    c = other.transform.GetChild(i).GetComponent<SpriteRenderer>().color;
                    break;
                }
            }
            for (int i = 0; i < other.transform.childCount; i++)
            {
                if (other.transform.GetChild(i).gameObject.activeSelf)
                {
                    other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = c;
                    break;
                }
            }
            busy = false;
        }
    }
    /// <summary>
    /// Called when a tool is picked up, so coroutines still running here stop and no section from
    /// an earlier drag is kept before a new drag begins.
    /// </summary>
    public void StopCourtine()
    {
        StopAllCoroutines();
        curHair = null;
    }
}
