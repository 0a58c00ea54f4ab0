/*
 * Tracks which of fourteen hair strands a trigger collider is touching, and tints them while it
 * does. Enter and exit events set or clear a static flag per strand and repaint both the touching
 * collider and the matching strand sprite, gray on enter and white on exit. Strands tagged Hair1
 * to Hair7 map to Hairs, and Hair8 to Hair14 map to HairsReplaced. The flags are static, so every
 * instance writes the same fifteen values and any script can read them without a reference. Each
 * instance's Start clears them all.
 */
using UnityEngine;

public class ToolOther : MonoBehaviour
{
    
    
    /// <summary>
    /// CutHairN is true while the strand tagged HairN overlaps. CutHair0 is set by any tagged enter
    /// and cleared by any tagged exit, so it reflects only the latest event.
    /// </summary>
    public static bool CutHair0;
    public static bool CutHair1;
    public static bool CutHair2;
    public static bool CutHair3;
    public static bool CutHair4;
    public static bool CutHair5;
    public static bool CutHair6;
    public static bool CutHair7;
    public static bool CutHair8;
    public static bool CutHair9;
    public static bool CutHair10;
    public static bool CutHair11;
    public static bool CutHair12;
    public static bool CutHair13;
    public static bool CutHair14;

    /// <summary>
    /// Strand sprites for tags Hair1 to Hair7, where tag HairN uses index N-1; at least seven
    /// entries are needed.
    /// </summary>
    public GameObject[] Hairs;
    /// <summary>
    /// Strand sprites for tags Hair8 to Hair14, where tag HairN uses index N-8, so Hair8 is entry
    /// 0. Seven entries are needed here too.
    /// </summary>
    public GameObject[] HairsReplaced;
    public GameObject[] HairsReplacedAgain;

    /// <summary>
    /// Static fields are not reset with the scene, so they are cleared here. Every instance runs
    /// this, so a component that starts later wipes flags that others have already set.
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
    }

    void OnTriggerEnter2D(Collider2D Hair)
    {
        // Every collider entered is tinted, tagged or not, so each one the tool can touch needs a
        // SpriteRenderer.
        Hair.GetComponent<SpriteRenderer>().color = Color.gray;
        // Tag compares are exact, so Hair1 does not match Hair10. The first seven tags tint the
        // strand sprite in Hairs as well as the collider itself.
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
        // From Hair8 on, the strand sprite comes from HairsReplaced: Hair8 tints HairsReplaced[0],
        // and Hair14 tints HairsReplaced[6].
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
        // Hair14 is the highest tag handled. A collider with any other tag gets only the gray tint
        // from the first line.
        if (Hair.gameObject.tag == "Hair14")
        {
            HairsReplaced[6].GetComponent<SpriteRenderer>().color = Color.gray;
            CutHair14 = true;
            CutHair0 = true;
            Debug.Log("Hair14");
        }
    }
    void OnTriggerExit2D(Collider2D Hair)
    {
        // Leaving first restores white on the collider itself, whatever its tag, mirroring the
        // enter handler.
        Hair.GetComponent<SpriteRenderer>().color = Color.white;
        // Each branch undoes its enter branch: it sets a white tint on the matching strand and
        // clears its flag. It also clears CutHair0, even if another strand is still overlapped.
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
        // Tags Hair8 to Hair14 restore the HairsReplaced entry at index N-8, the same mapping as
        // on enter.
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
        // After any tagged exit, CutHair0 is false even while other strands still hold their
        // flags.
        if (Hair.gameObject.tag == "Hair14")
        {
            HairsReplaced[6].GetComponent<SpriteRenderer>().color = Color.white;
            CutHair14 = false;
            CutHair0 = false;
            Debug.Log("Hair14");
        }
    }


}
