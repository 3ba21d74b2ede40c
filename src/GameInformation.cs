/*
 * Keeps the game's saved state in one long-lived component as public fields that other scripts
 * read and write: resource totals with their display strings, per-click yields, counts and
 * multi-resource prices for each upgrade series, and castle, windmill and achievement counters. In
 * Awake it loads Player.dat from the persistent data folder unless newGame is nonzero. The first
 * instance then becomes the static information reference and its GameObject survives scene loads,
 * while later copies destroy theirs. Save and Load copy the persisted fields one by one into and
 * out of a PlayerData object written with BinaryFormatter, and each also asks
 * AchievementHandler.info to save or load. Update turns the Escape key into leaving gameplay for
 * scene 0 or quitting.
 */
using UnityEngine;
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO; //required for file handling
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Sits on one GameObject that outlives scene changes, so the public fields serve both as the
/// component's starting values for a new game and as the live values other scripts change during
/// play.
/// </summary>
public class GameInformation : MonoBehaviour {
    /// <summary>
    /// Awake sets this to the first instance that wakes, and other scripts reach the shared state
    /// through it. It stays null until some GameInformation has run Awake, so reading it earlier
    /// gives nothing to work with.
    /// </summary>
    public static GameInformation information; //The new Gameinformation Component
    public bool amazonVersion;

    //Amazon Specific Info
    public int loveSent;

    //Adverts Specific Info
    public int noAdsSpinning;

    //IAP Specific Info
    public int noAds;
    public int overcharge;

    //Windmill Specific Info
    public float energy;
    /// <summary>
    /// Windmill count, cost and blade speed, with energy above, round-trip through PlayerData in
    /// Save and Load. This class never changes them itself, so every change during play comes from
    /// other scripts going through information.
    /// </summary>
    public int windmillcount;
    public float windmillcost;
    public float windmillbladespeed;

    //Achievment Specific Info
    public int achievementadvertiser;
    /// <summary>
    /// Start adds one to this on each start of the component. Because Save writes it and Load
    /// restores it, the count keeps growing across sessions as long as a save happens after each
    /// start.
    /// </summary>
    public int achievementPlayer;

    /// <summary>
    /// Save does not write this and Load does not restore it, so it starts each session from the
    /// value set on the component.
    /// </summary>
    public int doubleTapRunning;

    //Quests
    public int ufmdefeated;

    //DoubleTap Pickup
    public int doubleTap;
    /// <summary>
    /// The double-tap counters are likewise left out of PlayerData and begin each session from the
    /// component's values.
    /// </summary>
    public int doubleTapPick;
    public int doubleTapWood;
    public int doubleTapWater;

    //IAPBouthItem for app localisation
    public int iapboughtitem;

    //Upgrade Specific Info
    public bool buyAutoMiner;
    /// <summary>
    /// The two buy flags are not part of PlayerData either, so they reset whenever the game
    /// restarts.
    /// </summary>
    public bool buyHarvester;
    /// <summary>
    /// Saved and restored as a float, so the value keeps its fractional part across sessions.
    /// </summary>
    public float adCountDown;
    /// <summary>
    /// The four current indexes are persisted as plain ints. Which number selects which tool is
    /// decided by the scripts that read them, not here.
    /// </summary>
    public int currentAutominer;
    public int currentHarvester;
    public int currentPickaxe;
    public int currentAxe;

    /// <summary>
    /// None of the three reward counters is saved, so they return to the component's values on
    /// restart.
    /// </summary>
    public int rewardplayer;
    public int rewardplayerlow;
    public int rewardplayerFail;

    /// <summary>
    /// Saved and loaded as an int flag. Start applies only audioVolume to the listener and does not
    /// read this flag.
    /// </summary>
    public int audioOn;

    //Common Info
    public int harvester;
    public int harvesterMedium;
    public int harvesterMediumAdv;
    public int harvesterGolden;
    public int harvesterDiamond;
    public int harvesterDiamondAdv;

    public int autoMiner;
    public int autoMinerMedium;
    public int autoMinerMediumAdv;
    public int autoMinerGolden;
    public int autoMinerDiamond;
    public int autoMinerDiamondAdv;
    public int autoMinerUfm;

    /// <summary>
    /// The castle level is an int and its four costs are floats, and all five round-trip through
    /// PlayerData.
    /// </summary>
    public int currentcastlelvl;
    public float castlecostpicks;
    public float castlecostwood;
    public float castlecostwater;
    public float castlecoststone;

    /// <summary>
    /// Awake reads this before anything is loaded: zero loads Player.dat, and any other value skips
    /// loading so the fields keep their component values. Awake runs as the object is created, so
    /// only a value already set on the component, not one set later by another script, affects that
    /// check. The field itself is never saved.
    /// </summary>
    public int newGame;

    /// <summary>
    /// Save and Load copy the five pickaxe ints in the order wooden, stone, iron, golden, diamond.
    /// The declaration order here differs, which has no effect because each is copied by name.
    /// </summary>
    public int woodenpickaxe;
    public int ironpickaxe;
    public int goldenpickaxe;
    public int stonepickaxe;
    public int diamondpickaxe;

    //Pickaxe Upgrades
    public int item1count;
    /// <summary>
    /// The pickaxe item series runs from item1 to item8, and each entry has a count, six prices and
    /// a tickValue. Only item1 names its pick price item1cost instead of item1pickcost, and Save
    /// and Load copy it under that name, so any code that builds field names from the pattern must
    /// handle item1 separately.
    /// </summary>
    public float item1cost;
    public float item1woodcost;
    public float item1stonecost;
    public float item1ironcost;
    public float item1goldcost;
    public float item1diamondcost;
    /// <summary>
    /// Each item's tickValue is an int, saved and loaded together with that item's prices and
    /// count.
    /// </summary>
    public int item1tickValue;

    /// <summary>
    /// Items 2 to 8 share one layout: a count, pick, wood, stone, iron, gold and diamond prices,
    /// and a tickValue.
    /// </summary>
    public int item2count;
    public float item2pickcost;
    public float item2woodcost;
    public float item2stonecost;
    public float item2ironcost;
    public float item2goldcost;
    public float item2diamondcost;
    public int item2tickValue;

    public int item3count;
    public float item3pickcost;
    public float item3woodcost;
    public float item3stonecost;
    public float item3ironcost;
    public float item3goldcost;
    public float item3diamondcost;
    public int item3tickValue;

