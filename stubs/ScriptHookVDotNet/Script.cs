// Stand-in for the game's script host API (not the real library): the script base class.
using System;
using System.Windows.Forms;

namespace GTA
{
    /// <summary>
    /// Base class of a script the host loads: per-frame Tick and key events.
    /// </summary>
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        /// <summary>Milliseconds between ticks the script asks for (kept, not used by the stand-in).</summary>
        public int Interval { get; set; }

        /// <summary>Lets game time pass; the stand-in does not sleep.</summary>
        public static void Wait(int ms)
        {
            Game.GameTime += ms;
        }

        /// <summary>Host: raises Tick.</summary>
        public void DoTick()
        {
            if (Tick != null)
            {
                Tick(this, EventArgs.Empty);
            }
        }

        /// <summary>Host: raises KeyDown for the key.</summary>
        public void DoKeyDown(Keys key)
        {
            if (KeyDown != null)
            {
                KeyDown(this, new KeyEventArgs(key));
            }
        }

        /// <summary>Host: raises KeyUp for the key.</summary>
        public void DoKeyUp(Keys key)
        {
            if (KeyUp != null)
            {
                KeyUp(this, new KeyEventArgs(key));
            }
        }
    }
}
