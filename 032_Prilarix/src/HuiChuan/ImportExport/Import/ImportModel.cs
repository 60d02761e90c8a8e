/*
 * Plain data holders for an import, with no behavior of their own. One model carries the user's
 * selection: the plans chosen under an account, the CSV path and column map, the settings, the
 * platform and import type, and the id lists. Another carries each row as a package of cell
 * values, with its line number and original text. The rest describe a header column, a set of
 * negative words with counts, and a pass or fail result with a message.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// Nothing here links Message to Result, so callers must set both.
    /// </summary>
    public class ImportResult
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
    public class ImportPlanSelectModel
    {
        public long AccID { get; set; }
        /// <summary>
        /// A concurrent dictionary lets several threads add or remove selected plans without an
        /// outside lock.
        /// </summary>
        public ConcurrentDictionary<long, string> DicSelectPlans { get; set; }
    }
    public class ImportSelectResult
    {
        public ImportPlanSelectModel PlanSelect { get; set; }
        public string CsvPath { get; set; }
        public Dictionary<string, string> CsvColumns { get; set; }
        public ImportSettingModel Setting { get; set; }
        public EPlatform PlatformType { get; set; }
        public EImportType ImportType { get; set; }
        public string SourcePath { get; set; }
        /// <summary>
        /// These lists have no initializer, so they stay null until a caller assigns them.
        /// </summary>
        public List<long> UUIDs { get; set; }
        public List<long> TargetAccs { get; set; }

    }
    public class NegativeWordModel
    {
        public string NegativeWords { get; set; }
        /// <summary>
        /// The counts are not computed from the word strings here, so whoever fills this model must
        /// keep them in step.
        /// </summary>
        public int NegativeWordsCount { get; set; }

        public string ExactNegativeWords { get; set; }
        public int ExactNegativeWordsCount { get; set; }
    }
    public class ImportHeaderModel
    {
        public string Title { get; set; }
        /// <summary>
        /// Index is paired with Title and is never range-checked.
        /// </summary>
        public int Index { get; set; }
        public SqlColumn Column { get; set; }
        public ELocalMateriayType DataType { get; set; }
    }
    public class ImportPackageModel
    {
        /// <summary>
        /// 是否忽略进度-如果遇到错误，提示用户是否忽略本行出错
        /// </summary>
        public bool IgnoreProgress { get; set; }
        /// <summary>
        /// 第几行
        /// </summary>
        public int Line { get; set; }
        public ELocalMateriayType DataType { get; set; }
        /// <summary>
        /// 这一行的导入内容
        /// </summary>
        public List<ImportDataModel> Package { get; set; }
        /// <summary>
        /// 通过组名，从数据库重查出来。
        /// </summary>
        public string ParentGroupName { get; set; }

        /// <summary>
        /// 通过计划名，从数据库重查出来。
        /// </summary>
        public string ParentPlanName { get; set; }
        /// <summary>
        /// 这一行导入原文 
        /// 导入报错删除时用
        /// </summary>
        public List<string> OriSource { get; set; }
    }
    /// <summary>
    /// One cell of a row, with its value kept as text in Data.
    /// </summary>
    public class ImportDataModel
    {
        public string Title { get; set; }
        public SqlColumn Column { get; set; }
        public string Data { get; set; }
        public ELocalMateriayType DataType { get; set; }
    }
}
