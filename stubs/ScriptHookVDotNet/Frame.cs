// Stand-in for the game's script host API (not the real library): the host's side of the game loop.
using System.Collections.Generic;

namespace GTA
{
    /// <summary>
    /// Stand-in only: the host's side of the game loop (frames, pressed controls, typed text, screen lines).
    /// </summary>
    public static class Frame
    {
        private static readonly List<string> lines = new List<string>();
        private static List<Control> pressed = new List<Control>();
        private static readonly Queue<string> inputs = new Queue<string>();

        /// <summary>The controls pressed during the current frame.</summary>
        internal static List<Control> Current = new List<Control>();

        /// <summary>The screen lines of the current/last frame, in draw order.</summary>
        public static List<string> Lines
        {
            get { return lines; }
        }

        /// <summary>Puts a line on the screen of this frame.</summary>
        public static void Draw(string line)
        {
            lines.Add(line);
        }

        /// <summary>The control is pressed (just pressed and held) during the next frame only.</summary>
        public static void Press(Control control)
        {
            pressed.Add(control);
        }

        /// <summary>Queues the answer of the next Game.GetUserInput.</summary>
        public static void QueueInput(string text)
        {
            inputs.Enqueue(text);
        }

        /// <summary>Takes the next queued answer, "" when none.</summary>
        internal static string NextInput()
        {
            return inputs.Count > 0 ? inputs.Dequeue() : "";
        }

        /// <summary>Runs one frame of every script.</summary>
        public static void Run(IEnumerable<Script> scripts)
        {
            lines.Clear();
            Game.GameTime += 50;
            Current = pressed;
            pressed = new List<Control>();
            foreach (Script script in scripts)
            {
                script.DoTick();
            }
            if (UI.Subtitle != null && UI.SubtitleEnd >= Game.GameTime)
            {
                lines.Add(UI.Subtitle);
            }
            UI.Notifications.RemoveAll(n => n.Value < Game.GameTime);
            foreach (KeyValuePair<string, int> notification in UI.Notifications)
            {
                lines.Add(notification.Key);
            }
            Current = new List<Control>();
        }

        /// <summary>Tests: an empty world with a new player ped at (0,0,0), time 0, nothing queued or shown.</summary>
        public static void Reset()
        {
            World.Clear();
            Model.Reset();
            Game.Reset();
            lines.Clear();
            pressed = new List<Control>();
            Current = new List<Control>();
            inputs.Clear();
            UI.Subtitle = null;
            UI.SubtitleEnd = 0;
            UI.Notifications.Clear();
        }
    }
}
