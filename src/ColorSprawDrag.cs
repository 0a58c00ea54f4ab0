/*
 * Lets the player drag a tool and drop it on hair. On release, the child's SicssorCollision
 * supplies curHair; that hair's HairScriptController then runs ColorHair, and the hair's tag picks
 * which of Cut1, Cut2 or Cut3 is shown. A grab stops both scroll components and the iTween helpers
 * that OnEnable starts, so only the pointer moves the tool. Release starts a chain of Invokes,
 * ReturnTool then Return_The_Tool_Back then Active_Tool_In_ToolBar then Onwork, which brings the
 * tool home and only at its end makes it grabbable again. A new grab cancels whatever part of the
 * chain is still pending.
 */
using UnityEngine;
using UnityEngine.UI;
public class ColorSprawDrag : MonoBehaviour {

	/// <summary>
	/// Delay before Return_The_Tool_Back. With TimePutTheToolBack and Onwork's fixed second after
	/// it, values 0.5 and 1 make the tool grabbable again 2.5 s after release.
	/// </summary>
	public float TimeToReactiveTheTool;			
	public float TimePutTheToolBack;
	public GameObject ToolInToolBar;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Resting position taken in Start. OnMouseUp tweens here when _StopOverLaping is true, while
	/// Return_The_Tool_Back aims at the parent's position instead.
	/// </summary>
	public Vector3 selfposition;
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	public bool NotDrag;
	public ScrollRect SR;
	public GameObject colorselection;
    public BoxCollider2D[] ToolStop;
    public ScrollSnapRect SsR;
    public bool IsDragable = true;
    /// <summary>
    /// Static, so one value is shared by every instance of this class: a grab clears it and a drop
    /// on hair sets it.
    /// </summary>
    public static bool isUP = false;
    public float timer = 5f;

    /// <summary>
    /// Each enable restores the toolbar look, scale 1.2 with the iTween helpers running, and keeps
    /// the child collider off until a grab.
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
        // The offset keeps the grabbed point under the pointer instead of snapping the tool's
        // centre to it.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        ScrollSnapRect.IsDrag = true;
		this.transform.GetComponent<iTween> ().enabled = false;
		this.transform.GetComponent<iTweenScaleHelper> ().enabled = false;
		this.transform.localScale = new Vector3 (1f, 1f, 1f);
		this.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = true;
        Debug.Log("MouseDown");
        isUP = false;
    }


	void OnMouseDrag()
	{
        Vector3 _curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 _curPosition = Camera.main.ScreenToWorldPoint(_curScreenPoint) + offset;
        // Clamped to x -2..2 and y -3..4. A pointer at (3, 1) with offset (0.5, -0.2) gives (3.5,
        // 0.8), so the tool sits at (2, 0.8, 0).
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
        // The coroutine is started on the hair's own HairScriptController, so it runs on that
        // object rather than on this tool.
        this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().StartCoroutine(this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.GetComponent<HairScriptController>().ColorHair(0.9f));
        this.transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        this.transform.gameObject.GetComponent<Image>().enabled = false;
        // rytside shows Cut1, leftside Cut2, and back and front Cut3; any other tag leaves the
        // animators as they were.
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
        else if (this.transform.GetChild(0).GetComponent<SicssorCollision>().curHair.tag == "front")
        {
            Cut3.gameObject.SetActive(true);
            Cut1.gameObject.SetActive(false);
            Cut2.gameObject.SetActive(false);
        }
        // The return is queued after a hit too. When _StopOverLaping is true the tool also tweens
        // to selfposition at once, and later tweens again to its parent.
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
		// The tool's own collider stays off through TimePutTheToolBack and the extra second before
		// Onwork, so it cannot be grabbed mid-return.
		GetComponent<BoxCollider2D> ().enabled = false;

		Invoke ("Active_Tool_In_ToolBar", TimePutTheToolBack);
	}

	private void Active_Tool_In_ToolBar()
	{
		SicssorCollision._StopOverLaping = true;
		Invoke ("Onwork", 1f);
    }
	private void Onwork()
	{
        
		SR.enabled = true;
		SsR.enabled = true;
        GetComponent<BoxCollider2D>().enabled = true;
    }
	public void Colorshow()
	{
		colorselection.SetActive (true);
	}
}
