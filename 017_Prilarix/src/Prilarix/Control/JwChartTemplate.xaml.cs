/*
 * Code-behind for a user control that only loads its XAML-defined content when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Paging;

namespace Prilarix.Control
{
    public partial class JwChartTemplate : UserControl
    {
        public JwChartTemplate()
        {
            InitializeComponent();
        }
    }
}
