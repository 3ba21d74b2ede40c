/*
 * These tests drive scene 1's extras through the World harness: clicks, waits, key presses and
 * slider moves, followed by checks on components, texts and the log. The first group exercises
 * what a player does: the UFO, rewarded and interstitial ads with the prize wheel, the shop,
 * sound, game speed, panels, the screenshot, the shuffle prize and the per-frame effects. The
 * second group pins down the rules beneath them, including the UFO's health growth, removing
 * double tap exactly once, wheel payouts, ad timing, the no-ads purchase and each product's grant.
 * Every test starts from a fresh World.Boot through Play, so no state carries between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests;

/// <summary>Scene 1's extras: the UFO, ads and the prize wheel, the shop, sound, speed,
/// panels, screenshot, shuffle and effects; then the rules they rest on.</summary>
public class ExtrasTests
{
    /// <summary>
    /// These three arrays run parallel to Res's order (picks through diamonds), so index k names,
    /// bases and seeds the same resource in AssertPrize.
    /// </summary>
    static readonly string[] PrizeNames = { "Picks", "Wood", "Water", "Stone", "Iron", "Gold", "Diamonds" };
    static readonly float[] BonusBase = { 1200, 1200, 1200, 200, 100, 32, 16 };
    static readonly float[] Start = { 100, 200, 300, 400, 500, 600, 700 };

    /// <summary>
    /// Boots the harness, starts a new game and waits two seconds for the scene to settle, then
    /// hands back the shared GameInformation that the scene reads and writes.
    /// </summary>
    static GameInformation Play()
    {
        World.Boot();
        World.Do("click NewGame", "wait 2");
        return World.Info;
    }

    /// <summary>
    /// Active is true only when the named object is found active, so a hidden or missing object
    /// both read as false.
    /// </summary>
    static bool Active(string name) { return Engine.FindActive(name) != null; }

    /// <summary>
    /// The harness returns the visible screen as one newline-separated string; trailing carriage
    /// returns are stripped so that whole lines such as "[WatchAd] (off)" can be matched with
    /// Contains.
    /// </summary>
    static string[] Shown() { return World.Do("show").Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); }

    /// <summary>Runs frames in 0.1 s steps until done holds, at most max seconds.</summary>
    static void WaitFor(Func<bool> done, float max)
    {
        // done is checked before every step, so a condition that already holds costs no frames;
        // the final Assert fails the test if max seconds passed without it holding.
        for (float t = 0; t < max && !done(); t += 0.1f) World.Do("wait 0.1");
        Assert.True(done());
    }

    static float[] Res(GameInformation i) { return new[] { i.pick, i.wood, i.water, i.stone, i.iron, i.gold, i.diamond }; }

    static void SetRes(GameInformation i, float v) { i.pick = i.wood = i.water = i.stone = i.iron = i.gold = i.diamond = v; }

    /// <summary>
    /// These are the same values as Start, so AssertPrize can tell which single resource the wheel
    /// changed.
    /// </summary>
    static void SetStart(GameInformation i) { (i.pick, i.wood, i.water, i.stone, i.iron, i.gold, i.diamond) = (100, 200, 300, 400, 500, 600, 700); }

    /// <summary>One resource grew from Start by its tier's amount, and the wheel shows it.</summary>
    static void AssertPrize(GameInformation info, bool bonus)
    {
        float[] after = Res(info);
        // Single throws unless exactly one resource differs from Start, so this also asserts that
        // the wheel paid one resource and no more.
        int k = Enumerable.Range(0, 7).Single(i => after[i] != Start[i]);
        // For example, a bonus on picks is round((100 + 1200) / 4) = 325, shown as "+++325 Picks";
        // a low-tier prize on picks is round((100 + 10) / 10) = 11, shown as "+11 Picks".
        int amount = Mathf.RoundToInt(bonus ? (Start[k] + BonusBase[k]) / 4 : (Start[k] + 10) / 10);
        Assert.Equal(Start[k] + amount, after[k]);
        Assert.Equal((bonus ? "+++" : "+") + amount + " " + PrizeNames[k], World.Find<SpinWheel>("PrizeWheel").prizeamounttext.text);
        Assert.Equal(bonus, Active("BonusPrize"));
    }

    static (int, int, int) PerClick(GameInformation i) { return (i.picksperclick, i.woodperclick, i.waterperclick); }

    static UFMTakeDamage Ufo() { return World.Find<UFMTakeDamage>("UFO"); }

    /// <summary>
    /// Taps until health reaches 0, with no limit on taps, so callers must make sure the UFO is
    /// present and tappable first.
    /// </summary>
    static void Defeat(UFMTakeDamage ufo) { while (ufo.health > 0) World.Do("click UFO"); }

    /// <summary>A rewarded ad with the given answer, the cooldown skipped; returns the log up to the prize.</summary>
    static string AdAndSpin(ShowResult result)
    {
        Advertisement.result = result;
        // Zeroing waitForNextAd skips the 60-second cooldown; the 0.1 s wait lets the manager
        // notice before the click, and 5.2 s covers the spin up to the prize.
        World.Find<AdManager>("AdManager").waitForNextAd = 0;
        return World.Logged("wait 0.1", "click WatchAd", "wait 5.2");
    }

    static List<string> MainStarTexts()
    {
        // Only direct children named "MainStar(Clone)" are read, in child order, so the list
        // follows purchase order; flying stars are left out.
        return World.Find<Transform>("StarHolder").Cast<Transform>().Where(t => t.name == "MainStar(Clone)")
            .Select(t => t.GetComponentInChildren<Text>().text).ToList();
    }

    // ---- What the player does ---------------------------------------------------------

    [Fact]
    public void UfoComesIsBeatenAndItsDoubleTapEnds()
    {
        GameInformation info = Play();
        info.picksperclick = 3; info.woodperclick = 2; info.waterperclick = 5;
        UFMTakeDamage ufo = Ufo();
        UFMmovetoPos move = ufo.GetComponent<UFMmovetoPos>();
        WavesUFM waves = ufo.GetComponent<WavesUFM>();

        // Within 12 s the UFO must arrive and sit exactly on a UFOTarget point, with moveToPos
        // back at 0.
        WaitFor(() => move.actualTarget != null && move.moveToPos == 0, 12f);
        Assert.StartsWith("UFOTarget", move.actualTarget.name);
        Assert.Equal(move.actualTarget.position, ufo.transform.position);
        WaitFor(() => waves.shrink == 2, 2f);   // one wave up to maxSize and back
        // After one wave the UFO stays about five seconds, then switches its target to a UFOAway
        // point; it returns to a target within 13 s.
        World.Do("wait 5.5");
        Assert.StartsWith("UFOAway", move.actualTarget.name);
        WaitFor(() => move.actualTarget.name.StartsWith("UFOTarget") && move.moveToPos == 0, 13f);

        World.Do("click UFO", "click UFO", "click UFO");
        // After three taps, health and the slider agree at 25, so the fourth tap is the defeat.
        Assert.Equal((25, 25f), (ufo.health, ufo.GetComponentInChildren<Slider>().value));
        World.Do("click UFO");
        string[] shown = Shown();
        // The defeat doubles every per-click yield, (3, 2, 5) becoming (6, 4, 10), and counts one
        // defeat.
        Assert.Equal((6, 4, 10, 1), (info.picksperclick, info.woodperclick, info.waterperclick, info.ufmdefeated));
        Assert.Contains("DoubleTapTimeLeft: DoubleTap: 24", shown);
        Assert.Contains("[UFO] (off)", shown);
        World.Do("click UFO");                  // a tap on the beaten UFO does nothing
        Assert.Equal(0, ufo.health);

        // The 24-second bonus ends just after 24.2 s, and the yields return exactly to their
        // pre-bonus values.
        Assert.Contains("DoubleTap Ended", World.Logged("wait 24.2"));
        Assert.Equal((3, 2, 5), PerClick(info));
        Assert.Contains("DoubleTapEnd: Double Tap is over", Shown());
        WaitFor(() => ufo.button.interactable, 12f);
        // The rearmed UFO has 110 health: its health after the rearm includes the 10 extra that
        // this defeat added.
        Assert.Equal(110, ufo.health);
    }

    [Fact]
    public void RewardedAdSpinsTheWheelAndPaysTheBonus()
    {
        GameInformation info = Play();
        AdManager ads = World.Find<AdManager>("AdManager");
        SpinWheel wheel = World.Find<SpinWheel>("PrizeWheel");
        // The ad button starts off because the rewarded-ad cooldown runs from the start of the
        // game, so the click shows nothing.
        World.Do("click WatchAd");             // still cooling down: no ad
        Assert.Contains("[WatchAd] (off)", Shown());
        Assert.Equal(0, Advertisement.shownCount);

        World.Do("wait 60");
        Assert.Contains("[WatchAd]", Shown());
        SetStart(info);
        Assert.Contains("Ad shown: rewardedVideo", World.Logged("click WatchAd"));
        // Starting the ad sets rewardplayer to 1, opens the wheel and turns the button off until
        // the next cooldown ends.
        Assert.Equal((1, true, false), (info.rewardplayer, wheel.gameObject.activeSelf, ads.adButton.interactable));

        World.Do("wait 5.2");
        AssertPrize(info, true);
        Assert.Contains("BonusPrize: Bonus prize!", Shown());
        float[] paid = Res(info);
        World.Do("wait 4");
        // Four seconds after the prize the wheel closes and both reward flags clear; the unchanged
        // resources show that the prize was paid once and not again when the wheel closed.
        Assert.Equal((false, 0, 0), (wheel.gameObject.activeSelf, info.rewardplayer, info.rewardplayerlow));
        Assert.Equal(paid, Res(info));          // paid once
    }

    [Fact]
    public void InterstitialPromptsWarnsAndShowsAnAdThenTheWheel()
    {
        GameInformation info = Play();
        var inter = World.Find<AdmanagerInterstitial>("AdmanagerInterstitial");
        var admob = World.Find<AdmobController>("AdmobController");
        // The AdmobController starts with one timed show; setting timer to 0.5 makes that show
        // happen during the next wait.
        Assert.Equal(1, admob.showTimes);
        admob.timer = 0.5f;

        // In both interstitial tests the prompt appears when the counter passes 205 during a wait:
        // here it goes from 205.5 to 204.5. With loveSent unset, the SendLove prompt appears
        // instead of the shop offer.
        inter.counterforads = 205.5f;
        World.Do("wait 1");
        Assert.Equal((true, false), (Active("SendLove"), Active("OfferIAP")));
        Assert.Equal((0, true), (admob.showTimes, admob.disableAds));   // its one timed show used
        World.Do("wait 1");
        Assert.Equal((0, false), (admob.showTimes, admob.disableAds));  // online again: nothing left to count

        // The warning panel appears once the counter passes 5, and the ad follows when it passes
        // 0; the counter then restarts just under 240.
        inter.counterforads = 5.5f;
        World.Do("wait 1");
        Assert.True(Active("AdWarningPanel"));
        string log = World.Logged("wait 4.6");
        Assert.Contains("Ad shown: video", log);
        Assert.Equal((false, true, 1), (Active("AdWarningPanel"), Active("PrizeWheel"), info.rewardplayer));
        Assert.InRange(inter.counterforads, 239f, 240f);

        // With loading held off, the counter runs out and no ad is shown; once loaded turns true,
        // the pending ad is shown exactly once and not again on later frames.
        int shown = Advertisement.shownCount;   // an ad slow to load is shown once when it comes
        Advertisement.loaded = false;
        inter.counterforads = 0.05f;
        World.Do("wait 0.5");
        Advertisement.loaded = true;
        World.Do("wait 0.1");
        Assert.Equal(shown + 1, Advertisement.shownCount);
    }

    [Fact]
    public void ShopRefusesUnpaidAndGrantsWithStarsWhenPaid()
    {
        GameInformation info = Play();
        ItemManager small = World.Find<ItemManager>("SmallAutoMinerEntry");
        Transform holder = World.Find<Transform>("StarHolder");
        World.Do("click OpenShop");
        int overcharge = info.overcharge;
        string log = World.Logged("click BuyOvercharge");
        // With payment not yet enabled, the store reports PaymentDeclined and the overcharge count
        // and star holder stay unchanged.
        Assert.Matches(@"OnPurchaseFailed: FAIL\. Product: '[\w.]+\.overcharge', PurchaseFailureReason: PaymentDeclined", log);
        Assert.Equal(overcharge, info.overcharge);
        Assert.Equal(0, holder.childCount);

        // PayForTests makes later purchases succeed for the rest of this test.
        UnityPurchasing.PayForTests();
        World.Do("click BuyAutoMinerIAP");
        Assert.Equal((1, 1), (small.count, info.autoMiner));
        Assert.Equal(new[] { "Bought \nSmall Auto Miner\n Mining +1/sec" }, MainStarTexts());
        World.Do("wait 3");
        // A flying star is present about three seconds after the purchase, and eleven seconds in,
        // every star has left the holder.
        Assert.Contains(holder.Cast<Transform>(), t => t.GetComponent<FlyingStarMy>());
        World.Do("wait 8");
        Assert.Equal(0, holder.childCount);
    }

    [Fact]
    public void MusicToggleAndVolumeSlider()
    {
        GameInformation info = Play();
        // The toggle switches the background music and all three tap sounds together.
        string[] sources = { "BackgroundMusic", "TapPick", "TapWood", "TapWater" };
        World.Do("click Musictoggle");
        Assert.All(sources, s => Assert.False(World.Find<AudioSource>(s).enabled));
        // While the sources are off, the label reads "Audio On", and while they are on it reads
        // "Audio Off".
        Assert.Contains("AudioOnOff: Audio On", Shown());
        World.Do("click Musictoggle");
        Assert.All(sources, s => Assert.True(World.Find<AudioSource>(s).enabled));
        Assert.Contains("AudioOnOff: Audio Off", Shown());

        World.Do("click ToggleVolume", "slide VolumeSlider 0.2");
        Assert.Equal((0.2f, 0.2f), (info.audioVolume, AudioListener.volume));
        World.Do("click ToggleVolume");
        // A second ToggleVolume hides the slider, so the slide is refused and the volume stays
        // 0.2.
        Assert.Contains("no active object", World.Do("slide VolumeSlider 0.9"));
        Assert.Equal(0.2f, AudioListener.volume);

        // The sound is turned off, then the game goes to the main menu and back; the sources are
        // still off after Continue, so the off state survives the scene reload.
        World.Do("click Musictoggle", "click QuitToMainMenu", "click Continue", "wait 2");   // off stays off
        Assert.All(sources, s => Assert.False(World.Find<AudioSource>(s).enabled));
        Assert.Contains("AudioOnOff: Audio On", Shown());
    }

    [Fact]
    public void FastForwardPauseAndShopPanel()
    {
        GameInformation info = Play();
        World.Do("click FastForward");
        Assert.Equal(2f, Time.timeScale);
        float before = info.adCountDown;
        World.Do("wait 1");
        // At timeScale 2, one second of waiting takes two seconds off adCountDown, within a small
        // float tolerance.
        Assert.InRange(before - info.adCountDown, 1.99f, 2.01f);
        World.Do("click FastForward");
        Assert.Equal(1f, Time.timeScale);

        World.Do("click PauseGame");
        before = info.adCountDown;
        World.Do("wait 1");
        // While paused, adCountDown does not move; ResumeGame brings the time scale back to 1.
        Assert.Equal(before, info.adCountDown);
        World.Do("click ResumeGame");
        Assert.Equal(1f, Time.timeScale);

        World.Do("click OpenShop");
        Assert.True(Active("IAPPanel"));
        World.Do("click CloseShop");
        Assert.False(Active("IAPPanel"));
    }

    [Fact]
    public void PanelsOpenAndClose()
    {
        Play();
        World.Do("click OpenCloseInfo");
        Assert.True(Active("InfoPanel"));
        World.Do("click OpenCloseInfo");
        Assert.False(Active("InfoPanel"));

        World.Find<Text>("HintWood").gameObject.SetActive(true);   // mixed states stay mixed
        // Each hint is flipped on its own, so Pick and Water, which were off, turn on while Wood
        // turns off.
        World.Do("click ToggleHints");
        Assert.Equal((true, false, true), (Active("HintPick"), Active("HintWood"), Active("HintWater")));

        World.Do("click ToggleScrollPanel");
        Assert.True(Active("ScrollPanel"));
        // Hiding the panel directly does not last, because the component sets its active state
        // from isOpen every frame.
        World.Find<Image>("ScrollPanel").gameObject.SetActive(false);
        World.Do("wait 0.1");
        Assert.True(Active("ScrollPanel"));     // driven by isOpen each frame

        Transform drop = World.Find<Transform>("DropDownContainer");
        World.Do("click OpenDropDown", "wait 0.5");
        // The dropdown scales its height over about half a second, up to nearly 1 and back down to
        // nearly 0.
        Assert.True(drop.localScale.y > 0.95f);
        World.Do("click OpenDropDown", "wait 0.5");
        Assert.True(drop.localScale.y < 0.05f);

        string[] tutorials = Enumerable.Range(1, 6).Select(i => "Tutorial" + i).ToArray();
        // All six tutorials are showing at the start of a new game, and one click closes them all.
        Assert.All(tutorials, t => Assert.True(Active(t)));
        World.Do("click CloseTutorials");
        Assert.All(tutorials, t => Assert.False(Active(t)));
    }

    [Fact]
    public void ScreenshotIsWritten()
    {
        Play();
        string file = Path.Combine(Application.persistentDataPath, "other.png");
        string before = ScreenShot.screenshotFilename;
        try
        {
            // The static filename is restored in finally, so the other tests see the default name
            // even if the click's assertion fails.
            ScreenShot.screenshotFilename = "other.png";   // the field names the file
            Assert.Contains("Screenshot Taken", World.Logged("click TakeScreenShot"));
        }
        finally { ScreenShot.screenshotFilename = before; }
        byte[] png = File.ReadAllBytes(file);
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png.Take(8).ToArray());
        // Only the file named by the field is written; no file appears under the default name.
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "screenshot.png")));
    }

    [Fact]
    public void ShuffleFillsItsLabelsAndPicksOne()
    {
        GameInformation info = Play();
        Shuffle shuffle = World.Find<Shuffle>("ShufflePrize");
        info.pick = 8; info.wood = 10;
        World.Do("click ShufflePrize");
        // The labels are full and halved stocks: picks 8 gives 8 and 4, and wood 10 gives 10 and
        // 5.
        string[] labels = { "8 Picks", "4 Picks", "10 Wood", "5 Wood" };
        Assert.Equal(labels, new[] { shuffle.picks.text, shuffle.halfpicks.text, shuffle.wood.text, shuffle.halfwood.text });
        Assert.Contains(shuffle.prize, labels);

        info.pick = 1000;
        var prizes = new HashSet<string>();
        // Thirty draws must land on all four labels at least once, and the halved label follows
        // the new stock, 1000 becoming 500.
        for (int i = 0; i < 30; i++) { World.Do("click ShufflePrize"); prizes.Add(shuffle.prize); }
        Assert.Equal("500 Picks", shuffle.halfpicks.text);
        Assert.Equal(new HashSet<string> { "1000 Picks", "500 Picks", "10 Wood", "5 Wood" }, prizes);
    }

    [Fact]
    public void EffectsRunEveryFrame()
    {
        GameInformation info = Play();
        // Castle level 1 and 100 picks and wood let the windmill be bought, and the paid
        // overcharge spawns the star that is tracked below.
        info.currentcastlelvl = 1; info.pick = 100; info.wood = 100;
        World.Do("click BuyWindmill");
        UnityPurchasing.PayForTests();
        World.Do("click OpenShop", "click BuyOvercharge", "wait 1");
        Transform star = World.Find<FlyingStarMy>("Star(Clone)").transform;

        // Each entry reads one value that a named effect script drives; the key is only used in
        // the failure message.
        Func<string, Transform> t = World.Find<Transform>;
        var reads = new Dictionary<string, Func<object>>
        {
            ["Blinking"] = () => t("BuildCastleArrow").localScale.x,
            ["ButtonBlink"] = () => World.Find<Image>("OpenShop").color,
            ["AlphaFading"] = () => World.Find<Image>("Clouds").color.a,
            ["GearSpin"] = () => t("WindmillGear").eulerAngles.z,
            ["ToolHit"] = () => t("PickaxeImages").localEulerAngles.z,
            ["UfoMove"] = () => t("BackgroundUFO").position.x,
            ["WavingMy"] = () => t("CastleFlag").localEulerAngles.z,
            ["FlyingStarMy"] = () => star.position.y,
            ["GradientImageMy"] = () => World.Find<Image>("Sky").color,
            ["GradientTextMy"] = () => World.Find<Text>("GameTitle").color,
            ["VideoAdBlink"] = () => World.Find<Text>("AdReady").fontStyle,
        };
        // Each set starts with the first reading and, after twelve 0.2 s steps, holds up to 13
        // values; boxed values compare with Equals, so an effect that never changes leaves a set
        // of one.
        var seen = reads.ToDictionary(r => r.Key, r => new HashSet<object> { r.Value() });
        for (int i = 0; i < 12; i++) { World.Do("wait 0.2"); foreach (var r in reads) seen[r.Key].Add(r.Value()); }
        Assert.All(seen, v => Assert.True(v.Value.Count > 1, v.Key + " did not change"));
    }

    // ---- The rules underneath ----------------------------------------------------------

    [Fact]
    public void UfoGainsTenHealthPerDefeatAndIsRearmedOnlyAfterADefeat()
    {
        GameInformation info = Play();
        info.picksperclick = 3;
        UFMTakeDamage ufo = Ufo();
        Slider slider = ufo.GetComponentInChildren<Slider>();
        Defeat(ufo);
        // Each defeat adds 10 to extrahealth, and the rearm sets health, slider maximum and slider
        // value to 100 plus that extra: 110 after one defeat and 120 after two.
        Assert.Equal(10, ufo.extrahealth);
        WaitFor(() => ufo.button.interactable, 13f);
        Assert.Equal((110, 110f, 110f), (ufo.health, slider.maxValue, slider.value));

        Defeat(ufo);                            // during the first bonus: no second doubling
        Assert.Equal(6, info.picksperclick);
        // A second defeat during the bonus restarts its time at 24 s, checked to one decimal
        // place, while the yields stay doubled once: 6 picks, not 12.
        Assert.Equal(24f, ufo.doubletapdurationleft, 1);
        Assert.Equal(20, ufo.extrahealth);
        WaitFor(() => ufo.button.interactable, 13f);
        Assert.Equal((120, 120f, 120f), (ufo.health, slider.maxValue, slider.value));
        // Waiting for the bonus to end leaves the UFO undefeated for this visit, so the single tap
        // below only hurts it.
        WaitFor(() => info.picksperclick == 3, 25f);

        World.Do("click UFO");                  // hurt, not beaten: the next visit keeps its health
        UFMmovetoPos move = ufo.GetComponent<UFMmovetoPos>();
        // The UFO must leave and come back; its health after the tap, 95, is kept across the visit
        // instead of being reset.
        WaitFor(() => move.moveToPosAway == 1, 20f);
        WaitFor(() => move.moveToPos == 1, 13f);
        Assert.Equal(95, ufo.health);
    }

    [Fact]
    public void DoubleTapIsRemovedOnceWhicheverSavePathRunsFirst()
    {
        // The app paused during the bonus, then the bonus's own end.
        GameInformation info = Play();
        info.picksperclick = 3; info.woodperclick = 2; info.waterperclick = 5;
        Defeat(Ufo());
        // The pause save already shows the base yields, and when the bonus time later runs out
        // they stay at base rather than being halved a second time.
        World.Do("pause");
        Assert.Equal((3, 2, 5), PerClick(info));
        World.Do("wait 25", "pause");
        Assert.Equal((3, 2, 5), PerClick(info));

        // The bonus's end, then leaving for the menu (main-menu save, then the scene's OnDestroy).
        WaitFor(() => Ufo().button.interactable, 13f);
        Defeat(Ufo());
        // Here the bonus ends by itself before the game leaves for the menu, and the later saves
        // do not remove it again.
        World.Do("wait 25", "click QuitToMainMenu", "wait 0.1");
        Assert.Equal((3, 2, 5), PerClick(info));

        // Leaving during the bonus: the main-menu save takes it away, OnDestroy not again.
        World.Do("click Continue", "wait 2");
        Defeat(Ufo());
        // During a bonus the yields are doubled, and the escape key's trip to the menu brings them
        // back to base once.
        Assert.Equal((6, 4, 10), PerClick(info));
        World.Do("key escape", "wait 0.1");
        Assert.Equal((3, 2, 5), PerClick(info));

        // The scene closed during the bonus with no save before: OnDestroy alone.
        World.Do("click Continue", "wait 2");
        Defeat(Ufo());
        // Loading scene 0 directly skips the menu save, so OnDestroy alone removes the bonus and
        // clears doubleTapRunning.
        SceneManager.LoadScene(0);
        World.Do("wait 0.1");
        Assert.Equal((3, 2, 5), PerClick(info));
        Assert.Equal(0, info.doubleTapRunning);
    }

    [Fact]
    public void WheelPaysTheBonusOrLowTierAndNothingAtZero()
    {
        GameInformation info = Play();
        SpinWheel wheel = World.Find<SpinWheel>("PrizeWheel");
        // Finished ads must pay the bonus tier and Skipped ads the low tier; each seed gives a
        // different roll, so different resources are covered.
        foreach (var (result, seed) in new[] { (ShowResult.Finished, 1), (ShowResult.Finished, 3), (ShowResult.Finished, 4),
            (ShowResult.Finished, 8), (ShowResult.Skipped, 2), (ShowResult.Skipped, 3) })
        {
            SetStart(info);
            UnityEngine.Random.InitState(seed);  // a few different rolls
            AdAndSpin(result);
            AssertPrize(info, result == ShowResult.Finished);
            // Four seconds close the wheel and clear the flags before the next round starts.
            World.Do("wait 4");
        }

        SetRes(info, 100f);
        // A failed ad logs the failure and shows the no-prize text, and the resources stay at 100.
        Assert.Contains("Ad Failed!!!", AdAndSpin(ShowResult.Failed));
        Assert.All(Res(info), r => Assert.Equal(100f, r));
        Assert.Equal("Sorry, No Prize This Time", wheel.prizeamounttext.text);
        World.Do("wait 4");

        // With every stock at -10, a low-tier prize is round((-10 + 10) / 10) = 0, so the wheel
        // shows the no-prize text instead of "+0".
        SetRes(info, -10f);                     // the low amount rounds to 0
        AdAndSpin(ShowResult.Skipped);
        Assert.Equal("Sorry, No Prize This Time", wheel.prizeamounttext.text);
        Assert.All(Res(info), r => Assert.Equal(-10f, r));
    }

    [Fact]
    public void RewardedAdWaitsSixtySecondsAndForTheLastRewardToBeUsed()
    {
        GameInformation info = Play();
        AdManager ads = World.Find<AdManager>("AdManager");
        World.Do("wait 60");
        Assert.True(ads.adButton.interactable);
        // Setting the counter to 19 makes this click the 20th wheel start, which raises the SPIN
        // IT achievement.
        info.achievementadvertiser = 19;
        World.Do("click WatchAd");
        Assert.Contains("AdCountDown: Seconds Left:60", Shown());
        Assert.Contains("AchievementName: ! SPIN IT !", Shown());   // the 20th wheel start
        World.Do("wait 30");
        Assert.Contains("AdCountDown: Seconds Left:30", Shown());
        // At 59.8 s of the 60 s countdown the button is still off, and by 60.1 s it is back on and
        // the countdown text is hidden.
        World.Do("wait 29.8");
        Assert.False(ads.adButton.interactable);
        World.Do("wait 0.3");
        Assert.True(ads.adButton.interactable);
        Assert.False(Active("AdCountDown"));

        // A low-tier reward that has not yet been spun keeps the button off, and the button
        // returns as soon as that flag clears.
        info.rewardplayerlow = 1;               // a reward not yet spun keeps it off
        World.Do("wait 0.1");
        Assert.False(ads.adButton.interactable);
        info.rewardplayerlow = 0;
        World.Do("wait 0.1");
        Assert.True(ads.adButton.interactable);
    }

    [Fact]
    public void InterstitialPromptWarningAndAdComeAtTheirTimes()
    {
        GameInformation info = Play();
        var inter = World.Find<AdmanagerInterstitial>("AdmanagerInterstitial");
        // After one second this counter is near 198.9, so it never passes 205 and no prompt
        // appears.
        inter.counterforads = 199.9f;           // past the window: no prompt
        World.Do("wait 1");
        Assert.False(Active("SendLove") || Active("OfferIAP"));

        info.loveSent = 1;                      // love sent: the shop offer instead
        inter.counterforads = 205.05f;
        World.Do("wait 0.1");
        Assert.Equal((true, false), (Active("OfferIAP"), Active("SendLove")));
        // The shop offer hides itself after about 30 seconds.
        World.Do("wait 30.2");
        Assert.False(Active("OfferIAP"));

        // From 5.2, the counter is still above 5 after 0.1 s, so there is no warning; after 0.3 s
        // in total it has passed 5 and the warning shows.
        inter.counterforads = 5.2f;
        World.Do("wait 0.1");
        Assert.False(Active("AdWarningPanel"));
        World.Do("wait 0.2");
        Assert.True(Active("AdWarningPanel"));

        Advertisement.result = ShowResult.Skipped;
        World.Do("wait 5");
        // A skipped interstitial sets only the low-tier flag, but the wheel still opens.
        Assert.Equal((0, 1, true), (info.rewardplayer, info.rewardplayerlow, Active("PrizeWheel")));
        // The spin and its close run out before the next case.
        World.Do("wait 9.5");

        Advertisement.result = ShowResult.Failed;
        inter.counterforads = 0.05f;
        // A failed interstitial is still counted as shown, 2 in total, but it opens no wheel.
        Assert.Contains("Ad shown: video", World.Logged("wait 0.1"));
        Assert.Equal((false, 2), (Active("PrizeWheel"), Advertisement.shownCount));
    }

    [Fact]
    public void AdsBoughtOffTurnTheAdPathsOffAndGiveTheRewardDirectly()
    {
        World.Boot();
        // noAds is set before NewGame, so the scene starts with the AdmobController inactive and
        // the interstitial manager disabled.
        World.Info.noAds = 1;
        World.Do("click NewGame", "wait 2");
        GameInformation info = World.Info;
        var inter = World.Find<AdmanagerInterstitial>("AdmanagerInterstitial");
        Assert.Equal((false, false), (Active("AdmobController"), inter.enabled));
        inter.counterforads = 0.5f;
        // With the interstitial manager disabled, its half-second counter never produces an ad in
        // a whole minute.
        World.Do("wait 60");
        Assert.Equal(0, Advertisement.shownCount);

        SetStart(info);
        // With ads bought off, WatchAd shows no ad but goes straight to the wheel and pays the
        // bonus tier.
        World.Do("click WatchAd", "wait 5.2");
        Assert.Equal(0, Advertisement.shownCount);
        AssertPrize(info, true);
        Assert.False(World.Find<AdManager>("AdManager").adButton.interactable);   // cooldown again

        // Bought mid-game: AdmobController goes at its next timed show.
        info = Play();
        var admob = World.Find<AdmobController>("AdmobController");
        // With two timed shows set up, one runs in 0.6 s, leaving 1; the noAds flag then switches
        // both ad paths off by the next show.
        admob.showTimes = 2;
        admob.timer = 0.5f;
        World.Do("wait 0.6");
        Assert.Equal(1, admob.showTimes);
        info.noAds = 1;
        World.Do("wait 5");
        Assert.Equal((false, false), (Active("AdmobController"), World.Find<AdmanagerInterstitial>("AdmanagerInterstitial").enabled));
    }

    [Fact]
    public void EachPaidProductGrantsItsItem()
    {
        GameInformation info = Play();
        UnityPurchasing.PayForTests();
        IAP iap = World.Find<IAP>("IAP");
        IapTool tool = World.Find<IapTool>("IAPPanel");
        World.Do("click OpenShop");

        int overcharge = info.overcharge;
        World.Do("click BuyOvercharge");
        Assert.Equal(overcharge + 1, info.overcharge);
        SetRes(info, 7);
        // The premium pack sets noAds, adds one overcharge, doubles every resource (7 to 14) and
        // hides its own button.
        World.Do("click BuyPremiumPack");
        Assert.Equal((1, overcharge + 2, false), (info.noAds, info.overcharge, Active("BuyPremiumPack")));
        Assert.All(Res(info), r => Assert.Equal(14f, r));
        // noAds is cleared so that BuyNoAds can be seen setting it again and hiding its own
        // button.
        info.noAds = 0;
        World.Do("click BuyNoAds");
        Assert.Equal((1, false), (info.noAds, Active("BuyNoAds")));

        // When a miner tier is full, the purchase goes to the next tier: medium after small, and
        // the advanced medium after that, with the panel's sprite following the index granted.
        iap.items[0].count = 3;                 // the small miner is full: the next one is granted
        World.Do("click BuyAutoMinerIAP");
        Assert.Equal((1, 1, false), (iap.items[1].count, info.autoMinerMedium, info.buyAutoMiner));
        Assert.Same(tool.minerSprites[1], tool.autoMiner.sprite);
        World.Do("click BuyHarvesterIAP");
        Assert.Equal((1, 1, false), (iap.itemswood[0].count, info.harvester, info.buyHarvester));
        iap.items[1].count = 3;
        World.Do("click BuyAutoMinerIAP");
        Assert.Same(tool.minerSprites[2], tool.autoMiner.sprite);
        // This button grants another small harvester, raising its count to 2.
        World.Do("click PurchaserBuyConsumable");
        Assert.Equal((2, false), (iap.itemswood[0].count, info.buyHarvester));

        // Each grant adds one main star with its own text, in purchase order; the second harvester
        // grant is not among them.
        Assert.Equal(new[]
        {
            "Bought \nOverCharge", "Bought \nPremium Pack", "Bought \nNo Ads \nEver Again",
            "Bought \nMedium Auto Miner\n Mining +3/sec", "Bought \nSmall Harvester\n Harvesting +1/sec",
            "Bought \nAdvanced Medium Auto Miner\n Mining +8/sec",
        }, MainStarTexts());
        // Restoring purchases is reported as unsupported on this platform.
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", World.Logged("click RestorePurchases"));
    }

    [Fact]
    public void UnpaidPurchasesAreRefusedAndGrantNothing()
    {
        GameInformation info = Play();
        SetRes(info, 100);
        IAP iap = World.Find<IAP>("IAP");
        World.Do("click OpenShop");
        int overcharge = info.overcharge;
        // Six unpaid clicks are made; the one-second wait lets any late grant show up before the
        // checks.
        string log = World.Logged("click BuyAutoMinerIAP", "click BuyHarvesterIAP", "click BuyOvercharge",
            "click BuyNoAds", "click BuyPremiumPack", "click PurchaserBuyConsumable", "wait 1");
        // The quote after some product names pins down where the product id ends in the message;
        // the line count below then requires exactly six declines, one for each click.
        foreach (string product in new[] { "buyitem'", "overcharge'", "noads'", "premiumpack'", "buyharvester" })
            Assert.Matches(@"OnPurchaseFailed: FAIL\. Product: '[\w.]+\." + product + @".*PurchaseFailureReason: PaymentDeclined", log);
        Assert.Equal(6, log.Split('\n').Count(l => l.Contains("PaymentDeclined")));
        // A declined purchase grants no miner or harvester, no overcharge, no noAds flag, no
        // resources and no star, and the no-ads and premium buttons stay visible.
        Assert.Equal(0, iap.items.Sum(m => m.count) + iap.itemswood.Sum(h => h.count));
        Assert.Equal((overcharge, 0), (info.overcharge, info.noAds));
        Assert.All(Res(info), r => Assert.Equal(100f, r));
        Assert.True(Active("BuyNoAds") && Active("BuyPremiumPack"));
        Assert.Equal(0, World.Find<Transform>("StarHolder").childCount);
    }
}
