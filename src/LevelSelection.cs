using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The "Selection" screen: the character and the level are chosen here. A level is open once the
/// one before it is passed ("Pelrilix" counts the levels passed), and each level shows the stars
/// that Next_Btn saved under its number minus one.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    public static int CharacterNumber;
    public Button[] Levels;
    public StarsHandler[] LevelStars;

    void Start()
    {
        for (int i = 0; i < Levels.Length; i++)
        {
            Levels[i].interactable = i <= PlayerPrefs.GetInt("Pelrilix");
            LevelStars[i].NumberOfStars = PlayerPrefs.GetInt(i.ToString());
            LevelStars[i].Refresh();
        }
    }

    public void SelectCharacter(int number)
    {
        CharacterNumber = number;
    }

    public void SelectLevel(int level)
    {
        PlayerPrefs.SetInt("LevelNumber", level);
        SceneManager.LoadScene("Salon");
    }
}
