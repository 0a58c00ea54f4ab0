/*
 * Lets the player drag the straightener over the head and brings it back to the toolbar
 * afterwards. A press stops work left over from earlier drags, stores the pointer offset, freezes
 * scrolling and the blocker colliders and turns on the child trigger. The drag moves the tool
 * inside a clamped box. On release with a recorded section, that section is straightened, the tool
 * hides, one cut animator shows and isUP signals StraightCllision. An Invoke chain then moves the
 * tool home, restores the overlap flag and reopens the toolbar.
 */
using UnityEngine;
using UnityEngine.UI;
public class StraighterDrag : MonoBehaviour
{
    public bool IsDragable = true;
    /// <summary>
    /// Delays in seconds: the first before the tool moves home, the second before the overlap flag
    /// is restored; Onwork always runs one second after that.
    /// </summary>
    public float TimeToReactiveTheTool, TimePutTheToolBack;
    public GameObject ToolInToolBar;
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Start stores the starting world position here, but Return_The_Tool_Back moves the tool to
    /// its parent's position instead.
    /// </summary>
    public Vector3 selfposition;
    public Animator Cut1, Cut2, Cut3;

    public bool NotDrag;
    public ScrollRect SR;
    public BoxCollider2D[] ToolStop;
    public ScrollSnapRect SsR;
    /// <summary>
    /// Static and shared by every StraighterDrag; raised by a release with a recorded section and
    /// cleared by StraightCllision.
    /// </summary>
    public static bool isUP = false;
    public float timer = 5;
    /// <summary>
    /// Each enable puts back the idle state: tweens on, scale 1.2, child trigger off.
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

        transform.GetChild(0).GetComponent<SicssorCollision>().StopCourtine();
        // A contact from an earlier drag that still waits here would act on this drag's release.
        transform.GetChild(0).GetComponent<StraightCllision>().StopAllCoroutines();
        // A return still queued from a drop on no hair would pull the tool home during this drag.
        CancelInvoke();
        // The offset is the tool position minus the pointer's world point at the tool's screen
        // depth; with the tool at y 2 pressed at y 1.5, the tool then tracks pointer y plus 0.5.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        for (int i = 0; i < ToolStop.Length; i++)
            ToolStop[i].enabled = false;
        // StraightCllision reacts to entries only while this static flag is true.
        ScrollSnapRect.IsDrag = true;
        NotDrag = true;
        GetComponent<iTween>().enabled = false;
        GetComponent<iTweenScaleHelper>().enabled = false;
        transform.localScale = new Vector3(1, 1, 1);

        // The child trigger is on only from press to release, so curHair changes only during a
        // drag.
        transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;

        isUP = false;
    }
    void OnMouseDrag()
    {

        // Unlike SprayDrag, this ignores IsDragable and always moves.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // A target of (-4, 5) is clamped to (-2, 4), with z set to 0.
        float x = Mathf.Clamp(curPosition.x, -2, 2);
        float y = Mathf.Clamp(curPosition.y, -3, 4);

        transform.position = new Vector3(x, y, 0);
    }
    void OnMouseUp()
    {
        // Turning the trigger off first keeps new entries from replacing curHair during the
        // release.
        transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        if (transform.GetChild(0).GetComponent<SicssorCollision>().curHair != null)
        {
            // Straightens with a 0.9 s argument; StraightCllision leaves this section to this call.
            transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().StartCoroutine(transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().StraightFunction(.9f));
            transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            transform.gameObject.GetComponent<Image>().enabled = false;

            // Shows only the animator for the recorded tag; any other tag leaves the three as they
            // were.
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
            // The return is only scheduled, so raising isUP afterwards still finds the tool in
            // place.
            ReturnTool();
            isUP = true;
        }
        else
        {
            ReturnTool();
        }
    }

    /// <summary>
    /// Also called by StraightCllision after its wait, so one drag can queue two returns; a new
    /// press cancels any still pending.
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
    /// Moves the tool over one second to its parent's world position, hides the cut animators and
    /// shows the image, with its collider kept off until Onwork.
    /// </summary>
    void Return_The_Tool_Back()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", transform.parent.position.x, "y", transform.parent.position.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
        Cut1.gameObject.SetActive(false);
        Cut2.gameObject.SetActive(false);
        Cut3.gameObject.SetActive(false);
        GetComponent<Image>().enabled = true;
        gameObject.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);
    }
    /// <summary>
    /// Sets the shared overlap flag back to true, then waits one second more.
    /// </summary>
    void Active_Tool_In_ToolBar()
    {
        SicssorCollision._StopOverLaping = true;
        Invoke("Onwork", 1);
    }
    /// <summary>
    /// Reopens the scroll views and re-enables each blocker collider whose object has fewer than
    /// two children.
    /// </summary>
    void Onwork()
    {
        SR.enabled = true;
        SsR.enabled = true;
        GetComponent<BoxCollider2D>().enabled = true;
        for (int i = 0; i < ToolStop.Length; i++)
        {
            if (ToolStop[i].transform.childCount < 2)
            {
                ToolStop[i].enabled = true;
            }
        }
    }
}
