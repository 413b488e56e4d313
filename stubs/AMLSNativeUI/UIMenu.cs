// Stand-in for the menu library (not the real one): a menu with rows, selection, submenus and events.
using System;
using System.Collections.Generic;

using GTA;

namespace AMLSNativeUI
{
    /// <summary>Raised when an enabled row is chosen with Select.</summary>
    public delegate void ItemSelectEvent(UIMenu sender, UIMenuItem selectedItem, int index);

    /// <summary>Raised when Select toggles a checkbox row.</summary>
    public delegate void CheckboxChangeEvent(UIMenu sender, UIMenuCheckboxItem checkboxItem, bool Checked);

    /// <summary>Raised when Left or Right steps a list row.</summary>
    public delegate void ItemListEvent(UIMenu sender, UIMenuListItem listItem, int newIndex);

    /// <summary>
    /// A menu: a title and rows, one of them selected. The pool moves the selection, raises the
    /// events and draws it each frame while it is Visible.
    /// </summary>
    public class UIMenu
    {
        /// <summary>The buttons a menu answers to.</summary>
        public enum MenuControls
        {
            Up,
            Down,
            Left,
            Right,
            Select,
            Back
        }

        private int _currentSelection;
        private readonly Dictionary<UIMenuItem, UIMenu> _children = new Dictionary<UIMenuItem, UIMenu>();

        /// <summary>The menu's title line.</summary>
        public string Title { get; set; }

        /// <summary>The rows, live: changes to this list are the menu's rows.</summary>
        public List<UIMenuItem> MenuItems { get; } = new List<UIMenuItem>();

        /// <summary>Whether the menu is open.</summary>
        public bool Visible { get; set; }

        /// <summary>The menu that Back returns to.</summary>
        public UIMenu ParentMenu { get; set; }

        public event ItemSelectEvent OnItemSelect;
        public event CheckboxChangeEvent OnCheckboxChange;
        public event ItemListEvent OnListChange;

        public UIMenu(string title, string subtitle)
        {
            Title = title;
        }

        /// <summary>
        /// The position of the selected row; set values wrap into the row count.
        /// </summary>
        public int CurrentSelection
        {
            get { return _currentSelection; }
            set
            {
                int count = MenuItems.Count;
                _currentSelection = count == 0 ? 0 : ((value % count) + count) % count;
            }
        }

        /// <summary>
        /// Adds a row at the end.
        /// </summary>
        public void AddItem(UIMenuItem item)
        {
            item.Parent = this;
            MenuItems.Add(item);
        }

        /// <summary>
        /// Removes the row at index.
        /// </summary>
        public void RemoveItemAt(int index)
        {
            MenuItems.RemoveAt(index);
        }

        /// <summary>
        /// Removes all rows.
        /// </summary>
        public void Clear()
        {
            MenuItems.Clear();
            _currentSelection = 0;
        }

        /// <summary>
        /// Moves the selection one row up, from the top to the bottom.
        /// </summary>
        public void GoUp()
        {
            CurrentSelection = _currentSelection - 1;
        }

        /// <summary>
        /// Moves the selection one row down, from the bottom to the top.
        /// </summary>
        public void GoDown()
        {
            CurrentSelection = _currentSelection + 1;
        }

        /// <summary>
        /// Puts the selection back into the rows, at 0 if it is outside them.
        /// </summary>
        public void RefreshIndex()
        {
            if (_currentSelection < 0 || _currentSelection >= MenuItems.Count)
            {
                _currentSelection = 0;
            }
        }

        /// <summary>
        /// Select on item opens submenu (and hides this menu); Back in submenu reopens this menu.
        /// </summary>
        public void BindMenuToItem(UIMenu submenu, UIMenuItem item)
        {
            submenu.ParentMenu = this;
            _children[item] = submenu;
        }

        /// <summary>
        /// True on the frame the control was pressed.
        /// </summary>
        public bool HasControlJustBeenPressed(MenuControls control)
        {
            return Game.IsControlJustPressed(0, ToGameControl(control));
        }

