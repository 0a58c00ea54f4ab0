/*
 * Applies the straightener to a hair section once the tool is released. When a child named
 * Straightner enters a non-face section during a drag, its children turn gray and the handler
 * waits until StraighterDrag raises its static isUP flag. It then hides the tool and shows the cut
 * animator for the section's tag. If the release has not already straightened this section, it
 * straightens it here, then turns the children white and asks StraighterDrag to return the tool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class StraightCllision : MonoBehaviour
{
    public Animator Cut1, Cut2, Cut3;

    void Start()
    {

    }

    void Update()
    {

    }
    /// <summary>
    /// Unity runs this message as a coroutine; StraighterDrag.OnMouseDown stops any instance still
    /// waiting when the tool is pressed again.
    /// </summary>
    private IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (ScrollSnapRect.IsDrag && gameObject.name == "Straightner" && other.gameObject.tag != "face")
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
            }

            // Only a release that found a recorded section raises StraighterDrag.isUP, so a drop
            // on bare space leaves this waiting; clearing it right away uses that release up.
            yield return new WaitUntil(() => StraighterDrag.isUP == true);
            StraighterDrag.isUP = false;
            transform.parent.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            transform.parent.gameObject.GetComponent<Image>().enabled = false;
            if (other.gameObject.tag == "rytside")
            {
                Cut1.gameObject.SetActive(true);
            }
            if (other.gameObject.tag == "leftside")
            {
                Cut2.gameObject.SetActive(true);
            }
            if (other.gameObject.tag == "back")
            {
                Cut3.gameObject.SetActive(true);
            }
            // Runs on the hair's controller so the coroutine outlives the hidden tool. The release in
            // StraighterDrag has already straightened the section the tool last touched.
            if (other.gameObject != GetComponent<SicssorCollision>().curHair)
            {
                other.GetComponent<HairScriptController>().StartCoroutine(other.GetComponent<HairScriptController>().StraightFunction(1.5f));
            }
            for (int i = 0; i < other.transform.childCount; i++)
            {
                other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.white;
            }
            transform.parent.gameObject.GetComponent<StraighterDrag>().ReturnTool();
        }
    }
    /// <summary>
    /// Sets all children, active or inactive, back to white for any non-face section the trigger
    /// leaves.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (gameObject.name != "SprayColor" && other.gameObject.tag != "face")
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.white;
            }
        }
    }
}
