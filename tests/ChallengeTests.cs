/*
 * Drives the challenge flow end to end through the host's text commands. A test picks a character
 * and level on the Selection screen, styles in the Salon, presses done, and then checks the result
 * panel, the stars, the coins and the saved PlayerPrefs. xUnit builds a new class instance for
 * each test, and Play's constructor resets the game's static fields and starts a new host, so
 * every test begins from a fresh game. Coins and level progress are seeded straight into
 * PlayerPrefs before any clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ChallengeTests : Play
    {
        /// <summary>
        /// Asks whether the named object's Button accepts clicks; these tests treat that flag as
        /// the difference between an open level or bought item and a locked one.
        /// </summary>
        static bool Open(string button)
        {
            return Get(button).GetComponent<Button>().interactable;
        }

        [Fact]
        public void ACharacterAndAnOpenLevelAreChosenAndALockedLevelIsNot()
        {
            // With this key at 1, Level2 is expected open and Level3 locked.
            PlayerPrefs.SetInt("Pelrilix", 1);
            Do("click Play");
            Assert.True(Open("Level2"));
            Assert.False(Open("Level3"));
            // A click on the locked Level3 must leave the game on the Selection scene.
            Do("click Level3");
            Assert.Equal("Selection", Engine.ActiveScene);
            // Character2 is clicked, yet CharacterNumber is expected to be 1, one less than the
            // button's number, while LevelNumber keeps the button's number 2.
            Do("click Character2", "click Level2");
            Assert.Equal("Salon", Engine.ActiveScene);
            Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
            Assert.Equal(1, LevelSelection.CharacterNumber);
            Assert.Equal("challenge1", Get("ChallengeImg").GetComponent<Image>().sprite.name);
        }

        /// <summary>
        /// Levels 4 and 12 want HairLeft2 and HairRight2 cut, HairBack1 straight, HairBack2 curly,
        /// the rest long; level 4 hair colour 2, level 12 colour 3.
        /// </summary>
        [Theory]
        [InlineData(4, 2)]
        [InlineData(12, 3)]
        public void TheWantedLooksAndColourGiveOneStarAndSevenCoins(int level, int colour)
        {
            // In the first test a value of 1 opens Level2, so level - 1 opens the tested level.
            // For level 4 the key starts at 3, and the last assertion expects 4 after the win.
            PlayerPrefs.SetInt("Pelrilix", level - 1);
            // Starting at 40 coins makes the reward visible: a one-star win must end at 47, a gain
            // of 7.
            PlayerPrefs.SetInt("MyCoins", 40);
            ToSalon(level: level);
            // The drop points match SalonTests: x -1.2 is HairLeft2, and x 1.8 is taken as
            // HairRight2. The wait of 3 lets the scissors return and become draggable before the
            // second drop.
            Do("click Scesor_Btn", "drag Scissors -1.2 1.5", "wait 3", "drag Scissors 1.8 1.5");
            // The straightener at -0.6 reaches HairBack1, the section the curler turns curly in
            // SalonTests.
            Do("click Straight_Btn", "drag Straightener -0.6 1.5");
            // The curler at 0.6 reaches HairBack2.
            Do("click curl_Btn", "drag Curler 0.6 1.5");
            // The HairColor button number is the level's wanted colour, 2 for level 4 and 3 for
            // level 12.
            Do("click spraycolor_Btn", "click HairColor" + colour, "wait 3", "click done", "wait 1.1");
            Assert.True(Shown("CompletePanel"));
            // Only the first star is lit, so the wanted hair alone scores one star.
            Assert.True(Shown("FillStar0"));
            Assert.False(Shown("FillStar1"));
            Assert.Equal(47, PlayerPrefs.GetInt("MyCoins"));
            // The complete panel's label must show the same total as the saved coins.
            Assert.Equal("47", Get("CompleteCoins").GetComponent<Text>().text);
            // A win moves the progress key up to the played level, which opens the next one.
            Assert.Equal(level, PlayerPrefs.GetInt("Pelrilix"));
        }

        [Fact]
        public void TheStyleAndMakeUpGiveTwoStarsAndNextShowsThemOnTheLevel()
        {
            // With no coins seeded, two stars end at 11 coins. The other tests expect 7 for one
            // star and 16 for three.
            ToSalon();
            Do("click BrushDecoration", "click BrushStyle1", "click DecorationOnButton", "click DecoSelect5");
            Do("click BlushOnButton", "click BlushONSelect1", "click EyeShadeOnButton", "click EyeShadeSelect5");
            Do("click LipstickOnButton", "click LipstickShadeSelect3", "click done", "wait 1.1");
            // Star indexes start at 0, so FillStar1 lit and FillStar2 dark means two stars.
            Assert.True(Shown("FillStar1"));
            Assert.False(Shown("FillStar2"));
            Assert.Equal(11, PlayerPrefs.GetInt("MyCoins"));
            // Next goes back to Selection with LevelNumber already advanced to 2.
            Do("click Next_Btn");
            Assert.Equal("Selection", Engine.ActiveScene);
            Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
            Assert.False(Shown("Level1Star0"));
            Assert.True(Shown("Level1Star1"));
            Assert.True(Shown("Level1Star2"));
            Assert.False(Shown("Level2Star2"));
            // The win also opens Level2, which a fresh game keeps locked.
            Assert.True(Open("Level2"));
        }

        [Fact]
        public void TheEyesJewelleryAndDressGiveThreeStarsAndSixteenCoins()
        {
            ToSalon();
            Do("click LensOnButton", "click LensShadeSelect5", "click LashEywOnButton", "click LashesShadeSelect8");
            Do("click BaseOnButton", "click BaseShadeSelect0", "click JwelryOnButton", "click JwelrySelect5");
            Do("click DressOnButton", "click DressColor2", "click EyeBrowButton", "click EyeBrowSelect3");
            Do("click done", "wait 1.1");
            // All three stars light up for the eyes, base, jewellery, dress and brow choices.
            Assert.True(Shown("FillStar0") && Shown("FillStar1") && Shown("FillStar2"));
            Assert.Equal(16, PlayerPrefs.GetInt("MyCoins"));
            // The star count of the last result is also saved under the Stars key.
            Assert.Equal(3, PlayerPrefs.GetInt("Stars"));
        }

        [Fact]
        public void NothingDoneFailsAndOkGoesBackToTheSameLevel()
        {
            ToSalon();
            // Pressing done with nothing changed shows the fail panel instead of the complete one
            // and grants no coins.
            Do("click done", "wait 1.1");
            Assert.True(Shown("FailPanel"));
            Assert.False(Shown("CompletePanel"));
            Assert.Equal(0, PlayerPrefs.GetInt("MyCoins"));
            // okfail returns to Selection with LevelNumber still 1 and progress still 0, so the
            // same level is played again.
            Do("click okfail");
            Assert.Equal("Selection", Engine.ActiveScene);
            Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
            Assert.Equal(0, PlayerPrefs.GetInt("Pelrilix"));
        }

        [Fact]
        public void ImgReplaceTogglesTheChallengePicture()
        {
            ToSalon();
            // The Animator is fetched once and its in flag is read after each click, so two clicks
            // must turn it on and then off.
            Animator picture = Get("ChallengeAnimator").GetComponent<Animator>();
            Do("click ImgReplace");
            Assert.True(picture.GetBool("in"));
            Do("click ImgReplace");
            Assert.False(picture.GetBool("in"));
        }

        [Fact]
        public void EnoughCoinsUnlockAnItemForGood()
        {
            // 25 coins pay for DressColor5 and leave 5, so the item costs 20.
            PlayerPrefs.SetInt("MyCoins", 25);
            ToSalon();
            Do("click DressOnButton");
            Assert.False(Open("DressColor5"));
            // The Lock object over the item takes the click and asks for confirmation before any
            // coins are spent.
            Do("click DressColor5Lock");
            Assert.True(Shown("VarificationPanel"));
            Do("click yes");
            Assert.True(Open("DressColor5"));
            Assert.Equal(5, PlayerPrefs.GetInt("MyCoins"));
            // Leaving for the menu and coming back rebuilds the Salon, so DressColor5 still being
            // open shows that the unlock outlives the scene.
            Do("click Home", "click Play", "click Character1", "click Level1", "click DressOnButton");
            Assert.True(Open("DressColor5"));
            Assert.False(Shown("DressColor5Lock"));
            // One purchase opens only its own item, and JwelrySelect10 stays locked.
            Assert.False(Open("JwelrySelect10"));
        }

        [Fact]
        public void TooFewCoinsShowNotEnoughCoins()
        {
            // With 29 coins JwelrySelect10 cannot be bought. NotEnoughCoins shows instead of the
            // confirmation, and the item stays locked.
            PlayerPrefs.SetInt("MyCoins", 29);
            ToSalon();
            Do("click JwelryOnButton", "click JwelrySelect10Lock");
            Assert.True(Shown("NotEnoughCoins"));
            Assert.False(Shown("VarificationPanel"));
            Assert.False(Open("JwelrySelect10"));
        }

        [Fact]
        public void AWatchedVideoUnlocksTheVideoItem()
        {
            ToSalon();
            // DressColor6 is locked behind a video instead of coins.
            Do("click DressOnButton", "click DressColor6Video");
            Assert.True(Shown("VideoPopup"));
            Do("wait 1", "click WatchVideo");
            // With no sequence saved, the video comes from the first network of order 0 in
            // MenuTests.
            Assert.True(Said("AdMob rewarded video: shown"));
            Assert.True(Open("DressColor6"));
            // After the video the item has no children left. The unlock is saved under a key made
            // of the scene, the item and the word Video, and no coins are spent.
            Assert.True(Get("DressColor6").transform.childCount == 0);
            Assert.Equal(1, PlayerPrefs.GetInt("SalonDressColor6Video"));
            Assert.Equal(0, PlayerPrefs.GetInt("MyCoins"));
            // Only the watched item opens, and DecoSelect10 stays locked.
            Assert.False(Open("DecoSelect10"));
        }

        [Fact]
        public void ThePaidUnlockAllOpensEveryItem()
        {
            // Makes the store approve payments in this test; without it a purchase is declined, as
            // MenuTests shows.
            UnityEngine.Purchasing.Store.PaysForTest = true;
            Do("click Shop", "click yes_unlockAll");
            Assert.Equal(1, PlayerPrefs.GetInt("UnlockAll"));
            ToSalon();
            // Coin-priced items, video-priced items and the other locked items all open once
            // UnlockAll is 1.
            foreach (string item in new[] { "DressColor5", "DressColor6", "JwelrySelect10", "DecoSelect10" })
            {
                Assert.True(Open(item));
            }
            Assert.False(Shown("DressColor5Lock"));
        }
    }
}
