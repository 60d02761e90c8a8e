using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// One row of ExAutoAndroidSelector (account name and the app button), as its caller fills it:
    /// the label, the button and the row's Tag are set by ExAutoAndroidSelector.
    /// </summary>
    public partial class ExSelectItem : UserControl
    {
        public ExSelectItem()
        {
            InitializeComponent();
        }
    }
}
