/*
 * Checks the main menu and the ad and purchase code reached from it. This covers the rate-us and
 * privacy popups over repeated menu loads, the single StartUp object, store purchases, and
 * rewarded videos across several ad networks. Results are observed in two ways: lines written into
 * Printed through Engine.Output, and calls that land on the object stored in
 * WatchRewardedVideoCaller.callBackObject. That object is a VideoReceiver, which counts them.
 * "load menu" loads the menu scene again, so tests that count visits repeat it.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Stands where Economy would: it hears what a rewarded video sends back.
    /// </summary>
    public class VideoReceiver : MonoBehaviour
    {
        /// <summary>
        /// The tests compare these counts with how many videos played or failed.
        /// </summary>
        public int Watched, Failed;

        /// <summary>
        /// No C# code calls these private methods; they are reached by name as Unity messages, so
        /// renaming them would stop the counts.
        /// </summary>
        void VideoWatches() { Watched++; }
        void RewardedVideoFailed() { Failed++; }
    }

    public class MenuTests : Play
    {
        /// <summary>
        /// Points the static callback field at a new receiver, so this test's ad results land on an
        /// object whose counts can be read.
        /// </summary>
        VideoReceiver Receiver()
        {
            VideoReceiver receiver = new GameObject("Receiver").AddComponent<VideoReceiver>();
            WatchRewardedVideoCaller.callBackObject = receiver.gameObject;
            return receiver;
        }

        [Fact]
        public void TheRateUsPopupShowsEveryThirdVisitUntilRatedAndOpensTheRatingLink()
        {
            // The popup is hidden on the first visit and after one reload, and it shows on the
            // third visit.
            Assert.False(Shown("RateUsPopup"));
            Do("load menu");
            Assert.False(Shown("RateUsPopup"));
            Do("load menu");
            Assert.True(Shown("RateUsPopup"));
            // After rating, three more loads never bring the popup back.
            Do("click RateUs");
            Assert.True(Said("OpenURL: https://example.com/hairsalon/rate"));
            Do("load menu", "load menu", "load menu");
            Assert.False(Shown("RateUsPopup"));
            Assert.Equal(4, PlayerPrefs.GetInt("ratePopupCount"));
        }

        [Fact]
        public void OnAndroidRatingOpensTheStorePage()
        {
            // The platform is switched before the menu is loaded twice, so the rate button opens
            // the store page and saves AppRate as 1.
            Application.platform = RuntimePlatform.Android;
            Do("load menu", "load menu", "click RateUs");
            Assert.True(Said("OpenURL: https://play.google.com/store/apps/details?id=com.example.hairsalon"));
            Assert.Equal(1, PlayerPrefs.GetInt("AppRate"));
        }

        [Fact]
        public void ThePrivacyPopupShowsUntilAcceptedAndLinksToTheWebsite()
        {
            // The privacy popup shows from the first start. Visiting the website does not stop it;
            // only Accept keeps it hidden on later loads.
            Assert.True(Shown("PrivacyPopup"));
            Do("click VisitWebsite");
            Assert.True(Said("OpenURL: https://example.com/hairsalon/privacy-policy"));
            Do("load menu");
            Assert.True(Shown("PrivacyPopup"));
            Do("click Accept", "load menu");
            Assert.False(Shown("PrivacyPopup"));
        }

        [Fact]
        public void TheMoreGamesPanelOpensFromItsButton()
        {
            Assert.False(Shown("MoreGamesPanel"));
            Do("click MoreGames");
            Assert.True(Shown("MoreGamesPanel"));
        }

        [Fact]
        public void LoadingTheMenuAgainMakesNoSecondStartUpObject()
        {
            // After a round trip to the Salon and back, exactly one StartUp object must exist, and
            // it must be the instance GeneralScript keeps statically.
            Do("load Salon", "load menu");
            Assert.Single(Engine.Objects, o => o.name == "StartUp");
            Assert.Same(GeneralScript._instance, Get("StartUp").GetComponent<GeneralScript>());
        }

        [Fact]
        public void AnUnpaidPurchaseFailsAndGrantsNothing()
        {
            // Without a paying store the purchase is declined. The failure is printed with the
            // product id and reason, RemoveAds stays 0, and the shop panel closes.
            Do("click Shop", "click yes_NoAd");
            Assert.True(Said("Purchase failed: com.example.hairsalon.removeads, PaymentDeclined"));
            Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
            Assert.False(Shown("InAppPanel"));
        }

        [Fact]
        public void APaidPurchaseGrantsWhatItsKeySays()
        {
            // Each product sets only its own key: buying remove-ads leaves UnlockAll at 0.
            UnityEngine.Purchasing.Store.PaysForTest = true;
            Do("click Shop", "click yes_NoAd");
            Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
            Assert.Equal(0, PlayerPrefs.GetInt("UnlockAll"));
            Do("click Shop", "click yes_unlockAll");
            Assert.Equal(1, PlayerPrefs.GetInt("UnlockAll"));
        }

        /// <summary>
        /// Each click plays the first network of the order that still has a video; with all four
        /// used up, there is none.
        /// </summary>
        [Theory]
        [InlineData(0, "AdMob rewarded video", "Unity Ads rewardedVideo", "AppLovin rewarded", "IronSource rewarded video")]
        [InlineData(1, "Unity Ads rewardedVideo", "AdMob rewarded video", "AppLovin rewarded", "IronSource rewarded video")]
        [InlineData(2, "AppLovin rewarded", "Unity Ads rewardedVideo", "AdMob rewarded video", "IronSource rewarded video")]
        [InlineData(3, "IronSource rewarded video", "Unity Ads rewardedVideo", "AdMob rewarded video", "AppLovin rewarded")]
        public void ARewardedVideoFollowsTheNetworkOrderAndFallsBack(int sequence, params string[] order)
        {
            // The saved sequence picks the network order that the rewarded-video requests follow.
            PlayerPrefs.SetInt("rewarded_ads_sequence", sequence);
            VideoReceiver receiver = Receiver();
            Do("wait 1", "click FreeVideo");
            // Five requests are one more than the four networks, so the last one must find no
            // video.
            for (int i = 0; i < 5; i++)
            {
                Do("click WatchVideo");
            }
            // The ": shown" suffix is 7 characters long. Substring drops it and leaves the network
            // names in the order they played, for comparison with the expected order.
            string[] shown = Printed.Where(l => l.EndsWith(": shown")).Select(l => l.Substring(0, l.Length - 7)).ToArray();
            Assert.Equal(order, shown);
            Assert.Equal(4, receiver.Watched);
            // Four videos reach the receiver and one failure does; that failure also leaves the
            // no-video toast as the last printed line.
            Assert.Equal(1, receiver.Failed);
            Assert.Equal("Toast: Sorry,No Video Available", Printed.Last());
        }

        [Fact]
        public void WithoutInternetThereIsNoVideo()
        {
            VideoReceiver receiver = Receiver();
            // "net off" cuts the connection before the request, so nothing is watched and the
            // no-internet toast is printed.
            Do("wait 1", "net off", "click FreeVideo", "click WatchVideo");
            Assert.True(Said("Toast: Sorry,No Internet Connection"));
            Assert.Equal(0, receiver.Watched);
        }

        [Fact]
        public void AnAppLovinRewardThatCannotBeReadIsReportedAndNotPassedOn()
        {
            VideoReceiver receiver = Receiver();
            // The message is split on pipes. Its middle field "lots" is not a number, so the
            // reward must not reach the receiver and an error line is printed.
            Get("StartUp").SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO|lots|coins");
            Assert.Equal(0, receiver.Watched);
            Assert.Contains(Printed, l => l.StartsWith("Error: function not set : "));
            // On a device whose numbers use a decimal comma, the reward still goes on.
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            (comma.NumberFormat.NumberDecimalSeparator, comma.NumberFormat.NumberGroupSeparator) = (",", " ");
            // The current culture is replaced by a clone of the invariant culture with a comma
            // decimal separator, and restored in finally. For "2.5" to be read under it, the
            // amount must be parsed without the current culture.
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = comma;
            try
            {
                Get("StartUp").SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO|2.5|coins");
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
            Assert.Equal(1, receiver.Watched);
        }

        [Fact]
        public void IronSourceLoadsAnInterstitialAtStartAndSendsItsRewardAndFailure()
        {
            VideoReceiver receiver = Receiver();
            Do("wait 1");
            // After a one-second wait an interstitial is already loaded.
            Assert.True(IronSource.Agent.isInterstitialReady());
            // The ad-test button delivers one reward. A direct showRewardedVideo call afterwards
            // ends in a failure callback and a toast.
            Do("click callIronRewarded");
            Assert.Equal(1, receiver.Watched);
            IronSource.Agent.showRewardedVideo();
            Assert.Equal(1, receiver.Failed);
            Assert.Equal("Toast: Rewarded Ad Failed", Printed.Last());
        }

        [Fact]
        public void WhenAdsAreRemovedIronSourceLoadsNoInterstitial()
        {
            // The prefs file holds one tab-separated key and value per line. A separate host
            // started from it begins with RemoveAds at 1, and the file is deleted after that host
            // has run one second.
            string prefs = Path.GetTempFileName();
            File.WriteAllText(prefs, "RemoveAds\t1\n");
            new GameHost(prefs).Wait(1);
            File.Delete(prefs);
            // With ads removed no interstitial loads, but a rewarded video is still available.
            Assert.False(IronSource.Agent.isInterstitialReady());
            Assert.True(IronSource.Agent.isRewardedVideoAvailable());
        }

        [Fact]
        public void EachButtonOfTheAdTestScreenShowsItsAd()
        {
            // Each ad-test button is clicked once after a one-second wait.
            Do("wait 1");
            foreach (string button in new[] { "interadmob", "rewardAdmob", "CallBaner", "callIronRewarded", "CallIronInter", "CallApplovinInt", "CallApplovinRew", "unityAds", "unityReard", "CBinterstitial" })
            {
                Do("click " + button);
            }
            // The first Chartboost click shows nothing; only a further wait and click brings the
            // interstitial.
            Assert.False(Said("Chartboost interstitial: shown"));
            Do("wait 1", "click CBinterstitial");
            string[] shown = { "AdMob interstitial", "AdMob rewarded video", "AdMob banner", "IronSource rewarded video", "IronSource interstitial", "AppLovin interstitial", "AppLovin rewarded", "Unity Ads video", "Unity Ads rewardedVideo", "Chartboost interstitial" };
            foreach (string ad in shown)
            {
                Assert.True(Said(ad + ": shown"), ad);
            }
            // The rewarded finish line is printed as well.
            Assert.True(Said("Ad Finished. Rewarding player..."));
        }

        [Fact]
        public void ATapOnTheAdBadgeSendsItsMessage()
        {
            // A tap at the origin misses the badge, while one at 1.5, -3 hits it and shows the
            // AppLovin interstitial.
            Do("wait 1", "tap 0 0");
            Assert.False(Said("AppLovin interstitial: shown"));
            Do("tap 1.5 -3");
            Assert.True(Said("AppLovin interstitial: shown"));
        }
    }
}
