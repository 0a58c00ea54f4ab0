/*
 * Drives a draggable tool that acts on hair. A drop on a hair reported by the child's
 * SicssorCollision runs that hair's CuralFunction and shows an animator chosen by the hair's tag.
 * While the tool is held, the scroll components and every ToolStop collider are off. Release
 * starts the Invoke chain from ReturnTool through Return_The_Tool_Back and Active_Tool_In_ToolBar
 * to Onwork, which restores scrolling, the tool's collider and the qualifying ToolStops. Grabbing
 * again cancels whatever part of the chain is still pending.
 */
using UnityEngine;
using UnityEngine.UI;
public class CurlyDrag : MonoBehaviour {

    /// <summary>
    /// Seconds from release to Return_The_Tool_Back. The tool is grabbable again after this delay,
    /// then TimePutTheToolBack, then one more second.
    /// </summary>
    public float TimeToReactiveTheTool;			
	public float TimePutTheToolBack;
	public GameObject ToolInToolBar;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 selfposition;
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	public bool NotDrag;
	public ScrollRect SR;
    /// <summary>
    /// Disabled for the whole drag; Onwork decides which of them come back.
    /// </summary>
    public BoxCollider2D[] ToolStop;
    public ScrollSnapRect SsR;
    public bool IsDragable = true;
    public static bool isUP = false;
    public float timer = 5f;

    /// <summary>
    /// Resets the toolbar state on every enable: scale 1.2, iTween helpers on, and child collider
    /// off so nothing is touched before a grab.
    /// </summary>
    void OnEnable()
	{
		if (this.transform.GetComponent<iTween> ())
			this.transform.GetComponent<iTween> ().enabled = true;
		if (this.transform.GetChild (0))
			this.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;
		this.transform.GetComponent<iTweenScaleHelper> ().enabled = true;
		this.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
        timer = 5f;
        NotDrag = false;
    }
	void Start()
	{
		ScrollSnapRect.IsDrag = false;
		selfposition = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
	void OnMouseDown()
	{
		SR.enabled = false;
		SsR.enabled = false;
		this.transform.GetChild (0).GetComponent<SicssorCollision> ().StopCourtine ();
		// A return still queued from a drop on no hair would pull the tool home during this drag.
		CancelInvoke ();
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Every ToolStop is disabled here regardless of its children; only Onwork filters them by
        // child count.
        for (int i = 0; i < ToolStop.Length; i++)
        {
            ToolStop[i].enabled = false;
        }
        ScrollSnapRect.IsDrag = true;
		// Stopping the helpers that OnEnable started leaves position and scale to the drag alone.
		this.transform.GetComponent<iTween> ().enabled = false;
		this.transform.GetComponent<iTweenScaleHelper> ().enabled = false;
		this.transform.localScale = new Vector3 (1f, 1f, 1f);
		this.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = true;
		isUP = false;
    }


	void OnMouseDrag()
	{
        Vector3 _curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 _curPosition = Camera.main.ScreenToWorldPoint(_curScreenPoint) + offset;
        // Clamped to x -2..2 and y -3..4, so a target of (-2.6, 4.3) lands at (-2, 4, 0).
        float X = Mathf.Clamp(_curPosition.x, -2f, 2f);
        float Y = Mathf.Clamp(_curPosition.y, -3f, 4f);
        transform.position = new Vector3(X, Y, 0);
    }

    void OnMouseUp()
	{
        this.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        if (this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair == null)
        {
            ReturnTool();
            return;
        }
        // CuralFunction runs as a coroutine owned by the hair's HairScriptController, not by this
        // tool.
        this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().StartCoroutine(this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().CuralFunction(0.9f));
        this.transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        this.transform.gameObject.GetComponent<Image>().enabled = false;
        // Tags map rytside to Cut1, leftside to Cut2 and back to Cut3. There is no front case, so
        // any other tag leaves the animators as they were.
        if (this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "rytside")
        {
            Cut2.gameObject.SetActive(false);
            Cut1.gameObject.SetActive(true);
            Cut3.gameObject.SetActive(false);
        }
        else if (this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "leftside")
        {
            Cut1.gameObject.SetActive(false);
            Cut2.gameObject.SetActive(true);
            Cut3.gameObject.SetActive(false);
        }
        else if (this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "back")
        {
            Cut3.gameObject.SetActive(true);
            Cut1.gameObject.SetActive(false);
            Cut2.gameObject.SetActive(false);
        }
        // The return is queued even after a hit. With _StopOverLaping true, an immediate tween to
        // selfposition runs first, and the delayed one later heads to the parent.
        ReturnTool();
        isUP = true;
        if (SicssorCollision._StopOverLaping == true)
        {
			iTween.MoveTo(this.gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
        }
    }

    public void ReturnTool()
	{
		if (this.transform.GetChild (0))
			this.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;

		// Only schedules the return, which is why CancelInvoke in OnMouseDown can still stop it.
		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
    }
    void Update()
    {
    }

    private void Return_The_Tool_Back()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("x", transform.parent.position.x, "y", transform.parent.position.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
		Cut1.gameObject.SetActive(false);
		Cut2.gameObject.SetActive(false);
		Cut3.gameObject.SetActive(false);
		this.transform.gameObject.GetComponent<Image>().enabled = true;
		gameObject.SetActive (true);
		// Grabbing is blocked from here until Onwork, a span of TimePutTheToolBack plus one
		// second.
		GetComponent<BoxCollider2D> ().enabled = false;

		Invoke ("Active_Tool_In_ToolBar", TimePutTheToolBack);
	}

	private void Active_Tool_In_ToolBar()
	{
		// The shared SicssorCollision flag is raised one second before the tool is re-armed.
		SicssorCollision._StopOverLaping = true;
		Invoke ("Onwork", 1f);
	}
	private void Onwork()
	{
        
		SR.enabled = true;
		SsR.enabled = true;
        GetComponent<BoxCollider2D>().enabled = true;
        // Each ToolStop is turned back on when its object has fewer than 2 children.
        for (int i = 0; i < ToolStop.Length; i++)
        {
            if (ToolStop[i].transform.childCount < 2)
            {
                ToolStop[i].enabled = true;
            }
        }
    }
   
}