        /// <summary>
        /// True while the control is held.
        /// </summary>
        public bool IsControlBeingPressed(MenuControls control)
        {
            return Game.IsControlPressed(0, ToGameControl(control));
        }

        private static GTA.Control ToGameControl(MenuControls control)
        {
            switch (control)
            {
                case MenuControls.Up: return GTA.Control.FrontendUp;
                case MenuControls.Down: return GTA.Control.FrontendDown;
                case MenuControls.Left: return GTA.Control.FrontendLeft;
                case MenuControls.Right: return GTA.Control.FrontendRight;
                case MenuControls.Select: return GTA.Control.FrontendAccept;
                default: return GTA.Control.FrontendCancel;
            }
        }

        /// <summary>
        /// Acts on the controls pressed this frame: moves the selection, steps list rows, chooses
        /// rows (raising the events, opening a bound submenu) and goes back.
        /// </summary>
        internal void ProcessControls()
        {
            if (HasControlJustBeenPressed(MenuControls.Up))
            {
                GoUp();
            }
            else if (HasControlJustBeenPressed(MenuControls.Down))
            {
                GoDown();
            }
            else if (HasControlJustBeenPressed(MenuControls.Left))
            {
                StepList(-1);
            }
            else if (HasControlJustBeenPressed(MenuControls.Right))
            {
                StepList(1);
            }
            else if (HasControlJustBeenPressed(MenuControls.Select))
            {
                SelectItem();
            }
            else if (HasControlJustBeenPressed(MenuControls.Back))
            {
                Visible = false;
                if (ParentMenu != null)
                {
                    ParentMenu.Visible = true;
                }
            }
        }

        private UIMenuItem SelectedItem()
        {
            int index = _currentSelection;
            return index >= 0 && index < MenuItems.Count ? MenuItems[index] : null;
        }

        private void StepList(int step)
        {
            UIMenuListItem listItem = SelectedItem() as UIMenuListItem;
            if (listItem == null || !listItem.Enabled)
            {
                return;
            }
            listItem.Index = listItem.Index + step;
            if (OnListChange != null)
            {
                OnListChange(this, listItem, listItem.Index);
            }
        }

        private void SelectItem()
        {
            UIMenuItem item = SelectedItem();
            if (item == null || !item.Enabled)
            {
                return;
            }
            int index = _currentSelection;
            UIMenuCheckboxItem checkbox = item as UIMenuCheckboxItem;
            if (checkbox != null)
            {
                checkbox.Checked = !checkbox.Checked;
                if (OnCheckboxChange != null)
                {
                    OnCheckboxChange(this, checkbox, checkbox.Checked);
                }
            }
            if (OnItemSelect != null)
            {
                OnItemSelect(this, item, index);
            }
            UIMenu submenu;
            if (_children.TryGetValue(item, out submenu))
            {
                Visible = false;
                submenu.Visible = true;
            }
        }

        /// <summary>
        /// Draws the title line and one line per row, the selected row marked with "> ".
        /// </summary>
        internal void Draw()
        {
            Frame.Draw("[" + Title + "]");
            for (int i = 0; i < MenuItems.Count; i++)
            {
                UIMenuItem item = MenuItems[i];
                string line = (i == _currentSelection ? "> " : "  ") + item.Text;
                UIMenuListItem listItem = item as UIMenuListItem;
                if (listItem != null)
                {
                    object value = listItem.Items.Count > 0 ? (object)listItem.IndexToItem(listItem.Index) : null;
                    line += ": < " + (value == null ? "" : value.ToString()) + " >";
                }
                UIMenuCheckboxItem checkbox = item as UIMenuCheckboxItem;
                if (checkbox != null)
                {
                    line += checkbox.Checked ? " [x]" : " [ ]";
                }
                if (!item.Enabled)
                {
                    line += " (disabled)";
                }
                Frame.Draw(line);
            }
        }
    }
}
