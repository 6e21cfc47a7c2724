/*
 * Drives two cooking games end to end through a scripted player and checks what they print. Each
 * test starts a game by name, feeds it semicolon-separated commands (tap, wait, back, touch,
 * event) and asserts on the console text the engine writes. It also checks the scene indexes,
 * PlayerPrefs values and button states left behind. Play resets the world and the captured text
 * before starting a game, while Then keeps the world and clears only the text, so a test can chain
 * steps within one game. Round and AssertExits build on Play to run whole rounds and to check
 * where each exit button leads.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every helper reads and clears the one output buffer, so assertions on output.ToString() see only
/// the text since the last Play or Then.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Burger commands from the pan up to the second sauce; Round fails on any refused tap, so each
    /// wait has to cover the delay before the next tool opens. The cheese round inserts "tap cis"
    /// between this and BurgerEnd.
    /// </summary>
    const string BurgerSteps = "tap panMove; wait 0.6; tap buns1; wait 0.6; tap buns2; wait 0.6; tap kompro; wait 5.1; "
        + "tap buns3; wait 0.5; tap buns4; wait 0.5; tap patties; wait 0.5; tap kompro2; wait 5.1; tap patties2; wait 0.6; "
        + "tap next1; wait 1; tap saos; wait 2.6; tap mustard; wait 2.6; tap patties3; wait 0.5; tap saos2; wait 2.6; ";
    /// <summary>
    /// Each side or drink is unlocked before it is picked. The final "wait 2.1" must appear only
    /// once, because a test swaps it out with string.Replace.
    /// </summary>
    const string BurgerEnd = "tap buns5; wait 1; tap next2; wait 1.2; tap unlockFries1; tap fries1; wait 1; tap next3; "
        + "tap unlockSoda; tap drink1; wait 1; tap nextAkhir; wait 2.1";
    /// <summary>
    /// Pizza commands up to the sauce; the American round adds three toppings after this, while the
    /// deluxe round goes straight on to PizzaEnd.
    /// </summary>
    const string PizzaSteps = "tap wota; wait 2.3; tap flour; wait 2.3; tap garem; wait 2.3; tap gula; wait 2.3; "
        + "tap zaitun; wait 2.3; tap n1; wait 0.5; tap aduk; wait 6.1; tap n2; wait 1.1; tap rata; wait 5.4; tap n3; wait 0.5; "
        + "tap saosin; wait 4.3; ";
    /// <summary>
    /// Starts at the cheese and runs through the sides and drinks, the same way as BurgerEnd.
    /// </summary>
    const string PizzaEnd = "tap kejuan; wait 1.1; tap n4; wait 6.5; tap n5; wait 3.6; tap unlockFries2; tap fries2; tap n6; "
        + "tap unlockCola; tap drink3; tap n7; wait 2.1";

    /// <summary>
    /// Never replaced; it is emptied through its StringBuilder so the redirected Console.Out keeps
    /// writing into the same object.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Captured before the constructor redirects output, so Dispose can put back the real console.
    /// </summary>
    readonly TextWriter console = Console.Out;

    public GameTests()
    {
        // xUnit builds a new instance for every test, but the world is static, so anything the
        // previous test left behind is cleared here.
        Engine.Clear();
        Console.SetOut(output);
    }

    /// <summary>
    /// Restores the console writer saved at construction.
    /// </summary>
    public void Dispose() => Console.SetOut(console);

    // Starts a game as the player does, then gives its commands; returns what they printed.
    string Play(string game, string commands)
    {
        // The world is cleared before the buffer and before Start, so startup output such as the
        // banner and the reminder lands in the returned text.
        Engine.Clear();
        output.GetStringBuilder().Clear();
        Player.Start(game);
        return Give(commands);
    }

    /// <summary>
    /// Continues the running game; only the text printed by these commands is returned.
    /// </summary>
    string Then(string commands)
    {
        output.GetStringBuilder().Clear();
        return Give(commands);
    }

    string Give(string commands)
    {
        // Trimming and dropping empty entries lets the step constants end in "; " and be
        // concatenated freely: "tap a; wait 1; " yields just "tap a" and "wait 1".
        foreach (var command in commands.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            Player.Command(command);
        }
        // Play and Then clear the buffer before calling this, so the whole buffer is exactly what
        // these commands printed.
        return output.ToString();
    }

    // Plays a round from the menu; every tap must go through.
    string Round(string game, string menuButton, string steps)
    {
        var text = Play(game, $"tap {menuButton}; {steps}");
        // Any refused, missing or unrecognised tap anywhere in the round fails the test.
        Assert.DoesNotMatch("is locked|is hidden|no button|unknown", text);
        return text;
    }

    void AssertExits(string game, string menuButton, string exits)
    {
        // Takes name and scene pairs: "cheese 2 big 3" taps cheese and expects scene 2, then
        // starts again and taps big and expects scene 3. An odd count of words throws on pairs[i +
        // 1].
        var pairs = exits.Split(' ');
        for (int i = 0; i < pairs.Length; i += 2)
        {
            // Every exit is tried from a fresh game, so the scene one exit loads does not affect
            // the next.
            Play(game, $"tap {menuButton}; tap {pairs[i]}");
            Assert.Equal(int.Parse(pairs[i + 1]), SceneManager.GetActiveScene().buildIndex);
        }
    }

    /// <summary>
    /// Includes inactive objects, so this finds buttons that GameObject.Find would miss; First
    /// throws if no button has the name.
    /// </summary>
    static Button ButtonOf(string name) => Object.FindObjectsOfType<Button>(true).First(b => b.name == name);

    /// <summary>
    /// Counts lines, not occurrences, so two matches on one line count once.
    /// </summary>
    static int Count(string text, string part) => text.Split('\n').Count(line => line.Contains(part));

    [Fact]
    public void BurgerMenuBringsTheChoiceInAndOut()
    {
        // The trailing newline keeps this from matching the ChooseOut line.
        Assert.Contains("animation choose: Choose\n", Play("burger", "tap play; wait 0.6"));
        Assert.Equal(1, PlayerPrefs.GetInt("MenuDepan"));
        Assert.Contains("animation choose: ChooseOut", Then("back"));
        Assert.Contains("animation choose: ChooseOut", Then("tap play; wait 0.6; tap back"));
        Assert.Contains("open https://play.google.com/store/apps/dev?id=DEVELOPER_ID", Then("tap moregames"));
        var text = Then("tap regular");
        // The banner is hidden before the next scene loads.
        Assert.Contains("hidden\nscene 1 loaded", text);
        AssertExits("burger", "play", "cheese 2 big 3");
    }

    [Fact]
    public void PizzaMenuBringsTheChoiceInAndAsksForAStoredPurchaseAgain()
    {
        Assert.Contains("animation cho: pilihanIn", Play("pizza", "tap play; wait 1"));
        Assert.Contains("animation cho: PilihanOut", Then("back"));
        Assert.Contains("animation cho: PilihanOut", Then("tap play; wait 1; tap back"));
        Assert.Contains("open https://play.google.com/store/apps/dev?id=DEVELOPER_ID", Then("tap moregames"));
        Assert.Contains("hidden\nscene 1 loaded", Then("tap american"));
        AssertExits("pizza", "play", "meat 2 deluxe 3");

        // The no-ads flag is stored and the menu scene reloaded; on load the store is asked for
        // the purchase again and refuses, yet the banner is still destroyed because the flag is
        // set.
        Play("pizza", "wait 0");
        PlayerPrefs.SetInt("noAdsEnable", 1);
        SceneManager.LoadScene(0);
        var text = Then("wait 0");
        Assert.Contains("purchase of noads2 refused", text);
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 destroyed", text);
    }

    [Fact]
    public void RegularBurgerRoundRunsFromThePanToTheReplayPrompt()
    {
        var text = Round("burger", "regular", BurgerSteps + BurgerEnd);
        // The newline after each index stops handDown1 from matching handDown10 to handDown12.
        Assert.All(Enumerable.Range(1, 12), i => Assert.Contains($"shown handDown{i}\n", text));
        Assert.EndsWith("sound Menang\nhidden nextAkhir\nbuttons: noads unlockFries2 unlockFries3 unlockLime unlockCola home replay cheese big\n"
            + "animation cus: PlayAgainReg\nbuttons: noads unlockFries2 unlockFries3 unlockLime unlockCola home replay cheese big\n", text);
        AssertExits("burger", "regular", "home 0 replay 1 cheese 2 big 3");
    }

    [Fact]
    public void CheeseBurgerRoundAddsTheCheeseAfterTheSecondSauce()
    {
        var text = Round("burger", "cheese", BurgerSteps + "tap cis; wait 1; " + BurgerEnd);
        Assert.Contains("shown handDown13\n", text);
        Assert.Contains("sound Menang", text);
        Assert.Contains("animation cus: PlayAgainCis", text);
        AssertExits("burger", "cheese", "home 0 replay 2 regular 1 big 3");
    }

    [Fact]
    public void AmericanFavoriteRoundRunsFromTheWaterToTheReplayPrompt()
    {
        var text = Round("pizza", "american", PizzaSteps + "tap peppin; wait 1.1; tap daging; wait 1.1; tap jamur; wait 1.1; " + PizzaEnd);
        Assert.Contains("animation api: OvenKelar", text);
        Assert.Contains("animation cos: AddOns", text);
        Assert.Contains("sound Menang", text);
        Assert.Contains("animation cos: PlayAgainAF", text);
        AssertExits("pizza", "american", "home 0 american 1 meat 2 deluxe 3");
    }

    [Fact]
    public void DeluxeCheeseRoundGoesFromTheSauceToTheCheese()
    {
        var text = Round("pizza", "deluxe", PizzaSteps + PizzaEnd);
        Assert.Contains("animation cos: PlayAgainAF", text);
        AssertExits("pizza", "deluxe", "home 0 american 1 meat 2 deluxe 3");
    }

    [Fact]
    public void EverySceneHasABannerHiddenWhenLeftAndARoundShowsInterstitials()
    {
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 shown at Bottom", Play("burger", "wait 0"));
        var text = Then("tap regular");
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 hidden\nscene 1 loaded\nbanner ca-app-pub-0000000000000000/0000000000 shown", text);
        // Five taps on fries1 after the unlock are enough for one interstitial.
        Assert.Contains("interstitial ca-app-pub-0000000000000000/1111111111 shown", Then("tap unlockFries1; tap fries1; tap fries1; tap fries1; tap fries1; tap fries1"));
    }

    [Fact]
    public void TheStoreRefusesTheNoAdsPurchase()
    {
        var text = Play("burger", "tap regular; tap noads");
        Assert.Contains("purchase of noads2 refused", text);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'noads2'", text);
        // A refused purchase leaves the flag at 0 and the unlock buttons active.
        Assert.Equal(0, PlayerPrefs.GetInt("noAdsEnable"));
        Assert.True(GameObject.Find("unlockFries1"));
    }

    [Fact]
    public void AWatchedVideoUnlocksItsFriesOrDrink()
    {
        var text = Play("burger", "tap regular; tap unlockLime");
        Assert.Contains("video rewardedVideo shown", text);
        Assert.Contains("hidden unlockLime", text);
        Assert.True(ButtonOf("drink2").interactable);
        // The unlock is also kept in PlayerPrefs.
        Assert.Equal(1, PlayerPrefs.GetInt("mnum2"));
        // ShowAd after a watch-video button has no object to reward: the video plays, nothing unlocks.
        var ads = Object.FindObjectsOfType<UnityAds>(false).Single();
        ads.ShowAd();
        Assert.False(ButtonOf("fries1").interactable);

        Play("pizza", "tap american");
        ads = Object.FindObjectsOfType<UnityAds>(false).Single();
        // Asking for a rewarded video alone leaves fries1 locked; the reward lands only once
        // ShowAd plays the video.
        ads.ShowRewardedAd(Camera.main.gameObject);
        Assert.False(ButtonOf("fries1").interactable);
        ads.ShowAd();
        Assert.True(ButtonOf("fries1").interactable);
        Assert.Null(GameObject.Find("unlockFries1"));
    }

    [Fact]
    public void ShareSendsAnIntentAndRateOpensTheStorePage()
    {
        Assert.Contains("intent android.intent.action.SEND text/plain android.intent.extra.SUBJECT=Whooa Make Your Own Pizza "
            + "android.intent.extra.TEXT=http://link.example/cooking-game Download for FREE!", Play("pizza", "tap share"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=", Then("tap rate"));
    }

    [Fact]
    public void TheMenuSchedulesAReminderSixHoursAhead()
    {
        // The TimeSpan text 06:00:00 is six hours.
        Assert.Matches(@"notification \d+ in 06:00:00: Let's Cook!: Everyone Loves Pizza", Play("burger", "wait 0"));
    }

    [Fact]
    public void ATouchLeavesAnEffectForTwoSeconds()
    {
        // The touch point (10, 20) gets a z of 1.
        Assert.Contains("instantiated TouchEffect(Clone) at (10, 20, 1)", Play("burger", "touch 10 20"));
        Assert.True(GameObject.Find("TouchEffect(Clone)"));
        // After 1.9 s the effect remains; 0.1 s more makes exactly 2 s, and it is gone.
        Then("wait 1.9");
        Assert.True(GameObject.Find("TouchEffect(Clone)"));
        Then("wait 0.1");
        Assert.Null(GameObject.Find("TouchEffect(Clone)"));
    }

    [Fact]
    public void OnlyTheFirstTapEffectIsKeptAcrossScenes()
    {
        Play("burger", "wait 0");
        var first = DontDestroyScript.instance;
        Then("tap regular; tap home");
        // Returning to the menu creates no second copy; the first instance is the only one alive.
        Assert.Equal(new[] { first }, Object.FindObjectsOfType<DontDestroyScript>(false));
        // The kept effect still spawns touches in a later scene.
        Assert.Contains("instantiated TouchEffect(Clone)", Then("tap regular; touch 1 2"));
    }

    [Fact]
    public void TheParticlesEventShowsTheParticles()
    {
        Assert.Contains("shown partikel", Play("pizza", "event Particles partikles"));
        Assert.True(GameObject.Find("partikel"));
    }

    [Fact]
    public void ALockedOrHiddenToolDoesNothing()
    {
        var text = Play("burger", "tap regular; tap buns1; tap next1; tap fries1");
        Assert.Contains("buns1 is locked", text);
        Assert.Contains("next1 is hidden", text);
        Assert.Contains("fries1 is locked", text);
        Assert.Contains("panMove is locked", Then("tap panMove; tap panMove"));
        // Then cleared the buffer, so output holds only the two panMove taps: the first plays the
        // animation and the second is refused.
        Assert.Equal(1, Count(output.ToString(), "animation Pen"));
        Assert.DoesNotContain("animation nampan", text);
    }

    [Fact]
    public void EveryFifthTapShowsAnInterstitialButNoneWithoutAds()
    {
        const string NineTaps = "tap fries1; tap fries1; tap fries1; tap fries1; tap fries1; tap fries1; tap fries1; tap fries1; tap fries1";
        // Nine taps give one interstitial at the fifth; the tenth tap in the next line brings the
        // second.
        Assert.Equal(1, Count(Play("burger", "tap regular; tap unlockFries1; " + NineTaps), "interstitial"));
        Assert.Equal(1, Count(Then("tap fries1"), "interstitial"));
        foreach (var round in new[] { "regular", "cheese" })
        {
            Play("burger", "wait 0");
            // The flag is set after the menu starts but before the round, and the round then shows
            // none.
            PlayerPrefs.SetInt("noAdsEnable", 1);
            Assert.Equal(0, Count(Then($"tap {round}; " + NineTaps), "interstitial"));
        }
    }

    [Fact]
    public void TheBackKeyWaitsForTheChoice()
    {
        // A back press 0.5 s after play (0.9 s for pizza) does nothing; 0.1 s later the choice
        // panel can be sent out.
        Assert.DoesNotContain("ChooseOut", Play("burger", "back; tap play; wait 0.5; back"));
        Assert.Contains("ChooseOut", Then("wait 0.1; back"));
        Assert.DoesNotContain("PilihanOut", Play("pizza", "back; tap play; wait 0.9; back"));
        Assert.Contains("PilihanOut", Then("wait 0.1; back"));
    }

    [Fact]
    public void ASceneChangeStopsTheStepsStillWaiting()
    {
        // Leaving the menu before the 0.6 s delay cancels the pending Choose animation.
        Assert.DoesNotContain("animation choose: Choose", Play("burger", "tap play; tap regular; wait 1"));
        // Tapping home before the last wait stops the replay prompt from appearing.
        Assert.DoesNotContain("animation cus: PlayAgainReg", Round("burger", "regular", BurgerSteps + BurgerEnd.Replace("wait 2.1", "tap home; wait 2.1")));
    }

    [Fact]
    public void TheSauceLeadsToTheToppingsOrStraightToTheCheese()
    {
        // The American sauce step opens the toppings, while the deluxe one opens the cheese
        // directly.
        Round("pizza", "american", PizzaSteps);
        Assert.True(ButtonOf("peppin").interactable);
        Assert.False(ButtonOf("kejuan").interactable);
        Round("pizza", "deluxe", PizzaSteps);
        Assert.False(ButtonOf("peppin").interactable);
        Assert.True(ButtonOf("kejuan").interactable);
    }

    [Fact]
    public void ACompletedPurchaseRemovesTheAdsAndOpensTheAddOns()
    {
        Play("burger", "tap regular");
        var unknown = new PurchaseEventArgs(new Product(new ProductDefinition("coins")));
        // An unknown product stays Pending and does not touch the flag.
        Assert.Equal(PurchaseProcessingResult.Pending, IAPManager.Instance.ProcessPurchase(unknown));
        Assert.Equal(0, PlayerPrefs.GetInt("noAdsEnable"));

        var noAds = new PurchaseEventArgs(new Product(new ProductDefinition(IAPManager.PRODUCT_NO_ADS)));
        // Buying no-ads sets the flag, destroys the banner, opens the add-ons and disables the ad
        // scripts on the camera.
        Assert.Equal(PurchaseProcessingResult.Complete, IAPManager.Instance.ProcessPurchase(noAds));
        Assert.Equal(1, PlayerPrefs.GetInt("noAdsEnable"));
        Assert.Contains("banner ca-app-pub-0000000000000000/0000000000 destroyed", output.ToString());
        AssertAddOnsOpen();
        Assert.False(Camera.main.GetComponent<GM>().enabled);
        Assert.False(Camera.main.GetComponent<AdsManager>().enabled);
        Assert.Null(GameObject.Find("GM"));

        // A round that starts with the purchase stored opens its add-ons at once.
        Then("tap replay");
        AssertAddOnsOpen();
    }

    /// <summary>
    /// Checks that every fries and drink button accepts taps and that no lock or ads button is
    /// active, whether it was destroyed or hidden.
    /// </summary>
    static void AssertAddOnsOpen()
    {
        Assert.All("fries1 fries2 fries3 drink1 drink2 drink3".Split(' '), name => Assert.True(ButtonOf(name).interactable));
        Assert.All("Ads unlockFries1 unlockFries2 unlockFries3 unlockSoda unlockLime unlockCola".Split(' '),
            name => Assert.Null(GameObject.Find(name)));
    }
}
