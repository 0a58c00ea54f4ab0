/*
 * Lets the player drag the grow tool over the head and returns it to the toolbar afterwards. A
 * press freezes the toolbar scrolling and blocker colliders, clears work left over from earlier
 * drags, stores the pointer offset and enables the child trigger. While dragging, the tool follows
 * the pointer inside a clamped box. On release with a recorded section, the section grows, the
 * tool hides, one cut animator shows and isUP signals SprayCollision. The return then runs as an
 * Invoke chain: move home, restore the overlap flag, then re-enable scrolling and colliders.
 */
using UnityEngine;
using UnityEngine.UI;
public class SprayDrag : MonoBehaviour
{
    public bool IsDragable = true;
    /// <summary>
    /// Delays in seconds in the Invoke chain: the first comes before the tool moves home, the
    /// second before the overlap flag returns; Onwork follows one second after that.
    /// </summary>
    public float TimeToReactiveTheTool, TimePutTheToolBack;
    public GameObject ToolInToolBar;
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Start stores the tool's world position here, and Return_The_Tool_Back moves the tool back to
    /// it.
    /// </summary>
    public Vector3 selfposition;
    public Animator Cut1, Cut2, Cut3;

    public bool NotDrag;
    public ScrollRect SR;
    public BoxCollider2D[] ToolStop;
    public ScrollSnapRect SsR;
    /// <summary>
    /// Static, so all SprayDrag instances share it; a release with a recorded section raises it and
    /// SprayCollision clears it.
    /// </summary>
    public static bool isUP = false;
    public float timer = 5;
    /// <summary>
    /// Runs each time the tool is enabled, restoring the idle 1.2 scale and the tween helpers and
    /// keeping the child trigger off until a press.
    /// </summary>
    void OnEnable()
    {
        if (GetComponent<iTween>())
        {
            GetComponent<iTween>().enabled = true;
        }
        if (transform.GetChild(0))
        {
            transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        }

        GetComponent<iTweenScaleHelper>().enabled = true;
        transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        timer = 5;
        NotDrag = false;
    }
    void Start()
    {
        ScrollSnapRect.IsDrag = false;
        selfposition = new Vector3(transform.position.x, transform.position.y, transform.position.z);//the GameObjects position
    }

    void OnMouseDown()
    {
        SR.enabled = false;
        SsR.enabled = false;

        for (int i = 0; i < ToolStop.Length; i++)
            ToolStop[i].enabled = false;

        transform.GetChild(0).GetComponent<SicssorCollision>().StopCourtine();
        // A contact from an earlier drag that still waits here would act on this drag's release.
        transform.GetChild(0).GetComponent<SprayCollision>().StopAllCoroutines();
        // A return still queued from a drop on no hair would pull the tool home during this drag.
        CancelInvoke();
        // The offset keeps the grab point under the pointer: a tool at x 1 pressed at world x 0.8
        // gets offset.x 0.2 and then sits at pointer x plus 0.2.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // SprayCollision reacts to entries only while this static flag is true.
        ScrollSnapRect.IsDrag = true;

        GetComponent<iTween>().enabled = false;
        GetComponent<iTweenScaleHelper>().enabled = false;
        transform.localScale = new Vector3(1, 1, 1);

        // The child trigger is on only between press and release, so sections are recorded only
        // during a drag.
        transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;

        isUP = false;
    }
    void OnMouseDrag()
    {

        if (IsDragable)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

            // Clamps x to -2..2 and y to -3..4 in world units and sets z to 0, so a target of (3,
            // -5) lands at (2, -3).
            float x = Mathf.Clamp(curPosition.x, -2, 2);
            float y = Mathf.Clamp(curPosition.y, -3, 4);

            transform.position = new Vector3(x, y, 0);
        }
    }
    void OnMouseUp()
    {
        // Turning the trigger off first stops further entries from changing curHair while the
        // release is handled.
        transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        if (transform.GetChild(0).GetComponent<SicssorCollision>().curHair != null)
        {
            // Grows with a 0.9 s argument; SprayCollision leaves this section to this call.
            transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().StartCoroutine(transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().GrowFunction(.9f));
            transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            transform.gameObject.GetComponent<Image>().enabled = false;

            // Only the animator for the section's tag shows; a tag other than these three leaves
            // all three as they were.
            if (transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "rytside")
            {
                Cut2.gameObject.SetActive(false);
                Cut1.gameObject.SetActive(true);
                Cut3.gameObject.SetActive(false);

            }
            else if (transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "leftside")
            {
                Cut1.gameObject.SetActive(false);
                Cut2.gameObject.SetActive(true);
                Cut3.gameObject.SetActive(false);

            }
            else if (transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "back")
            {
                Cut3.gameObject.SetActive(true);
                Cut1.gameObject.SetActive(false);
                Cut2.gameObject.SetActive(false);

            }
            // ReturnTool only schedules the return through Invoke, so the tool is still in place
            // when isUP is raised after it.
            ReturnTool();
            isUP = true;
        }
        else
        {
            ReturnTool();
        }
    }

    /// <summary>
    /// Called by the release and again by SprayCollision after its wait; each call queues another
    /// Return_The_Tool_Back, and CancelInvoke in OnMouseDown drops any that are still pending.
    /// </summary>
    public void ReturnTool()
    {
        if (transform.GetChild(0))
        {
            transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        }
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
    }
    void Update()
    {

    }
    /// <summary>
    /// Sends the tool home over one second, hides all cut animators and shows the image again, but
    /// keeps the tool's own collider off until Onwork.
    /// </summary>
    void Return_The_Tool_Back()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
        Cut1.gameObject.SetActive(false);
        Cut2.gameObject.SetActive(false);
        Cut3.gameObject.SetActive(false);
        GetComponent<Image>().enabled = true;
        gameObject.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);
    }
    /// <summary>
    /// Restores the shared flag that entering a section cleared, then waits one more second before
    /// the toolbar reopens.
    /// </summary>
    void Active_Tool_In_ToolBar()
    {
        SicssorCollision._StopOverLaping = true;
        Invoke("Onwork", 1);
    }
    void Onwork()
    {
        SR.enabled = true;
        SsR.enabled = true;
        GetComponent<BoxCollider2D>().enabled = true;
        // Each ToolStop collider that OnMouseDown turned off is re-enabled when its object has
        // fewer than two children.
        for (int i = 0; i < ToolStop.Length; i++)
        {
            if (ToolStop[i].transform.childCount < 2)
            {
                ToolStop[i].enabled = true;
            }
        }
    }
}
