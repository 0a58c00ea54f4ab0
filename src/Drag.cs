/*
 * Runs a cutting tool over seven strands in two stages. Each of the seven Hairs is replaced on a
 * cut by the same index in HairsReplaced, which is in turn replaced by HairsReplacedAgain. While
 * dragging, the EdgeCollider2D of every strand in all three arrays is on. On release, the
 * ToolOther.CutHair1 to CutHair14 flags pick which Cut_The_Hair methods run, and the colliders go
 * off again. Each cut hides the tool, and after TimeToReactiveTheTool both returns it and swaps
 * the strand; after TimePutTheToolBack more, this object hides and ToolInToolBar is shown in its
 * place.
 */
using UnityEngine;
using UnityEngine.UI;
public class Drag : MonoBehaviour {

	public float TimeToReactiveTheTool;			
	public float TimePutTheToolBack;
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	public GameObject ToolInToolBar;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static and shared by every Drag. It is raised only when the cut strand is still active and
	/// is not reset in this class. Seven strands times two stages gives the 14 that OnMouseUp
	/// checks.
	/// </summary>
	public static int CutCount=0;

	/// <summary>
	/// All three arrays need at least seven entries, since the cut and swap methods index 0 to 6 in
	/// each. Every entry also needs an EdgeCollider2D for the drag and release loops.
	/// </summary>
	public GameObject[] Hairs;
	public GameObject[] HairsReplaced;
	public GameObject[] HairsReplacedAgain;

	public Vector3 selfposition;

	public bool IsDragable = true;

