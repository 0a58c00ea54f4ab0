/*
 * Drives a straightening tool that is dragged over the hair and, on release, plays cut animations
 * and swaps hair layers according to static flags read from ToolStraight. Dragging enables the
 * edge colliders of all seven layer arrays, and OnMouseUp maps each set flag to one of seven cut
 * methods. Each cut method hides the tool and queues two delayed calls. After
 * TimeToReactiveTheTool the tool is tweened home and the matching layer replaces its parent
 * sprite. After a further TimePutTheToolBack the dragged copy is hidden and ToolInToolBar is
 * shown.
 */
using UnityEngine;

public class DragStraight : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	/// <summary>
	/// Home position captured in Start; every return tween targets its x and y.
	/// </summary>
	public Vector3 selfposition;
	
	public float TimeToReactiveTheTool;
	public float TimePutTheToolBack;
	
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	
	public GameObject ToolInToolBar;


	/// <summary>
	/// Each array holds layer objects whose parents carry a SpriteRenderer; Disable_Hairs_n hides
	/// that parent sprite and activates the element.
	/// </summary>
	public GameObject[] Straitlayer1;
	public GameObject[] Straitlayer2;
	public GameObject[] Straitlayer3;
	public GameObject[] Straitlayer4;
	public GameObject[] Straitlayer5;
	public GameObject[] Straitlayer6;
	public GameObject[] Straitlayer7;
	


	public bool IsDragable = true;
    // Use this for initialization
    void Start()
    {
        selfposition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
	
	void OnMouseDown()
	{
		if(IsDragable)
		{
		// screenPoint holds the tool's screen position, and its z (the depth) is reused on every
		// drag frame so ScreenToWorldPoint lands at the tool's depth.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));	
		}
		Debug.Log("MouseDown");
	}
	
	void OnMouseDrag()
	{
		if(IsDragable)
		{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position=curPosition;
			
		// Straitlayer2 to Straitlayer7 are indexed with the same i, so each needs at least as many
		// entries as Straitlayer1; the colliders are enabled again on every drag frame.
		for(int i =0; i < Straitlayer1.Length ;i++)
		{
			Straitlayer1[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer2[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer3[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer4[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer5[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer6[i].GetComponent<EdgeCollider2D> ().enabled = true;
			Straitlayer7[i].GetComponent<EdgeCollider2D> ().enabled = true;
		}
	}
}



	void OnMouseUp()
	{
		// When ToolOther.CutHair0 is false the tool tweens home, moving only x and y in world
		// space over 1 second with easeInExpo; the cut checks below run either way.
		if (ToolOther.CutHair0 == false) 
		{
			iTween.MoveTo(gameObject, iTween.Hash("x", selfposition.x, "y",selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeInExpo, "delay", 0, "looptype", iTween.LoopType.none));
		}
		 // Every flag that is set fires its cut, so several true flags schedule several returns
		 // and layer hides.
        // The flags are read as the release finds them: the first cut deactivates the tool, and
        // the exits that this brings may clear the flags of the other strands it touches.
        bool[] cut = { ToolStraight.CutHair0, ToolStraight.CutHair1, ToolStraight.CutHair2, ToolStraight.CutHair3, ToolStraight.CutHair4,
            ToolStraight.CutHair5, ToolStraight.CutHair6, ToolStraight.CutHair7, ToolStraight.CutHair8, ToolStraight.CutHair9,
            ToolStraight.CutHair10, ToolStraight.CutHair11, ToolStraight.CutHair12, ToolStraight.CutHair13, ToolStraight.CutHair14,
            ToolStraight.CutHair15, ToolStraight.CutHair16, ToolStraight.CutHair17, ToolStraight.CutHair18, ToolStraight.CutHair19,
            ToolStraight.CutHair20 };
		 // Flag n calls Cut_The_Hair_((n - 1) mod 7 + 1): flags 1, 8 and 15 all cut layer 1, and
		 // flag 20 cuts layer 6.
		 if (cut[1])
        {
            Cut_The_Hair_1();
        }
        if (cut[2])
        {
            Cut_The_Hair_2();
        }
        if (cut[3])
        {
            Cut_The_Hair_3();
        }
        if (cut[4])
        {
            Cut_The_Hair_4();
        }
        if (cut[5])
        {
            Cut_The_Hair_5();
        }
        if (cut[6])
        {
            Cut_The_Hair_6();
        }
        if (cut[7])
        {
            Cut_The_Hair_7();
        }
        if (cut[8])
        {
            Cut_The_Hair_1();
        }
        if (cut[9])
        {
            Cut_The_Hair_2();
        }
        if (cut[10])
        {
            Cut_The_Hair_3();
        }
        if (cut[11])
        {
            Cut_The_Hair_4();
        }
        if (cut[12])
        {
            Cut_The_Hair_5();
        }
        if (cut[13])
        {
            Cut_The_Hair_6();
        }
        if (cut[14])
        {
            Cut_The_Hair_7();
        }
        if (cut[15])
        {
            Cut_The_Hair_1();
        }
        if (cut[16])
        {
            Cut_The_Hair_2();
        }
        if (cut[17])
        {
            Cut_The_Hair_3();
        }
        if (cut[18])
        {
            Cut_The_Hair_4();
        }
        if (cut[19])
        {
            Cut_The_Hair_5();
        }
        if (cut[20])
        {
            Cut_The_Hair_6();
        }
    }
    #region Cutting The Hair
    /// <summary>
    /// Shows the Cut1 animation, hides the tool and queues its return and the layer swap.
    /// </summary>
    void Cut_The_Hair_1()
    {
        Debug.Log("Cut_The_Hair_1");
        Cut1.gameObject.SetActive(true);
        // Invoke still fires on a MonoBehaviour whose GameObject is inactive, so the return below
        // shows the tool again and the layer hide runs while it is hidden.
        gameObject.SetActive(false);
        // Both invokes use the same delay, so the tool comes back at the moment its layer swap
        // happens.
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_1", TimeToReactiveTheTool);
    }
    /// <summary>
    /// Layers 2 to 4 share the Cut2 animation and layers 5 to 7 share Cut3; otherwise each cut
    /// method works like Cut_The_Hair_1.
    /// </summary>
    void Cut_The_Hair_2()
    {
        Cut2.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_2", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_3()
    {
        Cut2.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_3", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_4()
    {
        Cut2.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_4", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_5()
    {
        Cut3.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_5", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_6()
    {
        Cut3.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_6", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_7()
    {
        Cut3.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_7", TimeToReactiveTheTool);
    }
    #endregion

    #region Disable_Hairs

    void Disable_Hairs_1()
    {
       
        for (int j = 0; j < Straitlayer1.Length; j++)
        {
			// The parent's SpriteRenderer is turned off instead of deactivating the parent,
			// because deactivating the parent would also hide the child layer activated next.
			Straitlayer1[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;         
			Straitlayer1[j].SetActive(true);
        }
    }

    void Disable_Hairs_2()
    {
        
		for (int j = 0; j < Straitlayer2.Length; j++)
        {
			Straitlayer2[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer2[j].SetActive(true);
        }
    }

    void Disable_Hairs_3()
    {
		for (int j = 0; j < Straitlayer3.Length; j++)
		{
			Straitlayer3[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer3[j].SetActive(true);

        }
    }

    void Disable_Hairs_4()
    {
		for (int j = 0; j < Straitlayer4.Length; j++)
		{
			Straitlayer4[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer4[j].SetActive(true);
		}	
    }

    void Disable_Hairs_5()
    {
		for (int j = 0; j < Straitlayer5.Length; j++)
		{
			Straitlayer5[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer5[j].SetActive(true);
		}	
    }

    void Disable_Hairs_6()
    {
		for (int j = 0; j < Straitlayer6.Length; j++)
		{
			Straitlayer6[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer6[j].SetActive(true);
		}	
    }
    void Disable_Hairs_7()
    {
		for (int j = 0; j < Straitlayer7.Length; j++)
		{
			Straitlayer7[j].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
			Straitlayer7[j].SetActive(true);
		}	
    }
    #endregion
    /// <summary>
    /// Hides every cut animation, whichever one played, and shows the tool again at its drop point
    /// while the 1-second tween starts; its BoxCollider2D is turned off so it can't be grabbed
    /// during the return.
    /// </summary>
    void Return_The_Tool_Back()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeInExpo, "delay", 0, "looptype", iTween.LoopType.none));
        Cut1.gameObject.SetActive(false);
        Cut2.gameObject.SetActive(false);
        Cut3.gameObject.SetActive(false);
        gameObject.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        // Example: a 0.5 s TimeToReactiveTheTool plus a 1.5 s TimePutTheToolBack puts the toolbar
        // copy back 2 s after release.
        Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);

    }

    void Active_Tool_In_ToolBar()
    {
		// The collider is restored before the object is hidden, so the tool can be grabbed when it
		// is next shown.
		GetComponent<BoxCollider2D>().enabled = true;
        gameObject.SetActive(false);
        ToolInToolBar.SetActive(true);
    }
}
