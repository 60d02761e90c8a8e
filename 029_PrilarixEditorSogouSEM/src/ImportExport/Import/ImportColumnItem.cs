using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 导入列对象
    /// </summary>
    public class ImportColumnItem
    {
        /// <summary>
        /// 导入列对象
        /// </summary>
        public SqlColumn Column { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType { get; set; }
    }
}
