using System.Windows;
using System.Windows.Controls;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using Newtonsoft.Json;
using System.Windows.Media.Effects;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleAllSiteListControl.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAllSiteListControl : UserControl
    {
        // The handler the view names on its zoom mask (the mask, its caption and its picture area):
        // a click there closes the mask.
        private void maskLayer_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            maskLayer.Visibility = Visibility.Collapsed;
        }



    }
}
