/*
 * Unlocks toolbar items either by spending coins or after a rewarded video, and restores earlier
 * unlocks from PlayerPrefs at start. Start publishes the instance, then clears every icon if
 * UnlockAll is 1, and otherwise clears them item by item using a key made of the scene name plus
 * the icon name. UnlockItem and UnlockByVideo remember the clicked object in go. yes() then stores
 * that object's key, enables its parent Button, destroys it and adds coin to MyCoins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Economy : MonoBehaviour {
    public GameObject NotEnoughCoins;
    public GameObject[] VideosIcon;
    public GameObject[] LockIcons;
    public GameObject VarificationPanel;
    GameObject go;
    int coin;
    private static Economy Instance;
    #region GetSetInstance
    public static Economy instance
    {
        get
        {
            return Instance;
        }
    }
    #endregion
    // Use this for initialization
    void Start ()
    {
        // instance stays null until this Start runs.
        Instance = this;
        UnlockAll();
        UnlockStored(VideosIcon);
        UnlockStored(LockIcons);
    }

    /// <summary>
    /// Unlocks again the items whose scene-and-name key yes() stored on an earlier visit.
    /// </summary>
    void UnlockStored(GameObject[] icons)
    {
        for (int i = 0; i < icons.Length; i++)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so items that were never unlocked
            // stay locked; the stored key comes from the clicked object's name, so that name must
            // match the icon's name.
            if (PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + icons[i].name) == 1)
            {
                icons[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
                icons[i].SetActive(false);
            }
        }
    }

    public void UnlockAll()
    {
        for(int i = 0; i < VideosIcon.Length; i ++)
        {
            if (PlayerPrefs.GetInt("UnlockAll") == 1)
            {
                VideosIcon[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
                VideosIcon[i].SetActive(false);
            }
        }
        for (int i = 0; i < LockIcons.Length; i++)
        {
            if (PlayerPrefs.GetInt("UnlockAll") == 1)
            {
				LockIcons[i].transform.parent.gameObject.GetComponent<Button>().interactable = true;
                LockIcons[i].SetActive(false);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void UnlockItem(int Coins)
    {
        go = EventSystem.current.currentSelectedGameObject;
        coin = Coins;
        // Coins is a negative cost: with Coins -50 and MyCoins 30, 30 < 50 shows NotEnoughCoins,
        // while with MyCoins 80 the verification panel opens.
        if (PlayerPrefs.GetInt("MyCoins") < -1 * Coins)
        {
            NotEnoughCoins.SetActive(true);
        }
        else
        {
            VarificationPanel.SetActive(true);
        }
    }
    /// <summary>
    /// A video item: the clicked item is remembered, and the rewarded video's reward comes back
    /// here as VideoWatches.
    /// </summary>
    public void UnlockByVideo()
    {
        go = EventSystem.current.currentSelectedGameObject;
        WatchRewardedVideoCaller.callBackObject = gameObject;
    }

    void VideoWatches()
    {
        // Setting coin to 0 makes the UpdateCoins call in yes() leave the balance unchanged.
        coin = 0;
        yes();
    }

    public void yes()
    {
        PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + go.name, 1);
        go.transform.parent.gameObject.GetComponent<Button>().interactable = true;
        Destroy(go.gameObject);
        UpdateCoins(coin);
    }


    public void UpdateCoins(int coins)
    {
        int MyCoins;
        MyCoins = PlayerPrefs.GetInt("MyCoins");
        // Example: MyCoins 120 and coins -50 store 70.
        MyCoins = MyCoins + coins;
        PlayerPrefs.SetInt("MyCoins", MyCoins);
    }
}
