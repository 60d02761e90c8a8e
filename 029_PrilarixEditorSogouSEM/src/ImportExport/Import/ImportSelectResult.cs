using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model.Import;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
	/// <summary>
	/// Everything the import dialog collects for one run, plus the IDs filled in as the run goes.
	/// UUIDs lists every imported item, while TargetAccs holds only the accounts whose items
	/// succeeded, so the two lists differ when rows fail.
	/// </summary>
	public class ImportSelectResult
	{
		/// <summary>
		/// 计划导入类型时
		/// </summary>
		public ImportPlanSelectModel PlanSelect { get; set; }

		/// <summary>
		/// csv文件路径
		/// </summary>
		public string CsvPath { get; set; }

		/// <summary>
		/// csv表头
		/// </summary>
		public Dictionary<string, string> CsvColumns { get; set; }

		/// <summary>
		/// 用户自定义列名映射
		/// </summary>
		public ImportSettingModel Setting { get; set; }

		/// <summary>
		/// 媒体
		/// </summary>
		public EPlatform PlatformType { get; set; }

		/// <summary>
		/// 导入类型
		/// </summary>
		public EImportType ImportType { get; set; }

		/// <summary>
		/// 来源文件
		/// </summary>
		public string SourcePath { get; set; }

		/// <summary>
		/// 所有导入数据ID
		/// </summary>
		public List<long> UUIDs { get; set; }

		/// <summary>
		/// 此ID为执行成功的广告对象（账户ID）
		/// </summary>
		public List<long> TargetAccs { get; set; }
	}
}
