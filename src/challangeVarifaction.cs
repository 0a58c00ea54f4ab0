/*
 * Grades a dress-up challenge for the level stored under the PlayerPrefs key "LevelNumber" and
 * sends the player to a success or fail screen. Start shows that level's challenge sprite and
 * clears "Stars". done or succedlevel then compares static GameManager selections, and how many of
 * the level's objects are active, with fixed targets and writes 0 to 3 into "Stars". One second
 * later GameCompleteScreen fills stars, pays coins and may raise "Pelrilix", or GameFailScreen
 * shows the fail panel. Next_Btn and okfail load "Selection"; PlayerPrefs carries the rest of the
 * state between scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class challangeVarifaction : MonoBehaviour
{
    /// <summary>
    /// One array per level; succedlevel reads only the array of the current level and counts how
    /// many of its objects have their own active flag set, so every entry of that array must be
    /// assigned.
    /// </summary>
    public GameObject[]  level1;
    public GameObject[]  level2;
    public GameObject[] level3;
    public GameObject[] level4;
    public GameObject[] level5;
    public GameObject[] level6;
    public GameObject[] level7;
    public GameObject[] level8;
    public GameObject[] level9;
    public GameObject[] level10;
    public GameObject[] level11;
    public GameObject[] level12;
    public GameObject[] level13;
    public GameObject[] level14;
    public GameObject[] level15;
    /// <summary>
    /// Static, so the value outlives a scene load: Next_Btn and okfail set it true just before
    /// loading "Selection", and Start sets it false again when this scene starts.
    /// </summary>
    public static bool IsSelection = false;
    /// <summary>
    /// StarFillingHandler switches entries 0, 1 and 2, so at least three are needed.
    /// </summary>
    public GameObject[] FillStars;
    public GameObject GameOverScreen;
    public GameObject GameComplete;
    public int[] NumberOfStarsForLevels;
    public Image ChallengeImg;
    /// <summary>
    /// Indexed by level number minus one in Start, so level 15 needs at least fifteen sprites.
    /// </summary>
    public Sprite[] ChallengeNo;
    /// <summary>
    /// Only its bool parameter "in" is read and flipped, by ImgReplace.
    /// </summary>
    public Animator img;
    /// <summary>
    /// Tally for succedlevel; after a grading it still holds the active-object count of that
    /// grading.
    /// </summary>
    int count;
    public Text Coinshow;
    public Text SuccedCoinshow;

    /// <summary>
    /// Level n shows ChallengeNo[n - 1], e.g. level 4 shows ChallengeNo[3]. A missing key reads as
    /// 0 through the default of PlayerPrefs.GetInt, and 0 or any value above 15 matches no branch,
    /// so the sprite set in the scene stays.
    /// </summary>
    void Start()
    {
        IsSelection = false;
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[0];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[1];


        }
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[2];


        }
        if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[3];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[4];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[5];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[6];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[7];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[8];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[9];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[10];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[11];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[12];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[13];

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {

            ChallengeImg.GetComponent<Image>().sprite = ChallengeNo[14];

        }
        // Clears a grade left by an earlier play; succedlevel clears it again before grading, so
        // each attempt is judged from 0.
        PlayerPrefs.SetInt("Stars", 0);
    }


    void Update()
    {
        // Rewritten every frame from PlayerPrefs, so coins added by StarFillingHandler show here
        // with no separate refresh.
        Coinshow.text = PlayerPrefs.GetInt("MyCoins").ToString();
    }

    /// <summary>
    /// Picks one level branch from "LevelNumber", then runs three independent checks in order; each
    /// match overwrites "Stars" rather than adding to it, so the last matching check decides.
    /// Example: if the star-1 and star-3 targets hold but not star-2, "Stars" ends at 3; if only
    /// the star-2 targets hold, it ends at 2 even though the star-1 condition failed.
    /// </summary>
    public void succedlevel()
    {
        // Each grading counts and scores afresh, so pressing done again is judged on what shows now.
        count = 0;
        // Starting from 0 means a level where no check matches, or a "LevelNumber" outside 1 to 15
        // that skips every branch, grades as 0 and goes to the fail screen.
        PlayerPrefs.SetInt("Stars", 0);

            if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {

            // activeSelf reads each object's own flag, so an object switched on under an inactive
            // parent still counts.
            for (int i = 0; i < level1.Length; ++i)
            {
                if (level1[i].activeSelf == true)
                {
                    count += 1;
                }
            }

            // Star 1 needs exactly seven active objects, not at least seven, plus the required
            // hair color index. Example: with nine objects in level1, seven active and HairColorNO
            // 0 give 1; eight active give nothing from this check.
            if (count == 7 && GameManager.HairColorNO == 0)
            {
                print("1 start");
                PlayerPrefs.SetInt("Stars", 1);
            }
            // Star 2 is judged only on these five GameManager values and does not depend on the
            // star-1 check above.
            if ((GameManager.HairStyle == 1) && (GameManager.Decore == 5) && (GameManager.BlushNo == 1) && (GameManager.Eyeshade == 5) && (GameManager.Lips == 3))
            {
                print("2start");
                PlayerPrefs.SetInt("Stars", 2);
            }
            // Star 3 checks six further values; being last, a match here sets 3 whatever the first
            // two checks found.
            if ((GameManager.LensNO == 5) && (GameManager.Lashes == 8) && (GameManager.Base == 0) && (GameManager.Jwelry == 5) && (GameManager.Dress == 2) && (GameManager.EyeBrow == 3))
            {
                print("3 start");
                PlayerPrefs.SetInt("Stars", 3);
            }
        }
           else if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                // Every later level repeats the level-1 pattern with its own array and target
                // values; only the numbers and the print calls differ between branches.
                for (int i = 0; i < level2.Length; ++i)
                {
                    if (level2[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 1)
            {
                PlayerPrefs.SetInt("Stars",1);
                print("1 start");
            }
                if ((GameManager.HairStyle == 0) && (GameManager.Decore == 1) && (GameManager.BlushNo == 5) && (GameManager.Eyeshade == 1) && (GameManager.Lips == 4))
            {
                PlayerPrefs.SetInt("Stars", 2);
                    print("2 start");
                }

                if ((GameManager.LensNO == 6) && (GameManager.Lashes == 0) && (GameManager.Base == 1) && (GameManager.Jwelry == 3) && (GameManager.Dress == 4) && (GameManager.EyeBrow == 1))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                    print("3 start");
                }
            }


            else if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                for (int i = 0; i < level3.Length; ++i)
                {
                    if (level3[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }
                if (count == 7 && GameManager.HairColorNO == 1)
                {
                    PlayerPrefs.SetInt("Stars", 1);

                }
                if ((GameManager.HairStyle == 0) && (GameManager.Decore == 10) && (GameManager.BlushNo == 0) && (GameManager.Eyeshade == 0) && (GameManager.Lips == 7))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 1) && (GameManager.Lashes == 7) && (GameManager.Base == 0) && (GameManager.Jwelry == 5) && (GameManager.Dress == 3) && (GameManager.EyeBrow == 7))
                {
                print("3 start");
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }


            else if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                for (int i = 0; i < level4.Length; ++i)
                {
                    if (level4[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 2)
                {
                print("1 start");
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 1) && (GameManager.Decore == 2) && (GameManager.BlushNo == 3) && (GameManager.Eyeshade == 10) && (GameManager.Lips == 5))
                {
                    print("2 start");
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 1) && (GameManager.Lashes == 7) && (GameManager.Base == 2) && (GameManager.Jwelry == 9) && (GameManager.Dress == 0) && (GameManager.EyeBrow == 1))
                {
                print("3 start");

                PlayerPrefs.SetInt("Stars", 3);
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                for (int i = 0; i < level5.Length; ++i)
                {
                    if (level5[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 3)
                {
                print("1 start");

                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 3) && (GameManager.Decore == 3) && (GameManager.BlushNo == 4) && (GameManager.Eyeshade == 2) && (GameManager.Lips == 9))
                {
                    print("2 start");
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 7) && (GameManager.Lashes == 2) && (GameManager.Base == 1) && (GameManager.Jwelry == 8) && (GameManager.Dress == 2) && (GameManager.EyeBrow == 2))
                {
                    print("3 start");
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }


            else if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                for (int i = 0; i < level6.Length; ++i)
                {
                    if (level6[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 0)
                {
                print("1 start");

                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 4) && (GameManager.Decore == 6) && (GameManager.BlushNo == 1) && (GameManager.Eyeshade == 3) && (GameManager.Lips == 2))
                {
                    print("2 start");
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 5) && (GameManager.Lashes == 3) && (GameManager.Base == 0) && (GameManager.Jwelry == 6) && (GameManager.Dress == 5) && (GameManager.EyeBrow == 5))
                {
                    print("3 start");
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                for (int i = 0; i < level7.Length; ++i)
                {
                    if (level7[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                // From this level on the branches set "Stars" without printing; the grading itself
                // is the same.
                if (count == 7 && GameManager.HairColorNO == 5)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 5) && (GameManager.Decore == 7) && (GameManager.BlushNo == 7) && (GameManager.Eyeshade == 5) && (GameManager.Lips == 7))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 3) && (GameManager.Lashes == 8) && (GameManager.Base == 0) && (GameManager.Jwelry == 8) && (GameManager.Dress == 1) && (GameManager.EyeBrow == 3))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                for (int i = 0; i < level8.Length; ++i)
                {
                    if (level8[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 1)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 1) && (GameManager.Decore == 8) && (GameManager.BlushNo == 1) && (GameManager.Eyeshade == 1) && (GameManager.Lips == 1))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 1) && (GameManager.Lashes == 1) && (GameManager.Base == 0) && (GameManager.Jwelry == 1) && (GameManager.Dress == 3) && (GameManager.EyeBrow == 1))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 9)
            {
                for (int i = 0; i < level9.Length; ++i)
                {
                    if (level9[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 0)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 3) && (GameManager.Decore == 9) && (GameManager.BlushNo == 3) && (GameManager.Eyeshade == 7) && (GameManager.Lips == 7))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 3) && (GameManager.Lashes == 6) && (GameManager.Base == 1) && (GameManager.Jwelry == 6) && (GameManager.Dress == 5) && (GameManager.EyeBrow == 3))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                for (int i = 0; i < level10.Length; ++i)
                {
                    if (level10[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 3)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 6) && (GameManager.Decore == 3) && (GameManager.BlushNo == 7) && (GameManager.Eyeshade == 7) && (GameManager.Lips == 9))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 2) && (GameManager.Lashes == 3) && (GameManager.Base == 0) && (GameManager.Jwelry == 8) && (GameManager.Dress == 1) && (GameManager.EyeBrow == 1))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }


            else if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {
                for (int i = 0; i < level11.Length; ++i)
                {
                    if (level11[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 0)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 4) && (GameManager.Decore == 5) && (GameManager.BlushNo == 4) && (GameManager.Eyeshade == 4) && (GameManager.Lips == 4))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 4) && (GameManager.Lashes == 4) && (GameManager.Base == 0) && (GameManager.Jwelry == 4) && (GameManager.Dress == 0) && (GameManager.EyeBrow == 4))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 12)
            {
                for (int i = 0; i < level12.Length; ++i)
                {
                    if (level12[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 3)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 2) && (GameManager.Decore == 2) && (GameManager.BlushNo == 5) && (GameManager.Eyeshade == 5) && (GameManager.Lips == 5))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 5) && (GameManager.Lashes == 5) && (GameManager.Base == 1) && (GameManager.Jwelry == 10) && (GameManager.Dress == 1) && (GameManager.EyeBrow == 6))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 13)
            {
                for (int i = 0; i < level13.Length; ++i)
                {
                    if (level13[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 0)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 6) && (GameManager.Decore == 6) && (GameManager.BlushNo == 3) && (GameManager.Eyeshade == 3) && (GameManager.Lips == 9))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 6) && (GameManager.Lashes == 6) && (GameManager.Base == 1) && (GameManager.Jwelry == 2) && (GameManager.Dress == 3) && (GameManager.EyeBrow == 7))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 14)
            {
                for (int i = 0; i < level14.Length; ++i)
                {
                    if (level14[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                if (count == 7 && GameManager.HairColorNO == 3)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 3) && (GameManager.Decore == 3) && (GameManager.BlushNo == 6) && (GameManager.Eyeshade == 6) && (GameManager.Lips == 3))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 3) && (GameManager.Lashes == 3) && (GameManager.Base == 0) && (GameManager.Jwelry == 3) && (GameManager.Dress == 4) && (GameManager.EyeBrow == 3))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 15)
            {
                for (int i = 0; i < level15.Length; ++i)
                {
                    if (level15[i].activeSelf == true)
                    {
                        count += 1;
                    }
                }

                // Level 15 is the highest number handled here and in Start; higher values skip
                // every branch.
                if (count == 7 && GameManager.HairColorNO == 4)
                {
                    PlayerPrefs.SetInt("Stars", 1);
                }
                if ((GameManager.HairStyle == 2) && (GameManager.Decore == 6) && (GameManager.BlushNo == 1) && (GameManager.Eyeshade == 3) && (GameManager.Lips == 7))
                {
                    PlayerPrefs.SetInt("Stars", 2);

                }
                if ((GameManager.LensNO == 5) && (GameManager.Lashes == 2) && (GameManager.Base == 1) && (GameManager.Jwelry == 4) && (GameManager.Dress == 3) && (GameManager.EyeBrow == 3))
                {
                    PlayerPrefs.SetInt("Stars", 3);
                }
            }
            // Reads back the grade just written; any value from 1 to 3 counts as success.
            if (PlayerPrefs.GetInt("Stars") > 0)
            {
                // Invoke finds the method by its name string, so renaming GameCompleteScreen or
                // GameFailScreen without updating these strings stops the screen from opening. The
                // one-second delay runs in scaled time, so it waits while Time.timeScale is 0.
                Invoke("GameCompleteScreen", 1);
            }
            else
            {
                Invoke("GameFailScreen", 1);
            }
      }
         /// <summary>
         /// Adds no steps of its own; it runs the same grading as calling succedlevel directly.
         /// </summary>
         public void done()
    {
        succedlevel();
    }

    /// <summary>
    /// Raises the "Pelrilix" value by one only when it is below the current level number. Example:
    /// "Pelrilix" 2 and level 3 gives 3. "Pelrilix" 5 and level 3 stays 5, so replaying an earlier
    /// level changes nothing.
    /// </summary>
    void UnloackLevels()
    {
        if (PlayerPrefs.GetInt("Pelrilix") < PlayerPrefs.GetInt("LevelNumber"))
        {
            PlayerPrefs.SetInt("Pelrilix", (PlayerPrefs.GetInt("Pelrilix") + 1));
        }
    }
    /// <summary>
    /// Runs StarFillingHandler before showing the panel so the filled stars and the new coin total
    /// are already set when it appears.
    /// </summary>
    public void GameCompleteScreen()
    {
        Debug.Log("GameComplete");
        StarFillingHandler();
        GameComplete.SetActive(true);
        // Runs after the coins are paid; it changes only "Pelrilix", while "LevelNumber" is
        // advanced by Next_Btn.
        UnloackLevels();


    }
    /// <summary>
    /// Shows as many of the first three FillStars as "Stars" says, hiding the rest, and adds 7, 11
    /// or 16 coins for 1, 2 or 3 stars. Example: 20 coins and 2 stars leave 31 in "MyCoins" and in
    /// SuccedCoinshow. A grade of 0 changes nothing.
    /// </summary>
    void StarFillingHandler()
    {
        // These are separate ifs on the same key, but only one value can match, so exactly one
        // branch runs for a grade of 1 to 3.
        if (PlayerPrefs.GetInt("Stars") == 1)
        {
            FillStars[0].SetActive(true);
            FillStars[1].SetActive(false);
            FillStars[2].SetActive(false);
            PlayerPrefs.SetInt("MyCoins", ((PlayerPrefs.GetInt("MyCoins")) + 7));
            SuccedCoinshow.text = PlayerPrefs.GetInt("MyCoins").ToString();
        }
        if (PlayerPrefs.GetInt("Stars") == 2)
        {
            FillStars[0].SetActive(true);
            FillStars[1].SetActive(true);
            FillStars[2].SetActive(false);
            PlayerPrefs.SetInt("MyCoins", ((PlayerPrefs.GetInt("MyCoins")) + 11));
            SuccedCoinshow.text = PlayerPrefs.GetInt("MyCoins").ToString();
        }
            if (PlayerPrefs.GetInt("Stars") == 3)
        {
            FillStars[0].SetActive(true);
            FillStars[1].SetActive(true);
            FillStars[2].SetActive(true);
            PlayerPrefs.SetInt("MyCoins", ((PlayerPrefs.GetInt("MyCoins")) + 16));
            SuccedCoinshow.text = PlayerPrefs.GetInt("MyCoins").ToString();
        }
    }
    /// <summary>
    /// Saves the grade under a key made from the level number minus one, then moves to the next
    /// level. Example: at level 3 with 2 stars, key "2" gets 2 and "LevelNumber" becomes 4 before
    /// "Selection" loads.
    /// </summary>
    public void Next_Btn()
    {
        PlayerPrefs.SetInt((PlayerPrefs.GetInt("LevelNumber") - 1).ToString(), PlayerPrefs.GetInt("Stars"));
        // Restores normal time before leaving, since Time.timeScale is global and persists across
        // scene loads.
        Time.timeScale = 1;
        // Must follow the save above, whose key is built from the old level number; okfail leaves
        // "LevelNumber" as it is.
        PlayerPrefs.SetInt("LevelNumber", (PlayerPrefs.GetInt("LevelNumber") + 1));
        IsSelection = true;
        SceneManager.LoadScene("Selection");
    }
    /// <summary>
    /// Flips the Animator bool "in" on each call; the print shows the value before the flip.
    /// </summary>
    public void ImgReplace()
    {
        print(img.GetBool("in"));
        if (img.GetBool("in") == true)
        {

            img.SetBool("in", false);

        }
        else
        {
            img.SetBool("in", true);

        }
    }
    /// <summary>
    /// Reached one second after a grade of 0; it leaves coins and "Pelrilix" as they are.
    /// </summary>
    public void GameFailScreen()
    {
        Debug.Log("Gamefail");
        GameOverScreen.SetActive(true);
        // Clears the grade after the panel is shown, so nothing from this failed attempt stays in
        // "Stars".
        PlayerPrefs.SetInt("Stars", 0);
    }
    /// <summary>
    /// Leaves "LevelNumber" unchanged, so after a fail the same level is still the current one when
    /// "Selection" loads.
    /// </summary>
    public void okfail()
    {
        IsSelection = true;
        SceneManager.LoadScene("Selection");
    }

}