    public int item4count;
    public float item4pickcost;
    public float item4woodcost;
    public float item4stonecost;
    public float item4ironcost;
    public float item4goldcost;
    public float item4diamondcost;
    public int item4tickValue;

    public int item5count;
    public float item5pickcost;
    public float item5woodcost;
    public float item5stonecost;
    public float item5ironcost;
    public float item5goldcost;
    public float item5diamondcost;
    public int item5tickValue;

    public int item6count;
    public float item6pickcost;
    public float item6woodcost;
    public float item6stonecost;
    public float item6ironcost;
    public float item6goldcost;
    public float item6diamondcost;
    public int item6tickValue;

    public int item7count;
    public float item7pickcost;
    public float item7woodcost;
    public float item7stonecost;
    public float item7ironcost;
    public float item7goldcost;
    public float item7diamondcost;
    public int item7tickValue;

    public int item8count;
    public float item8pickcost;
    public float item8woodcost;
    public float item8stonecost;
    public float item8ironcost;
    public float item8goldcost;
    public float item8diamondcost;
    public int item8tickValue;


    //Wood Upgrades
    public int wooditem0count;
    /// <summary>
    /// The wood item series starts at index 0 and ends at 5, six entries against the pickaxe
    /// series' eight starting at 1. Each entry has the same count, six prices and tickValue, and
    /// all of them are saved.
    /// </summary>
    public float wooditem0pickcost;
    public float wooditem0woodcost;
    public float wooditem0stonecost;
    public float wooditem0ironcost;
    public float wooditem0goldcost;
    public float wooditem0diamondcost;
    public int wooditem0tickValue;

    public int wooditem1count;
    public float wooditem1pickcost;
    public float wooditem1woodcost;
    public float wooditem1stonecost;
    public float wooditem1ironcost;
    public float wooditem1goldcost;
    public float wooditem1diamondcost;
    public int wooditem1tickValue;

    public int wooditem2count;
    public float wooditem2pickcost;
    public float wooditem2woodcost;
    public float wooditem2stonecost;
    public float wooditem2ironcost;
    public float wooditem2goldcost;
    public float wooditem2diamondcost;
    public int wooditem2tickValue;

    public int wooditem3count;
    public float wooditem3pickcost;
    public float wooditem3woodcost;
    public float wooditem3stonecost;
    public float wooditem3ironcost;
    public float wooditem3goldcost;
    public float wooditem3diamondcost;
    public int wooditem3tickValue;

    public int wooditem4count;
    public float wooditem4pickcost;
    public float wooditem4woodcost;
    public float wooditem4stonecost;
    public float wooditem4ironcost;
    public float wooditem4goldcost;
    public float wooditem4diamondcost;
    public int wooditem4tickValue;

    public int wooditem5count;
    public float wooditem5pickcost;
    public float wooditem5woodcost;
    public float wooditem5stonecost;
    public float wooditem5ironcost;
    public float wooditem5goldcost;
    public float wooditem5diamondcost;
    public int wooditem5tickValue;


    //PickUpgrades
    public int upgrade0count;
    /// <summary>
    /// The pick upgrades, upgrade0 to upgrade6, carry a count and six prices but, unlike the item
    /// series, no tickValue. Each field of the seven entries is persisted.
    /// </summary>
    public float upgrade0pickcost;
    public float upgrade0woodcost;
    public float upgrade0stonecost;
    public float upgrade0ironcost;
    public float upgrade0goldcost;
    public float upgrade0diamondcost;

    public int upgrade1count;
    public float upgrade1pickcost;
    public float upgrade1woodcost;
    public float upgrade1stonecost;
    public float upgrade1ironcost;
    public float upgrade1goldcost;
    public float upgrade1diamondcost;

    public int upgrade2count;
    public float upgrade2pickcost;
    public float upgrade2woodcost;
    public float upgrade2stonecost;
    public float upgrade2ironcost;
    public float upgrade2goldcost;
    public float upgrade2diamondcost;

    public int upgrade3count;
    public float upgrade3pickcost;
    public float upgrade3woodcost;
    public float upgrade3stonecost;
    public float upgrade3ironcost;
    public float upgrade3goldcost;
    public float upgrade3diamondcost;

    public int upgrade4count;
    public float upgrade4pickcost;
    public float upgrade4woodcost;
    public float upgrade4stonecost;
    public float upgrade4ironcost;
    public float upgrade4goldcost;
    public float upgrade4diamondcost;

    public int upgrade5count;
    public float upgrade5pickcost;
    public float upgrade5woodcost;
    public float upgrade5stonecost;
    public float upgrade5ironcost;
    public float upgrade5goldcost;
    public float upgrade5diamondcost;

    public int upgrade6count;
    public float upgrade6pickcost;
    public float upgrade6woodcost;
    public float upgrade6stonecost;
    public float upgrade6ironcost;
    public float upgrade6goldcost;
    public float upgrade6diamondcost;

    //WoodUpgrades
    public int woodupgrade0count;
    /// <summary>
    /// The wood upgrades mirror the pick upgrades: seven entries, each with a count and six prices
    /// and no tickValue, all saved and loaded.
    /// </summary>
    public float woodupgrade0pickcost;
    public float woodupgrade0woodcost;
    public float woodupgrade0stonecost;
    public float woodupgrade0ironcost;
    public float woodupgrade0goldcost;
    public float woodupgrade0diamondcost;

    public int woodupgrade1count;
    public float woodupgrade1pickcost;
    public float woodupgrade1woodcost;
    public float woodupgrade1stonecost;
    public float woodupgrade1ironcost;
    public float woodupgrade1goldcost;
    public float woodupgrade1diamondcost;

    public int woodupgrade2count;
    public float woodupgrade2pickcost;
    public float woodupgrade2woodcost;
    public float woodupgrade2stonecost;
    public float woodupgrade2ironcost;
    public float woodupgrade2goldcost;
    public float woodupgrade2diamondcost;

    public int woodupgrade3count;
    public float woodupgrade3pickcost;
    public float woodupgrade3woodcost;
    public float woodupgrade3stonecost;
    public float woodupgrade3ironcost;
    public float woodupgrade3goldcost;
    public float woodupgrade3diamondcost;

    public int woodupgrade4count;
    public float woodupgrade4pickcost;
    public float woodupgrade4woodcost;
    public float woodupgrade4stonecost;
    public float woodupgrade4ironcost;
    public float woodupgrade4goldcost;
    public float woodupgrade4diamondcost;

