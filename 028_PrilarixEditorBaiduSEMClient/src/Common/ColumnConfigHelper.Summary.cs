using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 列配置管理类
    /// </summary>
    public partial class ColumnConfigHelper
    {

    }
}
