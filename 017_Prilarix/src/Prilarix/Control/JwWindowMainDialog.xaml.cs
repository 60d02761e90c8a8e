/*
 * Code-behind for a JwWindowMain-derived dialog. The constructor only loads its XAML.
 */
using System.Windows;

namespace Prilarix.Control
{
    public partial class JwWindowMainDialog : JwWindowMain
    {
        public JwWindowMainDialog()
        {
            InitializeComponent();
        }
    }
}
