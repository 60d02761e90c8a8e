using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 批量导入数据类型包
    /// </summary>
    public class ImportDataModel
    {
        /// <summary>
        /// 表头名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 数据列
        /// </summary>
        public SqlColumn Column { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType { get; set; }
    }
}
