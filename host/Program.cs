/*
 * Runs a typed-command session of the game. Boot resets the world, registers the menu and play
 * scene builders, loads scene 0 and plays one frame. Execute then turns each line into simulated
 * input followed by engine frames. Main reads standard input line by line and stops at end of
 * input or once a quit has been requested. Every command that acts ends by stepping at least one
 * 1/60 s frame, so the game sees its input within that frame.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The program's start: registers the two scenes, loads scene 0 and runs typed commands.
    /// </summary>
    public static class Program
    {
        const float FrameStep = 1f / 60f;

        public static void Boot(string dataPath = null)
        {
            // Reset also clears the scene table, so it must come before the RegisterScene calls;
            // otherwise the builders just registered would be wiped.
            Engine.Reset();
            // Main passes its first command-line argument here; without one, the persistent data
            // path keeps its current value.
            if (dataPath != null)
                Application.persistentDataPath = dataPath;
            Engine.RegisterScene(0, MenuScene.Build);
            Engine.RegisterScene(1, PlayScene.Build);
            Engine.Start(0);
            // The first frame, as a launch shows it: the menu's Starts run.
            Engine.Step(FrameStep);
        }

        /// <summary>
        /// Runs one command line; false when the loop must end.
        /// </summary>
        public static bool Execute(string line, TextWriter output)
        {
            line = (line ?? "").Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                return !Engine.QuitRequested;

            // The first space splits the command from its argument: "slide Volume 0.5" gives the
            // command "slide" and the rest "Volume 0.5".
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();

            switch (command)
            {
                case "click":
                {
                    GameObject go = Find(rest, output);
                    if (go == null)
                        break;
                    // The touch is recorded before the click and is cleared at the end of the
                    // frame stepped below, so scripts that read touches in that frame see the
                    // button's position.
                    Engine.SetTouch((Vector2)go.transform.position);
                    Button button = go.GetComponent<Button>();
                    // A button that is not interactable still gets the touch and the frame; only
                    // its onClick is skipped.
                    if (button != null && button.interactable)
                        button.onClick.Invoke();
                    Engine.Step(FrameStep);
                    break;
                }
                case "slide":
                {
                    // The value is taken after the last space so that object names may contain
                    // spaces: "slide Music Volume 0.25" finds "Music Volume" and sets 0.25.
                    int last = rest.LastIndexOf(' ');
                    float value;
                    // Invariant culture makes "0.5" parse the same on every machine, while "0,5"
                    // fails and prints the usage line.
                    if (last < 0 || !float.TryParse(rest.Substring(last + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        output.WriteLine("usage: slide NAME VALUE");
                        break;
                    }
                    GameObject go = Find(rest.Substring(0, last).Trim(), output);
                    if (go == null)
                        break;
                    Slider slider = go.GetComponent<Slider>();
                    if (slider == null)
                    {
                        output.WriteLine("no slider on " + go.name);
                        break;
                    }
                    slider.value = value;
                    Engine.Step(FrameStep);
                    break;
                }
                case "key":
                    if (rest != "escape")
                    {
                        output.WriteLine("unknown key: " + rest);
                        break;
                    }
                    Engine.SetKeyDown(KeyCode.Escape);
                    Engine.Step(FrameStep);
                    break;
                case "wait":
                {
                    float seconds;
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        output.WriteLine("usage: wait SECONDS");
                        break;
                    }
                    // Run rounds seconds to whole frames: "wait 1" steps 60 frames, and "wait
                    // 0.01" rounds 0.6 to one frame. Stepping stops early once a quit is
                    // requested.
                    Engine.Run(seconds, FrameStep);
                    break;
                }
                case "pause":
                    // Sends OnApplicationPause to the awoken, active behaviours but steps no
                    // frame.
                    Engine.Pause();
                    break;
                case "show":
                    Show(output);
                    break;
                default:
                    output.WriteLine("unknown command: " + command);
                    break;
            }
            // Gives false once the game has called Application.Quit, which ends Main's loop.
            return !Engine.QuitRequested;
        }

        public static void Main(string[] args)
        {
            Boot(args.Length > 0 ? args[0] : null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!Execute(line, Console.Out))
                    break;
            }
        }

        static GameObject Find(string name, TextWriter output)
        {
            // An empty name is never looked up; it prints the not-found message with empty quotes.
            GameObject go = name.Length > 0 ? Engine.FindActive(name) : null;
            if (go == null)
                output.WriteLine("no active object named \"" + name + "\"");
            return go;
        }

        /// <summary>
        /// The screen's stand-in: active labels as "name: text", active buttons as "[name]".
        /// </summary>
        static void Show(TextWriter output)
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (go == null || !go.activeInHierarchy)
                    continue;
                Text text = go.GetComponent<Text>();
                if (text != null && text.enabled)
                {
                    // Line breaks of any style are folded into " / " so each label fits on one
                    // output line: "Score\r\n10" prints as "Score / 10".
                    string shown = (text.text ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", " / ");
                    output.WriteLine(go.name + ": " + shown);
                }
                Button button = go.GetComponent<Button>();
                if (button != null)
                    output.WriteLine("[" + go.name + "]" + (button.interactable ? "" : " (off)"));
            }
        }
    }
}
