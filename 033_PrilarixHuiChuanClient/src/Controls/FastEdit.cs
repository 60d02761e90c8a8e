using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 快速编辑区: the panel that FastAdd.xaml names around its edit buttons and import grid (no part
    /// holds it), in its plainest form: a content host.
    /// </summary>
    public class FastEdit : ContentControl
    {
    }
}
