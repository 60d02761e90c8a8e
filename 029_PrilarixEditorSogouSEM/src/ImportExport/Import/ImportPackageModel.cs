using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 批量导入数据包（每行一个）
    /// </summary>
	public class ImportPackageModel
    {
        /// <summary>
        /// 是否忽略本次执行过程条
        /// </summary>
		public bool IgnoreProgress { get; set; }

        /// <summary>
        /// 行
        /// </summary>
		public int Line { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
		public ELocalMateriayType DataType { get; set; }

        /// <summary>
        /// 数据包
        /// </summary>
		public List<ImportDataModel> Package { get; set; }

        /// <summary>
        /// 指定（为了性能优化）将数据添加到固定单元中
        /// </summary>
		public string ParentGroupName { get; set; }

		/// <summary>
		/// Name of the plan that holds ParentGroupName. A group name alone may not be unique across
		/// plans, so it is paired with its plan to pin the fixed target unit.
		/// </summary>
		public string ParentPlanName { get; set; }

		/// <summary>
		/// 原始来源
		/// </summary>
		public List<string> OriSource { get; set; }
	}
}
