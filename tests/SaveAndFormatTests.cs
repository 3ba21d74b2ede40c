/*
 * Checks the parts that run without a scene: CurrencyConverter's amount text and the two save
 * files, Player.dat written with BinaryFormatter and Achieves.dat. Each helper calls World.Empty
 * first, so the component under test is the only one present. The save tests read and write under
 * Application.persistentDataPath. Load must throw on a file of the wrong type, yet a boot on a
 * truncated file must still produce a GameInformation and log no errors.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules that need no scene: amounts as text, and the two save files.</summary>
    public class SaveAndFormatTests
    {
        static CurrencyConverter Converter()
        {
            // Clearing the world first means Instance can only point at the converter created
            // here.
            World.Empty();
            return new GameObject("Converter").AddComponent<CurrencyConverter>();
        }

        [Fact]
        public void AmountsGetTheirSuffixAndLongTextIsCut()
        {
            CurrencyConverter c = Converter();
            Assert.Same(c, CurrencyConverter.Instance);
            // Amounts below 1000 show as whole numbers; from 1000 up, each factor of 1000 moves to
            // the next suffix with two decimals, so 1234 becomes 1.23 K.
            Assert.Equal("999", c.GetCurrencyIntoString(999));
            Assert.Equal("1.23 K", c.GetCurrencyIntoString(1234));
            Assert.Equal("1.50 M", c.GetCurrencyIntoString(1.5e6f));
            Assert.Equal("2.50 B", c.GetCurrencyIntoString(2.5e9f));
            Assert.Equal("3.00 T", c.GetCurrencyIntoString(3e12f));
            Assert.Equal("4.00 Q", c.GetCurrencyIntoString(4e15f));
            // The optional flags change the output; with the first flag set, 5e18 is shown as 5.00
            // Qi.
            Assert.Equal("5.00 Qi", c.GetCurrencyIntoString(5e18f, true));
            Assert.Equal("36893 S", c.GetCurrencyIntoString(Mathf.Pow(2, 65), false, true));
            // Values below 1 keep three decimals, so 0.1234567 becomes 0.123 followed by S.
            Assert.Equal("0.123 S", c.GetCurrencyIntoString(0.1234567f));
        }

        static GameInformation NewInformation()
        {
            World.Empty();
            var keeper = new GameObject("GameInformation");
            // The handler sits on the same object because the round-trip test expects achievements
            // to come back alongside the player file.
            keeper.AddComponent<AchievementHandler>();
            return keeper.AddComponent<GameInformation>();
        }

        [Fact]
        public void SaveThenLoadBringsBackEveryKindOfField()
        {
            GameInformation info = NewInformation();
            info.pick = 1234.5f; info.picksperclick = 7; info.ppc = "7\nPicks/Click";
            info.item1count = 2; info.item8tickValue = 9; info.wooditem5diamondcost = 55;
            info.upgrade6count = 3; info.woodupgrade0woodcost = 42; info.currentcastlelvl = 11;
            info.castlecoststone = 33; info.audioVolume = 0.25f; info.loveSent = 1; info.noAds = 1;
            info.windmillcount = 4; info.autoMinerUfm = 1; info.diamondAmount = "12";
            AchievementHandler.info.AchievementDone("!CASTLE!");
            info.Save();

            // Every field gets a value different from the saved one before Load, so each assertion
            // proves that its value came from the file.
            info.pick = 0; info.picksperclick = 1; info.ppc = null; info.item1count = 0; info.item8tickValue = 0;
            info.wooditem5diamondcost = 0; info.upgrade6count = 0; info.woodupgrade0woodcost = 0; info.currentcastlelvl = 0;
            info.castlecoststone = 0; info.audioVolume = 0.5f; info.loveSent = 0; info.noAds = 0;
            info.windmillcount = 0; info.autoMinerUfm = 0; info.diamondAmount = null;
            info.doubleTapRunning = 1;
            info.Load();

            Assert.Equal(1234.5f, info.pick); Assert.Equal(7, info.picksperclick); Assert.Equal("7\nPicks/Click", info.ppc);
            Assert.Equal(2, info.item1count); Assert.Equal(9, info.item8tickValue); Assert.Equal(55, info.wooditem5diamondcost);
            Assert.Equal(3, info.upgrade6count); Assert.Equal(42, info.woodupgrade0woodcost); Assert.Equal(11, info.currentcastlelvl);
            Assert.Equal(33, info.castlecoststone); Assert.Equal(0.25f, info.audioVolume); Assert.Equal(1, info.loveSent);
            Assert.Equal(1, info.noAds); Assert.Equal(4, info.windmillcount); Assert.Equal(1, info.autoMinerUfm);
            Assert.Equal("12", info.diamondAmount);
            Assert.Equal(1, info.doubleTapRunning); // not part of the save
            // A false result means "!CASTLE!" was restored as already done.
            Assert.False(AchievementHandler.info.AchievementDone("!CASTLE!"));
        }

        [Fact]
        public void LoadRefusesAFileWhoseRootIsNotPlayerData()
        {
            GameInformation info = NewInformation();
            info.pick = 77;
            // Writes a valid BinaryFormatter file whose root is a List<int> rather than player
            // data.
            using (FileStream file = File.Create(Application.persistentDataPath + "/Player.dat"))
                new BinaryFormatter().Serialize(file, new List<int> { 1, 2, 3 });

            Assert.Throws<SerializationException>(() => info.Load());
            // The failed Load leaves the value in memory unchanged.
            Assert.Equal(77, info.pick);

            // A truncated file at launch: the game still starts with its information in place.
            info.Save();
            string path = Application.persistentDataPath + "/Player.dat";
            byte[] saved = File.ReadAllBytes(path);
            // Keeping only the first half of the bytes produces a file that cannot be read to the
            // end.
            File.WriteAllBytes(path, saved[..(saved.Length / 2)]);
            World.Boot(Application.persistentDataPath);
            Assert.NotNull(World.Info);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AchievementsRoundTripAndMalformedJsonKeepsTheList()
        {
            World.Empty();
            AchievementHandler handler = new GameObject("Handler").AddComponent<AchievementHandler>();
            // The first call returns true and a repeat returns false, because the handler records
            // each name only once.
            Assert.True(handler.AchievementDone("Autominer Aquired"));
            Assert.False(handler.AchievementDone("Autominer Aquired"));
            handler.Save();

            AchievementHandler fresh = new GameObject("Fresh").AddComponent<AchievementHandler>();
            fresh.Load();
            Assert.False(fresh.AchievementDone("Autominer Aquired"));
            // Only saved names come back: "UFM Aquired" was never marked, so the fresh handler
            // treats it as new.
            Assert.True(fresh.AchievementDone("UFM Aquired"));

            File.WriteAllText(Application.persistentDataPath + "/Achieves.dat", "{ not json");
            fresh.Load();
            // After the malformed file, both names still report as done, so a failed parse keeps
            // the list already in memory.
            Assert.False(fresh.AchievementDone("UFM Aquired"));
            Assert.False(fresh.AchievementDone("Autominer Aquired"));
        }
    }
}
