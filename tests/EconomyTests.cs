/*
 * Drives the game's economy scene end to end through World and Engine: each test boots a fresh
 * launch, reaches scene 1 through the menu, then acts with World.Do commands (click, wait, key,
 * pause, show) and checks both the shared GameInformation fields and the label text that `show`
 * prints. Resources are usually set on Info directly rather than earned, and a short wait follows
 * so the scene's own updates refresh labels and colours before they are read. Shop entries are
 * read by reflection over their public fields, so the expected price strings follow the field
 * order in Fields. Tests that save use a folder from World.NewDataPath and boot again on it to see
 * what a new launch loads. Every test ends by asserting that the engine logged no errors.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The game's economy (scene 1): taps, shop entries, windmills, castle, achievements, save and back to the menu.</summary>
    public class EconomyTests
    {
        /// <summary>
        /// Read anew on each use, so after World.Boot the tests act on whatever World.Info holds
        /// then.
        /// </summary>
        static GameInformation Info { get { return World.Info; } }

        /// <summary>A new launch, New Game (Yes when a save exists), in scene 1 ~0.6 s before its next per-second tick.</summary>
        static void Play(string dataPath = null)
        {
            World.Boot(dataPath);
            World.Do("click NewGame");
            // Checked rather than clicked blindly, since a click on a name with no active object
            // only returns a message and changes nothing.
            if (Visible("Yes")) World.Do("click Yes");
            World.Do("wait 2", "wait 0.4");
            // SaveUpgrades serves as the sign that scene 1 is up; failing here means the menu
            // never handed over.
            Assert.True(Visible("SaveUpgrades"));
        }

        /// <summary>The text `show` prints for a label, or null when it is not on screen.</summary>
        static string Shown(string name)
        {
            // Each line of `show` reads as label name, colon, space and text; carriage returns are
            // trimmed so the match also works with Windows line ends, and the first matching line
            // wins.
            string prefix = name + ": ";
            return World.Do("show").Split('\n').Select(l => l.TrimEnd('\r'))
                .Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).FirstOrDefault();
        }

        /// <summary>
        /// An inactive object and a missing one both count as not visible.
        /// </summary>
        static bool Visible(string name) { return Engine.FindActive(name) != null; }

        static void Give(float amount)
        {
            // One amount for all seven resources, so any entry's resource costs are met at once;
            // energy and castle level are separate checks that the tests set on their own.
            Info.pick = Info.wood = Info.water = Info.stone = Info.iron = Info.gold = Info.diamond = amount;
        }

        static void Clicks(string name, int times)
        {
            for (int i = 0; i < times; i++) World.Do("click " + name);
        }

        /// <summary>
        /// The order here is the order of the numbers in the strings Prices returns; fields a type
        /// lacks are left out, so a miner shows seven numbers and the pump three.
        /// </summary>
        static readonly string[] Fields = { "count", "pickcost", "woodcost", "stonecost", "ironcost", "goldcost", "diamondcost", "cost", "tickValue" };

        /// <summary>A shop entry's count and prices (the pump: count, cost, tick), with its name and cost labels if asked.</summary>
        static string Prices(Component entry, bool labels = false)
        {
            // tickValue is kept only for ItemManagerWater; the miners and harvesters have one too,
            // but their price strings leave it out and the save test reads it separately.
            var fields = Fields.Select(f => entry.GetType().GetField(f)).Where(f => f != null && (f.Name != "tickValue" || entry is ItemManagerWater));
            string text = string.Join(" ", fields.Select(f => f.GetValue(entry)));
            if (!labels) return text;
            // With labels the string also carries the entry's object name and the text of its cost
            // labels, so a reload must restore what is shown as well as the fields.
            Text[] costs = (Text[])entry.GetType().GetField("costs").GetValue(entry);
            return entry.gameObject.name + " " + text + " " + string.Join(",", costs.Select(t => t.text));
        }

        static Component[] ShopEntries()
        {
            // Per object the five component kinds are taken in this fixed order and nulls dropped;
            // the save test compares these arrays position by position, so it relies on
            // Engine.Objects listing the scene in the same order after a reload.
            return Engine.Objects.SelectMany(o => new Component[] { o.GetComponent<ItemManager>(), o.GetComponent<ItemManagerWood>(),
                o.GetComponent<UpgradeManager>(), o.GetComponent<UpgradeManagerWood>(), o.GetComponent<ItemManagerWater>() }).Where(c => c != null).ToArray();
        }

        // ---- What the player does -------------------------------------------------------------

        [Fact]
        public void TappingTheRockMinesPicksAndWithAPickaxeOre()
        {
            Play();
            // picksperclick starts at 1, so three taps give three picks.
            Clicks("TapPick", 3);
            Assert.Equal((3f, "3"), (Info.pick, Shown("PickAmount")));
            Assert.True(Visible("PickFloater(Clone)"));
            // The floater spawned by a tap is gone within three seconds.
            World.Do("wait 3");
            Assert.False(Visible("PickFloater(Clone)"));

            Clicks("TapPick", 20);                                  // no pickaxe: never ore
            Assert.Equal(0, Info.stone);
            // Setting the flag directly adds no picks per click, so the total is 3 + 20 + 20 = 43,
            // and the stone label must match Info.stone whatever it came to.
            Info.woodenpickaxe = 1;
            Clicks("TapPick", 20);
            Assert.True(Info.stone > 0);
            Assert.Equal((43f, Info.stone.ToString()), (Info.pick, Shown("StoneAmount")));

            Info.pick = 1234567;
            // Large amounts are shortened to three significant digits with a suffix: 1234567 shows
            // as 1.23 M.
            World.Do("wait 0.1");
            Assert.Equal("1.23 M", Shown("PickAmount"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void TappingTheTreeAndTheWellAddWoodAndWaterPerClick()
        {
            Play();
            Clicks("TapWood", 2);
            Clicks("TapWater", 3);
            Assert.Equal((2f, 3f), (Info.wood, Info.water));
            Assert.True(Visible("WoodFloater(Clone)") && Visible("WaterFloater(Clone)"));

            // With per-click values of 4 and 5, one more tap of each gives 2 + 4 = 6 wood and 3 +
            // 5 = 8 water.
            Info.woodperclick = 4; Info.waterperclick = 5;
            World.Do("click TapWood", "click TapWater");
            Assert.Equal((6f, 8f), (Info.wood, Info.water));
            Assert.Equal(new[] { "6", "8", "4", "5" }, new[] { "WoodAmount", "WaterAmount", "WoodPerClick", "WaterPerClick" }.Select(Shown));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AutoMinersAreBoughtWithEveryCostAndMinePicksEachSecond()
        {
            Play();
            World.Do("click BuySmallAutoMiner");                    // 0 picks: refused
            // Seven numbers: count 0, a pick cost of 10, and every other resource cost 0.
            Assert.Equal("0 10 0 0 0 0 0", Prices(World.Find<ItemManager>("SmallAutoMinerEntry")));

            Info.pick = 100; Info.wood = 100;
            World.Do("wait 0.1");
            Text pickCost = World.Find<Text>("SmallAutoMinerCostPick");
            // An affordable cost turns both its text and the parent Image green; once it is no
            // longer met they go back to black and white.
            Assert.Equal((Color.green, Color.green), (pickCost.color, pickCost.transform.parent.GetComponent<Image>().color));

            World.Do("click BuySmallAutoMiner");
            // The buy takes 10 picks and no wood and raises the cost by 1.75: 10 × 1.75 = 17.5,
            // shown as 18.
            Assert.Equal((90f, 1), (Info.pick, Info.autoMiner));
            Assert.Equal(new[] { "18", "Autominer Aquired", "1" }, new[] { "SmallAutoMinerCostPick", "AchievementName", "PicksPerSec" }.Select(Shown));
            Assert.True(Visible("SmallAutoMinerModel"));

            World.Do("click BuyMediumAutoMiner");                   // castle level 0 < 1: refused
            // Nothing is taken when the castle level check fails, even though the resources would
            // cover the price.
            Assert.Equal((90f, 100f), (Info.pick, Info.wood));
            Info.currentcastlelvl = 1;
            World.Do("click BuyMediumAutoMiner");
            // Only the best miner model owned is shown, so the small one is hidden once a medium
            // one is bought.
            Assert.True(Visible("MediumAutoMinerModel") && !Visible("SmallAutoMinerModel"));
            Assert.Equal("4", Shown("PicksPerSec"));

            World.Do("wait 4");                                     // the achievement prizes are paid by now
            float before = Info.pick;
            World.Do("wait 3");
            // Four picks a second for three seconds: before + 12.
            Assert.Equal(before + 12, Info.pick);
            Info.overcharge = 2;
            World.Do("wait 0.1");
            // overcharge 2 doubles the rate shown, from 4 to 8.
            Assert.Equal("8", Shown("PicksPerSec"));

            Assert.Equal(0, Info.stone);                            // with a pickaxe the miners find ore
            Info.woodenpickaxe = 1;
            World.Do("wait 5");
            // The ore comes from the miners' ticks alone, with no tap.
            Assert.True(Info.stone > 0);

            Info.pick = 0;
            World.Do("wait 0.1");
            Assert.Equal((Color.black, Color.white), (pickCost.color, pickCost.transform.parent.GetComponent<Image>().color));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void HarvestersAreBoughtWithWoodAndChopWoodEachSecond()
        {
            Play();
            Info.wood = 5;
            World.Do("click BuySmallHarvester");                    // 5 wood < 10: refused
            Assert.Equal((5f, 0), (Info.wood, Info.harvester));

            Info.wood = 50;
            World.Do("click BuySmallHarvester");
            // 50 − 10 leaves 40 wood; the next cost is 10 × 1.6 = 16.
            Assert.Equal((40f, 1), (Info.wood, Info.harvester));
            Assert.Equal(new[] { "16", "1" }, new[] { "SmallHarvesterCostWood", "WoodPerSec" }.Select(Shown));
            Assert.True(Visible("SmallHarvesterModel"));
            World.Do("click BuySmallHarvester");
            Assert.Equal("2", Shown("WoodPerSec"));
            float before = Info.wood;
            World.Do("wait 3");
            // Two harvesters chop 2 wood a second: + 6 in three seconds.
            Assert.Equal(before + 6, Info.wood);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void TheWaterPumpNeedsEnergyTriplesWaterPerClickAndPumpsEachSecond()
        {
            Play();
            Info.pick = 100; Info.wood = 100;
            World.Do("click BuyWaterPump");                         // no energy: refused
            Assert.Equal(100, Info.pick);
            Assert.False(Visible("WaterPumpModel"));

            Info.energy = 1;
            World.Do("click BuyWaterPump");
            // The pump takes 20 picks and 20 wood, needs energy but leaves it at 1, and multiplies
            // water per click by 3.
            Assert.Equal((80f, 80f, 1f, 3), (Info.pick, Info.wood, Info.energy, Info.waterperclick));   // energy needed, not spent
            Assert.True(Visible("WaterPumpModel"));
            // The next pick cost is 20 + 2 × 1 × 20 = 60, and the pump adds 2 water a second.
            Assert.Equal(new[] { "60", "Water Pump Aquired", "2" }, new[] { "WaterPumpCostPick", "AchievementName", "WaterPerSec" }.Select(Shown));
            World.Do("click TapWater");
            Assert.Equal(3, Info.water);
            // As with the miners, the first wait gets the achievement prize paid before the count
            // is taken.
            World.Do("wait 4");
            float before = Info.water;
            World.Do("wait 3");
            Assert.Equal(before + 6, Info.water);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void PickaxesRaisePicksPerClickSwitchTheImageAndSetTheirFlag()
        {
            Play();
            Info.pick = 5;
            World.Do("click BuyBasicPickaxe");                      // 5 < 10: refused
            Assert.Equal((5f, 1), (Info.pick, Info.picksperclick));

            Info.pick = 10;
            World.Do("click BuyBasicPickaxe");
            // All 10 picks are spent, picks per click doubles from 1 to 2 and woodenpickaxe is
            // set; the next cost is 10 × 1.6 = 16.
            Assert.Equal((0f, 2, 1), (Info.pick, Info.picksperclick, Info.woodenpickaxe));
            Assert.Equal(new[] { "16", "Upgrade", "Pickaxe Aquired" }, new[] { "BasicPickaxeCostPick", "BasicPickaxeName", "AchievementName" }.Select(Shown));
            World.Do("click TapPick");
            Assert.Equal(2, Info.pick);

            World.Do("click FreeBetterPickaxe");                    // free: no check, nothing spent
            Assert.Equal((2f, 4, 1, 1), (Info.pick, Info.picksperclick, Info.stonepickaxe, Info.currentPickaxe));
            // The better pickaxe's image replaces the basic one.
            Assert.True(Visible("BetterPickaxeImage") && !Visible("BasicPickaxeImage"));
            Assert.Equal("64", Shown("BetterPickaxeCostPick"));
            World.Do("click FreeUltimatePickaxe");
            // The ultimate pickaxe leaves goldenpickaxe at 0; only the golden one sets it.
            Assert.Equal(0, Info.goldenpickaxe);
            World.Do("click FreeGoldenPickaxe");
            Assert.Equal(1, Info.goldenpickaxe);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AxesRaiseWoodPerClickAndSwitchTheImage()
        {
            Play();
            Info.wood = 9;
            World.Do("click BuyBasicAxe");                          // 9 < 10: refused
            Assert.Equal((9f, 1), (Info.wood, Info.woodperclick));

            // Picks and stone are supplied here for the later better-axe buy.
            Info.wood = 10; Info.pick = 20; Info.stone = 10;
            World.Do("click BuyBasicAxe");
            Assert.Equal((0f, 2), (Info.wood, Info.woodperclick));
            Assert.Equal("16", Shown("BasicAxeCostWood"));
            World.Do("click TapWood");
            Assert.Equal(2, Info.wood);

            Info.wood = 40;
            World.Do("click BuyBetterAxe");
            // woodperclick goes from 2 to 4, and the better axe's price uses up all 20 picks.
            Assert.Equal((4, 0f, 1), (Info.woodperclick, Info.pick, Info.currentAxe));
            Assert.True(Visible("BetterAxeImage") && !Visible("BasicAxeImage"));
            Assert.Equal("Upgrade", Shown("BetterAxeName"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void WindmillsNeedCastleLevelOneAndAddEnergy()
        {
            Play();
            Info.pick = 100; Info.wood = 100;
            World.Do("click BuyWindmill");                          // castle level 0: refused
            Assert.Equal((100f, 0f), (Info.pick, Info.energy));

            Info.currentcastlelvl = 1;
            World.Do("click BuyWindmill");
            // Each windmill costs 20 picks and 20 wood and adds one energy; the energy slider
            // follows that value.
            Assert.Equal((80f, 80f, 1f), (Info.pick, Info.wood, Info.energy));
            Assert.Equal(new[] { "1", "32" }, new[] { "EnergyAmount", "WindmillCostPick" }.Select(Shown));
            Assert.Equal(1f, World.Find<Slider>("EnergySlider").value);
            Assert.True(Visible("WindmillModel"));
            // The gear turns 0.15 per windmill: one gives 0.15, ten give 1.5.
            Assert.Equal(0.15f, World.Find<GearSpin>("WindmillGear").speed, 4);
            World.Do("click BuyWindmill");
            // Windmill costs are multiplied by 1.6 times the new count: 20 × 1.6 × 1 = 32, then 32
            // × 1.6 × 2 = 102.4, shown as 102.
            Assert.Equal((2f, "102"), (Info.energy, Shown("WindmillCostWood")));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void EachCastleLevelPaysFourCostsAndStacksAPiece()
        {
            Play();
            Info.pick = 100; Info.wood = 100; Info.water = 100; Info.stone = 19;
            World.Do("click BuildCastle");                          // stone short: nothing spent
            Assert.Equal((100f, 0), (Info.pick, Info.currentcastlelvl));

            Info.stone = 100;
            World.Do("wait 0.1", "click BuildCastle");
            // All four costs are 20 at first, and the water cost then rises by a quarter, to 25.
            Assert.Equal((80f, 80f, 80f, 80f, 1), (Info.pick, Info.wood, Info.water, Info.stone, Info.currentcastlelvl));
            Assert.Equal(new[] { "1", "Build Castle Level 2", "25", "Castle Level 1", "!CASTLE!" },
                new[] { "CastleLevel", "CastleName", "CastleCostWater", "CastlePieceText", "AchievementName" }.Select(Shown));
            World.Do("click BuildCastle", "wait 1");
            // Each level stacks one more piece under CastleHolder.
            Assert.Equal((2, 2), (Info.currentcastlelvl, World.Find<Transform>("CastleHolder").childCount));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AnAchievementSlidesInWithAPrizeAndTheNextWaitsItsTurn()
        {
            Play();
            Info.pick = 30;
            // Two purchases earn two achievements; the second waits while the first is on the
            // panel.
            World.Do("click BuySmallAutoMiner", "click BuyBasicPickaxe");
            Assert.Equal("Autominer Aquired", Shown("AchievementName"));
            World.Do("wait 1");
            // A second in, the prize text beginning with +++ is shown.
            Assert.StartsWith("+++", Shown("AchievementPrize"));
            World.Do("wait 2.5");
            // About 3.5 seconds after the first appeared, the panel moves on to the queued one.
            Assert.Equal("Pickaxe Aquired", Shown("AchievementName"));
            World.Do("wait 3.5");
            // After another 3.5 seconds, with the queue empty, the panel is hidden.
            Assert.False(Visible("AchievementPanel"));

            Info.pick = 100;
            World.Do("click BuySmallAutoMiner");                    // done before: not shown again
            // The second buy still counts (count 2) even though its achievement is not shown
            // again.
            Assert.StartsWith("2 ", Prices(World.Find<ItemManager>("SmallAutoMinerEntry")));
            Assert.False(Visible("AchievementPanel"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void SaveGameWritesThePlayerAndAchievementFiles()
        {
            string path = World.NewDataPath();
            Play(path);
            Info.pick = 15;
            World.Do("click BuySmallAutoMiner", "click SaveGame");
            Assert.True(File.Exists(Path.Combine(path, "Player.dat")) && File.Exists(Path.Combine(path, "Achieves.dat")));

            World.Boot(path);                                       // a new launch loads the file
            // 10 of the 15 picks spent leaves 5, and the bought entry's count of 1 and pick cost
            // of 18 come back with it.
            Assert.Equal((5f, 1, 18f, 1), (Info.pick, Info.item2count, Info.item2pickcost, Info.autoMiner));
            Assert.False(AchievementHandler.info.AchievementDone("Autominer Aquired"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void QuitToMainMenuSavesWithoutTheDoubleTapBonusAndPausingSavesToo()
        {
            string path = World.NewDataPath();
            Play(path);
            Info.picksperclick = 3; Info.doubleTapPick = 2; Info.doubleTapRunning = 1; Info.pick = 7;
            World.Do("click QuitToMainMenu", "wait 0.1");
            // Quitting takes the running double-tap bonus off picks per click, 3 − 2 = 1, before
            // saving.
            Assert.Equal(1, Info.picksperclick);
            Assert.True(Visible("NewGame") && !Visible("SaveUpgrades"));
            World.Boot(path);
            Assert.Equal((1, 7f), (Info.picksperclick, Info.pick));

            Play(path);
            // Player.dat is removed first, so the pick count read after the next boot can only
            // come from the save that pause made.
            File.Delete(Path.Combine(path, "Player.dat"));
            Info.pick = 9;
            World.Do("pause");
            World.Boot(path);
            Assert.Equal(9, Info.pick);
            Assert.Empty(Engine.Errors);
        }

        // ---- The rules underneath ---------------------------------------------------------------

        [Fact]
        public void EachKindOfShopEntryRaisesItsCostsByItsFactorAndClosesAtMaxCount()
        {
            Play();
            Give(1e6f);
            // Castle level 2 is set so that, with energy at 1, the energy check is the one that
            // refuses the first buy.
            Info.currentcastlelvl = 2; Info.energy = 1;
            World.Do("wait 0.1", "click BuyGoldenAutoMiner");      // energy 1 < 2: refused
            Assert.Equal(1e6f, Info.pick);
            Info.energy = 2;

            string[] buys = { "click BuyGoldenAutoMiner", "click BuyGoldenHarvester", "click BuyGoldenPickaxe", "click BuyGoldenAxe", "click BuyWaterPump" };
            Component[] entries = { World.Find<ItemManager>("GoldenAutoMinerEntry"), World.Find<ItemManagerWood>("GoldenHarvesterEntry"),
                World.Find<UpgradeManager>("Golden Pickaxe"), World.Find<UpgradeManagerWood>("Golden Axe"), World.Find<ItemManagerWater>("WaterPumpEntry") };
            World.Do(buys);
            // Miners ×1.75 (pick, wood, stone) and ×1.25 (iron, gold, diamond); the others ×1.6 and ×1.25; the pump + 2 × count × cost.
            Assert.Equal(new[] { "1 700 350 44 6 0 0", "1 320 640 40 6 0 0", "1 480 240 0 12 6 0", "1 240 480 0 12 6 0", "1 60 2" }, entries.Select(e => Prices(e)));
            // The first price of each entry in turn: 400, 200, 300, 150 and 20 picks come off.
            Assert.Equal(1e6f - 400 - 200 - 300 - 150 - 20, Info.pick);
            World.Do(buys);
            // Costs are whole numbers, and the n-th buy multiplies them by the factor n times: 700
            // × 1.75² = 2143.75 shows as 2144, 320 × 1.6² = 819.2 as 819, and the pump goes 60 + 2
            // × 2 × 60 = 300 with its tick going from 2 to 4.
            Assert.Equal(new[] { "2 2144 1072 135 9 0 0", "2 819 1638 102 9 0 0", "2 1229 614 0 19 9 0", "2 614 1229 0 19 9 0", "2 300 4" }, entries.Select(e => Prices(e)));
            // Amounts over a thousand are shortened the same way: 2144 shows as 2.14 K.
            Assert.Equal("2.14 K", Shown("GoldenAutoMinerCostPick"));
            World.Do(buys);
            // After the third buy each entry's buy panel is hidden and its button disabled, so
            // three is the most these entries sell.
            Assert.DoesNotContain(new[] { "GoldenAutoMinerBuyPanel", "GoldenHarvesterBuyPanel", "GoldenPickaxeBuyPanel", "GoldenAxeBuyPanel", "WaterPumpBuyPanel" }, Visible);
            Assert.False(((ItemManager)entries[0]).disableButton.interactable || ((UpgradeManager)entries[2]).disableButton.interactable
                || ((UpgradeManagerWood)entries[3]).disableButton.interactable || ((ItemManagerWater)entries[4]).disableButton.interactable);
            // Three pumps tripled water per click three times: 1 × 3³ = 27.
            Assert.Equal((27, "12"), (Info.waterperclick, Shown("WaterPerSec")));
            float pick = Info.pick;
            // A click on the hidden button only returns a message and spends nothing.
            Assert.Contains("no active object", World.Do("click BuyGoldenAutoMiner"));
            Assert.Equal(pick, Info.pick);
            Assert.All(entries, e => Assert.StartsWith("3 ", Prices(e)));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void WindmillsStopAtTenAndCastleCostsGrowByAQuarter()
        {
            Play();
            Give(1e10f);
            Info.currentcastlelvl = 1;
            World.Do("wait 0.1");
            Clicks("BuyWindmill", 3);
            // After three buys: 20 → 32 → 102, then 102 × 1.6 × 3 = 489.6, shown as 490.
            Assert.Equal(490, World.Find<Windmill>("WindmillEntry").cost);
            Clicks("BuyWindmill", 7);
            // Ten windmills give ten energy, and then the buy panel closes.
            Assert.Equal((10f, 10, "10"), (Info.energy, Info.windmillcount, Shown("EnergyAmount")));
            Assert.Equal(1.5f, World.Find<GearSpin>("WindmillGear").speed, 4);
            Assert.False(Visible("WindmillBuyPanel"));

            CastleLevels castle = World.Find<CastleLevels>("CastleLevels");
            Info.currentcastlelvl = 0;
            Clicks("BuildCastle", 3);
            // Each build raises all four costs by a quarter, rounded: 20 → 25 → 31.25, shown as 31
            // → 38.75, shown as 39; Info.castlecostwater holds the same water cost.
            Assert.Equal((39f, 39f, 39f, 39f, 39f), (castle.castlecostPick, castle.castlecostWood, castle.castlecostWater, castle.castlecostStone, Info.castlecostwater));
            // Stone paid over the three builds: 20 + 25 + 31.
            Assert.Equal(1e10f - 20 - 25 - 31, Info.stone);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AutoMinerAndHarvesterShowOnlyTheBestModelOwned()
        {
            Play();
            string[] models = { "SmallAutoMinerModel", "MediumAutoMinerModel", "MediumAdvAutoMinerModel", "GoldenAutoMinerModel", "DiamondAutoMinerModel",
                "DiamondAdvAutoMinerModel", "UfmAutoMinerModel", "SmallHarvesterModel", "MediumHarvesterModel", "MediumAdvHarvesterModel",
                "GoldenHarvesterModel", "DiamondHarvesterModel", "DiamondAdvHarvesterModel" };
            Assert.DoesNotContain(models, Visible);

            Info.autoMiner = Info.autoMinerGolden = Info.autoMinerMedium = 1;
            Info.harvester = Info.harvesterDiamond = 1;
            World.Do("wait 0.1");
            // Of the miners owned, only the golden model is shown; the diamond harvester likewise
            // hides the small one.
            Assert.Equal(new[] { "GoldenAutoMinerModel", "DiamondHarvesterModel" }, models.Where(Visible));

            Info.autoMinerUfm = Info.harvesterDiamondAdv = 1;
            World.Do("wait 0.1");
            // Ufm outranks golden and DiamondAdv outranks diamond, so within each group the later
            // models in the list rank higher.
            Assert.Equal(new[] { "UfmAutoMinerModel", "DiamondAdvHarvesterModel" }, models.Where(Visible));
        }

        [Fact]
        public void TheTenthCastlePieceIsATopAndLevelsOneAndTenGrantAchievements()
        {
            Play();
            Give(1e6f);
            World.Do("wait 0.1");
            Clicks("BuildCastle", 10);
            Transform holder = World.Find<Transform>("CastleHolder");
            // Nine plain pieces, then a top as the tenth child.
            Assert.Equal(Enumerable.Repeat("CastlePiece(Clone)", 9).Append("CastleTop(Clone)"),
                Enumerable.Range(0, holder.childCount).Select(i => holder.GetChild(i).gameObject.name));
            Assert.Equal("Castle Level 10", holder.GetChild(9).GetComponentInChildren<Text>().text);
            Assert.Equal(new[] { "Build Castle Level 11", "!CASTLE!" }, new[] { "CastleName", "AchievementName" }.Select(Shown));
            // 3.5 seconds later the second castle achievement, earned at level 10, takes the
            // panel.
            World.Do("wait 3.5");
            Assert.Equal("The bigger, the better", Shown("AchievementName"));
            Assert.False(AchievementHandler.info.AchievementDone("The bigger, the better"));
            Assert.True(AchievementHandler.info.AchievementDone("WOW, 20 Levels"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void QueuedAchievementsShowInTurnAndNamesAlreadyDoneAreSkipped()
        {
            Play();
            Info.pick = 100;
            Clicks("BuySmallAutoMiner", 3);                         // the 2nd and 3rd names arrive while the panel is busy
            PlayGames playGames = World.Find<PlayGames>("PlayGames");
            // A name passed straight to PlayGames joins the same queue as the ones from purchases.
            playGames.AchievementDone("Castle Builder");
            Assert.Equal("Autominer Aquired", Shown("AchievementName"));
            World.Do("wait 3.5");
            Assert.Equal("Castle Builder", Shown("AchievementName"));
            World.Do("wait 3.5");
            Assert.False(Visible("AchievementPanel"));
            // Passing a name that was already shown does nothing the second time.
            playGames.AchievementDone("Castle Builder");
            Assert.False(Visible("AchievementPanel"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ASaveInTheGameComesBackWithLoadGameFromTheMenu()
        {
            string path = World.NewDataPath();
            Play(path);
            Give(1e7f);
            // Energy starts at 5, so the two windmills bought below bring it to the 7 checked
            // after the load.
            Info.currentcastlelvl = 5; Info.energy = 5;
            World.Do("wait 0.1");
            // Entry k bought k % 2 + 1 times, so each entry differs from its neighbours.
            string[] buys = ShopEntries().Select(e => ((Button)e.GetType().GetField("disableButton").GetValue(e)).gameObject.name).ToArray();
            // The scene has 28 entries, 13 of them miners or harvesters with a tickValue.
            Assert.Equal(28, buys.Length);
            for (int k = 0; k < buys.Length; k++)
                Clicks(buys[k], k % 2 + 1);
            Clicks("BuyWindmill", 2);
            // Level goes back to 0 so the three builds end at level 3, matching the three pieces
            // checked after the load.
            Info.currentcastlelvl = 0;
            Clicks("BuildCastle", 3);
            string[] before = ShopEntries().Select(e => Prices(e, true)).ToArray();
            // Tick values that differ from the scene's (say after an update) come back as saved.
            Component[] ticking = ShopEntries().Where(e => e is ItemManager || e is ItemManagerWood).ToArray();
            // Values 100 to 112, one for each ticking entry in ShopEntries order.
            for (int k = 0; k < ticking.Length; k++) ticking[k].GetType().GetField("tickValue").SetValue(ticking[k], 100 + k);
            World.Do("click SaveGame");

            World.Boot(path);
            // LoadGame from the menu, then two seconds for scene 1 to load and restore before
            // anything is read.
            World.Do("click LoadGame", "wait 2");
            Assert.Equal(before, ShopEntries().Select(e => Prices(e, true)));
            Assert.Equal(Enumerable.Range(100, 13), ShopEntries().Where(e => e is ItemManager || e is ItemManagerWood)
                .Select(e => (int)e.GetType().GetField("tickValue").GetValue(e)));
            Assert.Equal((2, true), (World.Find<Windmill>("WindmillEntry").count, Visible("WindmillModel")));
            // Two windmills give a pick cost of 102 and energy 5 + 2 = 7; three castle builds give
            // level 3 and a next cost of 39.
            Assert.Equal(new[] { "102", "7", "3", "39" }, new[] { "WindmillCostPick", "EnergyAmount", "CastleLevel", "CastleCostPick" }.Select(Shown));
            Transform holder = World.Find<Transform>("CastleHolder");
            Assert.Equal(3, holder.childCount);
            Assert.Equal("Castle Level 3", holder.GetChild(2).GetComponentInChildren<Text>().text);
            Assert.Equal(120f, holder.GetChild(2).position.y - holder.GetChild(1).position.y);  // stacked as when built
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void TheBackKeyInTheGameSavesAndReturnsToTheMenuWhereItQuits()
        {
            string path = World.NewDataPath();
            Play(path);
            Info.pick = 12; Info.picksperclick = 3; Info.doubleTapPick = 2; Info.doubleTapRunning = 1;
            // Escape in the game saves and goes to the menu; the quit flag stays false until a
            // second Escape there.
            World.Do("key escape", "wait 0.1");
            Assert.True(Visible("NewGame"));
            Assert.False(Engine.QuitRequested);
            World.Do("key escape");
            Assert.True(Engine.QuitRequested);

            World.Boot(path);
            // The save took the double-tap bonus off: 3 − 2 = 1.
            Assert.Equal((12f, 1), (Info.pick, Info.picksperclick));
            Assert.Empty(Engine.Errors);
        }
    }
}
