// The jobs of the menu, the preloader and the scripts carried between levels: redirect, clean-up,
// cross-promotion, ads state and purchase, notification opt-out, exit and the main menu.
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test starts a new run through Play, so preference keys, console output and scene state come
/// only from that run; GoogleIAB and the feed file are the shared state that tests reset in finally
/// blocks.
/// </summary>
public class MenuTests
{
    /// <summary>From a new run, through the preloader and back to the menu with the feed loaded.</summary>
    static void BackInMenu()
    {
        Start("menu");
        // Nine seconds is past both the preloader's return to the menu (about 8.2 s) and the
        // following second in which the preloader key is removed.
        Wait(9);
        Assert.Equal("menu", Level);
    }

    [Fact]
    public void MenuRedirectsToThePreloaderOnceThenForgetsIt()
    {
        Start("menu");
        // Start has run the first frame, so this second frame shows the redirect has already
        // happened.
        Frame();
        Assert.Equal("preloader", Level);
        Wait(8.2f);
        Assert.Equal("menu", Level);
        // Right after the return the key is still set, so the menu skips the redirect; one second
        // later it is gone, so the next fresh menu redirects again.
        Assert.True(PlayerPrefs.HasKey("preloader"));
        Wait(1);
        Assert.Equal("menu", Level);
        Assert.False(PlayerPrefs.HasKey("preloader"));
    }

    [Fact]
    public void PreloaderMarksItselfAndDropsTheMenusCarriedObjects()
    {
        Start("menu");
        // The menu's carried objects exist on the first frame and are gone one frame later, once
        // the preloader has loaded and set its key.
        Assert.NotNull(GameObject.Find("exit"));
        Frame();
        Assert.True(PlayerPrefs.HasKey("preloader"));
        Assert.Null(GameObject.Find("exit"));
        Assert.Null(GameObject.Find("ui"));
    }

    [Fact]
    public void PreloaderShowsSixGamesAndOpensTheOneClicked()
    {
        Start("preloader");
        Wait(0.5f);
        // The six icons are checked in this order; the click at (0.7, 0.2) below lands on the
        // fifth one.
        for (int i = 0; i < 6; i++)
            Assert.NotNull(Drawn($"http://studio.example/icons/{new[] { "PenguinSlide", "RallyMountain", "TinyTanks", "CarrotFarm", "SkyHopper", "HarborCrane" }[i]}.jpg"));
        Click(0.7f, 0.2f);
        Assert.Contains("LogScreen Preloader: SkyHopper\nOpenURL market://details?id=com.studio.skyHopper", Printed);
        // After 0.5 s plus 8 s the preloader has handed control back to the menu.
        Wait(8);
        Assert.Equal("menu", Level);
    }

    [Fact]
    public void PromotionIconCyclesAndOpensItsInterstitial()
    {
        BackInMenu();
        // The first promoted game sits with its top-left corner at (0.8, 0.1); after 7.1 s the
        // next name in the list takes its place.
        Assert.True(At(Drawn("http://studio.example/icons/RallyMountain.jpg"), 0.8f, 0.1f));
        Wait(7.1f);
        Assert.Null(Drawn("http://studio.example/icons/RallyMountain.jpg"));
        Assert.NotNull(Drawn("http://studio.example/icons/TinyTanks.jpg"));

        Click(0.85f, 0.15f);
        Assert.NotNull(Drawn("http://studio.example/interstitials/TinyTanks.jpg"));
        // While the interstitial is open, time is stopped; closing it from its corner restarts
        // time and logs nothing.
        Assert.Equal(0, Time.timeScale);
        Click(0.95f, 0.05f);
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("Interstitial", Printed);

        Click(0.85f, 0.15f);
        // Clicking the interstitial's centre logs the screen and opens the store entry of the game
        // it shows.
        Click(0.5f, 0.5f);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("LogScreen Interstitial: TinyTanks\nOpenURL market://details?id=com.studio.tinyTanks", Printed);
    }

    [Fact]
    public void UnpaidRunShowsAds()
    {
        Start("menu");
        Assert.Equal(1, PlayerPrefs.GetInt("showAds"));
        Assert.DoesNotContain("DestroyBannerAd", Printed);
    }

    [Fact]
    public void PaidRunDropsTheBanner()
    {
        // The purchase is set before Start so the first menu frame already sees it; finally clears
        // it so later tests run unpaid.
        GoogleIAB.Instance().SetPurchase("noads", new GooglePurchase { purchaseState = 0 });
        try
        {
            Start("menu");
            Assert.Equal(0, PlayerPrefs.GetInt("showAds"));
            // Splitting on the marker yields one more piece than there are matches, so this
            // asserts exactly two banner removals.
            Assert.Equal(2, Printed.Split("ads: DestroyBannerAd").Length - 1);
            Assert.Null(Drawn("removeAds"));
        }
        finally
        {
            GoogleIAB.Instance().SetPurchase("noads", null);
        }
    }

