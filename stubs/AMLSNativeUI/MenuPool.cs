// Stand-in for the menu library (not the real one): the pool that runs the menus each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AMLSNativeUI
{
    /// <summary>
    /// The menus of a script; ProcessMenus, called each tick, lets the open menus take input and
    /// draws them.
    /// </summary>
    public class MenuPool
    {
        private readonly HashSet<UIMenu> _visibleAtLastEnd = new HashSet<UIMenu>();

        /// <summary>The menus in the pool, in the order they were added.</summary>
        public List<UIMenu> Menus { get; } = new List<UIMenu>();

        /// <summary>
        /// Adds a menu to the pool.
        /// </summary>
        public void Add(UIMenu menu)
        {
            Menus.Add(menu);
        }

        /// <summary>
        /// One frame of the menus. A menu opened since the last call only draws this frame, so the
        /// Select that opened it does not also act inside it; the other open menus take input.
        /// Then every open menu draws.
        /// </summary>
        public void ProcessMenus()
        {
            List<UIMenu> open = Menus.Where(m => m.Visible).ToList();
            foreach (UIMenu menu in open)
            {
                if (menu.Visible && _visibleAtLastEnd.Contains(menu))
                {
                    menu.ProcessControls();
                }
            }
            _visibleAtLastEnd.Clear();
            foreach (UIMenu menu in Menus)
            {
                if (menu.Visible)
                {
                    menu.Draw();
                    _visibleAtLastEnd.Add(menu);
                }
            }
        }

        /// <summary>
        /// Hides every menu.
        /// </summary>
        public void CloseAllMenus()
        {
            foreach (UIMenu menu in Menus)
            {
                menu.Visible = false;
            }
        }

        /// <summary>
        /// True when a menu of the pool is open.
        /// </summary>
        public bool IsAnyMenuOpen()
        {
            return Menus.Any(m => m.Visible);
        }
    }
}
