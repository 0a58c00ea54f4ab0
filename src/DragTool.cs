/*
 * Runs a scissors tool dragged out of a scrolling toolbar. Grabbing it freezes the scroll views
 * and the ToolStop colliders and arms the blade collider on child 0, and releasing it cuts the
 * hair that child's SicssorCollision reports as curHair. The release starts a chain of Invokes:
 * Return_The_Tool_Back after TimeToReactiveTheTool, Active_Tool_In_ToolBar after
 * TimePutTheToolBack, then Onwork 1 second later, which unfreezes the toolbar. isUP is static, so
 * every DragTool shares one flag, which is true after a release that cuts.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragTool : MonoBehaviour {
	public static bool isUP = false;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public Vector3 selfposition;
	
	public float TimeToReactiveTheTool;
	public float TimePutTheToolBack;
	
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	public ScrollRect SR;
	public BoxCollider2D[] ToolStop;
	
	public GameObject ToolInToolBar;

	public ScrollSnapRect SsR;
    public bool IsDragable = true;
	/// <summary>
	/// Each time the tool is shown it gets its idle state: tween and scale helper running, 1.2
	/// scale and blade collider off.
	/// </summary>
	void OnEnable ()
	{
		if (GetComponent<iTween> () != null)
        {
			GetComponent<iTween>().enabled = true;
		}
		if (transform.GetChild (0) != null)
        {
			transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;
		}
		GetComponent<iTweenScaleHelper>().enabled=true;
		transform.localScale = new Vector3(1.2f,1.2f,1.2f);
	}
    // Use this for initialization
    void Start()
    {
		ScrollSnapRect.IsDrag=false;
        selfposition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
	
	void OnMouseDown()
	{
		// These steps run whether or not IsDragable is set; only the movement in OnMouseDrag
		// checks it.
		SR.enabled=false;
		SsR.enabled = false;
		for( int i=0; i<ToolStop.Length; i++)
		{
			ToolStop[i].enabled = false;
		}

		transform.GetChild(0).GetComponent<SicssorCollision> ().StopCourtine();
		// A return still queued from a drop on no hair would pull the tool home during this drag.
		CancelInvoke();
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		ScrollSnapRect.IsDrag = true ;
		GetComponent<iTween>().enabled = false;
		GetComponent<iTweenScaleHelper>().enabled=false;
		// The scale drops from the 1.2 set in OnEnable to 1 while the tool is held.
		transform.localScale = new Vector3(1f,1f,1f);
		transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = true;
		isUP = false;
	}
	
	void OnMouseDrag()
	{

		if(IsDragable)
		{
        
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Example: a pointer world point of (3, -5) places the tool at (2, -3, 0).
		float cpox=Mathf.Clamp(curPosition.x, -2f, 2f);
		float cpoy=Mathf.Clamp(curPosition.y, -3f, 4f);
		transform.position=new Vector3(cpox,cpoy,0);
		}
	}
	void OnMouseUp()
    {
		transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;
		// A drop with no hair under the blade only schedules the return, and the tool's own
		// collider stays enabled, so it can be grabbed again before the return fires.
		if (transform.GetChild (0).GetComponent<SicssorCollision> ().curHair == null)
		{
			ReturnTool();
			return;
		}
	  // The coroutine runs on the hair's HairScriptController rather than on this tool, with 0.9
	  // as its argument.
	  transform.GetChild (0).GetComponent<SicssorCollision> ().curHair.GetComponent<HairScriptController> ().StartCoroutine (transform.GetChild (0).GetComponent<SicssorCollision> ().curHair.GetComponent<HairScriptController> ().CuttingFunction (0.9f));
		transform.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		transform.gameObject.GetComponent<Image> ().enabled = false;

		// Tag rytside shows Cut1, leftside shows Cut2 and back shows Cut3; any other tag leaves
		// the animators as they were.
		if (transform.GetChild (0).GetComponent<SicssorCollision> ().curHair.tag == "rytside") 
		{
			Cut2.gameObject.SetActive (false);
			Cut1.gameObject.SetActive (true);
			Cut3.gameObject.SetActive (false);
		} 
		else if (transform.GetChild (0).GetComponent<SicssorCollision> ().curHair.tag == "leftside") 
		{
			Cut1.gameObject.SetActive (false);
			Cut2.gameObject.SetActive (true);
			Cut3.gameObject.SetActive (false);
		} 
		else if (transform.GetChild (0).GetComponent<SicssorCollision> ().curHair.tag == "back") 
		{
			Cut3.gameObject.SetActive (true);
			Cut1.gameObject.SetActive (false);
			Cut2.gameObject.SetActive (false);
		}

		isUP = true;
		ReturnTool ();
    }

	public void ReturnTool()
	{
		if (transform.GetChild (0) != null)
        {
			transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;
		}
		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
	}

	void Update()
	{
	}
    void Return_The_Tool_Back()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeInExpo, "delay", 0, "looptype", iTween.LoopType.none));
        Cut1.gameObject.SetActive(false);
        Cut2.gameObject.SetActive(false);
        Cut3.gameObject.SetActive(false);
		transform.gameObject.GetComponent<Image> ().enabled = true;
        gameObject.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
		// Example: with TimeToReactiveTheTool 0.5 and TimePutTheToolBack 1, Onwork makes the tool
		// grabbable again 0.5 + 1 + 1 = 2.5 s after release.
		Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);

    }

    void Active_Tool_In_ToolBar()
	{
		SicssorCollision._StopOverLaping =true;
		Invoke ("Onwork", 1f);
    }

	void Onwork()
	{
		SR.enabled = true;
		SsR.enabled = true;
		GetComponent<BoxCollider2D>().enabled = true;

		// ToolStop needs at least one entry, because element 0 is read here.
		print (ToolStop [0].transform.childCount);
		// Each ToolStop collider that OnMouseDown turned off is re-enabled while its object has
		// fewer than 2 children.
		for (int i = 0; i < ToolStop.Length; i++)
		{
			if (ToolStop [i].transform.childCount < 2) 
			{
				ToolStop [i].enabled = true;
			}
		}
    }
}
