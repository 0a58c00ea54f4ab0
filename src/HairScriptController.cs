using System.Collections;
using UnityEngine;

/// <summary>
/// One hair section. Its children are the section's looks, one shown at a time: 0 full length,
/// 1 cut, 2 straight, 3 curly. Each function waits for the tool's animation, then changes the
/// section; running one again gives the same result.
/// </summary>
public class HairScriptController : MonoBehaviour
{
    /// <summary>
    /// The colour the spray puts on, chosen by GameManager.HairColor.
    /// </summary>
    public static Color mycolor = Color.white;

    public IEnumerator CuttingFunction(float time)
    {
        return ShowLook(time, 1);
    }

    public IEnumerator GrowFunction(float time)
    {
        return ShowLook(time, 0);
    }

    public IEnumerator StraightFunction(float time)
    {
        return ShowLook(time, 2);
    }

    public IEnumerator CuralFunction(float time)
    {
        return ShowLook(time, 3);
    }

    /// <summary>
    /// Tints every look, shown or not, so the colour stays when the look changes.
    /// </summary>
    public IEnumerator ColorHair(float time)
    {
        yield return new WaitForSeconds(time);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<SpriteRenderer>().color = mycolor;
        }
    }

    IEnumerator ShowLook(float time, int look)
    {
        yield return new WaitForSeconds(time);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i == look);
        }
    }
}
