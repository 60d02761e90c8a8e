using Prilarix.Common;
using Prilarix.HuiChuan.Client.Windows;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Ellanix;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleSiteStategyUpdateControl : UserControl
    {

    }
}
