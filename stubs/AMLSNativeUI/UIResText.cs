// Stand-in for the menu library (not the real one): a text drawn on the screen for one frame.
using System;
using System.Drawing;

using GTA;

namespace AMLSNativeUI
{
    /// <summary>
    /// A text that Draw puts on the current frame.
    /// </summary>
    public class UIResText
    {
        /// <summary>How the text lines up with its position.</summary>
        public enum Alignment
        {
            Left,
            Centered,
            Right
        }

        /// <summary>The text shown.</summary>
        public string Caption { get; set; }

        public UIResText(string caption, Point position, float scale, Color color, GTA.Font font, Alignment justify)
        {
            Caption = caption;
        }

        /// <summary>
        /// Puts the caption on the current frame.
        /// </summary>
        public void Draw()
        {
            Frame.Draw(Caption);
        }
    }
}
