// Stand-in for the game's script host API (not the real library): game state, input and on-screen text.
using System;
using System.Collections.Generic;

namespace GTA
{
    /// <summary>
    /// Game-wide state: the player, time, controls and user input.
    /// </summary>
    public static class Game
    {
        private static Player player;

        /// <summary>Random numbers of the stand-in (seeded on Reset).</summary>
        internal static Random Random = new Random(1);

        /// <summary>The player, never null.</summary>
        public static Player Player
        {
            get
            {
                if (player == null)
                {
                    player = new Player();
                }
                return player;
            }
        }

        /// <summary>Milliseconds of game time.</summary>
        public static int GameTime { get; internal set; }

        public static int MaxWantedLevel { get; set; } = 5;

        /// <summary>True when the host pressed the control for this frame.</summary>
        public static bool IsControlJustPressed(int index, Control control)
        {
            return Frame.Current.Contains(control);
        }

        /// <summary>True when the host pressed the control for this frame.</summary>
        public static bool IsControlPressed(int index, Control control)
        {
            return Frame.Current.Contains(control);
        }

        /// <summary>The next text the host queued, "" when none.</summary>
        public static string GetUserInput(string defaultText, int maxLength)
        {
            return Frame.NextInput();
        }

        /// <summary>The next text the host queued, "" when none.</summary>
        public static string GetUserInput(int maxLength)
        {
            return Frame.NextInput();
        }

        public static void FadeScreenIn(int ms)
        {
        }

        public static void FadeScreenOut(int ms)
        {
        }

        public static void PlaySound(string soundFile, string soundSet)
        {
        }

        /// <summary>Back to a new game: a new player ped at (0,0,0), time 0.</summary>
        internal static void Reset()
        {
            player = new Player();
            GameTime = 0;
            MaxWantedLevel = 5;
            Random = new Random(1);
        }
    }

    /// <summary>
    /// On-screen text: the subtitle and notifications become the frame's screen lines.
    /// </summary>
    public static class UI
    {
        internal static string Subtitle;
        internal static int SubtitleEnd;
        internal static readonly List<KeyValuePair<string, int>> Notifications = new List<KeyValuePair<string, int>>();

        public static void ShowSubtitle(string text)
        {
            ShowSubtitle(text, 2500);
        }

        public static void ShowSubtitle(string text, int duration)
        {
            Subtitle = text;
            SubtitleEnd = Game.GameTime + duration;
        }

        /// <summary>Shows a notification for 5000 ms.</summary>
        public static void Notify(string message)
        {
            Notifications.Add(new KeyValuePair<string, int>(message, Game.GameTime + 5000));
        }
    }
}
