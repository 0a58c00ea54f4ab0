/*
 * Builds the menu and Selection scenes. Menu adds the start-up object and each popup, whose button
 * children are bound to that popup component's methods. It also adds root buttons that open the
 * hidden panels, the ad test screen with one button per test method, an ad badge pointed at that
 * screen, and buttons that load the Selection and Tools scenes. Selection makes three character
 * buttons and fifteen level buttons, each level with its own star holder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using static Example.Kit;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// The start-up object (kept across scenes, once), the rate-us, privacy, more-games,
        /// in-app and rewarded-video popups, the ad test screen and a tappable ad badge.
        /// </summary>
        static void Menu()
        {
            // Seven components share this one object, and a new one is made each time Menu runs.
            GameObject startUp = Obj("StartUp");
            startUp.AddComponent<GeneralScript>();
            startUp.AddComponent<AdsIdsInitializer>();
            startUp.AddComponent<unityInApp>();
            startUp.AddComponent<AdmobInititializer>();
            startUp.AddComponent<LovinAdsInititializer>();
            startUp.AddComponent<IronSourceAdsIntitializer>();
            startUp.AddComponent<WatchRewardedVideoCaller>();

            GameObject rate = Obj("RateUsPopup");
            PopupForRateUs rateUs = rate.AddComponent<PopupForRateUs>();
            Button("RateUs", rate.transform, rateUs.RateUs);

            GameObject privacy = Obj("PrivacyPopup");
            PrivacyPanelPopup privacyPanel = privacy.AddComponent<PrivacyPanelPopup>();
            Button("VisitWebsite", privacy.transform, privacyPanel.VisitWebsite);
            // The lambda, not the component, hides the popup once the policy is accepted.
            Button("Accept", privacy.transform, () => { privacyPanel.AcceptOurPrivacyPolicy(); privacy.SetActive(false); });

            GameObject moreGames = Obj("MoreGamesPanel");
            moreGames.AddComponent<MoreGamesCrossPromo>();
            // The button is kept at the root, not inside the panel. GameHost.Click refuses objects
            // that are inactive in the hierarchy, so a root button can be pressed whatever state
            // the panel is in.
            Button("MoreGames", null, () => moreGames.SetActive(true));

            // The panel starts inactive, so the two purchase buttons under InAppCalling can't be
            // clicked until Shop activates it.
            GameObject inAppPanel = Obj("InAppPanel", null, 0, 0, false);
            InAppCalling inApp = Obj("InAppCalling", inAppPanel.transform).AddComponent<InAppCalling>();
            Button("yes_NoAd", inApp.transform, inApp.yes_NoAd);
            Button("yes_unlockAll", inApp.transform, inApp.yes_unlockAll);
            Button("Shop", null, () => inAppPanel.SetActive(true));

            GameObject videoPopup = VideoPopup();
            Button("FreeVideo", null, () => videoPopup.SetActive(true));

            GameObject adTest = Obj("AdTest");
            // Each button below has the name of the test method it calls, so click interadmob runs
            // interadmob.
            test screen = adTest.AddComponent<test>();
            screen.ext = Text("AdTestText", adTest.transform);
            Button("interadmob", adTest.transform, screen.interadmob);
            Button("rewardAdmob", adTest.transform, screen.rewardAdmob);
            Button("CallBaner", adTest.transform, screen.CallBaner);
            Button("callIronRewarded", adTest.transform, screen.callIronRewarded);
            Button("CallIronInter", adTest.transform, screen.CallIronInter);
            Button("CallApplovinInt", adTest.transform, screen.CallApplovinInt);
            Button("CallApplovinRew", adTest.transform, screen.CallApplovinRew);
            Button("unityAds", adTest.transform, screen.unityAds);
            Button("unityReard", adTest.transform, screen.unityReard);
            Button("CBinterstitial", adTest.transform, screen.CBinterstitial);

            ClickedDetactorAds badge = Obj("AdBadge", null, 1.5f, -3f).AddComponent<ClickedDetactorAds>();
            // The target is the ad test screen, and the message string is the name of one of its
            // test methods wired above.
            badge.TragetObject = adTest;
            badge.SendMessageToTraget = "CallApplovinInt";

            // Both scene names are ones that Scenes.Register maps to a builder.
            Button("Play", null, () => SceneManager.LoadScene("Selection"));
            Button("Tools", null, () => SceneManager.LoadScene("Tools"));
        }

        /// <summary>
        /// The confirmation popup that plays a rewarded video; it hides itself at start.
        /// </summary>
        static GameObject VideoPopup()
        {
            GameObject popup = Obj("VideoPopup");
            RewardedVideoPopupForConfirmation confirmation = popup.AddComponent<RewardedVideoPopupForConfirmation>();
            Button("WatchVideo", popup.transform, confirmation.ShowRewardedAd);
            return popup;
        }

        /// <summary>
        /// A button for each character and each level, each level with its three stars.
        /// </summary>
        static void Selection()
        {
            LevelSelection selection = Obj("Selection").AddComponent<LevelSelection>();
            for (int c = 0; c < 3; c++)
            {
                // The for loop's c is one variable shared by every lambda. Copying it gives each
                // button its own value, so Character1 calls SelectCharacter(0) instead of all
                // three seeing 3.
                int number = c;
                Button("Character" + (c + 1), selection.transform, () => selection.SelectCharacter(number));
            }
            // UnityEngine.UI isn't imported here, so the type is written in full. There are
            // fifteen slots, one per level.
            selection.Levels = new UnityEngine.UI.Button[15];
            selection.LevelStars = new StarsHandler[15];
            for (int i = 0; i < 15; i++)
            {
                // Levels are one-based: Level1 calls SelectLevel(1), whereas the character buttons
                // pass zero-based numbers.
                int level = i + 1;
                selection.Levels[i] = Button("Level" + level, selection.transform, () => selection.SelectLevel(level));
                StarsHandler stars = Obj("Level" + level + "Stars", selection.Levels[i].transform).AddComponent<StarsHandler>();
                // Each level gets three inactive stars, numbered from 0: Level3Star0 to
                // Level3Star2.
                stars.Stars = Objects("Level" + level + "Star", 3, stars.transform);
                selection.LevelStars[i] = stars;
            }
            Button("Menu", null, () => SceneManager.LoadScene("menu"));
        }
    }
}
