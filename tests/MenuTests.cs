/*
 * Drives the main menu through the host's text commands: each test boots the World, then issues
 * clicks, key presses and waits through World.Do or World.Logged. It checks the returned screen
 * text, the active scene index, the shared GameInformation and Engine.Errors. BootWithSave writes
 * progress to disk and restarts on the same folder, so the load paths read a real save file. Waits
 * follow the menu's own timing; for example, the loading slider reaches 0.9 before the game scene
 * appears.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The main menu (scene 0), played through the host's commands.</summary>
    public class MenuTests
    {
        /// <summary>
        /// Scene 0 is the menu and scene 1 is the game; the assertions below rely on these two
        /// indexes.
        /// </summary>
        static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

        /// <summary>
        /// Counts the live engine objects that carry component T, which proves that only one
        /// GameInformation survives the scene changes.
        /// </summary>
        static int Count<T>() { return Engine.Objects.Count(o => o.GetComponent<T>() != null); }

        /// <summary>Boots, lets the caller set progress, saves it and boots again on the same folder.</summary>
        static void BootWithSave(Action<GameInformation> set)
        {
            string path = World.NewDataPath();
            World.Boot(path);
            set(World.Info);
            World.Info.Save();
            // The second boot on the same path makes the saved file the source of the values that
            // a test then reads.
            World.Boot(path);
        }

        [Fact]
        public void StartLoadsTheSaveKeepsOneInformationShowsVersionAndFloatsTouches()
        {
            // AchievementDone returns true only the first time a name is marked, so it returns
            // false after the reboot, which shows that the achievement was saved and loaded with
            // the progress.
            BootWithSave(info => { info.pick = 321; AchievementHandler.info.AchievementDone("Tapper"); });
            GameInformation information = World.Info;
            Assert.Equal(321, information.pick);
            Assert.False(AchievementHandler.info.AchievementDone("Tapper"));
            Assert.Contains("Version: Version: " + Application.version, World.Do("wait 0.2", "show"));

            // A touch on the start page: a random floater flies to its tagged target, shrinking, and goes.
            World.Do("click Version");
            // Single fails if the click spawned no floater or several, so each touch must make
            // exactly one.
            FloaterResource floater = Engine.Objects.Select(o => o.GetComponent<FloaterResource>()).Single(f => f != null);
            // The floater's index picks a tag from FloatResource's list, and the object with that
            // tag is the point the floater flies toward.
            Vector2 target = GameObject.FindGameObjectWithTag(FloatResource.info.resTags[floater.myIndex]).transform.position;
            float before = Vector2.Distance(floater.transform.position, target);
            World.Do("wait 0.3");
            // After 0.3 seconds the floater must have covered more than half of its starting
            // distance; starting 10 units away, it must now be closer than 5.
            Assert.True(Vector2.Distance(floater.transform.position, target) < before / 2);
            Assert.True(floater.transform.localScale.x < 1f && floater.transform.localScale.x > 0f);
            World.Do("wait 2");
            // A destroyed Unity object compares as false, so this checks that the floater was
            // removed within the extra 2 seconds.
            Assert.False(floater);

            // To the game and back: still the one GameInformation, the same object.
            World.Do("click Continue", "wait 1.2");
            Assert.Equal(1, Scene);
            World.Do("click QuitToMainMenu", "wait 0.1");
            Assert.Equal(0, Scene);
            // This checks for the same reference, not just equal values: the menu keeps the
            // GameInformation that lived through the game scene.
            Assert.Same(information, World.Info);
            Assert.Equal(1, Count<GameInformation>());
            Assert.True(AchievementHandler.info);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void NewGameLoadsTheGameFreshOrAsksFirstWhenASaveExists()
        {
            World.Boot();
            // The progress exists only in memory, with no saved file, so NewGame must not ask
            // first and must reset pick to 0.
            World.Info.pick = 500;
            Assert.Contains("LoadingText: Loading", World.Do("click NewGame", "show"));
            Assert.Equal(1, World.Info.newGame);
            Assert.Contains("LoadingText: Ready or Not...", World.Do("wait 0.9", "show"));
            // The precision argument of 3 compares to three decimal places, which allows small
            // frame-time drift in the slider.
            Assert.Equal(0.9f, World.Find<Slider>("LoadingSlider").value, 3);
            Assert.Equal(0, Scene);
            World.Do("wait 0.2");
            Assert.Equal(1, Scene);
            Assert.Equal(0, World.Info.pick);
            Assert.Contains("Tutorial1: ", World.Do("show"));

            // With a save on disk, NewGame shows a confirmation first instead of loading.
            BootWithSave(info => info.pick = 500);
            string asked = World.Do("click NewGame", "show");
            Assert.Contains("[Yes]", asked);
            Assert.Contains("[No]", asked);
            Assert.Contains("AreYouSure: ", asked);
            // Declining closes the prompt and keeps the saved pick of 500, even after the 1.2
            // seconds a load would take.
            string declined = World.Do("click No", "wait 1.2", "show");
            Assert.DoesNotContain("AreYouSure: ", declined);
            Assert.DoesNotContain("[Yes]", declined);
            Assert.Equal(0, Scene);
            Assert.Equal(500, World.Info.pick);
            World.Do("click NewGame", "click Yes", "wait 1.2");
            Assert.Equal(1, Scene);
            Assert.Equal(0, World.Info.pick);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void LoadGameShowsTheSavedGameOrSaysThereIsNone()
        {
            BootWithSave(info => { info.currentcastlelvl = 2; info.item2count = 1; info.item2pickcost = 17.5f; info.wood = 42; });
            // Clearing wood in memory proves that LoadGame reads the file, since the value 42
            // exists only there.
            World.Info.wood = 0;
            World.Do("click LoadGame", "wait 1.2");
            Assert.Equal(1, Scene);
            Assert.Equal(42, World.Info.wood);
            // The extra half second lets the game scene fill its labels before the text is read.
            World.Do("wait 0.5");
            string shown = World.Do("show");
            Assert.Contains("CastleLevel: 2", shown);
            Assert.Contains(": Castle Level 2", shown);
            Assert.Contains("SmallAutoMinerCostPick: 17.5", shown);
            Assert.Equal(1, World.Find<ItemManager>("SmallAutoMinerEntry").count);

            // A fresh boot has no save file, so LoadGame stays in the menu and shows a message.
            World.Boot();
            Assert.Contains("NoSavedGames: no saved games", World.Do("click LoadGame", "wait 1.2", "show"));
            Assert.Equal(0, Scene);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ContinueTakesTheValuesInMemoryToTheGame()
        {
            World.Boot();
            // Continue carries these unsaved values into the game, while LoadGame reads from disk.
            World.Info.wood = 77;
            World.Info.item2count = 1;
            World.Do("click Continue", "wait 1.2");
            Assert.Equal(1, Scene);
            Assert.Contains("WoodAmount: 77", World.Do("show"));
            Assert.Equal(1, World.Find<ItemManager>("SmallAutoMinerEntry").count);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AboutOpensAndClosesItsPanel()
        {
            World.Boot();
            Assert.Contains("AboutText: ", World.Do("click About", "show"));
            Assert.DoesNotContain("AboutText: ", World.Do("click CloseAbout", "show"));
        }

        [Fact]
        public void QuitButtonExitObjectAndBackKeyEachEndTheProgram()
        {
            foreach (string command in new[] { "click Quit", "click Exit", "key escape" })
            {
                // Each way of leaving gets its own boot, because quitting ends that program run.
                World.Boot();
                // Execute returns true while the program keeps running and false once a command
                // has ended it.
                Assert.True(Host.Program.Execute("wait 0.1", TextWriter.Null));
                Assert.False(Host.Program.Execute(command, TextWriter.Null));
                Assert.True(Engine.QuitRequested);
            }
        }

        [Fact]
        public void StartMenuAdShowsAndLogsItsResult()
        {
            World.Boot();
            string log = World.Logged("click StartMenuAd", "wait 0.1");
            Assert.Contains("Interstitial Ad started", log);
            Assert.Contains("Ad Finished. Rewarding Player...", log);
            // One click must lead to exactly one show call, as counted by
            // Advertisement.shownCount.
            Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shownCount);
        }

        [Fact]
        public void LinksOpenTheirAddressAndSendLoveRewardsThenHides()
        {
            World.Boot();
            Assert.Contains("Open URL: https://www.facebook.com/", World.Logged("click Facebook"));
            // The SendLove object's own pageUrl is the address that both GoToURL and SendLove are
            // expected to open.
            string url = "Open URL: " + World.Find<URLOpen>("SendLove").pageUrl;
            Assert.Contains(url, World.Logged("click GoToURL"));

            float pick = World.Info.pick, wood = World.Info.wood, water = World.Info.water;
            // The link opens at once, but the reward has not come yet: 1.9 seconds after the
            // click, pick is unchanged.
            Assert.Contains(url, World.Logged("click SendLove", "wait 1.9"));
            Assert.Equal(pick, World.Info.pick);
            string thanks = World.Do("wait 0.2", "show");
            Assert.Contains("SentLove: ", thanks);
            Assert.Equal(1, World.Info.loveSent);
            // Between 1.9 and 2.1 seconds, pick, wood and water each gain 500 and loveSent becomes
            // 1.
            Assert.Equal(pick + 500, World.Info.pick);
            Assert.Equal(wood + 500, World.Info.wood);
            Assert.Equal(water + 500, World.Info.water);
            // The thanks message is still shown at 4.8 seconds after the click; by 5.0 seconds
            // both the message and the SendLove button are gone.
            Assert.Contains("SentLove: ", World.Do("wait 2.7", "show"));
            string after = World.Do("wait 0.2", "show");
            Assert.DoesNotContain("SentLove: ", after);
            Assert.DoesNotContain("[SendLove]", after);
            Assert.Empty(Engine.Errors);
        }
    }
}
