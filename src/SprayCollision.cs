/*
 * Applies the grow tool to a hair section once the tool is released. When a child named Grow
 * enters a non-face section while a drag is on, the handler grays the section's children and then
 * waits until SprayDrag raises its static isUP flag on a release. It then hides the tool and shows
 * the cut animator for the section's tag. If the release has not already grown this section, it
 * grows it here, then restores white and asks SprayDrag to send the tool home.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SprayCollision : MonoBehaviour
{
    public Animator Cut1, Cut2, Cut3;

    void Start()
    {
        
    }

    void Update()
    {

    }
    /// <summary>
    /// Unity runs this message as a coroutine, so it pauses at the wait below;
    /// SprayDrag.OnMouseDown ends it with StopAllCoroutines when the tool is pressed again.
    /// </summary>
    private IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (ScrollSnapRect.IsDrag && gameObject.name == "Grow" && other.gameObject.tag != "face")
        {
            for (int i = 0; i < other.transform.childCount; i++)
            {
                other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.gray;
            }



            // isUP is raised only by a release that had a recorded section, so a drop on bare
            // space leaves this waiting; clearing it here uses that release up.
            yield return new WaitUntil(() => SprayDrag.isUP == true);
            SprayDrag.isUP = false;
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
            // The coroutine is started on the hair's controller, so hiding the tool does not stop
            // it. The release in SprayDrag has already grown the section the tool last touched.
            if (other.gameObject != GetComponent<SicssorCollision>().curHair)
            {
                other.GetComponent<HairScriptController>().StartCoroutine(other.GetComponent<HairScriptController>().GrowFunction(1.5f));
            }
            for (int i = 0; i < other.transform.childCount; i++)
            {
                other.transform.GetChild(i).GetComponent<SpriteRenderer>().color = Color.white;
            }
            transform.parent.gameObject.GetComponent<SprayDrag>().ReturnTool();
        }
    }
    /// <summary>
    /// Resets every child, active or not, to white for any non-face section this object leaves.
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
