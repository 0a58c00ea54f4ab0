/*
 * Drags a sprite freely with the mouse: OnMouseDown stores how far the pointer sits from the
 * sprite at the sprite's screen depth, and OnMouseDrag adds that offset back so the sprite moves
 * without jumping. Dragging is ignored while IsDragable is false, and x, y and z all follow the
 * pointer's world point without clamping.
 */
using UnityEngine;

public class DragCurl : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public Vector3 selfposition;
	
	public float TimeToReactiveTheTool;
	public float TimePutTheToolBack;
	
	public Animator Cut1;
	public Animator Cut2;
	public Animator Cut3;
	
	public GameObject ToolInToolBar;
	
	
	
	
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
		}
	}
}
