using System.Windows;
using System.Windows.Controls;
using Prilarix.ExControl;
using QuaveNor.Service;
using Prilarix.SDKV3.Feed.Jws.Model;
using QuaveNor.Webb;
using QuaveNor;
using QuaveNor.Client;
using Prilarix.SDKV3.SDDSP.Model;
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



    }
}
