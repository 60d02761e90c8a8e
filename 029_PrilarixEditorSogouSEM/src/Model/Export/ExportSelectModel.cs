using Prilarix.Editor.SogouSEM.Common;
using System.Collections.Concurrent;
using static QuaveNor.Ellanix.V4.Report;
using System.Collections.Generic;
namespace Prilarix.Editor.SogouSEM.Model.Export
{
    /// <summary>
    /// Describes one export request. SelectGroupIds nests account ID, then plan ID, then the list
    /// of chosen group IDs, so a single request can span several accounts and plans.
    /// </summary>
    public class ExportSelectModel
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 账户->计划->分组->选择的分组ID
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectGroupIds { get; set; }
        /// <summary>
        /// 导出方式
        /// </summary>
        public EExportSelectType ExportType { get; set; }
        /// <summary>
        /// 导出类型
        /// </summary>
        public EExportFileType FileType { get; set; }
        /// <summary>
        /// 是否需要ID
        /// </summary>
        public bool NeedID { get; set; }
        /// <summary>
        /// 是否需要子元素
        /// </summary>
        public bool NeedChild { get; set; }
        /// <summary>
        /// 报表导出数据类型
        /// </summary>
        public MReportConfig ReportConfig { get; set; }
        /// <summary>
        /// 本地素材类型
        /// </summary>
        public List<ELocalMateriayType> DataTypes { get; set; }
    }
}
