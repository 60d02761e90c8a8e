/*
 * Carries the options for one export: target path, file and selection types, column switches,
 * report config, data types and the chosen ids.
 */
using Prilarix.HuiChuan.Common;
using QuaveNor.Ellanix.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model.Export
{
    public class ExportSelectModel
    {
        public string FilePath { get; set; }

        /// <summary>
        /// Two levels of long keys lead to a list of longs. The concurrent dictionaries handle
        /// parallel access to the maps, but the inner List&lt;long&gt; values are not thread-safe
        /// themselves.
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectPlanIds { get; set; }

        public EExportSelectType ExportType { get; set; }

        public EExportFileType FileType { get; set; }

        /// <summary>
        /// 是否需要显示ID列
        /// </summary>
        public bool NeedID { get; set; }

        /// <summary>
        /// 是否需要显示子项列
        /// </summary>
        public bool NeedChild { get; set; }

        /// <summary>
        /// 自定义报表里的数据类型
        /// </summary>
        public MReportConfig ReportConfig { get; set; }

        public List<ELocalMateriayType> DataTypes { get; set; }
    }
}
