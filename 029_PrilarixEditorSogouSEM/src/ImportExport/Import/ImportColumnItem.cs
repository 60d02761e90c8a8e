using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 导入列对象
    /// </summary>
    public class ImportColumnItem
    {
        public ImportColumnItem() { }

        /// <summary>
        /// 导入列对象：字段定义与单元格读取的类型
        /// </summary>
        public ImportColumnItem(ImportColumnItem define, System.Type valueType)
        {
            Column = define.Column;
            DataType = define.DataType;
            ValueType = valueType;
        }
        /// <summary>
        /// 单元格值的类型
        /// </summary>
        public System.Type ValueType { get; }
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
