/*
 * Adds a BoxCollider2D when enabled if none exists, then each frame, when Utility reports a began
 * touch on it, sends SendMessageToTraget to TragetObject.
 */
using UnityEngine;

public class ClickedDetactorAds : MonoBehaviour {
	
	public GameObject  TragetObject;
	public string SendMessageToTraget;
	void OnEnable () {
		if(!gameObject.GetComponent<BoxCollider2D>())
		{
			gameObject.AddComponent<BoxCollider2D>();
		}
	}
	
	
	void Update () {
		
		if (Utility.getTouched_Phase2D ()== TouchPhase.Began && Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
		{
			if(TragetObject != null)
			{
				TragetObject.SendMessage(SendMessageToTraget);
			}
		}
		
	}
}
