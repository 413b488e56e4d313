// Stand-in for the menu library (not the real one): a row that steps through a list of values.
using System;
using System.Collections.Generic;

namespace AMLSNativeUI
{
    /// <summary>
    /// A row with a list of values; Left and Right step its Index, which wraps.
    /// </summary>
    public class UIMenuListItem : UIMenuItem
    {
        private int _index;

        /// <summary>The values the row steps through.</summary>
        public List<dynamic> Items { get; set; }

        public UIMenuListItem(string text, List<dynamic> items, int index) : this(text, items, index, "")
        {
        }

        public UIMenuListItem(string text, List<dynamic> items, int index, string description) : base(text, description)
        {
            Items = items;
            Index = index;
        }

        /// <summary>
        /// The position of the current value, kept in [0, count): past the end it starts again
        /// at 0, below 0 it comes from the end; 0 for an empty list.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                int count = Items.Count;
                _index = count == 0 ? 0 : ((value % count) + count) % count;
            }
        }

        /// <summary>
        /// The value at the given position.
        /// </summary>
        public dynamic IndexToItem(int index)
        {
            return Items[index];
        }
    }
}