    public int woodupgrade5count;
    public float woodupgrade5pickcost;
    public float woodupgrade5woodcost;
    public float woodupgrade5stonecost;
    public float woodupgrade5ironcost;
    public float woodupgrade5goldcost;
    public float woodupgrade5diamondcost;

    public int woodupgrade6count;
    public float woodupgrade6pickcost;
    public float woodupgrade6woodcost;
    public float woodupgrade6stonecost;
    public float woodupgrade6ironcost;
    public float woodupgrade6goldcost;
    public float woodupgrade6diamondcost;


    /// <summary>
    /// Each resource is kept as a float total plus a string form. Save and Load copy both, and
    /// nothing in this class derives one from the other, so the two can differ when only one of
    /// them is updated.
    /// </summary>
    public float pick;
    /// <summary>
    /// ppc, wpc and wapc are strings kept beside the int per-click yields for pick, wood and water.
    /// Gold, stone, iron and diamond have totals and strings but no per-click fields.
    /// </summary>
    public string ppc;
    /// <summary>
    /// The initializer of 1 only applies where the component has no stored value of its own, and
    /// once Load runs the saved value replaces it. woodperclick and waterperclick work the same
    /// way.
    /// </summary>
    public int picksperclick = 1;
    public string pickAmount;

    public string goldAmount;
    public float gold;

    public string woodAmount;
    public string wpc;
    public int woodperclick = 1;
    public float wood;

    public string waterAmount;
    public float water;
    public string wapc;
    public int waterperclick = 1;

    public string stoneAmount;
    public float stone;

    public string ironAmount;
    public float iron;

    public string diamondAmount;
    public float diamond;
    /// <summary>
    /// Update acts only on 1, meaning gameplay, and 0, meaning the menu; any other value makes
    /// Escape do nothing. The field is not saved, so it starts each session from the component's
    /// value.
    /// </summary>
    public int gamePlayPage;
    /// <summary>
    /// Start copies this to AudioListener.volume. Because Load runs earlier, in Awake, a saved
    /// volume replaces this 0.5 default before it is applied.
    /// </summary>
    public float audioVolume = 0.5f;



