using System;
using System.IO;
using Host;
using UnityEngine;

namespace Tests
{
    /// <summary>A fresh world per test, as a new launch: the host's scenes, typed commands, a new save folder.</summary>
    static class World
    {
        public static string NewDataPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "idle-game-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>An empty world (no scene) with its own save folder.</summary>
        public static void Empty()
        {
            Engine.Reset();
            Application.persistentDataPath = NewDataPath();
        }

        /// <summary>Starts the program as `dotnet run --project host` does, in a new (or the given) save folder.</summary>
        public static void Boot(string dataPath = null)
        {
            UnityEngine.Random.InitState(7);
            Program.Boot(dataPath ?? NewDataPath());
        }

        /// <summary>Runs typed commands; returns what they printed.</summary>
        public static string Do(params string[] lines)
        {
            var output = new StringWriter();
            foreach (string line in lines) Program.Execute(line, output);
            return output.ToString();
        }

        /// <summary>What the program printed (Debug.Log, the browser) while the commands ran.</summary>
        public static string Logged(params string[] lines)
        {
            TextWriter before = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try { Do(lines); }
            finally { Console.SetOut(before); }
            return log.ToString();
        }

        public static T Find<T>(string name) where T : Component
        {
            foreach (GameObject go in Engine.Objects)
                if (go.name == name && go.GetComponent<T>() != null) return go.GetComponent<T>();
            throw new InvalidOperationException("no " + typeof(T).Name + " on an object named " + name);
        }

        public static GameInformation Info { get { return GameInformation.information; } }
    }
}
