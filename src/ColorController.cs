/*
 * Copies one entry of selectedcolor into mycolor when HairColor gets an index from 0 to 6; any
 * other index leaves mycolor as it was.
 */
using UnityEngine;

public class ColorController : MonoBehaviour {
    public Color mycolor;
    public Color []selectedcolor;
	void Start () {
	
	}
	
	void Update () {
	
	}
/// <summary>
/// selectedcolor must be long enough for the index passed, e.g. HairColor(6) reads
/// selectedcolor[6], so seven entries cover every handled value.
/// </summary>
public void HairColor(int color)
    {

        if (color == 0)
        {
            mycolor = selectedcolor[0];
        }

        if (color == 1)
        {
            mycolor = selectedcolor[1];
        }
        if (color == 2)
        {
            mycolor = selectedcolor[2];
        }
        if (color == 3)
        {
            mycolor = selectedcolor[3];
        }
        if (color == 4)
        {
            mycolor = selectedcolor[4];
        }
        if (color == 5)
        {
            mycolor = selectedcolor[5];
        }
        if (color == 6)
        {
            mycolor = selectedcolor[6];
        }

    }
   public void ColorHair()
    {
       
    }
}
