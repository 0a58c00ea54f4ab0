/*
 * Tracks which of twenty tagged hair strands are currently inside this object's trigger, in public
 * static flags readable from any class without a reference to an instance. OnTriggerEnter2D sets
 * CutHairN for tag HairN plus CutHair0, OnTriggerExit2D clears the same pair, and Start resets all
 * twenty-one. It changes no colours, colliders or strand objects itself.
 */
using UnityEngine;

public class ToolStraight : MonoBehaviour
{
    /// <summary>
    /// Static, so one set of flags is shared by every ToolStraight instance and keeps its values
    /// across scene loads; enters and exits from any instance write the same values.
    /// </summary>
    public static bool CutHair0;
    /// <summary>
    /// CutHairN is true between an enter and an exit for tag HairN. CutHair0 is true if some strand
    /// has entered since the last exit of any strand.
    /// </summary>
    public static bool CutHair1, CutHair2, CutHair3, CutHair4, CutHair5, CutHair6, CutHair7, CutHair8, CutHair9, CutHair10, CutHair11, CutHair12, CutHair13, CutHair14, CutHair15, CutHair16, CutHair17, CutHair18, CutHair19, CutHair20;

    public GameObject[] Hairs;
    public GameObject[] HairsReplaced;
    public GameObject[] HairsReplacedAgain;

    /// <summary>
    /// The reset is needed because static values outlive the scene; without it, flags left set by
    /// an earlier run would read as strands being touched. Each ToolStraight that starts resets all
    /// flags, including ones another instance has set.
    /// </summary>
    private void Start()
    {
        CutHair0 = false;
        CutHair1 = false;
        CutHair2 = false;
        CutHair3 = false;
        CutHair4 = false;
        CutHair5 = false;
        CutHair6 = false;
        CutHair7 = false;
        CutHair8 = false;
        CutHair9 = false;
        CutHair10 = false;
        CutHair11 = false;
        CutHair12 = false;
        CutHair13 = false;
        CutHair14 = false;
        CutHair15 = false;
        CutHair16 = false;
        CutHair17 = false;
        CutHair18 = false;
        CutHair19 = false;
        CutHair20 = false;
    }
    /// <summary>
    /// Checks each tag in turn instead of stopping at a match. A collider carries one tag, so at
    /// most one block runs. Example: a collider tagged Hair15 sets CutHair15 and CutHair0.
    /// </summary>
    void OnTriggerEnter2D(Collider2D Hair)
    {

        if (Hair.gameObject.tag == "Hair1")
        {
            CutHair1 = true;
            CutHair0 = true;
            Debug.Log("Hair1");
        }
        if (Hair.gameObject.tag == "Hair2")
        {
            CutHair2 = true;
            CutHair0 = true;
            Debug.Log("Hair2");
        }
        if (Hair.gameObject.tag == "Hair3")
        {
            CutHair3 = true;
            CutHair0 = true;
            Debug.Log("Hair3");
        }
        if (Hair.gameObject.tag == "Hair4")
        {
            CutHair4 = true;
            CutHair0 = true;
            Debug.Log("Hair4");
        }
        if (Hair.gameObject.tag == "Hair5")
        {
            CutHair5 = true;
            CutHair0 = true;
            Debug.Log("Hair5");
        }
        if (Hair.gameObject.tag == "Hair6")
        {
            CutHair6 = true;
            CutHair0 = true;
            Debug.Log("Hair6");
        }
        if (Hair.gameObject.tag == "Hair7")
        {
            CutHair7 = true;
            CutHair0 = true;
            Debug.Log("Hair7");
        }


        if (Hair.gameObject.tag == "Hair8")
        {
            CutHair8 = true;
            CutHair0 = true;
            Debug.Log("Hair8");
        }
        if (Hair.gameObject.tag == "Hair9")
        {
            CutHair9 = true;
            CutHair0 = true;
            Debug.Log("Hair9");
        }
        if (Hair.gameObject.tag == "Hair10")
        {
            CutHair10 = true;
            CutHair0 = true;
            Debug.Log("Hair10");
        }
        if (Hair.gameObject.tag == "Hair11")
        {
            CutHair11 = true;
            CutHair0 = true;
            Debug.Log("Hair11");
        }
        if (Hair.gameObject.tag == "Hair12")
        {
            CutHair12 = true;
            CutHair0 = true;
            Debug.Log("Hair12");
        }
        if (Hair.gameObject.tag == "Hair13")
        {
            CutHair13 = true;
            CutHair0 = true;
            Debug.Log("Hair13");
        }
        if (Hair.gameObject.tag == "Hair14")
        {
            CutHair14 = true;
            CutHair0 = true;
            Debug.Log("Hair14");
        }


        // Tags Hair15 to Hair20 have flags only in this class; ToolSpray handles only Hair1 to
        // Hair14.
        if (Hair.gameObject.tag == "Hair15")
        {
            CutHair15 = true;
            CutHair0 = true;
            Debug.Log("Hair15");
        }
        if (Hair.gameObject.tag == "Hair16")
        {
            CutHair16 = true;
            CutHair0 = true;
            Debug.Log("Hair16");
        }
        if (Hair.gameObject.tag == "Hair17")
        {
            CutHair17 = true;
            CutHair0 = true;
            Debug.Log("Hair17");
        }
        if (Hair.gameObject.tag == "Hair18")
        {
            CutHair18 = true;
            CutHair0 = true;
            Debug.Log("Hair18");
        }
        if (Hair.gameObject.tag == "Hair19")
        {
            CutHair19 = true;
            CutHair0 = true;
            Debug.Log("Hair19");
        }
        if (Hair.gameObject.tag == "Hair20")
        {
            CutHair20 = true;
            CutHair0 = true;
            Debug.Log("Hair20");
        }
    }

