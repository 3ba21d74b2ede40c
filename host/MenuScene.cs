/*
 * Builds the main menu from named GameObjects. Each component goes on its own object, gets its
 * Inspector fields and, where clickable, a Button whose listener calls one of its methods. Build
 * runs once, top to bottom. The three private helpers create an object with an optional parent and
 * local position, add a white Text label to a new object, or add an interactable Button with one
 * listener. Panels, prompts and messages are created active, stored in the component that uses
 * them and only then deactivated, so each component holds a reference to an object that starts
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Scene 0, the main menu, built the way the scene file would hold it.
    /// </summary>
    public static class MenuScene
    {
        /// <summary>
        /// Fixed order of the seven resources. Index i becomes both a floater's myIndex and the
        /// matching entry of resTags, so the two arrays built from it line up.
        /// </summary>
        static readonly string[] ResourceNames = { "Pick", "Wood", "Water", "Stone", "Iron", "Gold", "Diamond" };

        public static void Build()
        {
            // Added in this order, so the handler's Awake runs before GameInformation loads.
            GameObject info = Obj("GameInformation", 0f, 0f);
            info.AddComponent<AchievementHandler>();
            // CurrencyConverter is added between the other two, so it also exists before
            // GameInformation is added.
            info.AddComponent<CurrencyConverter>();
            info.AddComponent<GameInformation>();

            // Loading panel: the component stays on an active object, its panel is hidden.
            LoadingPanel loading = Obj("LoadingPanel", 0f, 0f).AddComponent<LoadingPanel>();
            // The screen is centred at (540, 960), the same point PlayScene uses for its canvas.
            // The loading text and slider are its children and are placed relative to it.
            GameObject loadingScreen = Obj("LoadingScreen", 540f, 960f);
            loading.loadingPanel = loadingScreen;
            loading.loadingTXT = Label("LoadingText", "Loading", 0f, 100f, loadingScreen);
            Slider slider = Obj("LoadingSlider", 0f, -100f, loadingScreen).AddComponent<Slider>();
            // Range 0 to 1 with value 0, so the bar starts empty.
            slider.minValue = 0f;
            slider.maxValue = 1f;
            slider.value = 0f;
            loading.slider = slider;
            // Deactivated only after its children exist and all references are set. Hiding the
            // parent also hides the text and the slider.
            loadingScreen.SetActive(false);

            // Continue.
            GameScene gameScene = Obj("Continue", 540f, 1400f).AddComponent<GameScene>();
            // Each lambda captures the component created just above, so the button calls that
            // exact instance.
            Btn(gameScene.gameObject, () => gameScene.gameScene());

            // New game and its are-you-sure prompt.
            NewGame newGame = Obj("NewGame", 540f, 1300f).AddComponent<NewGame>();
            Btn(newGame.gameObject, () => newGame.AreYouSure());
            // The prompt is a root Text object and the yes and no buttons are separate root
            // objects. All three are stored on NewGame and then hidden.
            GameObject areYouSure = Label("AreYouSure", "A saved game exists. Start a new game?", 540f, 1250f).gameObject;
            GameObject yes = Obj("Yes", 340f, 1180f);
            Btn(yes, () => newGame.Startnew());
            GameObject no = Obj("No", 740f, 1180f);
            Btn(no, () => newGame.Notsure());
            newGame.areyousure = areYouSure;
            newGame.yes = yes;
            newGame.no = no;
            areYouSure.SetActive(false);
            yes.SetActive(false);
            no.SetActive(false);

            // Load game; saveupgrades stays null in the menu.
            SaveLoad saveLoad = Obj("LoadGame", 540f, 1100f).AddComponent<SaveLoad>();
            Btn(saveLoad.gameObject, () => saveLoad.LoadGame());
            GameObject noSaved = Label("NoSavedGames", "no saved games", 540f, 1050f).gameObject;
            saveLoad.nosavedgames = noSaved;
            noSaved.SetActive(false);

            // About and its panel.
            About about = Obj("About", 540f, 1000f).AddComponent<About>();
            Btn(about.gameObject, () => about.Aboutthegame());
            GameObject aboutPanel = Obj("AboutPanel", 540f, 700f);
            Label("AboutText", "Tap to mine, build your castle.", 0f, 100f, aboutPanel);
            Btn(Obj("CloseAbout", 300f, -200f, aboutPanel), () => about.Aboutthegameclose());
            about.about = aboutPanel;
            aboutPanel.SetActive(false);

            // Quit.
            Quit quit = Obj("Quit", 540f, 900f).AddComponent<Quit>();
            Btn(quit.gameObject, () => quit.quitting());

            // The exit object quits once active; its button activates it.
            GameObject exitObject = Obj("ExitGame", 0f, 0f);
            // exitGame points back to the object that carries ExitGame. The component is added
            // while the object is still active. The Exit button that activates it is a different
            // object.
            exitObject.AddComponent<ExitGame>().exitGame = exitObject;
            exitObject.SetActive(false);
            Btn(Obj("Exit", 540f, 800f), () => exitObject.SetActive(true));

            // Start-menu ad.
            AdManagerStartMenu ad = Obj("StartMenuAd", 540f, 700f).AddComponent<AdManagerStartMenu>();
            Btn(ad.gameObject, () => ad.ShowAdvertisement());

            // Links.
            FacebookLike facebook = Obj("Facebook", 540f, 600f).AddComponent<FacebookLike>();
            Btn(facebook.gameObject, () => facebook.ToFacebook());
            // URLOpen sits on the SendLove button: SendingLove hides its own object at the end.
            URLOpen urlOpen = Obj("SendLove", 540f, 500f).AddComponent<URLOpen>();
            urlOpen.pageUrl = "https://www.example.com/game";
            Btn(urlOpen.gameObject, () => urlOpen.SendLove());
            // GoToURL sits on a separate button but calls the same URLOpen instance, so both
            // buttons read the one pageUrl.
            Btn(Obj("GoToURL", 540f, 400f), () => urlOpen.GoToURL());
            GameObject sentLove = Label("SentLove", "Thank you for the love!", 540f, 300f).gameObject;
            urlOpen.sentLove = sentLove;
            sentLove.SetActive(false);

            // Version label.
            MainMenuAudio menuAudio = Obj("MainMenuAudio", 0f, 0f).AddComponent<MainMenuAudio>();
            // MainMenuAudio receives only the version label, placed at (980, 60).
            menuAudio.versionTXT = Label("Version", "Version", 980f, 60f);

            // Floaters on the start page: one prefab per resource, each flying to its tagged target.
            FloatResource floats = Obj("FloatResource", 0f, 0f).AddComponent<FloatResource>();
            // startPage is true here, while PlayScene builds its FloatResource with false.
            floats.startPage = true;
            floats.resTags = new string[ResourceNames.Length];
            floats.floaterPrefabs = new GameObject[ResourceNames.Length];
            // For i = 2 the target is WaterIcon at x = 100 + 150 * 2 = 400, tagged WaterTarget.
            // resTags[2] holds the same tag, and the Water floater gets myIndex 2.
            for (int i = 0; i < ResourceNames.Length; i++)
            {
                string tag = ResourceNames[i] + "Target";
                GameObject target = Obj(ResourceNames[i] + "Icon", 100f + 150f * i, 1800f);
                target.tag = tag;
                floats.resTags[i] = tag;

                GameObject prefab = Engine.CreatePrefab(ResourceNames[i] + "Floater");
                // Here FloaterResource is added before the Image, and every menu floater gets
                // speed 6.
                FloaterResource floater = prefab.AddComponent<FloaterResource>();
                floater.myIndex = i;
                floater.speed = 6f;
                prefab.AddComponent<Image>().sprite = new Sprite();
                floats.floaterPrefabs[i] = prefab;
            }
        }

        /// <summary>
        /// SetParent with worldPositionStays false keeps x and y local to the parent. Without a
        /// parent they are the root object's own position.
        /// </summary>
        static GameObject Obj(string name, float x, float y, GameObject parent = null)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
                go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = new Vector3(x, y, 0f);
            return go;
        }

        /// <summary>
        /// Creates a new object through Obj and gives it a white Text with the given string.
        /// </summary>
        static Text Label(string name, string text, float x, float y, GameObject parent = null)
        {
            Text label = Obj(name, x, y, parent).AddComponent<Text>();
            label.text = text;
            label.color = Color.white;
            return label;
        }

        /// <summary>
        /// Wraps the System.Action in a lambda, because onClick.AddListener takes a UnityAction.
        /// Unlike PlayScene's ButtonOn, no Image is added here.
        /// </summary>
        static Button Btn(GameObject go, System.Action onClick)
        {
            Button button = go.AddComponent<Button>();
            button.onClick.AddListener(() => onClick());
            button.interactable = true;
            return button;
        }
    }
}
