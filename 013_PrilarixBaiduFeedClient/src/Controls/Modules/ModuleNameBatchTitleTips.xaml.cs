/*
 * Shows a tip popup with its own Submit and Cancel buttons hidden, so the smart-import button is
 * its only built-in way to close. Clicking that button closes the popup with true, and
 * ResultFilter hands back no result data.
 */
using System.Windows;
using System.Windows.Controls;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix;
using Microsoft.Win32;

namespace Prilarix.Baidu.Feed.Client.Controls.Modules
{
    /// <summary>
    /// ModuleNameBatchTitleTips.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNameBatchTitleTips : UserControlPopup
    {
        public ModuleNameBatchTitleTips()
        {
            InitializeComponent();
            SetButton(UserControlPopup.ButtonType.Submit, Visibility.Hidden);
            SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Hidden);
            Button_SmartImport.Click += Button_Smart_Click;
        }

        public override IResult ResultFilter()
        {
            return null;
        }

        private void Button_Smart_Click(object sender, RoutedEventArgs e)
        {
            this.Close(true);
        }
    }
}
