using UnityEngine;

public class PrivacyPanelPopup : MonoBehaviour
{
	// Start is called before the first frame update
	private void Start()
	{
		// Only AcceptOurPrivacyPolicy stores consent; until then the panel shows on every start.
		if (PlayerPrefs.GetInt("PrivacyPolicy", 0) == 1)
		{
			gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	private void Update()
	{
	}

	public void VisitWebsite()
	{
		Application.OpenURL(AdsIdsInitializer.privacy_policy);
	}

	public void AcceptOurPrivacyPolicy()
	{
		PlayerPrefs.SetInt("PrivacyPolicy", 1);
	}
}
