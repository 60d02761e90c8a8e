using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleNewCopy.xaml の相互作用ロジック
    /// </summary>
    public partial class ModuleNewCopy : Controls.UserControlPopup, Controls.Interface.IResultFilter<HashSet<NewCopyDataItem>>
    {
    }
}
