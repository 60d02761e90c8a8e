using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 列配置帮助类
    /// </summary>
    public partial class ColumnConfigHelper
    {
    }
}