    [Fact]
    public void RemoveAdsButtonAsksBillingAndStaysWhileUnpaid()
    {
        BackInMenu();
        Click(0.15f, 0.4f);
        Assert.Contains("billing: purchase noads", Printed);
        Wait(1);
        Assert.Equal(1, PlayerPrefs.GetInt("showAds"));
        // The button still shows in preGame at (0.06, 0.72), so it travels with the carried
        // objects while showAds stays 1.
        Click(0.8f, 0.7f);
        Frame();
        Assert.Equal("preGame", Level);
        Assert.True(At(Drawn("removeAds"), 0.06f, 0.72f));
    }

    [Fact]
    public void PurchaseFoundAfterTheClickDropsTheBanner()
    {
        BackInMenu();
        Click(0.15f, 0.4f);
        Wait(0.3f);
        // The purchase appears 0.3 s after the request, and two frames are enough for the menu to
        // notice it and drop the banner.
        GoogleIAB.Instance().SetPurchase("noads", new GooglePurchase { purchaseState = 0 });
        try
        {
            Frame();
            Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("showAds"));
            Assert.Contains("ads: DestroyBannerAd", Printed);
            Assert.Null(Drawn("removeAds"));
        }
        finally
        {
            GoogleIAB.Instance().SetPurchase("noads", null);
        }
    }

    [Fact]
    public void MenuKeySlidesTheNotificationPanel()
    {
        Start("preloader");
        Wait(1);
        // A y below -0.19 of the screen height means the panel is slid away; above -0.02 means it
        // has slid in.
        Assert.True(Drawn("back").rect.y < -0.19f * Screen.height);
        Key(KeyCode.Menu);
        Wait(1);
        Assert.True(Drawn("back").rect.y > -0.02f * Screen.height);
        // The opt-out sends an unregister request carrying this device's id, then the panel slides
        // away again.
        Click(0.2f, 0.02f);
        Assert.Contains($"WWW GET http://www.studio.example/gcm-unregister.php?device_id={SystemInfo.deviceUniqueIdentifier}&game=com.studio.worldCup2014", Printed);
        Wait(1);
        Assert.True(Drawn("back").rect.y < -0.19f * Screen.height);

        Key(KeyCode.Menu);
        Wait(1);
        // The other button only closes the panel.
        Click(0.2f, 0.15f);
        Wait(1);
        Assert.True(Drawn("back").rect.y < -0.19f * Screen.height);
    }

    [Fact]
    public void ExitAsksFirstShowsTheBannerAndQuitsOnYes()
    {
        BackInMenu();
        Key(KeyCode.Escape);
        // Escape stops time and asks the ads layer for an interstitial before the exit prompt is
        // drawn.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("ads: displayInterstital", Printed);
        Assert.NotNull(Drawn("backg"));
        Click(0.5f, 0.5f);
        Assert.Contains("LogScreen Banner: KeeperHero\nOpenURL market://details?id=com.studio.keeperHero", Printed);
        // This button restarts time without quitting; the corner button at (0.05, 0.05) opens the
        // prompt again, and (0.4, 0.05) quits.
        Click(0.55f, 0.05f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Host.Quitted);
        Click(0.05f, 0.05f);
        Assert.Equal(0, Time.timeScale);
        Click(0.4f, 0.05f);
        Assert.True(Host.Quitted);
    }

    [Fact]
    public void ExitWithTheBannerOffAsksPlainYesOrNo()
    {
        string file = Path.Combine(Path.GetDirectoryName(typeof(WWW).Assembly.Location), "www", "www.studio.example", "ads.php");
        string feed = File.ReadAllText(file);
        // Everything after the feed's last '|' becomes 0, which turns the banner off for this run.
        File.WriteAllText(file, feed.Substring(0, feed.LastIndexOf('|') + 1) + "0");
        try
        {
            BackInMenu();
            Click(0.05f, 0.05f);
            Frame();
            Assert.Equal(0, Time.timeScale);
            Assert.NotNull(Drawn("yes"));
            Assert.Null(Drawn("backg"));
            Click(0.5f, 0.5f);
            Assert.DoesNotContain("Banner", Printed);
            Click(0.55f, 0.05f);
            Frame();
            Assert.Equal(1, Time.timeScale);
            Assert.NotNull(Drawn("t"));
        }
        finally
        {
            // The feed file is shared, so its text is put back even when an assertion fails.
            File.WriteAllText(file, feed);
        }
    }

    [Fact]
    public void MainMenuOpensMoreGamesAndPlays()
    {
        BackInMenu();
        Click(0.2f, 0.7f);
        // More Games opens the store link before logging the screen, as the order in the output
        // shows.
        Assert.Contains("OpenURL http://www.cysavik.example/android.php\nLogScreen More Games", Printed);
        Click(0.8f, 0.7f);
        Frame();
        Assert.Equal("preGame", Level);
    }
}
