/*
 * Abstract popup base that gives derived popups a settable JwDrawer reference.
 */
using Prilarix.Control;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public abstract class SmartCreateControlPopup : UserControlPopup
    {
        public JwDrawer mJwDrawer { get; set; }
    }
}
