/*
 * Lets the player drag a tool with the mouse over seven hair strands and, on release, cut the
 * strands it was overlapping. While the tool is dragged, the strands' BoxCollider2D components are
 * switched on, so trigger enter and exit events keep one flag per strand and tint that strand
 * gray. Release reads those flags, shows the matching cut object, hides the tool and schedules
 * timed callbacks by method name. After TimeToReactiveTheTool seconds the cut strand is hidden and
 * the tool reappears with its collider off; after TimePutTheToolBack more seconds it is hidden
 * again and ToolInToolBar is shown. The drag offset is set in OnMouseDown and read in OnMouseDrag,
 * so a press must come before a drag.
 */
using UnityEngine;

public class Tool : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds, passed to Invoke, before the cut strand is hidden and the tool is shown
    /// again after a release that cut something.
    /// </summary>
    public float TimeToReactiveTheTool;
    /// <summary>
    /// Further delay in seconds, counted from Return_The_Tool_Back, during which the tool stays
    /// visible with its own collider off before Active_Tool_In_ToolBar swaps it for ToolInToolBar.
    /// </summary>
    public float TimePutTheToolBack;
    /// <summary>
    /// Only each animator's GameObject is switched here: Cut1 is shown by the cut of Hairs[0] and
    /// so on up to Cut7 for Hairs[6]. Return_The_Tool_Back hides all seven at once, so every one
    /// must be assigned.
    /// </summary>
    public Animator Cut1;
    public Animator Cut2;
    public Animator Cut3;
    public Animator Cut4;
    public Animator Cut5;
    public Animator Cut6;
    public Animator Cut7;
    /// <summary>
    /// Shown in place of this tool once the put-back delay ends.
    /// </summary>
    public GameObject ToolInToolBar;

    /// <summary>
    /// Drag state shared by OnMouseDown and OnMouseDrag: screenPoint keeps the tool's screen-space
    /// depth in z, and offset keeps the gap between the tool and the cursor's world point.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;

    /// <summary>
    /// CutHairN is true while the tool touches the strand tagged HairN. CutHair0 is set by any
    /// enter and cleared by any exit, so it follows only the latest event of any strand.
    /// </summary>
    public bool CutHair0;
    public bool CutHair1;
    public bool CutHair2;
    public bool CutHair3;
    public bool CutHair4;
    public bool CutHair5;
    public bool CutHair6;
    public bool CutHair7;

    /// <summary>
    /// When false, presses and drags leave the tool in place, but a release still cuts whatever
    /// flags are set.
    /// </summary>
    public bool IsDragable = true;

    /// <summary>
    /// Strands in tag order: the strand tagged HairN must sit at index N-1. At least seven entries
    /// are needed, or the trigger handlers index past the end.
    /// </summary>
    public GameObject[] Hairs;

    private void OnMouseDown()
    {
        if (IsDragable)
        {
            // The tool's screen-space depth is kept so the cursor can be projected back onto the
            // same plane while dragging.
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            // Example: with the tool at world x 2 and the cursor projecting to x 1.5, the offset
            // is 0.5. The tool keeps its grab point instead of jumping to centre on the cursor.
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }
        Debug.Log("MouseDown");
    }

    private void OnMouseDrag()
    {
        if (IsDragable)
        {
            // The stored depth replaces the mouse's z of zero, which keeps ScreenToWorldPoint on
            // the tool's plane.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            // Continuing the example, a cursor now at world x 3 places the tool at x 3.5.
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPosition;
            // Strand colliders are switched on only while the tool is being dragged, so overlaps,
            // and with them the cut flags, are detected during the drag.
            for(int i = 0; i < Hairs.Length; i++){

            Hairs[i].GetComponent<BoxCollider2D>().enabled = true;
            Hairs[i].GetComponent<BoxCollider2D>().enabled = true;

            }
        }
    }

    private void OnMouseUp()
    {

        // The flags are read as the release finds them: the first cut deactivates the tool, and
        // the exits that this brings may clear the flags of the other strands it touches.
        bool[] cut = { CutHair0, CutHair1, CutHair2, CutHair3, CutHair4, CutHair5, CutHair6, CutHair7 };
        // Only indexes 1 to 7 lead to a cut. Each true flag runs its own cut, so a release over
        // strands 2 and 3 shows Cut2 and Cut3, later hides both strands and schedules
        // Return_The_Tool_Back twice.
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

        // Switching the strand colliders off ends overlap detection until the next drag.
        for(int i = 0; i < Hairs.Length; i++){

            Hairs[i].GetComponent<BoxCollider2D>().enabled = false;
        }

    }

    void OnTriggerEnter2D(Collider2D Hair)
    {
        // Tag HairN tints Hairs[N-1] gray and sets CutHairN. Tag compares are exact, and a
        // collider with any other tag changes nothing.
        if (Hair.gameObject.tag == "Hair1")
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

    }
    void OnTriggerExit2D(Collider2D Hair)
    {
        // Leaving a strand restores its white tint and clears its flag and CutHair0, even if
        // another strand is still overlapped.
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
    }

    /// <summary>
    /// Each Cut_The_Hair_N shows CutN, hides the tool, and schedules Return_The_Tool_Back and
    /// Disable_Hairs_N with the same delay. Invoke finds them by name, so renaming those methods
    /// requires changing these strings too.
    /// </summary>
    void Cut_The_Hair_1()
    {
        Debug.Log("Cut_The_Hair_1");
        Cut1.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_1", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_2()
    {
        Cut2.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_2", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_3()
    {
        Cut3.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_3", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_4()
    {
        Cut4.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_4", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_5()
    {
        Cut5.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_5", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_6()
    {
        Cut6.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_6", TimeToReactiveTheTool);
    }
    void Cut_The_Hair_7()
    {
        Cut7.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Invoke("Return_The_Tool_Back", TimeToReactiveTheTool);
        Invoke("Disable_Hairs_7", TimeToReactiveTheTool);
    }

    /// <summary>
    /// Each Disable_Hairs_N deactivates Hairs[N-1], taking the cut strand out of the scene; nothing
    /// in this class turns it back on.
    /// </summary>
    void Disable_Hairs_1()
    {
        Hairs[0].gameObject.SetActive(false);
    }
    void Disable_Hairs_2()
    {
        Hairs[1].gameObject.SetActive(false);
    }
    void Disable_Hairs_3()
    {
        Hairs[2].gameObject.SetActive(false);
    }
    void Disable_Hairs_4()
    {
        Hairs[3].gameObject.SetActive(false);
    }
    void Disable_Hairs_5()
    {
        Hairs[4].gameObject.SetActive(false);
    }
    void Disable_Hairs_6()
    {
        Hairs[5].gameObject.SetActive(false);
    }
    void Disable_Hairs_7()
    {
        Hairs[6].gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides every cut object, then shows the tool again with its BoxCollider2D off for the
    /// put-back pause.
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
        this.gameObject.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        Invoke("Active_Tool_In_ToolBar", TimePutTheToolBack);
    }

    /// <summary>
    /// The collider is switched back on before the tool is deactivated, so the tool has it again
    /// when it is next activated; the toolbar copy then takes its place.
    /// </summary>
    void Active_Tool_In_ToolBar()
    {
        GetComponent<BoxCollider2D>().enabled = true;
        this.gameObject.SetActive(false);
        ToolInToolBar.SetActive(true);
    }
}
