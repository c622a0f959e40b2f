/*
 * Drives the game through Player as a user would, one typed command per frame, then checks printed
 * lines, shown objects and the balance text. xUnit makes a new instance per test, so each gets its
 * own Player and captured console. Statics persist across tests: the PlayerPrefs file,
 * ScoreMan.score, FB state, kept objects and the environment variable. Tests therefore set what
 * they read or compare relative to it.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so one collection: the engine's state is shared.
public class GameTests
{
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Field initializers run before the constructor body, so this Player's first Start frame
    /// prints before Console.SetOut below.
    /// </summary>
    Player player = new Player();

    public GameTests()
    {
        Console.SetOut(output);
        // Reset because a test switches to LinuxPlayer and the setting is static.
        Application.platform = RuntimePlatform.Android;
    }

    // Types the commands into the player and returns what they printed.
    string Play(params string[] commands)
    {
        // Clearing makes Play return only this call's output, so earlier frames can't satisfy a
        // Contains check.
        output.GetStringBuilder().Clear();
        Array.ForEach(commands, player.Step);
        return output.ToString();
    }

    void EnterMain(float rupees)
    {
        // Written before the new Player loads, so Main, entered by the click below, reads this
        // balance.
        PlayerPrefs.SetFloat("RUPEESAVE", rupees);
        player = new Player();
        Play("clickEarnMoney");
    }

    /// <summary>
    /// Single throws if no object or more than one has the name.
    /// </summary>
    bool Shown(string name) => player.objects.Single(o => o.name == name).activeSelf;

    /// <summary>
    /// Single needs exactly one Text among current objects, which holds in Main, where it is the
    /// balance.
    /// </summary>
    string Balance() => player.objects.SelectMany(o => o.components.OfType<Text>()).Single().text;

    [Fact]
    public void ExitPanelShowsTheMenuAndFiresTheTitleTrigger()
    {
        Assert.Contains("Animator: trigger title", Play("exitpanel"));
        Assert.False(Shown("startPanel"));
        Assert.All(new[] { "earnMoney", "redeem", "text1", "text2", "title" }, name => Assert.True(Shown(name)));
    }

    [Fact]
    public void DownloadOpensTheStorePage()
    {
        Assert.Contains("Application: open https://play.google.com/store/apps/details?id=", Play("Download"));
    }

    [Fact]
    public void EarnMoneyAndRedeemLoadTheirScenes()
    {
        // LoadLevel is applied at the end of the same frame, so scene is already updated when Play
        // returns.
        Play("clickEarnMoney");
        Assert.Equal("Main", player.scene);
        Play("RedeemMainButton");
        Assert.Equal("redeem", player.scene);
        // A fresh Player starts back in Start, where clickRedeem exists.
        player = new Player();
        Play("clickRedeem");
        Assert.Equal("redeem", player.scene);
    }

    [Fact]
    public void BackKeyReturnsFromMainAndQuitsFromStart()
    {
        // Escape parses as a KeyCode, so it is pressed for one frame; in Main it returns to Start
        // instead of quitting.
        Assert.DoesNotContain("Application: quit", Play("clickEarnMoney", "Escape"));
        Assert.Equal("Start", player.scene);
        Assert.Contains("Application: quit", Play("Escape"));
    }

    [Fact]
    public void MainShowsTheSavedBalanceStartsTheAdsAndSavesWhatIsEarned()
    {
        PlayerPrefs.SetFloat("RUPEESAVE", 1.5f);
        var printed = Play("clickEarnMoney");
        Assert.Equal("1.50", Balance());
        Assert.Contains("Admob: interstitial loaded", printed);
        Assert.Contains("Admob: Banner shown at TOP_CENTER", printed);
        // Start at 1.50, set1 pays 0.02; leaving and re-entering Main rereads the save and shows
        // 1.52, so the payout was stored.
        Play("set1", "Escape", "clickEarnMoney");
        Assert.Equal("1.52", Balance());
    }

    [Theory]
    [InlineData("set1", "0.02")]
    [InlineData("set2", "0.04")]
    [InlineData("set3", "0.05")]
    [InlineData("set4", "0.07")]
    [InlineData("set5", "0.09")]
    [InlineData("set6", "0.15")]
    [InlineData("set7", "1.00")]
    public void WatchingAStagesAdPaysItsAmountOnlyWhenAnAdIsReady(string stage, string balance)
    {
        EnterMain(0);
        // The first call shows the loaded interstitial, which leaves none ready, so the balance
        // holds one payment, e.g. set7 from 0 gives 1.00.
        Play(stage, stage);
        Assert.Equal(balance, Balance());
        Assert.False(Shown("adpanel"));
        Assert.True(Shown("lastText"));
    }

    [Fact]
    public void StagesUnlockAtTheirBalanceAndThirtyOffersRedeem()
    {
        var thresholds = new[] { 3f, 15f, 23f, 25f, 27f, 28f };
        for (var stage = 2; stage <= 7; stage++)
        {
            // Each stage is tried one cent below and then at its threshold, e.g. stage 2 stays
            // locked at 2.99 and unlocks at 3.
            EnterMain(thresholds[stage - 2] - 0.01f);
            Assert.True(Shown("s" + stage + "lock"));
            EnterMain(thresholds[stage - 2]);
            Assert.False(Shown("s" + stage + "lock") || Shown("s" + stage + "Text"));
        }
        // The last balance entered was 28, still under 30.
        Assert.False(Shown("redeemMainButt"));
        EnterMain(30);
        Assert.All(new[] { "adpanel", "lastText", "T1", "T2", "T3" }, name => Assert.False(Shown(name)));
        Assert.True(Shown("redeemMainButt"));
    }

    [Fact]
    public void ShareAndWaitPanelsOpenAndClose()
    {
        EnterMain(0);
        Play("OpenShare", "OpenWait");
        Assert.True(Shown("sharePanel") && Shown("waitPanel"));
        Play("CloseShare", "CloseWait");
        Assert.False(Shown("sharePanel") || Shown("waitPanel"));
    }

    [Fact]
    public void ShowVideoScoresOnlyWhenAnAdIsReady()
    {
        // The score is static and shared across tests, so only the increase is checked; the second
        // call finds no ready interstitial.
        var score = ScoreMan.score;
        Play("ShowVideo", "ShowVideo");
        Assert.Equal(score + 1, ScoreMan.score);
    }

    [Fact]
    public void EachStartLeavesFacebookInitialisedAndTheAppActivated()
    {
        // Static, so any earlier Start load could have set it; the next check shows activation
        // runs again when Start reloads.
        Assert.True(FB.IsInitialized);
        Assert.Contains("FB: app activated", Play("clickEarnMoney", "Escape"));
    }

    [Fact]
    public void FacebookMenusAnswerAsTheServiceDoesWithNobodySignedIn()
    {
        Environment.SetEnvironmentVariable("FB_APP_ID", "1234");
        // A label with spaces is neither a method nor a key, so the matching Button returns true;
        // drawn holds only the last frame's GUI.
        Play("Refresh Access Token");
        Assert.Contains("No access token to refresh: nobody is signed in", GUILayout.drawn);
        Play("Get App Link");
        Assert.Contains("No app link was opened", GUILayout.drawn);
        Assert.Contains("[Fetch Deferred App Link]", GUILayout.drawn);
        var printed = Play("Log FB App Event");
        Assert.Contains("FB: app event AchievementUnlocked Description=Clicked 'Log AppEvent' button", printed);
        Assert.Contains("Logged FB.AppEvent", GUILayout.drawn);
        Assert.Contains("You may see results showing up at https://www.facebook.com/analytics/1234", printed);
        // One more frame redraws the menus under a non-mobile platform, where the deferred-link
        // button is not drawn.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Play("");
        Assert.DoesNotContain("[Fetch Deferred App Link]", GUILayout.drawn);
    }
}