    /// <summary>
    /// Clears the strand's own flag and CutHair0 on any strand exit. With two strands inside and
    /// one leaving, CutHair0 becomes false while the other strand's flag stays true.
    /// </summary>
    void OnTriggerExit2D(Collider2D Hair)
    {

        if (Hair.gameObject.tag == "Hair1")
        {
            CutHair1 = false;
            CutHair0 = false;
            Debug.Log("Hair1");
        }
        if (Hair.gameObject.tag == "Hair2")
        {
            CutHair2 = false;
            CutHair0 = false;
            Debug.Log("Hair2");
        }
        if (Hair.gameObject.tag == "Hair3")
        {
            CutHair3 = false;
            CutHair0 = false;
            Debug.Log("Hair3");
        }
        if (Hair.gameObject.tag == "Hair4")
        {
            CutHair4 = false;
            CutHair0 = false;
            Debug.Log("Hair4");
        }
        if (Hair.gameObject.tag == "Hair5")
        {
            CutHair5 = false;
            CutHair0 = false;
            Debug.Log("Hair5");
        }
        if (Hair.gameObject.tag == "Hair6")
        {
            CutHair6 = false;
            CutHair0 = false;
            Debug.Log("Hair6");
        }
        if (Hair.gameObject.tag == "Hair7")
        {
            CutHair7 = false;
            CutHair0 = false;
            Debug.Log("Hair7");
        }


        if (Hair.gameObject.tag == "Hair8")
        {
            CutHair8 = false;
            CutHair0 = false;
            Debug.Log("Hair8");
        }
        if (Hair.gameObject.tag == "Hair9")
        {
            CutHair9 = false;
            CutHair0 = false;
            Debug.Log("Hair9");
        }
        if (Hair.gameObject.tag == "Hair10")
        {
            CutHair10 = false;
            CutHair0 = false;
            Debug.Log("Hair10");
        }
        if (Hair.gameObject.tag == "Hair11")
        {
            CutHair11 = false;
            CutHair0 = false;
            Debug.Log("Hair11");
        }
        if (Hair.gameObject.tag == "Hair12")
        {
            CutHair12 = false;
            CutHair0 = false;
            Debug.Log("Hair12");
        }
        if (Hair.gameObject.tag == "Hair13")
        {
            CutHair13 = false;
            CutHair0 = false;
            Debug.Log("Hair13");
        }
        if (Hair.gameObject.tag == "Hair14")
        {
            CutHair14 = false;
            CutHair0 = false;
            Debug.Log("Hair14");
        }


        if (Hair.gameObject.tag == "Hair15")
        {
            CutHair15 = false;
            CutHair0 = false;
            Debug.Log("Hair15");
        }
        if (Hair.gameObject.tag == "Hair16")
        {
            CutHair16 = false;
            CutHair0 = false;
            Debug.Log("Hair16");
        }
        if (Hair.gameObject.tag == "Hair17")
        {
            CutHair17 = false;
            CutHair0 = false;
            Debug.Log("Hair17");
        }
        if (Hair.gameObject.tag == "Hair18")
        {
            CutHair18 = false;
            CutHair0 = false;
            Debug.Log("Hair18");
        }
        if (Hair.gameObject.tag == "Hair19")
        {
            CutHair19 = false;
            CutHair0 = false;
            Debug.Log("Hair19");
        }
        if (Hair.gameObject.tag == "Hair20")
        {
            CutHair20 = false;
            CutHair0 = false;
            Debug.Log("Hair20");
        }
    }
}
