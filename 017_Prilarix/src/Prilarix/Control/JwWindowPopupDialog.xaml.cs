/*
 * Code-behind for a JwWindowPopup-derived dialog. The constructor only loads its XAML.
 */
using System.Windows;

namespace Prilarix.Control
{
    public partial class JwWindowPopupDialog : JwWindowPopup
    {
        public JwWindowPopupDialog()
        {
            InitializeComponent();
        }
    }
}
