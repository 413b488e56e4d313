// Stand-in for the menu library (not the real one): a row with a checkbox.
using System;

namespace AMLSNativeUI
{
    /// <summary>
    /// A row with a checkbox that Select toggles.
    /// </summary>
    public class UIMenuCheckboxItem : UIMenuItem
    {
        /// <summary>Whether the box is ticked.</summary>
        public bool Checked { get; set; }

        public UIMenuCheckboxItem(string text, bool check) : this(text, check, "")
        {
        }

        public UIMenuCheckboxItem(string text, bool check, string description) : base(text, description)
        {
            Checked = check;
        }
    }
}
