using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 导入时表头内容
    /// </summary>
	public class ImportHeaderModel
    {
        /// <summary>
        /// 表头名称
        /// </summary>
		public string Title { get; set; }

        /// <summary>
        /// 此列在csv中的位置
        /// </summary>
		public int Index { get; set; }

        /// <summary>
        /// 数据列
        /// </summary>
		public SqlColumn Column { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
		public ELocalMateriayType DataType { get; set; }
	}
}
