using UnityEngine;

public class MoreGamesCrossPromo : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Start runs once, so only the first activation is hidden; enabling it later keeps it
        // visible.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
