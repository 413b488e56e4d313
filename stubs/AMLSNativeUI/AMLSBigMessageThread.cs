// Stand-in for the menu library (not the real one): the big full-screen message and the script that shows it.
using System;

using GTA;

namespace AMLSNativeUI
{
    /// <summary>
    /// The script that shows the big message each tick while it lasts.
    /// </summary>
    public class AMLSBigMessageThread : Script
    {
        /// <summary>The one big message; usable before any thread exists.</summary>
        public static BigMessageHandler MessageInstance = new BigMessageHandler();

        public AMLSBigMessageThread()
        {
            Tick += (o, e) => MessageInstance.Update();
        }
    }

    /// <summary>
    /// Holds the big message and how long it lasts.
    /// </summary>
    public class BigMessageHandler
    {
        private string _title;
        private string _subtitle;
        private int _start;
        private int _duration;

        /// <summary>
        /// Shows title and subtitle for ms milliseconds of game time.
        /// </summary>
        public void ShowSimpleShard(string title, string subtitle, int ms)
        {
            _title = title;
            _subtitle = subtitle;
            _start = Game.GameTime;
            _duration = ms;
        }

        /// <summary>
        /// Draws the message while it lasts, then forgets it.
        /// </summary>
        public void Update()
        {
            if (_title == null)
            {
                return;
            }
            if (Game.GameTime > _start + _duration)
            {
                _title = null;
                _subtitle = null;
                return;
            }
            Frame.Draw(_title + " " + _subtitle);
        }
    }
}
