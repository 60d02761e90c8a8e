using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;

// The import models of the Baidu SEM editor, as its import code calls them. They are the BaiduSEM
// counterparts of the Sogou editor's (029 ImportExport/Import) and carry this editor's own
// EImportType, ImportSettingModel and ELocalMateriayType.
namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// 导入结果
    /// </summary>
    public class ImportResult
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 计划导入时选中的账户与计划
    /// </summary>
    public class ImportPlanSelectModel
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccID { get; set; }

        /// <summary>
        /// 当前账户中对应计划
        /// </summary>
        public ConcurrentDictionary<long, string> DicSelectPlans { get; set; }
    }

    /// <summary>
    /// 导入对话框选择的结果
    /// </summary>
    public class ImportSelectResult
    {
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
        /// 执行成功的账户ID
        /// </summary>
        public List<long> TargetAccs { get; set; }
    }

    /// <summary>
    /// 否定词
    /// </summary>
    public class NegativeWordModel
    {
        public string NegativeWords { get; set; }
        public int NegativeWordsCount { get; set; }

        public string ExactNegativeWords { get; set; }
        public int ExactNegativeWordsCount { get; set; }
    }

    /// <summary>
    /// 导入时表头内容
    /// </summary>
    public class ImportHeaderModel
    {
        public string Title { get; set; }

        /// <summary>
        /// 此列在csv中的位置
        /// </summary>
        public int Index { get; set; }
        public SqlColumn Column { get; set; }
        public ELocalMateriayType DataType { get; set; }
    }

    /// <summary>
    /// 批量导入数据包（每行一个）
    /// </summary>
    public class ImportPackageModel
    {
        /// <summary>
        /// 是否忽略本次执行过程条
        /// </summary>
        public bool IgnoreProgress { get; set; }
        public int Line { get; set; }
        public ELocalMateriayType DataType { get; set; }
        public List<ImportDataModel> Package { get; set; }

        /// <summary>
        /// 指定将数据添加到固定单元中
        /// </summary>
        public string ParentGroupName { get; set; }
        public string ParentPlanName { get; set; }

        /// <summary>
        /// 原始来源
        /// </summary>
        public List<string> OriSource { get; set; }
    }

    /// <summary>
    /// 批量导入数据类型包
    /// </summary>
    public class ImportDataModel
    {
        public string Title { get; set; }
        public SqlColumn Column { get; set; }
        public string Data { get; set; }
        public ELocalMateriayType DataType { get; set; }
    }
}
