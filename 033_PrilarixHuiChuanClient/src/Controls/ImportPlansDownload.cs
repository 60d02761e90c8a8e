using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 导入计划下载区: the band under FastAdd's title that FastAdd.xaml names (no part holds it and no
    /// code reads it), in its plainest form.
    /// </summary>
    public class ImportPlansDownload : UserControl
    {
    }
}
