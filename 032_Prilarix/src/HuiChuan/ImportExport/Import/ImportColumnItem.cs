using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 数据构建工具，属性Column为每行数据列
    /// </summary>
    public class ImportColumnItem
    {
        /// <summary>
        /// 数据库列
        /// </summary>
        public SqlColumn Column { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType { get; set; }
    }
}
