/*
 * Shows a star rating by switching the Stars objects on or off when Refresh is called.
 */
using UnityEngine;

public class StarsHandler : MonoBehaviour
{
    public GameObject[] Stars;
    public int NumberOfStars;
    // Start is called before the first frame update
    void Start()
    {   
        
    }
    /// <summary>
    /// Only 0 hides stars; 1 and 2 only switch stars on, from index 2 down, so going from 3 to 1
    /// leaves stars 0 and 1 showing. Other values change nothing, and Stars needs at least three
    /// entries.
    /// </summary>
    public void Refresh()
    {
        if(NumberOfStars==0)
        {
            Stars[0].SetActive(false);
            Stars[1].SetActive(false);
            Stars[2].SetActive(false);
        }
        if (NumberOfStars == 1)
        {
            Stars[2].SetActive(true);
        }
        if (NumberOfStars == 2)
        {
            Stars[1].SetActive(true);
            Stars[2].SetActive(true);
        }
        if (NumberOfStars == 3)
        {
            
            Stars[0].SetActive(true);
            Stars[1].SetActive(true);
            Stars[2].SetActive(true);
        }
    }
}
