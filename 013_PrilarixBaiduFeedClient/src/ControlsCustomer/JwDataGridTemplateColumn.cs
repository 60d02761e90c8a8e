using Prilarix.Data;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.ControlsCustomer
{
    /// <summary>
    /// 自定义Grid模板列
    /// </summary>
    public class JwDataGridTemplateColumn : DataGridTemplateColumn
    {

        /// <summary>
        /// 定义Grid列数据绑定类型
        /// </summary>
        public Column DataColumn { get; set; }
    }
}
