/*
 * Lets an add-on sprite be dragged inside a fixed box, and sends it back to where it started if it
 * has touched an object tagged face since it was last picked up. Start records the home position,
 * OnMouseDown and OnMouseDrag move the sprite, and OnMouseUp reads isUP, which the trigger
 * callback sets.
 */
using UnityEngine;

public class DragAdon : MonoBehaviour {
	/// <summary>
	/// Set once this add-on touches the face, until it is picked up again; each add-on has its own.
	/// </summary>
	public bool isUP = false;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public Vector3 selfposition;
	
	
	public bool IsDragable = true;
    // Use this for initialization
	void Start ()
    {
        isUP = false;
		selfposition = new Vector3 (transform.position.x , transform.position.y, transform.position.z);
    }
	
	void OnMouseDown()
	{
        
		if(IsDragable)
		{
            isUP = false;
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// offset keeps the grab point under the pointer, and screenPoint.z keeps the conversion at
		// the sprite's depth.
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
		// Example: a pointer world point of (2, 0.5) places the sprite at (1.27, 1, 0), since z is
		// always forced to 0.
		float cpox=Mathf.Clamp(curPosition.x,-1f,1.27f);
		float cpoy=Mathf.Clamp(curPosition.y,1f,3f);
		transform.position=new Vector3(cpox,cpoy,0);
		}
	}
	void OnMouseUp()
	{
        if (isUP)
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", selfposition.x, "y", selfposition.y, "islocal", false, "time", 1, "easetype", iTween.EaseType.easeInExpo, "delay", 0, "looptype", iTween.LoopType.none));
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        
        if (other.gameObject.tag == "face")
        {
            isUP = true ;
        }
    }
}
