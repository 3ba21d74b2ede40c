/*
 * Builds the game scene in a single pass. Build creates every object under a canvas centred at
 * (540, 960), adds components, fills their fields and hooks up button listeners, and the private
 * builders below do the repeated work. Order matters in two places: SaveUpgrades is created before
 * everything else, and the cross-references between components are set in a final block once every
 * object they point to exists. Every shop row comes from Miner, Harvest, Pickaxe or Axe, all of
 * which go through EntryParts and CostLabels, so position i of a cost array always lands in slot
 * i. Objects that start hidden are either created with active false or deactivated right after
 * they are wired.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Scene 1, the game, built the way the scene file would hold it: objects with their names and
    /// tags, Inspector values, references between components and each button's onClick listeners.
    /// The canvas sits at the middle of a 1080 x 1920 portrait screen, so every object has a
    /// non-zero world position (touches, floaters and the UFO work in world positions).
    /// </summary>
    public static class PlayScene
    {
        /// <summary>
        /// Same order as the resource bar, the floaters and the amounts array. Index 3 is Stone, so
        /// amounts[3] is StoneAmount, resTags[3] is StoneTarget and the stone floater has myIndex
        /// 3.
        /// </summary>
        static readonly string[] ResourceNames = { "Pick", "Wood", "Water", "Stone", "Iron", "Gold", "Diamond" };

        // The nine cost slots of a shop entry, in the order the shop scripts index them
        // (slot 4 is never used by any of them).
        static readonly string[] Slots = { "Castle", "Energy", "Pick", "Wood", "Water", "Stone", "Iron", "Gold", "Diamond" };

        /// <summary>
        /// Handed to every shop entry. CostLabels also uses Standard and TextStandard as the
        /// starting colours of each cost background and cost text.
        /// </summary>
        static readonly Color Standard = Color.white;
        static readonly Color TextStandard = Color.black;
        static readonly Color Affordable = Color.green;

        public static void Build()
        {
            // Created first, so its Start runs before the Starts of the shop entries it fills.
            GameObject saveGo = new GameObject("SaveUpgrades");
            // Gets the SaveUpgrades tag and stays a root object rather than a child of the canvas.
            saveGo.tag = "SaveUpgrades";
            SaveUpgrades saveUpgrades = saveGo.AddComponent<SaveUpgrades>();

            // Only the canvas gets an absolute position. Every other object is placed relative to
            // its parent, so its world position is the sum of the offsets up its chain.
            GameObject canvas = Obj("Canvas", null, 540f, 960f);

            // ---- Background and decoration -------------------------------------------------
            GameObject background = Obj("Background", canvas);
            // Img returns the Image, so .gameObject is used to add the gradient component to the
            // same object. The sky blends from light blue to orange.
            GradientImageMy sky = Img(Obj("Sky", background, 0f, 500f)).gameObject.AddComponent<GradientImageMy>();
            sky.grad = TwoColors(new Color(0.4f, 0.7f, 1f), new Color(1f, 0.6f, 0.3f));
            AlphaFading clouds = Img(Obj("Clouds", background, 0f, 650f)).gameObject.AddComponent<AlphaFading>();
            // timer starts equal to timerReset (both 2). Alpha is bounded by 0.3 and 1, and the
            // fade-in and fade-out speeds are equal.
            clouds.timerReset = 2f;
            clouds.timer = 2f;
            clouds.minAlpha = 0.3f;
            clouds.maxAlpha = 1f;
            clouds.fadeInSpeed = 1f;
            clouds.fadeOutSpeed = 1f;
            Img(Obj("BackgroundUFO", background, 350f, 700f)).gameObject.AddComponent<UfoMove>().rad = 30f;
            GradientTextMy title = Label("GameTitle", background, "Idle Mine", 0f, 760f).gameObject.AddComponent<GradientTextMy>();
            title.grad = TwoColors(Color.yellow, Color.red);

            // ---- Achievements: the panel waits off screen and slides to (0, 0) ----------------
            PlayGames playGames = Obj("PlayGames", canvas).AddComponent<PlayGames>();
            // Created inactive. PlayGames stores the panel's Transform, not its GameObject.
            GameObject achievementPanel = Obj("AchievementPanel", canvas, 0f, 500f, false);
            Img(achievementPanel);
            achievementPanel.AddComponent<AudioSource>();
            // The icon is created before the two labels, so it is child 0. Adding another child
            // ahead of it would move the prize and name away from child indices 1 and 2.
            Img(Obj("AchievementIcon", achievementPanel, -200f, 0f));
            Label("AchievementPrize", achievementPanel, "", 0f, -40f);   // child 1: the prize
            Label("AchievementName", achievementPanel, "", 0f, 40f);     // child 2: the name
            playGames.achievementPanel = achievementPanel.transform;

            // ---- Resource bar: icons tagged as floater targets, amounts under them -----------
            GameObject bar = Obj("ResourceBar", canvas, 0f, 850f);
            Text[] amounts = new Text[ResourceNames.Length];
            string[] resTags = new string[ResourceNames.Length];
            for (int i = 0; i < ResourceNames.Length; i++)
            {
                GameObject icon = Img(Obj(ResourceNames[i] + "Icon", bar, -450f + 150f * i, 0f)).gameObject;
                icon.tag = ResourceNames[i] + "Target";
                resTags[i] = icon.tag;
                // These seven Texts are the same instances later given to Click, ClickWood,
                // ClickWater and Resources, so several components write to one label.
                amounts[i] = Label(ResourceNames[i] + "Amount", icon, "0", 0f, -50f);
            }

            // ---- Floaters: one prefab per resource (pick, wood, water, stone, iron, gold, diamond)
            FloatResource floats = Obj("FloatResource", canvas).AddComponent<FloatResource>();
            // false marks this as the game-scene FloatResource. It reuses the resTags array filled
            // by the bar loop, so floater i flies to the icon whose tag is at index i.
            floats.startPage = false;
            floats.resTags = resTags;
            floats.floaterPrefabs = new GameObject[ResourceNames.Length];
            for (int i = 0; i < ResourceNames.Length; i++)
            {
                GameObject prefab = Engine.CreatePrefab(ResourceNames[i] + "Floater");
                // In this loop the Image is added before FloaterResource. Each floater gets its
                // index and speed 5.
                prefab.AddComponent<Image>().sprite = new Sprite();
                FloaterResource floater = prefab.AddComponent<FloaterResource>();
                floater.myIndex = i;
                floater.speed = 5f;
                floats.floaterPrefabs[i] = prefab;
            }

            // ---- Tap targets --------------------------------------------------------------
            GameObject tapArea = Obj("TapArea", canvas, 0f, 300f);

            GameObject tapPick = Obj("TapPick", tapArea, -300f, 0f);
            // Each tap target has its own AudioSource next to its click component. The object
            // itself is also handed to MusicOnOff later.
            tapPick.AddComponent<AudioSource>();
            Click click = tapPick.AddComponent<Click>();
            click.stonechop = new AudioClip();
            // ButtonOn first adds an Image, because the object has none, and then a Button whose
            // listener calls Clicked.
            ButtonOn(tapPick, () => click.Clicked());

            GameObject tapWood = Obj("TapWood", tapArea, 0f, 0f);
            tapWood.AddComponent<AudioSource>();
            ClickWood clickWood = tapWood.AddComponent<ClickWood>();
            clickWood.woodChop = new AudioClip();
            ButtonOn(tapWood, () => clickWood.ClickedWood());

            GameObject tapWater = Obj("TapWater", tapArea, 300f, 0f);
            tapWater.AddComponent<AudioSource>();
            ClickWater clickWater = tapWater.AddComponent<ClickWater>();
            clickWater.waterChop = new AudioClip();
            ButtonOn(tapWater, () => clickWater.ClickedWater());

            // Per-click and per-second labels under the tap targets.
            Text picksPerClick = Label("PicksPerClick", tapPick, "1", 0f, -100f);
            Text woodPerClick = Label("WoodPerClick", tapWood, "1", 0f, -100f);
            Text waterPerClick = Label("WaterPerClick", tapWater, "1", 0f, -100f);
            Text picksPerSec = Label("PicksPerSec", tapPick, "0", 0f, -140f);
            Text woodPerSec = Label("WoodPerSec", tapWood, "0", 0f, -140f);
            Text waterPerSec = Label("WaterPerSec", tapWater, "0", 0f, -140f);

            // click.ppc and perClick.ppc are the same Text. Click gets the pick display and the
            // four ore displays (indices 0 and 3 to 6), while indices 1 and 2 go to ClickWood and
            // ClickWater.
            click.ppc = picksPerClick;
            click.pickDisplay = amounts[0];
            click.stoneDisplay = amounts[3];
            click.ironDisplay = amounts[4];
            click.goldDisplay = amounts[5];
            click.diamondDisplay = amounts[6];
            clickWood.wpc = woodPerClick;
            clickWood.woodDisplay = amounts[1];
            clickWater.wapc = waterPerClick;
            clickWater.waterDisplay = amounts[2];

            // Tool images: one per upgrade tier, all hidden; the Start of each holder shows one.
            GameObject pickaxeImages = Obj("PickaxeImages", tapPick, 60f, 60f);
            UpgradeImagesPick pickImages = pickaxeImages.AddComponent<UpgradeImagesPick>();
            // ToolHit, with angle 15 and period 0.2, sits only on the pickaxe holder. The axe
            // holder carries only its UpgradeImages.
            ToolHit toolHit = pickaxeImages.AddComponent<ToolHit>();
            toolHit.angle = 15f;
            toolHit.period = 0.2f;
            GameObject axeImages = Obj("AxeImages", tapWood, 60f, 60f);
            UpgradeImages woodImages = axeImages.AddComponent<UpgradeImages>();
            // Tier order must match the Pickaxe and Axe rows below. For example, upgradeNumber 3
            // (Golden Pickaxe) maps to index 3 (GoldenPickaxeImage). All fourteen images are
            // created inactive.
            string[] tiers = { "Basic", "Better", "Advanced", "Golden", "Diamond", "Master", "Ultimate" };
            pickImages.upgradeImages = new GameObject[tiers.Length];
            woodImages.woodupgradeImages = new GameObject[tiers.Length];
            for (int i = 0; i < tiers.Length; i++)
            {
                pickImages.upgradeImages[i] = Img(Obj(tiers[i] + "PickaxeImage", pickaxeImages, 0f, 0f, false)).gameObject;
                woodImages.woodupgradeImages[i] = Img(Obj(tiers[i] + "AxeImage", axeImages, 0f, 0f, false)).gameObject;
            }

            // Machine models, all hidden; AutoMiner and Harvester show the best one owned.
            AutoMiner autoMiner = Obj("AutoMiner", tapArea, -300f, 150f).AddComponent<AutoMiner>();
            autoMiner.smallAutoMiner = Model("SmallAutoMinerModel", autoMiner.gameObject);
            autoMiner.mediumAutoMiner = Model("MediumAutoMinerModel", autoMiner.gameObject);
            autoMiner.mediumAdvAutoMiner = Model("MediumAdvAutoMinerModel", autoMiner.gameObject);
            autoMiner.goldenAutoMiner = Model("GoldenAutoMinerModel", autoMiner.gameObject);
            autoMiner.diamondAutoMiner = Model("DiamondAutoMinerModel", autoMiner.gameObject);
            autoMiner.diamondAdvAutoMiner = Model("DiamondAdvAutoMinerModel", autoMiner.gameObject);
            autoMiner.ufmAutoMiner = Model("UfmAutoMinerModel", autoMiner.gameObject);

            Harvester harvester = Obj("Harvester", tapArea, 0f, 150f).AddComponent<Harvester>();
            harvester.harvester = Model("SmallHarvesterModel", harvester.gameObject);
            harvester.mediumharvester = Model("MediumHarvesterModel", harvester.gameObject);
            harvester.mediumAdvharvester = Model("MediumAdvHarvesterModel", harvester.gameObject);
            harvester.goldenharvester = Model("GoldenHarvesterModel", harvester.gameObject);
            harvester.diamondharvester = Model("DiamondHarvesterModel", harvester.gameObject);
            harvester.diamondAdvharvester = Model("DiamondAdvHarvesterModel", harvester.gameObject);

            // This single pump model is handed to both WaterPerSec and the pump shop entry as
            // waterpumpImage.
            GameObject waterPumpModel = Model("WaterPumpModel", tapWater);
            GameObject windmillModel = Model("WindmillModel", tapArea);
            // Model always places an object at (0, 0), so the windmill is moved afterwards to
            // (450, 150) inside the tap area.
            windmillModel.transform.localPosition = new Vector3(450f, 150f, 0f);
            Img(Obj("WindmillGear", windmillModel)).gameObject.AddComponent<GearSpin>().speed = 0f;

            // Energy: a slider and a label, filled by Windmill.
            GameObject energyDisplay = Obj("EnergyDisplay", canvas, 0f, 740f);
            // Range 0 to 10, starting at 0. The slider is not stored in any field; Windmill
            // receives its parent, energyDisplay, together with the EnergyAmount label.
            NewSlider("EnergySlider", energyDisplay, 0f, 0f, 0f, 10f, 0f);
            Text energyAmount = Label("EnergyAmount", energyDisplay, "0", 200f, 0f);

            // ---- Per-frame managers -------------------------------------------------------
            GameObject manager = Obj("GameManager", canvas);
            // global:: explicitly selects the Resources type in the global namespace, not
            // UnityEngine.Resources.
            global::Resources resources = manager.AddComponent<global::Resources>();
            resources.pickDisplay = amounts[0];
            resources.woodDisplay = amounts[1];
            resources.waterDisplay = amounts[2];
            resources.stoneDisplay = amounts[3];
            resources.ironDisplay = amounts[4];
            resources.goldDisplay = amounts[5];
            resources.diamondDisplay = amounts[6];
            // PerClick receives the same three per-click Texts as the click components.
            PerClick perClick = manager.AddComponent<PerClick>();
            perClick.ppc = picksPerClick;
            perClick.wpc = woodPerClick;
            perClick.wapc = waterPerClick;
            // Each per-second manager gets its display and the matching click component. Its item
            // array is set in the final block, once the shop entries exist.
            PickPerSec pickPerSec = manager.AddComponent<PickPerSec>();
            pickPerSec.ppsDisplay = picksPerSec;
            pickPerSec.click = click;
            WoodPerSec woodPerSecond = manager.AddComponent<WoodPerSec>();
            woodPerSecond.wpsDisplay = woodPerSec;
            woodPerSecond.clickWood = clickWood;
            WaterPerSec waterPerSecond = manager.AddComponent<WaterPerSec>();
            waterPerSecond.wapsDisplay = waterPerSec;
            waterPerSecond.clickWater = clickWater;
            waterPerSecond.waterpumpImage = waterPumpModel;
            // AudioStart sits on the same manager object and gets no fields.
            manager.AddComponent<AudioStart>();

            // ---- Shop -----------------------------------------------------------------------
            GameObject shop = Obj("Shop", canvas, 0f, -200f);

            // Auto-miners: costs in slot order castle, energy, pick, wood, water, stone, iron, gold, diamond.
            GameObject minerList = Obj("AutoMinerShop", shop, -270f, 0f);
            // Arguments after the title are tick, castle level, energy, pick, wood, stone, iron,
            // gold and diamond. Medium Auto Miner becomes the cost row {1, 0, 50, 25, 0, 0, 0, 0,
            // 0}, so only its Castle, Pick and Wood labels stay visible.
            ItemManager[] items =
            {
                Miner(minerList, 0, "SmallAutoMiner", "Small Auto Miner", 1, 0, 0, 10, 0, 0, 0, 0, 0),
                Miner(minerList, 1, "MediumAutoMiner", "Medium Auto Miner", 3, 1, 0, 50, 25, 0, 0, 0, 0),
                Miner(minerList, 2, "MediumAdvAutoMiner", "Advanced Medium Auto Miner", 8, 1, 1, 150, 75, 10, 0, 0, 0),
                Miner(minerList, 3, "GoldenAutoMiner", "Golden Auto Miner", 20, 2, 2, 400, 200, 25, 5, 0, 0),
                Miner(minerList, 4, "DiamondAutoMiner", "Diamond Auto Miner", 50, 3, 3, 1000, 500, 0, 10, 5, 0),
                Miner(minerList, 5, "DiamondAdvAutoMiner", "Advanced Diamond Auto Miner", 120, 4, 4, 2500, 1250, 0, 0, 10, 2),
                Miner(minerList, 6, "UfmAutoMiner", "UFM Auto Miner", 300, 5, 5, 6000, 3000, 0, 0, 20, 5),
            };

            GameObject harvesterList = Obj("HarvesterShop", shop, 270f, 0f);
            // Same argument order as the miners, with pick and wood costs swapped relative to the
            // matching miner. This list has six rows, not seven.
            ItemManagerWood[] woodItems =
            {
                Harvest(harvesterList, 0, "SmallHarvester", "Small Harvester", 1, 0, 0, 0, 10, 0, 0, 0, 0),
                Harvest(harvesterList, 1, "MediumHarvester", "Medium Harvester", 3, 1, 0, 25, 50, 0, 0, 0, 0),
                Harvest(harvesterList, 2, "MediumAdvHarvester", "Advanced Medium Harvester", 8, 1, 1, 75, 150, 10, 0, 0, 0),
                Harvest(harvesterList, 3, "GoldenHarvester", "Golden Harvester", 20, 2, 2, 200, 400, 25, 5, 0, 0),
                Harvest(harvesterList, 4, "DiamondHarvester", "Diamond Harvester", 50, 3, 3, 500, 1000, 0, 10, 5, 0),
                Harvest(harvesterList, 5, "DiamondAdvHarvester", "Advanced Diamond Harvester", 120, 4, 4, 1250, 2500, 0, 0, 10, 2),
            };

            // Pickaxes: the component sits on the object named after the pickaxe (UpgradeManager
            // checks those names); upgradeNumber indexes the pickaxe images.
            GameObject pickaxeList = Obj("PickaxeShop", shop, -270f, -1100f);
            // Arguments after the name are click power, castle level, pick, wood, stone, iron,
            // gold and diamond. There is no energy argument, so that slot is 0 and hidden. Basic
            // Pickaxe shows only its Pick label of 10, because its castle cost of 0 hides the
            // Castle slot too.
            UpgradeManager[] upgrades =
            {
                Pickaxe(pickaxeList, 0, "Basic Pickaxe", 1, 0, 10, 0, 0, 0, 0, 0),
                Pickaxe(pickaxeList, 1, "Better Pickaxe", 2, 0, 40, 20, 10, 0, 0, 0),
                Pickaxe(pickaxeList, 2, "Advanced Pickaxe", 5, 1, 100, 60, 20, 5, 0, 0),
                Pickaxe(pickaxeList, 3, "Golden Pickaxe", 10, 2, 300, 150, 0, 10, 5, 0),
                Pickaxe(pickaxeList, 4, "Diamond Pickaxe", 25, 3, 800, 400, 0, 0, 10, 2),
                Pickaxe(pickaxeList, 5, "Master Pickaxe", 50, 4, 2000, 1000, 0, 0, 20, 5),
                Pickaxe(pickaxeList, 6, "Ultimate Pickaxe", 100, 5, 5000, 2500, 0, 0, 0, 10),
            };

            GameObject axeList = Obj("AxeShop", shop, 270f, -1100f);
            // Axe rows mirror the pickaxe rows with pick and wood costs swapped.
            UpgradeManagerWood[] woodUpgrades =
            {
                Axe(axeList, 0, "Basic Axe", 1, 0, 0, 10, 0, 0, 0, 0),
                Axe(axeList, 1, "Better Axe", 2, 0, 20, 40, 10, 0, 0, 0),
                Axe(axeList, 2, "Advanced Axe", 5, 1, 60, 100, 20, 5, 0, 0),
                Axe(axeList, 3, "Golden Axe", 10, 2, 150, 300, 0, 10, 5, 0),
                Axe(axeList, 4, "Diamond Axe", 25, 3, 400, 800, 0, 0, 10, 2),
                Axe(axeList, 5, "Master Axe", 50, 4, 1000, 2000, 0, 0, 20, 5),
                Axe(axeList, 6, "Ultimate Axe", 100, 5, 2500, 5000, 0, 0, 0, 10),
            };

            // Water pump: pick and wood at one price, needs energy (not spent).
            GameObject pumpGo = Obj("WaterPumpEntry", shop, 0f, -2200f);
            pumpGo.AddComponent<AudioSource>();
            ItemManagerWater pump = pumpGo.AddComponent<ItemManagerWater>();
            pump.itemName = "Water Pump";
            // cost and baseCost both start at 20. The cost row lists energy 1, pick 20 and wood
            // 20.
            pump.cost = 20f;
            pump.baseCost = 20f;
            pump.tickValue = 2;
            pump.energy = 1f;
            // yieldAmount is an array of two labels here, unlike the single Text of the miner
            // entries.
            pump.itemInfo = Label("WaterPumpName", pumpGo, pump.itemName, -300f, 40f);
            pump.yieldAmount = new[]
            {
                Label("WaterPumpYield", pumpGo, "", 200f, 40f),
                Label("WaterPumpClickYield", pumpGo, "", 350f, 40f),
            };
            GameObject pumpBuy = Obj("WaterPumpBuyPanel", pumpGo, 0f, -30f);
            pump.itemFull = pumpBuy;
            // A three-slot row. CostLabels hides zero costs only in nine-slot rows, so all three
            // labels stay visible.
            pump.costs = CostLabels(pumpBuy, "WaterPump", new[] { "Energy", "Pick", "Wood" }, new[] { 1f, 20f, 20f });
            pump.disableButton = Btn("BuyWaterPump", pumpBuy, 350f, 0f, () => pump.PurchasedItem());
            // pump.wateritems, iap.itemswater, waterPerSecond.items and saveUpgrades.wateritems
            // are four separate one-element arrays that all hold this same pump.
            pump.wateritems = new[] { pump };
            pump.waterpumpImage = waterPumpModel;
            pump.clickWater = clickWater;
            pump.standard = Standard;
            pump.textStandard = TextStandard;
            pump.affordable = Affordable;

            // Windmill: one price in pick and wood, castle level 1, +1 energy each.
            GameObject windmillGo = Obj("WindmillEntry", shop, 0f, -2350f);
            AudioSource windmillAudio = windmillGo.AddComponent<AudioSource>();
            Windmill windmill = windmillGo.AddComponent<Windmill>();
            windmill.itemName = "Windmill";
            // cost 20 matches the pick and wood labels, and castlelvlrequired 1 matches the Castle
            // label.
            windmill.cost = 20f;
            windmill.count = 0;
            windmill.castlelvlrequired = 1;
            windmill.itemInfo = Label("WindmillName", windmillGo, windmill.itemName, -300f, 40f);
            windmill.yieldAmount = Label("WindmillYield", windmillGo, "", 300f, 40f);
            GameObject windmillBuy = Obj("WindmillBuyPanel", windmillGo, 0f, -30f);
            windmill.costs = CostLabels(windmillBuy, "Windmill", new[] { "Castle", "Pick", "Wood" }, new[] { 1f, 20f, 20f });
            // Unlike the pump's disableButton, this Button is not stored. windmillbuy holds the
            // buy panel and windMillItemsBut holds the whole entry.
            Btn("BuyWindmill", windmillBuy, 350f, 0f, () => windmill.PurchaseWindMill());
            windmill.windmillbuy = windmillBuy;
            windmill.windMillItemsBut = windmillGo;
            windmill.windMill = windmillModel;
            windmill.energydisplay = energyDisplay;
            windmill.curEnergyTxt = energyAmount;
            // audioclip receives the AudioSource on the entry object itself.
            windmill.audioclip = windmillAudio;
            windmill.standard = Standard;
            windmill.textStandard = TextStandard;
            windmill.affordable = Affordable;

            // ---- Castle ---------------------------------------------------------------------
            GameObject castleArea = Obj("CastleArea", canvas, 0f, 550f);
            GameObject castleGo = Obj("CastleLevels", castleArea, 300f, 0f);
            castleGo.AddComponent<AudioSource>();
            CastleLevels castle = castleGo.AddComponent<CastleLevels>();
            // All four castle costs start at 20. The four-slot label row shows the same values,
            // and none of them is hidden.
            castle.castlecostPick = 20f;
            castle.castlecostWood = 20f;
            castle.castlecostWater = 20f;
            castle.castlecostStone = 20f;
            castle.spinTick = new AudioClip();
            castle.castleName = Label("CastleName", castleGo, "Build Castle Level 1", 0f, 60f);
            castle.curCastleLvlTxt = Label("CastleLevel", castleGo, "0", 0f, 100f);
            GameObject castleCostPanel = Obj("CastleCostPanel", castleGo, 0f, 20f);
            castle.castleCost = CostLabels(castleCostPanel, "Castle", new[] { "Pick", "Wood", "Water", "Stone" }, new[] { 20f, 20f, 20f, 20f });
            // butcastlelevel1 holds the button's GameObject, not the Button component.
            castle.butcastlelevel1 = Btn("BuildCastle", castleGo, 0f, -30f, () => castle.Castlelvl()).gameObject;
            castle.castleHolder = Obj("CastleHolder", castleArea, -300f, 0f);
            GameObject castlePiece = CastlePiecePrefab("CastlePiece");
            // castlePrefabObj and castlePrefab are the same prefab, once as a GameObject and once
            // as its Transform. The top piece is a separate prefab.
            castle.castlePrefabObj = castlePiece;
            castle.castlePrefab = castlePiece.transform;
            castle.castlePrefabTop = CastlePiecePrefab("CastleTop").transform;
            Img(Obj("CastleFlag", castleArea, -300f, 80f)).gameObject.AddComponent<WavingMy>();
            // Scale starts at 1 and is bounded by 0.9 and 1.1, with a step of 0.005 in each
            // direction.
            Blinking arrow = Img(Obj("BuildCastleArrow", castleGo, -120f, -30f)).gameObject.AddComponent<Blinking>();
            arrow.currentsize = 1f;
            arrow.minsize = 0.9f;
            arrow.maxsize = 1.1f;
            arrow.speedenlarge = 0.005f;
            arrow.speedminimize = 0.005f;
            Obj("XMarksTheSpot", castleArea, -300f, -40f).AddComponent<XMarksTheSpot>();

            // ---- HUD texts of the double-tap bonus -------------------------------------------
            GameObject hud = Obj("HUD", canvas, 0f, 0f);
            // DoubleTapText and DoubleTapEnd share the position (0, 150), and the time-left text
            // sits 40 below. All three start hidden.
            GameObject doubleTapText = Label("DoubleTapText", hud, "Double Tap!", 0f, 150f).gameObject;
            doubleTapText.SetActive(false);
            GameObject doubleTapEnd = Label("DoubleTapEnd", hud, "Double Tap is over", 0f, 150f).gameObject;
            doubleTapEnd.SetActive(false);
            GameObject doubleTapLeft = Label("DoubleTapTimeLeft", hud, "", 0f, 110f).gameObject;
            doubleTapLeft.SetActive(false);

            // ---- UFO: flies in to one of three targets, leaves to one of three --------------
            GameObject ufoArea = Obj("UFOArea", canvas);
            // The first three go to target1 to target3 and the last three to targetaway1 to
            // targetaway3. The away points lie outside the 1080 x 1920 screen; for example,
            // UFOAway1 ends up at world (-360, 2060).
            Transform[] ufoTargets =
            {
                Obj("UFOTarget1", ufoArea, -250f, 500f).transform,
                Obj("UFOTarget2", ufoArea, 0f, 600f).transform,
                Obj("UFOTarget3", ufoArea, 250f, 500f).transform,
                Obj("UFOAway1", ufoArea, -900f, 1100f).transform,
                Obj("UFOAway2", ufoArea, 900f, 1100f).transform,
                Obj("UFOAway3", ufoArea, 0f, 1300f).transform,
            };
            // Starts at local (0, 1100), which is world (540, 2060), above the top edge at 1920.
            GameObject ufo = Obj("UFO", ufoArea, 0f, 1100f);
            ufo.AddComponent<AudioSource>();
            UFMmovetoPos ufoMove = ufo.AddComponent<UFMmovetoPos>();
            UFMTakeDamage ufoDamage = ufo.AddComponent<UFMTakeDamage>();
            WavesUFM ufoWaves = ufo.AddComponent<WavesUFM>();
            ufoWaves.resizeSpeed = 0.02f;
            ufoWaves.maxSize = 1.5f;
            // The button is kept so it can be given to UFMTakeDamage below. The component
            // therefore holds the same button whose click calls its TakeDamage.
            Button ufoButton = ButtonOn(ufo, () => ufoDamage.TakeDamage());
            // The health slider runs from 0 to 100 and starts full, matching health 100. It is not
            // stored in any field.
            NewSlider("UFOHealth", ufo, 0f, -60f, 0f, 100f, 100f);
            ufoMove.waves = ufoWaves;
            ufoMove.target1 = ufoTargets[0];
            ufoMove.target2 = ufoTargets[1];
            ufoMove.target3 = ufoTargets[2];
            ufoMove.targetaway1 = ufoTargets[3];
            ufoMove.targetaway2 = ufoTargets[4];
            ufoMove.targetaway3 = ufoTargets[5];
            ufoMove.speed = 1500f;
            ufoMove.timerMin = 5f;
            ufoMove.timerMax = 10f;
            ufoDamage.health = 100;
            ufoDamage.damage = 25;
            ufoDamage.doubletapduration = 20f;
            ufoDamage.angle = 15f;
            ufoDamage.period = 0.05f;
            ufoDamage.button = ufoButton;
            ufoDamage.wavesUFM = ufoWaves;
            ufoDamage.movetopos = ufoMove;
            ufoDamage.doubleTapText = doubleTapText;
            ufoDamage.doubleTapTextEnd = doubleTapEnd;
            ufoDamage.doubletapdurationleftobj = doubleTapLeft;
            // The defeat AudioSource lives on its own object under the UFO area, separate from the
            // AudioSource on the UFO itself.
            ufoDamage.audioclip = Obj("UFODefeatSound", ufoArea).AddComponent<AudioSource>();

            // ---- Store: products, purchases and the shop panel ------------------------------
            GameObject store = Obj("Store", canvas);
            IAPProducts products = Obj("IAPProducts", store).AddComponent<IAPProducts>();
            IAP iap = Obj("IAP", store).AddComponent<IAP>();
            Purchaser purchaser = Obj("Purchaser", store).AddComponent<Purchaser>();
            Troubleshoot troubleshoot = Obj("Troubleshoot", store).AddComponent<Troubleshoot>();

            // IapTool sits on the shop panel: OnEnable refreshes the sprites, OnDisable clears the stars.
            GameObject iapPanel = Obj("IAPPanel", canvas, 0f, 0f, false);
            Img(iapPanel);
            products.iapPanel = iapPanel;
            IapTool iapTool = iapPanel.AddComponent<IapTool>();
            Btn("CloseShop", iapPanel, 400f, 700f, () => products.OpenCloseIAPPanel());

            GameObject minerOffer = Obj("IAPAutoMinerOffer", iapPanel, -250f, 400f);
            iapTool.autoMiner = Img(Obj("IAPAutoMinerImage", minerOffer, 0f, 80f));
            // Listeners run in the order given, so BuyAutoMiner runs before BuyConsumable on every
            // tap. The harvester button follows the same order.
            Btn("BuyAutoMinerIAP", minerOffer, 0f, 0f, () => products.BuyAutoMiner(), () => iap.BuyConsumable());
            GameObject harvesterOffer = Obj("IAPHarvesterOffer", iapPanel, 250f, 400f);
            iapTool.harvester = Img(Obj("IAPHarvesterImage", harvesterOffer, 0f, 80f));
            Btn("BuyHarvesterIAP", harvesterOffer, 0f, 0f, () => products.BuyHarvester(), () => iap.BuyConsumable());
            // Each no-more label sits on the same spot as its offer and starts hidden.
            GameObject noMoreMiners = Label("NoMoreAutoMiners", iapPanel, "Every auto miner is bought", -250f, 400f).gameObject;
            noMoreMiners.SetActive(false);
            GameObject noMoreHarvesters = Label("NoMoreHarvesters", iapPanel, "Every harvester is bought", 250f, 400f).gameObject;
            noMoreHarvesters.SetActive(false);
            Btn("BuyOvercharge", iapPanel, -250f, 200f, () => iap.BuyConsumable2());
            // Only the no-ads and premium buttons are kept, for IAP and Troubleshoot. The other
            // buy buttons are not stored.
            GameObject buyNoAds = Btn("BuyNoAds", iapPanel, 250f, 200f, () => iap.BuyNonConsumable()).gameObject;
            GameObject buyPremium = Btn("BuyPremiumPack", iapPanel, -250f, 0f, () => iap.BuyNonConsumable2()).gameObject;
            Btn("RestorePurchases", iapPanel, 250f, 0f, () => iap.RestorePurchases());
            // Purchaser's consumable (the harvester product) grants only the entry a flag names, so
            // its button sets the harvester flag first, as the IAP buy buttons do.
            Btn("PurchaserBuyConsumable", iapPanel, -250f, -200f, () => products.BuyHarvester(), () => purchaser.BuyConsumable());
            Btn("PurchaserBuyNonConsumable", iapPanel, 250f, -200f, () => purchaser.BuyNonConsumable());
            Btn("PurchaserBuySubscription", iapPanel, -250f, -300f, () => purchaser.BuySubscription());
            Btn("PurchaserRestorePurchases", iapPanel, 250f, -300f, () => purchaser.RestorePurchases());

            // These are the arrays built above, not copies. iap, purchaser, pickPerSec and
            // saveUpgrades receive the same instances, so every holder sees the same entries.
            // There is one sprite per entry: seven for miners and six for harvesters.
            iapTool.items = items;
            iapTool.itemswood = woodItems;
            iapTool.minerSprites = Sprites(items.Length);
            iapTool.harvesterSprites = Sprites(woodItems.Length);
            iapTool.autoMinerObject = minerOffer;
            iapTool.harvesterObject = harvesterOffer;
            iapTool.noMoreAutoMiners = noMoreMiners;
            iapTool.noMoreHarvesters = noMoreHarvesters;
            iapTool.starHolder = Obj("StarHolder", iapPanel, 0f, 100f).transform;
            // The text child is attached before GetChild(0) reads it. As the only child it is
            // index 0, and it gets an empty Text.
            GameObject mainStar = Engine.CreatePrefab("MainStar");
            mainStar.AddComponent<Image>().sprite = new Sprite();
            Engine.CreatePrefab("MainStarText").transform.SetParent(mainStar.transform, false);
            mainStar.transform.GetChild(0).gameObject.AddComponent<Text>().text = "";
            iapTool.mainStarPrefab = mainStar;
            GameObject star = Engine.CreatePrefab("Star");
            star.AddComponent<Image>().sprite = new Sprite();
            // Star prefabs carry FlyingStarMy in addition to their Image.
            star.AddComponent<FlyingStarMy>();
            iapTool.starPrefab = star;

            iap.iapNoAds = buyNoAds;
            iap.iapPremium = buyPremium;
            iap.iapTool = iapTool;
            iap.items = items;
            iap.itemswood = woodItems;
            iap.itemswater = new[] { pump };
            iap.troubleshoot = troubleshoot;
            purchaser.iapTool = iapTool;
            purchaser.items = items;
            purchaser.itemswood = woodItems;
            purchaser.troubleshoot = troubleshoot;
            // Troubleshoot receives seven objects in fixed slots: the shop panel, the two offers,
            // the two no-more labels, then the no-ads and premium buttons.
            troubleshoot.gameobject1 = iapPanel;
            troubleshoot.gameobject2 = minerOffer;
            troubleshoot.gameobject3 = harvesterOffer;
            troubleshoot.gameobject4 = noMoreMiners;
            troubleshoot.gameobject5 = noMoreHarvesters;
            troubleshoot.gameobject6 = buyNoAds;
            troubleshoot.gameobject7 = buyPremium;

            // ---- Ads: rewarded ad and prize wheel --------------------------------------------
            GameObject wheelGo = Obj("PrizeWheel", canvas, 0f, 0f, false);
            Img(wheelGo);
            wheelGo.AddComponent<AudioSource>();
            SpinWheel wheel = wheelGo.AddComponent<SpinWheel>();
            wheel.gotprize = new AudioClip();
            // The curve eases in and out from value 0 at time 0 to value 1 at time 1.
            wheel.animationcurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
            wheel.playGames = playGames;
            wheel.spinWheel = wheelGo;
            wheel.noPrize = Label("NoPrize", wheelGo, "No prize", 0f, 0f).gameObject;
            wheel.noPrize.SetActive(false);
            // Seven prize labels sit around the wheel centre, pick at the top (0, 150) and the
            // rest going clockwise. Each prize GameObject field below is its own label's object.
            wheel.pickprizetxt = Label("PickPrize", wheelGo, "", 0f, 150f);
            wheel.woodprizetxt = Label("WoodPrize", wheelGo, "", 100f, 100f);
            wheel.waterprizetxt = Label("WaterPrize", wheelGo, "", 150f, 0f);
            wheel.stoneprizetxt = Label("StonePrize", wheelGo, "", 100f, -100f);
            wheel.ironprizetxt = Label("IronPrize", wheelGo, "", 0f, -150f);
            wheel.goldprizetxt = Label("GoldPrize", wheelGo, "", -100f, -100f);
            wheel.diamondprizetxt = Label("DiamondPrize", wheelGo, "", -150f, 0f);
            wheel.pickprize = wheel.pickprizetxt.gameObject;
            wheel.woodprize = wheel.woodprizetxt.gameObject;
            wheel.waterprize = wheel.waterprizetxt.gameObject;
            wheel.stoneprize = wheel.stoneprizetxt.gameObject;
            wheel.ironprize = wheel.ironprizetxt.gameObject;
            wheel.goldprize = wheel.goldprizetxt.gameObject;
            wheel.diamondprize = wheel.diamondprizetxt.gameObject;
            // The bonus prize and amount labels start hidden, like noPrize.
            wheel.prize = Label("BonusPrize", wheelGo, "Bonus prize!", 0f, 250f).gameObject;
            wheel.prize.SetActive(false);
            wheel.prizeamounttext = Label("PrizeAmount", wheelGo, "", 0f, -250f);
            wheel.prizeamount = wheel.prizeamounttext.gameObject;
            wheel.prizeamount.SetActive(false);

            GameObject adArea = Obj("AdArea", canvas, 0f, -850f);
            AdManager adManager = Obj("AdManager", adArea).AddComponent<AdManager>();
            Text adCountDown = Label("AdCountDown", adArea, "", 0f, 60f);
            // AdCountDownTimer sits on the label it writes to and is hidden along with it.
            // AdManager receives that label's object as countDownTimer.
            adCountDown.gameObject.AddComponent<AdCountDownTimer>().countdownText = adCountDown;
            adCountDown.gameObject.SetActive(false);
            adManager.countDownTimer = adCountDown.gameObject;
            // One button, three listeners: the ad, then the wheel shows and spins.
            Button watchAd = Btn("WatchAd", adArea, 0f, 0f,
                () => adManager.ShowAd("rewardedVideo"),
                () => wheelGo.SetActive(true),
                () => wheel.DoThatSpin());
            // Outline and StarCursor go on the button object, next to its Image and Button.
            watchAd.gameObject.AddComponent<Outline>();
            watchAd.gameObject.AddComponent<StarCursor>();
            adManager.adButton = watchAd;
            // The ready label is a child of the button and carries VideoAdBlink, which gets both
            // the Text and its object. adWaiting is a second child label of the same button.
            adManager.adReady = Label("AdReady", watchAd.gameObject, "Watch an ad, spin the wheel", 0f, 30f);
            VideoAdBlink adBlink = adManager.adReady.gameObject.AddComponent<VideoAdBlink>();
            adBlink.adReady = adManager.adReady;
            adBlink.adReadyObj = adManager.adReady.gameObject;
            adManager.adWaiting = Label("AdWaiting", watchAd.gameObject, "Next ad soon", 0f, -30f);

            // Interstitial timer, its prompts and warning panel.
            GameObject adWarning = Obj("AdWarningPanel", canvas, 0f, 0f, false);
            Img(adWarning);
            Label("AdWarningText", adWarning, "An ad starts in a few seconds", 0f, 0f);
            // This second URLOpen lives on a hidden canvas object. Its thank-you label is a
            // sibling on the canvas rather than a child, so hiding the SendLove object does not
            // hide the label.
            GameObject sendLove = Obj("SendLove", canvas, 0f, -300f, false);
            URLOpen urlOpen = sendLove.AddComponent<URLOpen>();
            urlOpen.pageUrl = "https://www.example.com/game/rate";
            ButtonOn(sendLove, () => urlOpen.SendLove());
            Label("SendLoveText", sendLove, "Enjoying the game? Send some love!", 0f, 40f);
            GameObject sentLove = Label("SentLoveThanks", canvas, "Thank you for the love!", 0f, -250f).gameObject;
            sentLove.SetActive(false);
            urlOpen.sentLove = sentLove;
            // Starts hidden. Its button opens the same shop panel as the toolbar's OpenShop.
            GameObject offerIap = Obj("OfferIAP", canvas, 0f, -300f, false);
            Label("OfferIAPText", offerIap, "Have a look at the shop", 0f, 40f);
            Btn("OfferIAPOpenShop", offerIap, 0f, 0f, () => products.OpenCloseIAPPanel());

            AdmanagerInterstitial interstitial = Obj("AdmanagerInterstitial", adArea).AddComponent<AdmanagerInterstitial>();
            interstitial.prizeWheel = wheelGo;
            interstitial.adreset = 240f;
            interstitial.blinkingPanel = adWarning;
            interstitial.sendLove = sendLove;
            interstitial.OfferIAP = offerIap;

            AdmobController admob = Obj("AdmobController", adArea).AddComponent<AdmobController>();
            admob.blinkingPanel = adWarning;
            // timer starts at timerMax, which is 5.
            admob.timerMax = 5f;
            admob.timer = 5f;

            // ---- Toolbar ------------------------------------------------------------------
            GameObject toolbar = Obj("Toolbar", canvas, 0f, -750f);

            SaveLoad saveLoad = Obj("SaveGame", toolbar, -450f, 0f).AddComponent<SaveLoad>();
            // Unlike the menu's LoadGame button, this SaveLoad gets the SaveUpgrades instance.
            // QuitToMainMenu receives the same instance.
            saveLoad.saveupgrades = saveUpgrades;
            ButtonOn(saveLoad.gameObject, () => saveLoad.SaveGame());

            QuitToMainMenu quitToMenu = Obj("QuitToMainMenu", toolbar, -350f, 0f).AddComponent<QuitToMainMenu>();
            quitToMenu.saveupgrades = saveUpgrades;
            ButtonOn(quitToMenu.gameObject, () => quitToMenu.quitToMainMenu());

            Button openShop = Btn("OpenShop", toolbar, -250f, 0f, () => products.OpenCloseIAPPanel());
            // ButtonBlink gets two colours, white and yellow, and a timer that starts at its
            // maximum of 1, with a minimum of 0.
            ButtonBlink shopBlink = openShop.gameObject.AddComponent<ButtonBlink>();
            shopBlink.color = Color.white;
            shopBlink.color2 = Color.yellow;
            shopBlink.timer = 1f;
            shopBlink.timermax = 1f;
            shopBlink.timermin = 0f;

            // Sound.
            GameObject music = Obj("BackgroundMusic", canvas);
            // The music AudioSource sits on its own canvas child. MusicOnOff receives that object
            // and the three tap objects, each of which carries an AudioSource.
            music.AddComponent<AudioSource>().clip = new AudioClip();
            MusicOnOff musicOnOff = Obj("Musictoggle", toolbar, -150f, 0f).AddComponent<MusicOnOff>();
            musicOnOff.backGroundmusic = music;
            musicOnOff.stoneChop = tapPick;
            musicOnOff.woodChop = tapWood;
            musicOnOff.waterChop = tapWater;
            musicOnOff.audioOnOff = Label("AudioOnOff", musicOnOff.gameObject, "Audio Off", 0f, -40f);
            ButtonOn(musicOnOff.gameObject, () => musicOnOff.Musictoggle());

            Slider volume = NewSlider("VolumeSlider", toolbar, -50f, 100f, 0f, 1f, 0.5f);
            // AudioSwitch sits on the slider object and audioSlider points back to it. The slider
            // starts hidden at 0.5 in a 0 to 1 range, and the button beside it calls CloseSlider.
            AudioSwitch audioSwitch = volume.gameObject.AddComponent<AudioSwitch>();
            audioSwitch.audioSlider = volume.gameObject;
            volume.gameObject.SetActive(false);
            Btn("ToggleVolume", toolbar, -50f, 0f, () => audioSwitch.CloseSlider());

            // Game speed and time.
            FastForward fastForward = Obj("FastForward", toolbar, 50f, 0f).AddComponent<FastForward>();
            fastForward.currentTime = 1f;
            fastForward.newTime = 2f;
            ButtonOn(fastForward.gameObject, () => fastForward.FastForwardTime());

            GameObject infoPanel = Obj("InfoPanel", canvas, 0f, 0f, false);
            Img(infoPanel);
            Label("InfoText", infoPanel, "Tap the rock, the tree and the well to gather resources.", 0f, 0f);
            // One ActivateGameobject serves three buttons. Its own object toggles the info panel,
            // and two separate buttons call TimescaleStop and TimescaleNormal on it.
            ActivateGameobject activate = Obj("OpenCloseInfo", toolbar, 150f, 0f).AddComponent<ActivateGameobject>();
            activate.object1 = infoPanel;
            ButtonOn(activate.gameObject, () => activate.OpenCloseObject());
            Btn("PauseGame", toolbar, 250f, 0f, () => activate.TimescaleStop());
            Btn("ResumeGame", toolbar, 350f, 0f, () => activate.TimescaleNormal());

            ScreenShot screenShot = Obj("TakeScreenShot", toolbar, 450f, 0f).AddComponent<ScreenShot>();
            ButtonOn(screenShot.gameObject, () => screenShot.TakeScreenShot());

            // Panels toggled from the second toolbar row.
            GameObject toolbar2 = Obj("Toolbar2", canvas, 0f, -650f);
            ActivateGameobjects3 hints = Obj("ToggleHints", toolbar2, -300f, 0f).AddComponent<ActivateGameobjects3>();
            // Hidden wraps each label: the label is created active under its tap target at y 60,
            // then deactivated.
            hints.object1 = Hidden(Label("HintPick", tapPick, "Tap!", 0f, 60f).gameObject);
            hints.object2 = Hidden(Label("HintWood", tapWood, "Tap!", 0f, 60f).gameObject);
            hints.object3 = Hidden(Label("HintWater", tapWater, "Tap!", 0f, 60f).gameObject);
            ButtonOn(hints.gameObject, () => hints.ActivateObjects());

            GameObject scrollPanel = Obj("ScrollPanel", canvas, 0f, -400f, false);
            Img(scrollPanel);
            Label("ScrollPanelText", scrollPanel, "More to build soon", 0f, 0f);
            ActivateScrollPanel scroll = Obj("ToggleScrollPanel", toolbar2, -100f, 0f).AddComponent<ActivateScrollPanel>();
            scroll.scrollPanel = scrollPanel;
            // isOpen false agrees with the panel being created inactive.
            scroll.isOpen = false;
            ButtonOn(scroll.gameObject, () => scroll.ActivateScrollpanel());

            // The drop-down starts closed: its container has y scale 0.
            GameObject dropContainer = Obj("DropDownContainer", toolbar2, 100f, -100f);
            Img(dropContainer);
            Label("DropDownText", dropContainer, "Options", 0f, 0f);
            // Scale y 0 collapses the container together with its image and label, while x and z
            // stay at 1.
            dropContainer.transform.localScale = new Vector3(1f, 0f, 1f);
            DropDown dropDown = Obj("OpenDropDown", toolbar2, 100f, 0f).AddComponent<DropDown>();
            dropDown.container = dropContainer.GetComponent<RectTransform>();
            dropDown.isOpen = false;
            ButtonOn(dropDown.gameObject, () => dropDown.OpenContainer());

            Shuffle shuffle = Obj("ShufflePrize", toolbar2, 300f, 0f).AddComponent<Shuffle>();
            // Four labels stacked 40 apart, all children of the shuffle button's own object.
            shuffle.picks = Label("ShufflePicks", shuffle.gameObject, "", 0f, 40f);
            shuffle.halfpicks = Label("ShuffleHalfPicks", shuffle.gameObject, "", 0f, 80f);
            shuffle.wood = Label("ShuffleWood", shuffle.gameObject, "", 0f, 120f);
            shuffle.halfwood = Label("ShuffleHalfWood", shuffle.gameObject, "", 0f, 160f);
            ButtonOn(shuffle.gameObject, () => shuffle.ShufflePrize());

            // ---- Tutorial: shown by PickPerSec on a new game -------------------------------
            GameObject tutorialPanel = Obj("TutorialPanel", canvas, 0f, 0f, false);
            // Tutorial sits on the hidden panel itself. The six tip labels run from y 250 down to
            // 0 in steps of 50.
            Tutorial tutorial = tutorialPanel.AddComponent<Tutorial>();
            tutorial.Tutorial1 = Label("Tutorial1", tutorialPanel, "Tap the rock to mine picks.", 0f, 250f).gameObject;
            tutorial.Tutorial2 = Label("Tutorial2", tutorialPanel, "Tap the tree to chop wood.", 0f, 200f).gameObject;
            tutorial.Tutorial3 = Label("Tutorial3", tutorialPanel, "Tap the well to draw water.", 0f, 150f).gameObject;
            tutorial.Tutorial4 = Label("Tutorial4", tutorialPanel, "Auto miners and harvesters gather on their own.", 0f, 100f).gameObject;
            tutorial.Tutorial5 = Label("Tutorial5", tutorialPanel, "A pickaxe finds stone and ores.", 0f, 50f).gameObject;
            tutorial.Tutorial6 = Label("Tutorial6", tutorialPanel, "Build your castle to unlock more.", 0f, 0f).gameObject;
            Btn("CloseTutorials", tutorialPanel, 0f, -100f, () => tutorial.CloseTutorials());
            // PickPerSec receives the panel object, not the Tutorial component.
            pickPerSec.tutorial = tutorialPanel;

            // ---- References shared by the shop entries ---------------------------------------
            pickPerSec.items = items;
            woodPerSecond.wooditems = woodItems;
            waterPerSecond.items = new[] { pump };
            pump.playGames = playGames;
            castle.playGames = playGames;
            foreach (ItemManager item in items)
            {
                item.playGames = playGames;
                item.click = click;
                item.items = items;
            }
            foreach (ItemManagerWood item in woodItems)
                item.clickWood = clickWood;
            foreach (UpgradeManager upgrade in upgrades)
            {
                upgrade.playGames = playGames;
                upgrade.upgradeImages = pickImages;
                upgrade.click = click;
                upgrade.items = upgrades;
            }
            foreach (UpgradeManagerWood upgrade in woodUpgrades)
            {
                upgrade.upgradeImages = woodImages;
                upgrade.clickWood = clickWood;
            }

            // SaveUpgrades gets all five shop lists, as the same array instances held by the other
            // components.
            saveUpgrades.wateritems = new[] { pump };
            saveUpgrades.upgrades = upgrades;
            saveUpgrades.woodupgrades = woodUpgrades;
            saveUpgrades.items = items;
            saveUpgrades.wooditems = woodItems;
        }

        // ---- Shop entries --------------------------------------------------------------------

        static ItemManager Miner(GameObject list, int nr, string bought, string title, int tick, int castle, float energy,
            float pick, float wood, float stone, float iron, float gold, float diamond)
        {
            // The row object is named bought plus Entry and placed at y = -150 * nr. Its component
            // gets the cost fields plus a nine-value cost row in Slots order, with slot 4 fixed at
            // 0. maxCount is 3 for every row.
            GameObject go = Obj(bought + "Entry", list, 0f, -150f * nr);
            go.AddComponent<AudioSource>();
            ItemManager m = go.AddComponent<ItemManager>();
            m.itemNr = nr;
            m.boughtitem = bought;
            m.itemName = title;
            m.tickValue = tick;
            m.maxCount = 3;
            m.currentcastlelvlcost = castle;
            m.energy = energy;
            m.pickcost = pick;
            m.woodcost = wood;
            m.stonecost = stone;
            m.ironcost = iron;
            m.goldcost = gold;
            m.diamondcost = diamond;
            GameObject panel;
            // EntryParts fills the name, yield and panel through out arguments that write straight
            // into the component's fields. The panel is then also stored as itemFull.
            m.costs = EntryParts(go, bought, title, new[] { castle, energy, pick, wood, 0f, stone, iron, gold, diamond },
                out m.itemInfo, out m.yieldAmount, out panel);
            m.itemFull = panel;
            // The buy button sits at x = 250, just right of the last cost label at 230. Its
            // listener passes false to PurchasedItem.
            m.disableButton = Btn("Buy" + bought, panel, 250f, 0f, () => m.PurchasedItem(false));
            m.standard = Standard;
            m.textStandard = TextStandard;
            m.affordable = Affordable;
            return m;
        }

        static ItemManagerWood Harvest(GameObject list, int nr, string bought, string title, int tick, int castle, float energy,
            float pick, float wood, float stone, float iron, float gold, float diamond)
        {
            // Same layout as Miner, except the name label goes to itemInfoWood and the buy button
            // calls PurchasedItemWood(false).
            GameObject go = Obj(bought + "Entry", list, 0f, -150f * nr);
            go.AddComponent<AudioSource>();
            ItemManagerWood m = go.AddComponent<ItemManagerWood>();
            m.itemNr = nr;
            m.boughtitem = bought;
            m.itemName = title;
            m.tickValue = tick;
            m.maxCount = 3;
            m.currentcastlelvlcost = castle;
            m.energy = energy;
            m.pickcost = pick;
            m.woodcost = wood;
            m.stonecost = stone;
            m.ironcost = iron;
            m.goldcost = gold;
            m.diamondcost = diamond;
            GameObject panel;
            m.costs = EntryParts(go, bought, title, new[] { castle, energy, pick, wood, 0f, stone, iron, gold, diamond },
                out m.itemInfoWood, out m.yieldAmount, out panel);
            m.itemFull = panel;
            m.disableButton = Btn("Buy" + bought, panel, 250f, 0f, () => m.PurchasedItemWood(false));
            m.standard = Standard;
            m.textStandard = TextStandard;
            m.affordable = Affordable;
            return m;
        }

        static UpgradeManager Pickaxe(GameObject list, int nr, string objectName, int power, int castle,
            float pick, float wood, float stone, float iron, float gold, float diamond)
        {
            // Spaces are removed only for child names. Golden Pickaxe gives GoldenPickaxeName,
            // GoldenPickaxeBuyPanel and BuyGoldenPickaxe, while the entry object keeps the spaced
            // name.
            string prefix = objectName.Replace(" ", "");
            GameObject go = Obj(objectName, list, 0f, -150f * nr);
            go.AddComponent<AudioSource>();
            UpgradeManager u = go.AddComponent<UpgradeManager>();
            u.upgradeNumber = nr;
            u.itemName = objectName;
            u.clickPower = power;
            u.maxCount = 3;
            u.currentcastlelvlcost = castle;
            u.pickcost = pick;
            u.woodcost = wood;
            u.stonecost = stone;
            u.ironcost = iron;
            u.goldcost = gold;
            u.diamondcost = diamond;
            GameObject panel;
            // For upgrades the energy slot is always 0, so CostLabels always hides it.
            u.costs = EntryParts(go, prefix, objectName, new[] { castle, 0f, pick, wood, 0f, stone, iron, gold, diamond },
                out u.itemInfo, out u.yieldAmount, out panel);
            u.upgradeFull = panel;
            u.disableButton = Btn("Buy" + prefix, panel, 250f, 0f, () => u.PurchaseUpgrade());
            // A second button at x = 350 calls PurchaseUpgradeFree. It is not stored on the
            // component.
            Btn("Free" + prefix, panel, 350f, 0f, () => u.PurchaseUpgradeFree());
            u.standard = Standard;
            u.textStandard = TextStandard;
            u.affordable = Affordable;
            return u;
        }

        static UpgradeManagerWood Axe(GameObject list, int nr, string objectName, int power, int castle,
            float pick, float wood, float stone, float iron, float gold, float diamond)
        {
            // Same steps as Pickaxe, using the wood component, with a single buy button.
            string prefix = objectName.Replace(" ", "");
            GameObject go = Obj(objectName, list, 0f, -150f * nr);
            go.AddComponent<AudioSource>();
            UpgradeManagerWood u = go.AddComponent<UpgradeManagerWood>();
            u.upgradeNumber = nr;
            u.itemName = objectName;
            u.clickPower = power;
            u.maxCount = 3;
            u.currentcastlelvlcost = castle;
            u.pickcost = pick;
            u.woodcost = wood;
            u.stonecost = stone;
            u.ironcost = iron;
            u.goldcost = gold;
            u.diamondcost = diamond;
            GameObject panel;
            u.costs = EntryParts(go, prefix, objectName, new[] { castle, 0f, pick, wood, 0f, stone, iron, gold, diamond },
                out u.itemInfo, out u.yieldAmount, out panel);
            u.upgradeFull = panel;
            u.disableButton = Btn("Buy" + prefix, panel, 250f, 0f, () => u.PurchaseUpgradeWood());
            u.standard = Standard;
            u.textStandard = TextStandard;
            u.affordable = Affordable;
            return u;
        }

        /// <summary>
        /// The name and yield labels of an entry and its buy panel (hidden by the scripts at
        /// maxCount) holding the nine cost labels; the caller adds the buy button to the panel.
        /// </summary>
        static Text[] EntryParts(GameObject entry, string prefix, string title, float[] costs,
            out Text name, out Text yield, out GameObject panel)
        {
            // The name sits at x -300 and the yield at x 300, both 40 above the entry. The panel
            // sits 30 below, so the cost row and buy button share one line.
            name = Label(prefix + "Name", entry, title, -300f, 40f);
            yield = Label(prefix + "Yield", entry, "", 300f, 40f);
            panel = Obj(prefix + "BuyPanel", entry, 0f, -30f);
            return CostLabels(panel, prefix, Slots, costs);
        }

        /// <summary>
        /// One cost label per slot, each a Text on a child of an object carrying the Image the
        /// scripts recolour. In a nine-slot row the slots an entry does not use (cost 0, which the
        /// scripts never write or recolour) stay hidden.
        /// </summary>
        static Text[] CostLabels(GameObject panel, string prefix, string[] slots, float[] values)
        {
            // Backgrounds sit at x = -250 + 60 * i, so a nine-slot row spans -250 to 230. Values
            // are printed with float ToString, so 20f shows as 20.
            Text[] texts = new Text[slots.Length];
            for (int i = 0; i < slots.Length; i++)
            {
                GameObject bg = Obj(prefix + "Cost" + slots[i] + "Bg", panel, -250f + 60f * i, 0f);
                Img(bg).color = Standard;
                texts[i] = Label(prefix + "Cost" + slots[i], bg, values[i].ToString(), 0f, 0f);
                texts[i].color = TextStandard;
                // Only nine-slot rows hide zero costs. The Medium Auto Miner row hides six of its
                // nine labels, while the three- and four-slot rows of the pump, windmill and
                // castle never hide any.
                if (slots.Length == Slots.Length && values[i] <= 0f)
                    bg.SetActive(false);
            }
            return texts;
        }

        // ---- Small builders ------------------------------------------------------------------

        static GameObject Obj(string name, GameObject parent, float x = 0f, float y = 0f, bool active = true)
        {
            // SetParent with worldPositionStays false keeps x and y local. An inactive object is
            // deactivated only after it has been parented and positioned.
            GameObject go = new GameObject(name);
            if (parent != null)
                go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = new Vector3(x, y, 0f);
            if (!active)
                go.SetActive(false);
            return go;
        }

        static GameObject Hidden(GameObject go)
        {
            // Returns its argument so the call can wrap a builder expression in place.
            go.SetActive(false);
            return go;
        }

        static Text Label(string name, GameObject parent, string text, float x = 0f, float y = 0f)
        {
            Text label = Obj(name, parent, x, y).AddComponent<Text>();
            label.text = text;
            label.color = Color.white;
            return label;
        }

        static Image Img(GameObject go)
        {
            Image image = go.AddComponent<Image>();
            // Every Image gets its own new Sprite.
            image.sprite = new Sprite();
            return image;
        }

        /// <summary>A hidden model object with a placeholder image.</summary>
        static GameObject Model(string name, GameObject parent)
        {
            // Created inactive at the parent's origin, with an Image.
            GameObject go = Obj(name, parent, 0f, 0f, false);
            Img(go);
            return go;
        }

        static Slider NewSlider(string name, GameObject parent, float x, float y, float min, float max, float value)
        {
            Slider slider = Obj(name, parent, x, y).AddComponent<Slider>();
            slider.minValue = min;
            slider.maxValue = max;
            slider.value = value;
            return slider;
        }

        /// <summary>Makes go a button (with its Image) whose onClick runs the listeners in order.</summary>
        static Button ButtonOn(GameObject go, params Action[] listeners)
        {
            // An Image is added only when missing, so an object that Img already set up keeps its
            // existing one.
            if (go.GetComponent<Image>() == null)
                Img(go);
            Button button = go.AddComponent<Button>();
            // foreach gives each lambda its own listener variable, so every added listener calls
            // its own action. onClick runs them in the order they were added.
            foreach (Action listener in listeners)
                button.onClick.AddListener(() => listener());
            button.interactable = true;
            return button;
        }

        static Button Btn(string name, GameObject parent, float x, float y, params Action[] listeners)
        {
            // Creates the named object under the parent, then turns it into a button.
            return ButtonOn(Obj(name, parent, x, y), listeners);
        }

        /// <summary>A castle piece prefab: a root with an image and a child Text for its label.</summary>
        static GameObject CastlePiecePrefab(string name)
        {
            // Both the piece and its text child come from Engine.CreatePrefab. The child is
            // parented with worldPositionStays false and gets an empty Text.
            GameObject piece = Engine.CreatePrefab(name);
            piece.AddComponent<Image>().sprite = new Sprite();
            GameObject text = Engine.CreatePrefab(name + "Text");
            text.transform.SetParent(piece.transform, false);
            text.AddComponent<Text>().text = "";
            return piece;
        }

        static Sprite[] Sprites(int count)
        {
            // One new Sprite per index. A count of 0 gives an empty array.
            Sprite[] sprites = new Sprite[count];
            for (int i = 0; i < count; i++)
                sprites[i] = new Sprite();
            return sprites;
        }

        static Gradient TwoColors(Color from, Color to)
        {
            // Two colour keys at times 0 and 1 and two alpha keys of 1, so the gradient blends the
            // two colours at full opacity.
            Gradient gradient = new Gradient();
            gradient.SetKeys(
                new[] { new GradientColorKey(from, 0f), new GradientColorKey(to, 1f) },
                new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
            return gradient;
        }
    }
}
