// Stand-in for the menu library (not the real one): a plain menu row.
using System;

namespace AMLSNativeUI
{
    /// <summary>
    /// A row of a menu: text, description and whether it can be chosen.
    /// </summary>
    public class UIMenuItem
    {
        /// <summary>The row's text.</summary>
        public string Text { get; set; }

        /// <summary>The help text of the row.</summary>
        public string Description { get; set; }

        /// <summary>A disabled row takes no input.</summary>
        public bool Enabled { get; set; }

        /// <summary>The menu the row was added to.</summary>
        public UIMenu Parent { get; set; }

        public UIMenuItem(string text) : this(text, "")
        {
        }

        public UIMenuItem(string text, string description)
        {
            Text = text;
            Description = description;
            Enabled = true;
        }

        /// <summary>
        /// True when the row is its menu's current selection.
        /// </summary>
        public bool Selected
        {
            get { return Parent != null && Parent.MenuItems.IndexOf(this) == Parent.CurrentSelection; }
        }
    }
}
