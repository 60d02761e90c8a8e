/*
 * Toggle button that opens its Menu against itself when it becomes checked and closes it when
 * unchecked; with no Menu it only toggles.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public class JwToggleButtonContextMenu : ToggleButton
    {
        private ContextMenu _menu;
        public ContextMenu Menu
        {
            get
            {
                return _menu;
            }
            set
            {

                _menu = value;
            }
        }

        protected override void OnClick()
        {
            // ToggleButton flips IsChecked inside base.OnClick, so the check below sees the new
            // state; an indeterminate (null) state closes the menu.
            base.OnClick();
            if (this.Menu != null)
            {
                if (this.IsChecked == true)
                {
                    this.Menu.PlacementTarget = this;
                    this.Menu.IsOpen = true;
                }
                else
                    this.Menu.IsOpen = false;
            }
        }
    }
}
