/*
 * Lets the player drag a tool over up to fourteen tagged hair strands and, on release, swap each
 * touched strand for its next stage after a delay. Dragging enables the BoxCollider2D on every
 * strand in the three arrays. Trigger enter and exit grey or whiten a strand and set or clear its
 * CutHairN flag. OnMouseUp reads those flags, runs the matching Cut_The_Hair_N, then disables the
 * strand colliders again. Each cut shows its Cut object, hides the tool and schedules
 * Disable_Hairs_N, which advances the strand one stage, and Return_The_Tool_Back, which shows the
 * tool and later hands it to ToolInToolBar.
 */
using UnityEngine;

public class ToolSpray : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds, passed to Invoke, between a cut and both Return_The_Tool_Back and the
    /// strand swap in Disable_Hairs_N.
    /// </summary>
    public float TimeToReactiveTheTool;
    /// <summary>
    /// Delay in seconds between Return_The_Tool_Back showing the tool and Active_Tool_In_ToolBar
    /// hiding it and showing ToolInToolBar.
    /// </summary>
    public float TimePutTheToolBack;

    /// <summary>
    /// Cut1 to Cut14 pair with tags Hair1 to Hair14. Only their GameObjects are switched:
    /// Cut_The_Hair_N turns one on, and Return_The_Tool_Back turns all fourteen off, so every one
    /// must be assigned or that method throws.
    /// </summary>
    public Animator Cut1;
    public Animator Cut2;
    public Animator Cut3;
    public Animator Cut4;
    public Animator Cut5;
    public Animator Cut6;
    public Animator Cut7;
    public Animator Cut8;
    public Animator Cut9;
    public Animator Cut10;
    public Animator Cut11;
    public Animator Cut12;
    public Animator Cut13;
    public Animator Cut14;

    /// <summary>
    /// Object shown in place of this one by Active_Tool_In_ToolBar once the tool has been put back.
    /// </summary>
    public GameObject ToolInToolBar;

    /// <summary>
    /// Screen-space position of the tool at mouse down; its z is reused as the depth for every
    /// pointer conversion during the drag.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the tool and the pointer at mouse down. It is added back each drag
    /// frame so the tool keeps the point where it was grabbed instead of snapping its centre to the
    /// pointer.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// When false, mouse down and drag neither move the tool nor enable strand colliders, but
    /// OnMouseUp still acts on any flags already set.
    /// </summary>
    public bool IsDragable = true;

    /// <summary>
    /// Set by any strand enter and cleared by any strand exit; OnMouseUp captures it at index 0 but
    /// acts only on indices 1 to 14.
    /// </summary>
    public bool CutHair0 = false;
    /// <summary>
    /// CutHairN is true while the strand tagged HairN is inside this trigger; these flags are the
    /// only link between the trigger events and OnMouseUp.
    /// </summary>
    public bool CutHair1 = false, CutHair2 = false, CutHair3 = false, CutHair4 = false, CutHair5 = false, CutHair6 = false, CutHair7 = false, CutHair8 = false, CutHair9 = false, CutHair10 = false, CutHair11 = false, CutHair12 = false, CutHair13 = false, CutHair14 = false;

    /// <summary>
    /// Hairs holds the first stage of the strands for tags Hair1 to Hair7 at indices 0 to 6.
    /// HairsReplaced holds their second stage, which tags Hair8 to Hair14 hit at the same indices,
    /// and HairsReplacedAgain holds their third. Each array needs at least seven entries. Every
    /// entry needs a BoxCollider2D, and those of the first two arrays also need a SpriteRenderer.
    /// </summary>
    public GameObject[] Hairs;
    public GameObject[] HairsReplaced;
    public GameObject[] HairsReplacedAgain;

    void OnMouseDown()
    {
        if (IsDragable)
        {
            // Example: a tool at world (2,0,0) and a pointer mapping to world (1.5,0,0) give an
            // offset of (0.5,0,0).
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }
        Debug.Log("MouseDown");
    }
    void OnMouseDrag()
    {
        if (IsDragable)
        {
            // Continuing the example, a pointer at world (3,0,0) places the tool at (3.5,0,0), at
            // the same depth as at mouse down.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPostion = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPostion;
            // Strand colliders are switched on every drag frame and off in OnMouseUp, so trigger
            // enters and exits only register while the tool is being dragged.
            for (int i = 0; i < Hairs.Length; i++)
            {
                Hairs[i].GetComponent<BoxCollider2D>().enabled = true;
                Hairs[i].GetComponent<BoxCollider2D>().enabled = true;
            }
            for (int b = 0; b < HairsReplaced.Length; b++)
            {
                HairsReplaced[b].GetComponent<BoxCollider2D>().enabled = true;
            }
            for (int b1 = 0; b1 < HairsReplacedAgain.Length; b1++)
            {
                HairsReplacedAgain[b1].GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }
    void OnMouseUp()
    {

        // The flags are not cleared here. Deactivating the tool is expected to end contact with
        // the strands, but a flag stays set if no exit event arrives.
        // They are read as the release finds them: the first cut deactivates the tool, and
        // the exits that this brings may clear the flags of the other strands it touches.
        bool[] cut = { CutHair0, CutHair1, CutHair2, CutHair3, CutHair4, CutHair5, CutHair6, CutHair7,
            CutHair8, CutHair9, CutHair10, CutHair11, CutHair12, CutHair13, CutHair14 };
        // Because cut was filled before any of these calls, every strand flagged at release gets
        // its Cut_The_Hair_N, even after an earlier one has hidden the tool; each of them also
        // schedules its own Return_The_Tool_Back.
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
            Cut_The_Hair_8();
        }

        if (cut[9])
        {
            Cut_The_Hair_9();
        }

        if (cut[10])
        {
            Cut_The_Hair_10();
        }

        if (cut[11])
        {
            Cut_The_Hair_11();
        }

        if (cut[12])
        {
            Cut_The_Hair_12();
        }

        if (cut[13])
        {
            Cut_The_Hair_13();
        }

        if (cut[14])
        {
            Cut_The_Hair_14();
        }


        // This runs after the cuts so that the strands produce no trigger events until the next
        // drag enables their colliders again.
        for (int e = 0; e < Hairs.Length; e++)
        {
            Hairs[e].GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int b = 0; b < HairsReplaced.Length; b++)
        {
            HairsReplaced[b].GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int b1 = 0; b1 < HairsReplacedAgain.Length; b1++)
        {
            HairsReplacedAgain[b1].GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    /// <summary>
    /// Matches the strand by tag. Hair1 to Hair7 grey Hairs[N-1] and Hair8 to Hair14 grey
    /// HairsReplaced[N-8], so the highlight falls on the strand's current stage. Example: tag
    /// Hair10 greys HairsReplaced[2] and sets CutHair10 and CutHair0.
    /// </summary>
    void OnTriggerEnter2D(Collider2D Hair)
    {
        if(Hair.gameObject.tag == "Hair1")
        {
            Hairs[0].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair1 = true;
            CutHair0 = true;
            Debug.Log("Hair1");
        }
        if (Hair.gameObject.tag == "Hair2")
        {
            Hairs[1].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair2 = true;
            CutHair0 = true;
            Debug.Log("Hair2");
        }
        if (Hair.gameObject.tag == "Hair3")
        {
            Hairs[2].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair3 = true;
            CutHair0 = true;
            Debug.Log("Hair3");
        }
        if (Hair.gameObject.tag == "Hair4")
        {
            Hairs[3].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair4 = true;
            CutHair0 = true;
            Debug.Log("Hair4");
        }
        if (Hair.gameObject.tag == "Hair5")
        {
            Hairs[4].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair5 = true;
            CutHair0 = true;
            Debug.Log("Hair5");
        }
        if (Hair.gameObject.tag == "Hair6")
        {
            Hairs[5].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair6 = true;
            CutHair0 = true;
            Debug.Log("Hair6");
        }
        if (Hair.gameObject.tag == "Hair7")
        {
            Hairs[6].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair7 = true;
            CutHair0 = true;
            Debug.Log("Hair7");
        }



        if (Hair.gameObject.tag == "Hair8")
        {
            HairsReplaced[0].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair8 = true;
            CutHair0 = true;
            Debug.Log("Hair8");
        }
        if (Hair.gameObject.tag == "Hair9")
        {
            HairsReplaced[1].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair9 = true;
            CutHair0 = true;
            Debug.Log("Hair9");
        }
        if (Hair.gameObject.tag == "Hair10")
        {
            HairsReplaced[2].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair10 = true;
            CutHair0 = true;
            Debug.Log("Hair10");
        }
        if (Hair.gameObject.tag == "Hair11")
        {
            HairsReplaced[3].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair11 = true;
            CutHair0 = true;
            Debug.Log("Hair11");
        }
        if (Hair.gameObject.tag == "Hair12")
        {
            HairsReplaced[4].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair12 = true;
            CutHair0 = true;
            Debug.Log("Hair12");
        }
        if (Hair.gameObject.tag == "Hair13")
        {
            HairsReplaced[5].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair13 = true;
            CutHair0 = true;
            Debug.Log("Hair13");
        }
        if (Hair.gameObject.tag == "Hair14")
        {
            HairsReplaced[6].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair14 = true;
            CutHair0 = true;
            Debug.Log("Hair14");
        }
    }

    /// <summary>
    /// Mirrors OnTriggerEnter2D with the same tag mapping: it whitens the strand and clears its
    /// flag. CutHair0 is cleared on any exit, whether or not another strand is still inside.
    /// </summary>
    void OnTriggerExit2D(Collider2D Hair)
    {
        if (Hair.gameObject.tag == "Hair1")
        {
            Hairs[0].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair1 = false;
            CutHair0 = false;
            Debug.Log("Hair1");
        }
        if (Hair.gameObject.tag == "Hair2")
        {
            Hairs[1].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair2 = false;
            CutHair0 = false;
            Debug.Log("Hair2");
        }
        if (Hair.gameObject.tag == "Hair3")
        {
            Hairs[2].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair3 = false;
            CutHair0 = false;
            Debug.Log("Hair3");
        }
        if (Hair.gameObject.tag == "Hair4")
        {
            Hairs[3].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair4 = false;
            CutHair0 = false;
            Debug.Log("Hair4");
        }
        if (Hair.gameObject.tag == "Hair5")
        {
            Hairs[4].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair5 = false;
            CutHair0 = false;
            Debug.Log("Hair5");
        }
        if (Hair.gameObject.tag == "Hair6")
        {
            Hairs[5].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair6 = false;
            CutHair0 = false;
            Debug.Log("Hair6");
        }
        if (Hair.gameObject.tag == "Hair7")
        {
            Hairs[6].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair7 = false;
            CutHair0 = false;
            Debug.Log("Hair7");
        }


        if (Hair.gameObject.tag == "Hair8")
        {
            HairsReplaced[0].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair8 = false;
            CutHair0 = false;
            Debug.Log("Hair8");
        }
        if (Hair.gameObject.tag == "Hair9")
        {
            HairsReplaced[1].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair9 = false;
            CutHair0 = false;
            Debug.Log("Hair9");
        }
        if (Hair.gameObject.tag == "Hair10")
        {
            HairsReplaced[2].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair10 = false;
            CutHair0 = false;
            Debug.Log("Hair10");
        }
        if (Hair.gameObject.tag == "Hair11")
        {
            HairsReplaced[3].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair11 = false;
            CutHair0 = false;
            Debug.Log("Hair11");
        }
        if (Hair.gameObject.tag == "Hair12")
        {
            HairsReplaced[4].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair12 = false;
            CutHair0 = false;
            Debug.Log("Hair12");
        }
        if (Hair.gameObject.tag == "Hair13")
        {
            HairsReplaced[5].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair13 = false;
            CutHair0 = false;
            Debug.Log("Hair13");
        }
        if (Hair.gameObject.tag == "Hair14")
        {
            HairsReplaced[6].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair14 = false;
            CutHair0 = false;
            Debug.Log("Hair14");
        }
    }

    /// <summary>
    /// Each Cut_The_Hair_N shows CutN's object and hides the tool, then schedules the tool's return
    /// and the swap of strand N by name after TimeToReactiveTheTool seconds. The targets are
    /// strings, so renaming one of those methods breaks the call with no compile error.
    /// </summary>
    void Cut_The_Hair_1()
    {
        Debug.Log("Cut_The_Hair_1");

        Cut1.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_1", TimeToReactiveTheTool);
    }
    /// <summary>
    /// Same steps as Cut_The_Hair_1 for its own index; only Cut_The_Hair_1 writes a log line.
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
        Cut3.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_3", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_4()
    {
        Cut4.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_4", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_5()
    {
        Cut5.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_5", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_6()
    {
        Cut6.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_6", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_7()
    {
        Cut7.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_7", TimeToReactiveTheTool);
    }
    /// <summary>
    /// Cuts 8 to 14 use the same steps, but their swaps act on the second-stage strands in
    /// HairsReplaced.
    /// </summary>
    void Cut_The_Hair_8()
    {
        Cut8.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_8", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_9()
    {
        Cut9.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_9", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_10()
    {
        Cut10.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_10", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_11()
    {
        Cut11.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_11", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_12()
    {
        Cut12.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_12", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_13()
    {
        Cut13.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_13", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_14()
    {
        Cut14.gameObject.SetActive(true);
        gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_14", TimeToReactiveTheTool);
    }


    /// <summary>
    /// Disable_Hairs_1 to 7 replace Hairs[N-1] with HairsReplaced[N-1]. For example,
    /// Disable_Hairs_3 hides Hairs[2] and shows HairsReplaced[2], which OnTriggerEnter2D greys for
    /// tag Hair10, so a second cut can reach it.
    /// </summary>
    void Disable_Hairs_1()
    {
        Hairs[0].gameObject.SetActive(false);
        HairsReplaced[0].SetActive(true);
    }
    void Disable_Hairs_2()
    {
        Hairs[1].gameObject.SetActive(false);
        HairsReplaced[1].SetActive(true);
    }
    void Disable_Hairs_3()
    {
        Hairs[2].gameObject.SetActive(false);
        HairsReplaced[2].SetActive(true);
    }
    void Disable_Hairs_4()
    {
        Hairs[3].gameObject.SetActive(false);
        HairsReplaced[3].SetActive(true);
    }
    void Disable_Hairs_5()
    {
        Hairs[4].gameObject.SetActive(false);
        HairsReplaced[4].SetActive(true);
    }
    void Disable_Hairs_6()
    {
        Hairs[5].gameObject.SetActive(false);
        HairsReplaced[5].SetActive(true);
    }
    void Disable_Hairs_7()
    {
        Hairs[6].gameObject.SetActive(false);
        HairsReplaced[6].SetActive(true);
    }



    /// <summary>
    /// Disable_Hairs_8 to 14 replace HairsReplaced[N-8] with HairsReplacedAgain[N-8], the last
    /// stage. No tag in OnTriggerEnter2D maps to HairsReplacedAgain, so from then on the strand
    /// only has its collider toggled by drag and release.
    /// </summary>
    void Disable_Hairs_8()
    {
        HairsReplaced[0].gameObject.SetActive(false);
        HairsReplacedAgain[0].SetActive(true);
    }
    void Disable_Hairs_9()
    {
        HairsReplaced[1].gameObject.SetActive(false);
        HairsReplacedAgain[1].SetActive(true);
    }
    void Disable_Hairs_10()
    {
        HairsReplaced[2].gameObject.SetActive(false);
        HairsReplacedAgain[2].SetActive(true);
    }
    void Disable_Hairs_11()
    {
        HairsReplaced[3].gameObject.SetActive(false);
        HairsReplacedAgain[3].SetActive(true);
    }
    void Disable_Hairs_12()
    {
        HairsReplaced[4].gameObject.SetActive(false);
        HairsReplacedAgain[4].SetActive(true);
    }
    void Disable_Hairs_13()
    {
        HairsReplaced[5].gameObject.SetActive(false);
        HairsReplacedAgain[5].SetActive(true);
    }
    void Disable_Hairs_14()
    {
        HairsReplaced[6].gameObject.SetActive(false);
        HairsReplacedAgain[6].SetActive(true);
    }





    /// <summary>
    /// Turns off all fourteen cut objects rather than just the one that ran. The several calls
    /// scheduled by a multi-strand release therefore all leave the same state.
    /// </summary>
    void Return_The_Tool_Back()
    {
        Cut1.gameObject.SetActive(false);
        Cut2.gameObject.SetActive(false);
        Cut3.gameObject.SetActive(false);
        Cut4.gameObject.SetActive(false);
        Cut5.gameObject.SetActive(false);
        Cut6.gameObject.SetActive(false);
        Cut7.gameObject.SetActive(false);
        Cut8.gameObject.SetActive(false);
        Cut9.gameObject.SetActive(false);
        Cut10.gameObject.SetActive(false);
        Cut11.gameObject.SetActive(false);
        Cut12.gameObject.SetActive(false);
        Cut13.gameObject.SetActive(false);
        Cut14.gameObject.SetActive(false);

        gameObject.SetActive(true);

        // For TimePutTheToolBack seconds the tool is visible but has its collider off, so it
        // cannot register strands while it waits to go back to the toolbar.
        GetComponent<BoxCollider2D>().enabled = false;
        Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);
    }

    void Active_Tool_In_ToolBar()
    {
        // The collider is turned back on before the tool is hidden, so it is enabled the next time
        // this object is shown.
        GetComponent<BoxCollider2D>().enabled = true;
        gameObject.SetActive(false);
        ToolInToolBar.SetActive(true);
    }
}