    // Use this for initialization
    void Awake() {
        // With no Player.dat, Load logs and returns without touching any field, so a first run
        // keeps the component's own values.
        if (newGame == 0) {
            Debug.Log("Game Loaded");
            // The catch also covers AchievementHandler.info.Load, which runs after every game
            // field has been copied, so a failure there leaves the loaded game values in place.
            try {
                Load();
            } catch (Exception e) {
                // A truncated or corrupt file leaves the fields as they are, and this copy still
                // goes on to the singleton check below.
                Debug.Log("Save file could not be loaded: " + e.Message);
            }
        }

        // The singleton check comes after loading, so by the time other scripts see the first
        // instance through information, it already holds the loaded data.
        if (information == null) {
            // Marks the whole GameObject, including any other components on it, to survive scene
            // loads. This is what lets the state outlast Update's switch to scene 0.
            DontDestroyOnLoad(gameObject);
            information = this;
        } else if (information != this) {
            // Destroys the duplicate's whole GameObject, not only this component, so any other
            // component sharing an object with a second GameInformation is removed with it.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Runs after Awake, so the values it applies are the loaded ones when a save file was read.
    /// </summary>
    void Start() {
        // AudioListener.volume is global, so this sets the master volume for every scene loaded
        // later as well.
        AudioListener.volume = audioVolume;
        // Logs the folder that holds Player.dat, the same base path that Save and Load use.
        print(Application.persistentDataPath);
        achievementPlayer++;
        // The screen stays on while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // With vSync off, the frame rate is no longer tied to the display refresh and follows
        // Application.targetFrameRate and the platform's default instead.
        QualitySettings.vSyncCount = 0;
    }

    // Update is called once per frame
    void Update() {
        // On Android the back button arrives as KeyCode.Escape. From gameplay, this branch saves
        // upgrades through SaveUpgradesMainMenu and returns to build index 0, and it needs an
        // object tagged SaveUpgrades carrying a SaveUpgrades component in the current scene.
        if (Input.GetKeyDown(KeyCode.Escape) && gamePlayPage == 1) {
            // Shows the device's activity indicator while the scene change or quit runs; nothing
            // in this class stops it.
            Handheld.StartActivityIndicator();
            // The upgrade save goes through the scene's own SaveUpgrades object rather than this
            // class's Save, and it happens before the scene that object lives in is unloaded.
            SaveUpgrades save = GameObject.FindGameObjectWithTag("SaveUpgrades").GetComponent<SaveUpgrades>();
            save.SaveUpgradesMainMenu();
            // Reset before the scene change so the next Escape, now on the menu, takes the quit
            // branch. The value survives the load because this object does.
            gamePlayPage = 0;
            // Loads the first scene in the build list in place of the current one.
            SceneManager.LoadScene(0);
        } else if (Input.GetKeyDown(KeyCode.Escape) && gamePlayPage == 0) {
            Handheld.StartActivityIndicator();
            Application.Quit();
        }
    }

    /// <summary>
    /// Builds a fresh PlayerData, copies every persisted field into it, and writes it to
    /// Player.dat. Fields not copied here, such as the double-tap and reward counters, newGame and
    /// gamePlayPage, do not survive a restart. A new persisted value needs an entry in PlayerData,
    /// a line here and a matching line in Load.
    /// </summary>
    public void Save() {
        Debug.Log("Start Save");
        // No binder is set for writing; the type check only matters when reading, in Load.
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create creates the file or truncates an existing one before the new data is
        // written. The path must match the one Load opens.
        FileStream file = File.Create(Application.persistentDataPath + "/Player.dat");

        // BinaryFormatter needs PlayerData to be marked serializable. A new PlayerData starts from
        // its own defaults, so any PlayerData field not assigned below is written with that
        // default.
        PlayerData data = new PlayerData();
        // The purchase, windmill, achievement and audio values come first, in the same groups Load
        // restores them.
        data.noAds = noAds;
        data.overcharge = overcharge;
        data.windmillbladespeed = windmillbladespeed;
        data.windmillcount = windmillcount;
        data.windmillcost = windmillcost;
        data.energy = energy;
        data.achievementadvertiser = achievementadvertiser;
        data.achievementPlayer = achievementPlayer;
        data.ufmdefeated = ufmdefeated;
        data.audioVolume = audioVolume;

        data.adCountDown = adCountDown;
        data.currentAutominer = currentAutominer;
        data.currentHarvester = currentHarvester;
        data.currentPickaxe = currentPickaxe;
        data.currentAxe = currentAxe;

        data.audioOn = audioOn;

        data.harvester = harvester;
        data.harvesterMedium = harvesterMedium;
        data.harvesterMediumAdv = harvesterMediumAdv;
        data.harvesterDiamond = harvesterDiamond;
        data.harvesterGolden = harvesterGolden;
        data.harvesterDiamondAdv = harvesterDiamondAdv;

        data.autoMiner = autoMiner;
        data.autoMinerMedium = autoMinerMedium;
        data.autoMinerMediumAdv = autoMinerMediumAdv;
        data.autoMinerDiamond = autoMinerDiamond;
        data.autoMinerGolden = autoMinerGolden;
        data.autoMinerDiamondAdv = autoMinerDiamondAdv;
        data.autoMinerUfm = autoMinerUfm;

        data.currentcastlelvl = currentcastlelvl;
        data.castlecostpicks = castlecostpicks;
        data.castlecostwood = castlecostwood;
        data.castlecostwater = castlecostwater;
        data.castlecoststone = castlecoststone;

        data.woodenpickaxe = woodenpickaxe;
        data.stonepickaxe = stonepickaxe;
        data.ironpickaxe = ironpickaxe;
        data.goldenpickaxe = goldenpickaxe;
        data.diamondpickaxe = diamondpickaxe;

        //Pickaxe Upgrades
        data.item1count = item1count;
        // Here too, item1's pick price is copied as item1cost, matching the field name on both
        // classes.
        data.item1cost = item1cost;
        data.item1woodcost = item1woodcost;
        data.item1stonecost = item1stonecost;
        data.item1ironcost = item1ironcost;
        data.item1goldcost = item1goldcost;
        data.item1diamondcost = item1diamondcost;
        data.item1tickValue = item1tickValue;

        data.item2count = item2count;
        data.item2pickcost = item2pickcost;
        data.item2woodcost = item2woodcost;
        data.item2stonecost = item2stonecost;
        data.item2ironcost = item2ironcost;
        data.item2goldcost = item2goldcost;
        data.item2diamondcost = item2diamondcost;
        data.item2tickValue = item2tickValue;

        data.item3count = item3count;
        data.item3pickcost = item3pickcost;
        data.item3woodcost = item3woodcost;
        data.item3stonecost = item3stonecost;
        data.item3ironcost = item3ironcost;
        data.item3goldcost = item3goldcost;
        data.item3diamondcost = item3diamondcost;
        data.item3tickValue = item3tickValue;

        data.item4count = item4count;
        data.item4pickcost = item4pickcost;
        data.item4woodcost = item4woodcost;
        data.item4stonecost = item4stonecost;
        data.item4ironcost = item4ironcost;
        data.item4goldcost = item4goldcost;
        data.item4diamondcost = item4diamondcost;
        data.item4tickValue = item4tickValue;

        data.item5count = item5count;
        data.item5pickcost = item5pickcost;
        data.item5woodcost = item5woodcost;
        data.item5stonecost = item5stonecost;
        data.item5ironcost = item5ironcost;
        data.item5goldcost = item5goldcost;
        data.item5diamondcost = item5diamondcost;
        data.item5tickValue = item5tickValue;

        data.item6count = item6count;
        data.item6pickcost = item6pickcost;
        data.item6woodcost = item6woodcost;
        data.item6stonecost = item6stonecost;
        data.item6ironcost = item6ironcost;
        data.item6goldcost = item6goldcost;
        data.item6diamondcost = item6diamondcost;
        data.item6tickValue = item6tickValue;


        data.item7count = item7count;
        data.item7pickcost = item7pickcost;
        data.item7woodcost = item7woodcost;
        data.item7stonecost = item7stonecost;
        data.item7ironcost = item7ironcost;
        data.item7goldcost = item7goldcost;
        data.item7diamondcost = item7diamondcost;
        data.item7tickValue = item7tickValue;

        data.item8count = item8count;
        data.item8pickcost = item8pickcost;
        data.item8woodcost = item8woodcost;
        data.item8stonecost = item8stonecost;
        data.item8ironcost = item8ironcost;
        data.item8goldcost = item8goldcost;
        data.item8diamondcost = item8diamondcost;
        data.item8tickValue = item8tickValue;

        // Wood items 0 to 5 follow, eight fields per entry including tickValue, the same shape as
        // the pickaxe items.
        data.wooditem0count = wooditem0count;
        data.wooditem0pickcost = wooditem0pickcost;
        data.wooditem0woodcost = wooditem0woodcost;
        data.wooditem0stonecost = wooditem0stonecost;
        data.wooditem0ironcost = wooditem0ironcost;
        data.wooditem0goldcost = wooditem0goldcost;
        data.wooditem0diamondcost = wooditem0diamondcost;
        data.wooditem0tickValue = wooditem0tickValue;

        data.wooditem1count = wooditem1count;
        data.wooditem1pickcost = wooditem1pickcost;
        data.wooditem1woodcost = wooditem1woodcost;
        data.wooditem1stonecost = wooditem1stonecost;
        data.wooditem1ironcost = wooditem1ironcost;
        data.wooditem1goldcost = wooditem1goldcost;
        data.wooditem1diamondcost = wooditem1diamondcost;
        data.wooditem1tickValue = wooditem1tickValue;


        data.wooditem2count = wooditem2count;
        data.wooditem2pickcost = wooditem2pickcost;
        data.wooditem2woodcost = wooditem2woodcost;
        data.wooditem2stonecost = wooditem2stonecost;
        data.wooditem2ironcost = wooditem2ironcost;
        data.wooditem2goldcost = wooditem2goldcost;
        data.wooditem2diamondcost = wooditem2diamondcost;
        data.wooditem2tickValue = wooditem2tickValue;

        data.wooditem3count = wooditem3count;
        data.wooditem3pickcost = wooditem3pickcost;
        data.wooditem3woodcost = wooditem3woodcost;
        data.wooditem3stonecost = wooditem3stonecost;
        data.wooditem3ironcost = wooditem3ironcost;
        data.wooditem3goldcost = wooditem3goldcost;
        data.wooditem3diamondcost = wooditem3diamondcost;
        data.wooditem3tickValue = wooditem3tickValue;

        data.wooditem4count = wooditem4count;
        data.wooditem4pickcost = wooditem4pickcost;
        data.wooditem4woodcost = wooditem4woodcost;
        data.wooditem4stonecost = wooditem4stonecost;
        data.wooditem4ironcost = wooditem4ironcost;
        data.wooditem4goldcost = wooditem4goldcost;
        data.wooditem4diamondcost = wooditem4diamondcost;
        data.wooditem4tickValue = wooditem4tickValue;

        data.wooditem5count = wooditem5count;
        data.wooditem5pickcost = wooditem5pickcost;
        data.wooditem5woodcost = wooditem5woodcost;
        data.wooditem5stonecost = wooditem5stonecost;
        data.wooditem5ironcost = wooditem5ironcost;
        data.wooditem5goldcost = wooditem5goldcost;
        data.wooditem5diamondcost = wooditem5diamondcost;
        data.wooditem5tickValue = wooditem5tickValue;

        // PickUpgrades
        data.upgrade0pickcost = upgrade0pickcost;
        data.upgrade0woodcost = upgrade0woodcost;
        data.upgrade0stonecost = upgrade0stonecost;
        data.upgrade0ironcost = upgrade0ironcost;
        data.upgrade0goldcost = upgrade0goldcost;
        data.upgrade0diamondcost = upgrade0diamondcost;

        data.upgrade0count = upgrade0count;
        data.upgrade0woodcost = upgrade0woodcost;
        data.upgrade1pickcost = upgrade1pickcost;
        data.upgrade1woodcost = upgrade1woodcost;
        data.upgrade1stonecost = upgrade1stonecost;
        data.upgrade1ironcost = upgrade1ironcost;
        data.upgrade1goldcost = upgrade1goldcost;
        data.upgrade1diamondcost = upgrade1diamondcost;


        data.upgrade1count = upgrade1count;
        data.upgrade2pickcost = upgrade2pickcost;
        data.upgrade2woodcost = upgrade2woodcost;
        data.upgrade2stonecost = upgrade2stonecost;
        data.upgrade2ironcost = upgrade2ironcost;
        data.upgrade2goldcost = upgrade2goldcost;
        data.upgrade2diamondcost = upgrade2diamondcost;


        data.upgrade2count = upgrade2count;
        data.upgrade3pickcost = upgrade3pickcost;
        data.upgrade3woodcost = upgrade3woodcost;
        data.upgrade3stonecost = upgrade3stonecost;
        data.upgrade3ironcost = upgrade3ironcost;
        data.upgrade3goldcost = upgrade3goldcost;
        data.upgrade3diamondcost = upgrade3diamondcost;


        data.upgrade3count = upgrade3count;
        data.upgrade4pickcost = upgrade4pickcost;
        data.upgrade4woodcost = upgrade4woodcost;
        data.upgrade4stonecost = upgrade4stonecost;
        data.upgrade4ironcost = upgrade4ironcost;
        data.upgrade4goldcost = upgrade4goldcost;
        data.upgrade4diamondcost = upgrade4diamondcost;


        data.upgrade4count = upgrade4count;
        data.upgrade5pickcost = upgrade5pickcost;
        data.upgrade5woodcost = upgrade5woodcost;
        data.upgrade5stonecost = upgrade5stonecost;
        data.upgrade5ironcost = upgrade5ironcost;
        data.upgrade5goldcost = upgrade5goldcost;
        data.upgrade5diamondcost = upgrade5diamondcost;


        data.upgrade5count = upgrade5count;
        data.upgrade6pickcost = upgrade6pickcost;
        data.upgrade6woodcost = upgrade6woodcost;
        data.upgrade6stonecost = upgrade6stonecost;
        data.upgrade6ironcost = upgrade6ironcost;
        data.upgrade6goldcost = upgrade6goldcost;
        data.upgrade6diamondcost = upgrade6diamondcost;

        data.upgrade6count = upgrade6count;

        //Wood Upgrades
        data.woodupgrade0pickcost = woodupgrade0pickcost;
        data.woodupgrade0woodcost = woodupgrade0woodcost;
        data.woodupgrade0stonecost = woodupgrade0stonecost;
        data.woodupgrade0ironcost = woodupgrade0ironcost;
        data.woodupgrade0goldcost = woodupgrade0goldcost;
        data.woodupgrade0diamondcost = woodupgrade0diamondcost;
        data.woodupgrade0count = woodupgrade0count;

        data.woodupgrade1pickcost = woodupgrade1pickcost;
        data.woodupgrade1woodcost = woodupgrade1woodcost;
        data.woodupgrade1stonecost = woodupgrade1stonecost;
        data.woodupgrade1ironcost = woodupgrade1ironcost;
        data.woodupgrade1goldcost = woodupgrade1goldcost;
        data.woodupgrade1diamondcost = woodupgrade1diamondcost;
        data.woodupgrade1count = woodupgrade1count;

        data.woodupgrade2pickcost = woodupgrade2pickcost;
        data.woodupgrade2woodcost = woodupgrade2woodcost;
        data.woodupgrade2stonecost = woodupgrade2stonecost;
        data.woodupgrade2ironcost = woodupgrade2ironcost;
        data.woodupgrade2goldcost = woodupgrade2goldcost;
        data.woodupgrade2diamondcost = woodupgrade2diamondcost;
        data.woodupgrade2count = woodupgrade2count;

        data.woodupgrade3pickcost = woodupgrade3pickcost;
        data.woodupgrade3woodcost = woodupgrade3woodcost;
        data.woodupgrade3stonecost = woodupgrade3stonecost;
        data.woodupgrade3ironcost = woodupgrade3ironcost;
        data.woodupgrade3goldcost = woodupgrade3goldcost;
        data.woodupgrade3diamondcost = woodupgrade3diamondcost;
        data.woodupgrade3count = woodupgrade3count;

        data.woodupgrade4pickcost = woodupgrade4pickcost;
        data.woodupgrade4woodcost = woodupgrade4woodcost;
        data.woodupgrade4stonecost = woodupgrade4stonecost;
        data.woodupgrade4ironcost = woodupgrade4ironcost;
        data.woodupgrade4goldcost = woodupgrade4goldcost;
        data.woodupgrade4diamondcost = woodupgrade4diamondcost;
        data.woodupgrade4count = woodupgrade4count;


        data.woodupgrade5pickcost = woodupgrade5pickcost;
        data.woodupgrade5woodcost = woodupgrade5woodcost;
        data.woodupgrade5stonecost = woodupgrade5stonecost;
        data.woodupgrade5ironcost = woodupgrade5ironcost;
        data.woodupgrade5goldcost = woodupgrade5goldcost;
        data.woodupgrade5diamondcost = woodupgrade5diamondcost;
        data.woodupgrade5count = woodupgrade5count;

        data.woodupgrade6pickcost = woodupgrade6pickcost;
        data.woodupgrade6woodcost = woodupgrade6woodcost;
        data.woodupgrade6stonecost = woodupgrade6stonecost;
        data.woodupgrade6ironcost = woodupgrade6ironcost;
        data.woodupgrade6goldcost = woodupgrade6goldcost;
        data.woodupgrade6diamondcost = woodupgrade6diamondcost;
        data.woodupgrade6count = woodupgrade6count;


        // Resource totals, their string forms and the three per-click yields are copied last.
        data.water = water;
        data.wapc = wapc;
        data.waterperclick = waterperclick;
        data.waterAmount = waterAmount;
        data.woodAmount = woodAmount;
        data.wpc = wpc;
        data.woodperclick = woodperclick;
        data.wood = wood;
        data.goldAmount = goldAmount;
        data.gold = gold;
        data.pickAmount = pickAmount;
        data.ppc = ppc;
        data.picksperclick = picksperclick;
        data.pick = pick;
        data.stone = stone;
        data.stoneAmount = stoneAmount;
        data.iron = iron;
        data.ironAmount = ironAmount;
        data.diamond = diamond;
        data.diamondAmount = diamondAmount;
        data.loveSent = loveSent;
        // Logs the three string amounts just before writing, showing what the display strings hold
        // at save time.
        Debug.Log(goldAmount);
        Debug.Log(woodAmount);
        Debug.Log(waterAmount);

        // Serialize writes the whole PlayerData in one call, and Close then releases the file so
        // that Load or a later Save can open it.
        bf.Serialize(file, data);
        file.Close();

        // Achievements are saved by their own handler after the game file is closed, and this step
        // is skipped when AchievementHandler.info is not set.
        if (AchievementHandler.info) {
            AchievementHandler.info.Save();
        }

        // Logs upgrade0count so it can be compared with the same value that Load logs after
        // reading.
        Debug.Log("upgrade0count: " + upgrade0count);
        Debug.Log("Saved");
    }

    /// <summary>
    /// Reads Player.dat only if it exists, and a missing file leaves every field and the
    /// achievement handler untouched. Errors from opening or deserializing are not caught here and
    /// pass up to the caller, which in Awake is the try block.
    /// </summary>
    public void Load() {
        Debug.Log("Start Loading");
        if (File.Exists(Application.persistentDataPath + "/Player.dat")) {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder limits which types the stream may name. Any name other than PlayerData
            // throws SerializationException before an object of that type is created.
            bf.Binder = new PlayerDataBinder();
            // Declared outside the using block so the fields can be copied after the file is
            // already closed.
            PlayerData data;
            // The file is closed before the fields are copied, and also when Deserialize throws.
            using (FileStream file = File.Open(Application.persistentDataPath + "/Player.dat", FileMode.Open)) {
                // The cast holds because the binder only ever resolves PlayerData. An empty or
                // truncated file makes Deserialize throw instead of returning.
                data = (PlayerData)bf.Deserialize(file);
            }

            // Each field is copied back by name, so these lines may come in any order. Every field
            // set in Save needs a line here, or it keeps its component value after loading.
            noAds = data.noAds;
            overcharge = data.overcharge;
            windmillcost = data.windmillcost;
            windmillcount = data.windmillcount;
            windmillbladespeed = data.windmillbladespeed;
            energy = data.energy;
            achievementadvertiser = data.achievementadvertiser;
            achievementPlayer = data.achievementPlayer;
            ufmdefeated = data.ufmdefeated;
            audioVolume = data.audioVolume;

            adCountDown = data.adCountDown;
            currentAutominer = data.currentAutominer;
            currentHarvester = data.currentHarvester;
            currentPickaxe = data.currentPickaxe;
            currentAxe = data.currentAxe;

            audioOn = data.audioOn;

            harvester = data.harvester;
            harvesterMedium = data.harvesterMedium;
            harvesterMediumAdv = data.harvesterMediumAdv;
            harvesterDiamond = data.harvesterDiamond;
            harvesterGolden = data.harvesterGolden;
            harvesterDiamondAdv = data.harvesterDiamondAdv;

            autoMiner = data.autoMiner;
            autoMinerMedium = data.autoMinerMedium;
            autoMinerMediumAdv = data.autoMinerMediumAdv;
            autoMinerDiamond = data.autoMinerDiamond;
            autoMinerGolden = data.autoMinerGolden;
            autoMinerDiamondAdv = data.autoMinerDiamondAdv;
            autoMinerUfm = data.autoMinerUfm;

            // Castle, pickaxe and item groups are restored with the same field names Save used,
            // including item1cost for item1's pick price.
            currentcastlelvl = data.currentcastlelvl;
            castlecostpicks = data.castlecostpicks;
            castlecostwood = data.castlecostwood;
            castlecostwater = data.castlecostwater;
            castlecoststone = data.castlecoststone;

            woodenpickaxe = data.woodenpickaxe;
            stonepickaxe = data.stonepickaxe;
            ironpickaxe = data.ironpickaxe;
            goldenpickaxe = data.goldenpickaxe;
            diamondpickaxe = data.diamondpickaxe;

            //Pickaxe Upgrades
            item1count = data.item1count;
            item1cost = data.item1cost;
            item1woodcost = data.item1woodcost;
            item1stonecost = data.item1stonecost;
            item1ironcost = data.item1ironcost;
            item1goldcost = data.item1goldcost;
            item1diamondcost = data.item1diamondcost;
            item1tickValue = data.item1tickValue;

            item2count = data.item2count;
            item2pickcost = data.item2pickcost;
            item2woodcost = data.item2woodcost;
            item2stonecost = data.item2stonecost;
            item2ironcost = data.item2ironcost;
            item2goldcost = data.item2goldcost;
            item2diamondcost = data.item2diamondcost;
            item2tickValue = data.item2tickValue;

            item3count = data.item3count;
            item3pickcost = data.item3pickcost;
            item3woodcost = data.item3woodcost;
            item3stonecost = data.item3stonecost;
            item3ironcost = data.item3ironcost;
            item3goldcost = data.item3goldcost;
            item3diamondcost = data.item3diamondcost;
            item3tickValue = data.item3tickValue;

            item4count = data.item4count;
            item4pickcost = data.item4pickcost;
            item4woodcost = data.item4woodcost;
            item4stonecost = data.item4stonecost;
            item4ironcost = data.item4ironcost;
            item4goldcost = data.item4goldcost;
            item4diamondcost = data.item4diamondcost;
            item4tickValue = data.item4tickValue;

            item5count = data.item5count;
            item5pickcost = data.item5pickcost;
            item5woodcost = data.item5woodcost;
            item5stonecost = data.item5stonecost;
            item5ironcost = data.item5ironcost;
            item5goldcost = data.item5goldcost;
            item5diamondcost = data.item5diamondcost;
            item5tickValue = data.item5tickValue;

            item6count = data.item6count;
            item6pickcost = data.item6pickcost;
            item6woodcost = data.item6woodcost;
            item6stonecost = data.item6stonecost;
            item6ironcost = data.item6ironcost;
            item6goldcost = data.item6goldcost;
            item6diamondcost = data.item6diamondcost;
            item6tickValue = data.item6tickValue;


            item7count = data.item7count;
            item7pickcost = data.item7pickcost;
            item7woodcost = data.item7woodcost;
            item7stonecost = data.item7stonecost;
            item7ironcost = data.item7ironcost;
            item7goldcost = data.item7goldcost;
            item7diamondcost = data.item7diamondcost;
            item7tickValue = data.item7tickValue;

            item8count = data.item8count;
            item8pickcost = data.item8pickcost;
            item8woodcost = data.item8woodcost;
            item8stonecost = data.item8stonecost;
            item8ironcost = data.item8ironcost;
            item8goldcost = data.item8goldcost;
            item8diamondcost = data.item8diamondcost;
            item8tickValue = data.item8tickValue;

            wooditem0count = data.wooditem0count;
            wooditem0pickcost = data.wooditem0pickcost;
            wooditem0woodcost = data.wooditem0woodcost;
            wooditem0stonecost = data.wooditem0stonecost;
            wooditem0ironcost = data.wooditem0ironcost;
            wooditem0goldcost = data.wooditem0goldcost;
            wooditem0diamondcost = data.wooditem0diamondcost;
            wooditem0tickValue = data.wooditem0tickValue;

            wooditem1count = data.wooditem1count;
            wooditem1pickcost = data.wooditem1pickcost;
            wooditem1woodcost = data.wooditem1woodcost;
            wooditem1stonecost = data.wooditem1stonecost;
            wooditem1ironcost = data.wooditem1ironcost;
            wooditem1goldcost = data.wooditem1goldcost;
            wooditem1diamondcost = data.wooditem1diamondcost;
            wooditem1tickValue = data.wooditem1tickValue;


            wooditem2count = data.wooditem2count;
            wooditem2pickcost = data.wooditem2pickcost;
            wooditem2woodcost = data.wooditem2woodcost;
            wooditem2stonecost = data.wooditem2stonecost;
            wooditem2ironcost = data.wooditem2ironcost;
            wooditem2goldcost = data.wooditem2goldcost;
            wooditem2diamondcost = data.wooditem2diamondcost;
            wooditem2tickValue = data.wooditem2tickValue;

            wooditem3count = data.wooditem3count;
            wooditem3pickcost = data.wooditem3pickcost;
            wooditem3woodcost = data.wooditem3woodcost;
            wooditem3stonecost = data.wooditem3stonecost;
            wooditem3ironcost = data.wooditem3ironcost;
            wooditem3goldcost = data.wooditem3goldcost;
            wooditem3diamondcost = data.wooditem3diamondcost;
            wooditem3tickValue = data.wooditem3tickValue;

            wooditem4count = data.wooditem4count;
            wooditem4pickcost = data.wooditem4pickcost;
            wooditem4woodcost = data.wooditem4woodcost;
            wooditem4stonecost = data.wooditem4stonecost;
            wooditem4ironcost = data.wooditem4ironcost;
            wooditem4goldcost = data.wooditem4goldcost;
            wooditem4diamondcost = data.wooditem4diamondcost;
            wooditem4tickValue = data.wooditem4tickValue;

            wooditem5count = data.wooditem5count;
            wooditem5pickcost = data.wooditem5pickcost;
            wooditem5woodcost = data.wooditem5woodcost;
            wooditem5stonecost = data.wooditem5stonecost;
            wooditem5ironcost = data.wooditem5ironcost;
            wooditem5goldcost = data.wooditem5goldcost;
            wooditem5diamondcost = data.wooditem5diamondcost;
            wooditem5tickValue = data.wooditem5tickValue;


            //PickUpgrades
            upgrade0pickcost = data.upgrade0pickcost;
            upgrade0woodcost = data.upgrade0woodcost;
            upgrade0stonecost = data.upgrade0stonecost;
            upgrade0ironcost = data.upgrade0ironcost;
            upgrade0goldcost = data.upgrade0goldcost;
            upgrade0diamondcost = data.upgrade0diamondcost;
            upgrade0count = data.upgrade0count;

            upgrade1pickcost = data.upgrade1pickcost;
            upgrade1woodcost = data.upgrade1woodcost;
            upgrade1stonecost = data.upgrade1stonecost;
            upgrade1ironcost = data.upgrade1ironcost;
            upgrade1goldcost = data.upgrade1goldcost;
            upgrade1diamondcost = data.upgrade1diamondcost;
            upgrade1count = data.upgrade1count;

            upgrade2pickcost = data.upgrade2pickcost;
            upgrade2woodcost = data.upgrade2woodcost;
            upgrade2stonecost = data.upgrade2stonecost;
            upgrade2ironcost = data.upgrade2ironcost;
            upgrade2goldcost = data.upgrade2goldcost;
            upgrade2diamondcost = data.upgrade2diamondcost;
            upgrade2count = data.upgrade2count;

            upgrade3pickcost = data.upgrade3pickcost;
            upgrade3woodcost = data.upgrade3woodcost;
            upgrade3stonecost = data.upgrade3stonecost;
            upgrade3ironcost = data.upgrade3ironcost;
            upgrade3goldcost = data.upgrade3goldcost;
            upgrade3diamondcost = data.upgrade3diamondcost;
            upgrade3count = data.upgrade3count;

            upgrade4pickcost = data.upgrade4pickcost;
            upgrade4woodcost = data.upgrade4woodcost;
            upgrade4stonecost = data.upgrade4stonecost;
            upgrade4ironcost = data.upgrade4ironcost;
            upgrade4goldcost = data.upgrade4goldcost;
            upgrade4diamondcost = data.upgrade4diamondcost;
            upgrade4count = data.upgrade4count;

            upgrade5pickcost = data.upgrade5pickcost;
            upgrade5woodcost = data.upgrade5woodcost;
            upgrade5stonecost = data.upgrade5stonecost;
            upgrade5ironcost = data.upgrade5ironcost;
            upgrade5goldcost = data.upgrade5goldcost;
            upgrade5diamondcost = data.upgrade5diamondcost;
            upgrade5count = data.upgrade5count;

            upgrade6pickcost = data.upgrade6pickcost;
            upgrade6woodcost = data.upgrade6woodcost;
            upgrade6stonecost = data.upgrade6stonecost;
            upgrade6ironcost = data.upgrade6ironcost;
            upgrade6goldcost = data.upgrade6goldcost;
            upgrade6diamondcost = data.upgrade6diamondcost;
            upgrade6count = data.upgrade6count;

            //WoodUpgrades
            woodupgrade0pickcost = data.woodupgrade0pickcost;
            woodupgrade0woodcost = data.woodupgrade0woodcost;
            woodupgrade0stonecost = data.woodupgrade0stonecost;
            woodupgrade0ironcost = data.woodupgrade0ironcost;
            woodupgrade0goldcost = data.woodupgrade0goldcost;
            woodupgrade0diamondcost = data.woodupgrade0diamondcost;
            woodupgrade0count = data.woodupgrade0count;

            woodupgrade1pickcost = data.woodupgrade1pickcost;
            woodupgrade1woodcost = data.woodupgrade1woodcost;
            woodupgrade1stonecost = data.woodupgrade1stonecost;
            woodupgrade1ironcost = data.woodupgrade1ironcost;
            woodupgrade1goldcost = data.woodupgrade1goldcost;
            woodupgrade1diamondcost = data.woodupgrade1diamondcost;
            woodupgrade1count = data.woodupgrade1count;

            woodupgrade2pickcost = data.woodupgrade2pickcost;
            woodupgrade2woodcost = data.woodupgrade2woodcost;
            woodupgrade2stonecost = data.woodupgrade2stonecost;
            woodupgrade2ironcost = data.woodupgrade2ironcost;
            woodupgrade2goldcost = data.woodupgrade2goldcost;
            woodupgrade2diamondcost = data.woodupgrade2diamondcost;
            woodupgrade2count = data.woodupgrade2count;

            woodupgrade3pickcost = data.woodupgrade3pickcost;
            woodupgrade3woodcost = data.woodupgrade3woodcost;
            woodupgrade3stonecost = data.woodupgrade3stonecost;
            woodupgrade3ironcost = data.woodupgrade3ironcost;
            woodupgrade3goldcost = data.woodupgrade3goldcost;
            woodupgrade3diamondcost = data.woodupgrade3diamondcost;
            woodupgrade3count = data.woodupgrade3count;

            woodupgrade4pickcost = data.woodupgrade4pickcost;
            woodupgrade4woodcost = data.woodupgrade4woodcost;
            woodupgrade4stonecost = data.woodupgrade4stonecost;
            woodupgrade4ironcost = data.woodupgrade4ironcost;
            woodupgrade4goldcost = data.woodupgrade4goldcost;
            woodupgrade4diamondcost = data.woodupgrade4diamondcost;
            woodupgrade4count = data.woodupgrade4count;

            woodupgrade5pickcost = data.woodupgrade5pickcost;
            woodupgrade5woodcost = data.woodupgrade5woodcost;
            woodupgrade5stonecost = data.woodupgrade5stonecost;
            woodupgrade5ironcost = data.woodupgrade5ironcost;
            woodupgrade5goldcost = data.woodupgrade5goldcost;
            woodupgrade5diamondcost = data.woodupgrade5diamondcost;
            woodupgrade5count = data.woodupgrade5count;

            woodupgrade6pickcost = data.woodupgrade6pickcost;
            woodupgrade6woodcost = data.woodupgrade6woodcost;
            woodupgrade6stonecost = data.woodupgrade6stonecost;
            woodupgrade6ironcost = data.woodupgrade6ironcost;
            woodupgrade6goldcost = data.woodupgrade6goldcost;
            woodupgrade6diamondcost = data.woodupgrade6diamondcost;
            woodupgrade6count = data.woodupgrade6count;

            // Strings and totals are restored exactly as saved, so the displayed amounts show the
            // saved text until other scripts rewrite them.
            waterAmount = data.waterAmount;
            waterperclick = data.waterperclick;
            water = data.water;
            wapc = data.wapc;
            woodAmount = data.woodAmount;
            wpc = data.wpc;
            woodperclick = data.woodperclick;
            wood = data.wood;
            goldAmount = data.goldAmount;
            gold = data.gold;
            pickAmount = data.pickAmount;
            ppc = data.ppc;
            picksperclick = data.picksperclick;
            pick = data.pick;
            stone = data.stone;
            stoneAmount = data.stoneAmount;
            iron = data.iron;
            ironAmount = data.ironAmount;
            diamond = data.diamond;
            diamondAmount = data.diamondAmount;
            loveSent = data.loveSent;

            // Achievements load only when Player.dat exists and was read without error, so a first
            // run or a failed read skips the handler's Load.
            if (AchievementHandler.info) {
                AchievementHandler.info.Load();
            }

            // Pairs with the upgrade0count log in Save, so a save and the next load can be checked
            // against each other.
            Debug.Log("Upgrade 0 count: " + upgrade0count);
            Debug.Log("Loaded Game");
        }
    }

    //Only lets the save file resolve to the player data type
    sealed class PlayerDataBinder : SerializationBinder {
        /// <summary>
        /// Matches on the full type name alone and ignores assemblyName. A stream naming PlayerData
        /// resolves to this build's PlayerData whatever assembly it records, and any other name
        /// throws.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName) {
            if (typeName == typeof(PlayerData).FullName) {
                return typeof(PlayerData);
            }
            // The exception ends Deserialize, and Load lets it pass up to Awake's catch, which
            // logs it and keeps the current field values.
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
