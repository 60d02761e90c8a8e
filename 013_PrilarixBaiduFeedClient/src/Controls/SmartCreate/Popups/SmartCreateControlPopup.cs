/*
 * Abstract base for smart-create popups that adds a settable drawer reference.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
    public abstract class SmartCreateControlPopup : UserControlPopup
    {

        public Prilarix.Control.JwDrawer mJwDrawer { get; set; }
    }
}