	void Start()
	{
		selfposition = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
	void OnMouseDown()
	{
		// With IsDragable false the grab is still logged, but no offset is taken and OnMouseDrag
		// moves nothing.
		if (IsDragable) {
			screenPoint = Camera.main.WorldToScreenPoint (gameObject.transform.position);
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		}
		Debug.Log ("MouseDown");
	}


	void OnMouseDrag()
	{
		if (IsDragable) {
			Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
			// Unlike the other tools, no clamp is applied here and the projected z is kept.
			transform.position = curPosition;

			// Strand colliders are on only from the first drag frame until release; OnMouseUp
			// turns every one off again.
			for (int i = 0; i < Hairs.Length; i++) {
				Hairs [i].GetComponent<EdgeCollider2D> ().enabled = true;
				Hairs [i].GetComponent<EdgeCollider2D> ().enabled = true;
			}

			for (int j = 0; j < HairsReplaced.Length; j++) {
				HairsReplaced [j].GetComponent<EdgeCollider2D> ().enabled = true;
			}

			for (int k = 0; k < HairsReplacedAgain.Length; k++) {
				HairsReplacedAgain [k].GetComponent<EdgeCollider2D> ().enabled = true;
			}
		}
	}

	void OnMouseUp()
	{
		// In this class CutHair0 has no cut method. When it is true, it only skips the immediate
		// tween home.
		if (ToolOther.CutHair0 == false)
		{
			iTween.MoveTo(this.gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
		}

		// These are independent ifs, so several flags set at once run several cuts, and each one
		// schedules its own return and swap.
		// The flags are read as the release finds them: the first cut deactivates the tool, and
		// the exits that this brings may clear the flags of the other strands it touches.
		bool[] cut = { ToolOther.CutHair0, ToolOther.CutHair1, ToolOther.CutHair2, ToolOther.CutHair3, ToolOther.CutHair4,
		    ToolOther.CutHair5, ToolOther.CutHair6, ToolOther.CutHair7, ToolOther.CutHair8, ToolOther.CutHair9,
		    ToolOther.CutHair10, ToolOther.CutHair11, ToolOther.CutHair12, ToolOther.CutHair13, ToolOther.CutHair14 };
		if (cut[1]) 
		{
			Cut_The_Hair_1 ();
		}
		if (cut[2]) 
		{
			Cut_The_Hair_2 ();
		}
		if (cut[3]) 
		{
			Cut_The_Hair_3 ();
		}
		if (cut[4]) 
		{
			Cut_The_Hair_4 ();
		}
		if (cut[5]) 
		{
			Cut_The_Hair_5 ();
		}
		if (cut[6]) 
		{
			Cut_The_Hair_6 ();
		}
		if (cut[7]) 
		{
			Cut_The_Hair_7 ();
		}
		if (cut[8]) 
		{
			Cut_The_Hair_8 ();
		}
		if (cut[9]) 
		{
			Cut_The_Hair_9 ();
		}
		if (cut[10]) 
		{
			Cut_The_Hair_10 ();
		}
		if (cut[11]) 
		{
			Cut_The_Hair_11 ();
		}
		if (cut[12]) 
		{
			Cut_The_Hair_12 ();
		}
		if (cut[13]) 
		{
			Cut_The_Hair_13 ();
		}
		if (cut[14]) 
		{
			Cut_The_Hair_14 ();
		}
		
		// Checked after this release's cuts have counted, so the release that reaches 14 shows
		// Cut1. While the count stays at 14 or more, every release shows it.
		if (CutCount >= 14) 
		{
			Cut1.gameObject.SetActive(true);
		}

		for (int i = 0; i < Hairs.Length; i++) 
		{
			Hairs [i].GetComponent<EdgeCollider2D> ().enabled = false;
		}

		for (int j = 0; j < HairsReplaced.Length; j++) 
		{
			HairsReplaced [j].GetComponent<EdgeCollider2D> ().enabled = false;
		}

		for (int k = 0; k < HairsReplacedAgain.Length; k++) 
		{
			HairsReplacedAgain [k].GetComponent<EdgeCollider2D> ().enabled = false;
		}
	}

	private void Cut_The_Hair_1()
	{
		Debug.Log ("Cut_The_Hair_1");
		// Counts and animates only if the strand is still active; the tool is hidden and the
		// return and swap are scheduled either way.
		if (Hairs [0].activeInHierarchy) {
			CutCount++;
			Cut1.gameObject.SetActive(true);
		}


		// The deactivated tool comes back through Return_The_Tool_Back, which calls
		// SetActive(true).
		this.gameObject.SetActive (false);

		// Return and swap share one delay, so the new strand appears as the tool starts back.
		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_1", TimeToReactiveTheTool);
	}
	/// <summary>
	/// Cut_The_Hair_2 to 7 repeat this for Hairs[1] to Hairs[6], showing Cut2 for strands 2 to 4
	/// and Cut3 for strands 5 to 7.
	/// </summary>
	private void Cut_The_Hair_2()
	{
		if (Hairs [1].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_2", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_3()
	{
		if (Hairs [2].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_3", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_4()
	{
		if (Hairs [3].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_4", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_5()
	{
		if (Hairs [4].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_5", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_6()
	{
		if (Hairs [5].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_6", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_7()
	{
		if (Hairs [6].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_7", TimeToReactiveTheTool);
	}
	/// <summary>
	/// From 8 on, the cut works on the second stage: flag 8 checks HairsReplaced[0] and flag 14
	/// checks HairsReplaced[6]. Cut1 is shown for 8, Cut2 for 9 to 11 and Cut3 for 12 to 14.
	/// </summary>
	private void Cut_The_Hair_8()
	{
		if (HairsReplaced [0].activeInHierarchy) {
			CutCount++;
			Cut1.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_8", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_9()
	{
		if (HairsReplaced [1].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_9", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_10()
	{
		if (HairsReplaced [2].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_10", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_11()
	{
		if (HairsReplaced [3].activeInHierarchy) {
			CutCount++;
			Cut2.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_11", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_12()
	{
		if (HairsReplaced [4].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_12", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_13()
	{
		if (HairsReplaced [5].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_13", TimeToReactiveTheTool);
	}
	private void Cut_The_Hair_14()
	{
		if (HairsReplaced [6].activeInHierarchy) {
			CutCount++;
			Cut3.gameObject.SetActive(true);
		}


		this.gameObject.SetActive (false);

		Invoke ("Return_The_Tool_Back", TimeToReactiveTheTool);
		Invoke ("Disable_Hairs_14", TimeToReactiveTheTool);
	}

	/// <summary>
	/// First-stage swap: strand i is hidden and HairsReplaced at the same index is shown, which is
	/// the object Cut_The_Hair_8 to 14 then check.
	/// </summary>
	private void Disable_Hairs_1()
	{
		Hairs [0].gameObject.SetActive (false);
		HairsReplaced [0].SetActive (true);
	}
	private void Disable_Hairs_2()
	{
		Hairs [1].gameObject.SetActive (false);
		HairsReplaced [1].SetActive (true);
	}
	private void Disable_Hairs_3()
	{
		Hairs [2].gameObject.SetActive (false);
		HairsReplaced [2].SetActive (true);
	}
	private void Disable_Hairs_4()
	{
		Hairs [3].gameObject.SetActive (false);
		HairsReplaced [3].SetActive (true);
	}
	private void Disable_Hairs_5()
	{
		Hairs [4].gameObject.SetActive (false);
		HairsReplaced [4].SetActive (true);
	}
	private void Disable_Hairs_6()
	{
		Hairs [5].gameObject.SetActive (false);
		HairsReplaced [5].SetActive (true);
	}
	private void Disable_Hairs_7()
	{
		Hairs [6].gameObject.SetActive (false);
		HairsReplaced [6].SetActive (true);
	}

	/// <summary>
	/// Second-stage swap to HairsReplacedAgain; no cut method follows this stage.
	/// </summary>
	private void Disable_Hairs_8()
	{
		HairsReplaced [0].gameObject.SetActive (false);
		HairsReplacedAgain [0].SetActive (true);
	}
	private void Disable_Hairs_9()
	{
		HairsReplaced [1].gameObject.SetActive (false);
		HairsReplacedAgain [1].SetActive (true);
	}
	private void Disable_Hairs_10()
	{
		HairsReplaced [2].gameObject.SetActive (false);
		HairsReplacedAgain [2].SetActive (true);
	}
	private void Disable_Hairs_11()
	{
		HairsReplaced [3].gameObject.SetActive (false);
		HairsReplacedAgain [3].SetActive (true);
	}
	private void Disable_Hairs_12()
	{
		HairsReplaced [4].gameObject.SetActive (false);
		HairsReplacedAgain [4].SetActive (true);
	}
	private void Disable_Hairs_13()
	{
		HairsReplaced [5].gameObject.SetActive (false);
		HairsReplacedAgain [5].SetActive (true);
	}
	private void Disable_Hairs_14()
	{
		HairsReplaced [6].gameObject.SetActive (false);
		HairsReplacedAgain [6].SetActive (true);
	}

	private void Return_The_Tool_Back()
	{
		// Tweens back to the Start position over 1 second, then hides all three animators,
		// including a Cut1 shown for reaching 14.
		iTween.MoveTo(this.gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeOutExpo, "delay", 0, "looptype", iTween.LoopType.none));
		Cut1.gameObject.SetActive(false);
		Cut2.gameObject.SetActive(false);
		Cut3.gameObject.SetActive(false);
		gameObject.SetActive (true);
		// The collider stays off for TimePutTheToolBack, so the returning tool cannot be grabbed.
		GetComponent<BoxCollider2D> ().enabled = false;

		Invoke ("Active_Tool_In_ToolBar", TimePutTheToolBack);

	}

	private void Active_Tool_In_ToolBar()
	{
		// The collider is re-enabled before the object is hidden, so it is already on when this
		// object is next activated; meanwhile ToolInToolBar takes its place.
		GetComponent<BoxCollider2D> ().enabled = true;
		this.gameObject.SetActive (false);
		ToolInToolBar.SetActive (true);
	}
}
