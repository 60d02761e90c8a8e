/*
 * Reads a CSV export of campaign material (groups, plans, keywords, ideas and many senior idea
 * types) into the database picked for the account, using one producer thread and one consumer
 * thread. Import runs on the caller's thread. It maps header titles to known columns for each
 * material type, then turns each data row into an ImportPackageModel and hands it to
 * EnqueuePackage. When a row names a group or plan not seen before, Import first enqueues a
 * synthetic parent package, so the parent is queued ahead of its children. ProcessPackages runs on
 * a background thread started by the constructor. It takes packages from packageQueue in turn,
 * dispatches each to a per-type handler and logs failures; after the null end marker it writes
 * leftover commands and runs repeat checks. The two threads share result, progress and the
 * workerFinished flag, and on the normal path Import returns only after the worker sets that flag.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// Csv文件导入逻辑处理类
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// 每次导入的批量操作数量
        /// </summary>
        private int BatchSize = 10000;

        /// <summary>
        /// 进度监控类
        /// </summary>
        private Progress progress;

        /// <summary>
        /// 导入配置文件信息
        /// </summary>
        private ImportSelectResult selectResult;

        /// <summary>
        /// 分库
        /// </summary>
        private DBIndex dbIndex;

        /// <summary>
        /// 当前登录账户对应的Acc，用于分库
        /// </summary>
        private long accountId;

        /// <summary>
        /// Account name that ProcessPackages puts as the second field of every failure row it
        /// writes to the progress log.
        /// </summary>
        private string accountName;

        /// <summary>
        /// csv导入辅助类
        /// </summary>
        private CsvImportHelperHuiChuan csvHelper;

        /// <summary>
        /// 附加参数
        /// </summary>
        private string perUrlSuffix;

        /// <summary>
        /// xml字典模板
        /// </summary>
        private static Dictionary<string, string> headerAliases = null;
        private static Dictionary<string, string> headerLabels = null;

        /// <summary>
        /// CSV导入的列数是否和导出列数一致
        /// </summary>
        private bool? IsEqualColumnCount = null;

        /// <summary>
        /// 黑白名单
        /// </summary>
        private List<int> accountTypes = null;

        private string importTitle = "";

        /// <summary>
        /// executeSql中传入的适用各种云平台，通设，移动，PC等的SqlColumns
        /// 特殊的表meta部分，如关键词等含pid等的表，会自动过滤默认值
        /// 如果想保存其他meta，需要在这传入
        /// </summary>
        private Dictionary<ELocalMateriayType, List<SqlColumn>> columnsByMaterialType = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
        {
            { ELocalMateriayType.Group, new List<SqlColumn>() },
            { ELocalMateriayType.Plan, new List<SqlColumn>() },
            { ELocalMateriayType.Keyword, new List<SqlColumn>()},
            { ELocalMateriayType.SEMIdea,new List<SqlColumn>()}
        };

        /// <summary>
        /// 写入数据库的队列
        /// </summary>
        private List<Command> pendingCommands = new List<Command>();

        /// <summary>
        /// 导入结果对象
        /// </summary>
        private ImportResult result = new ImportResult() { Result = true };

        /// <summary>
        /// 数据解析的线程
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// 是否完成了
        /// </summary>
        private bool workerFinished = false;

        /// <summary>
        /// 附加列在csv中的位置信息
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> columnIndexesByType = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();

        /// <summary>
        /// csv文件的编码类型，解析标题时需要用到
        /// </summary>
        private Encoding fileEncoding = Encoding.Default;

        /// <summary>
        /// Csv文件名称
        /// </summary>
        private string csvConfigName = Prilarix.HuiChuan.Common.EIdeaTemplateType.SEMHunter.ToString();

        /// <summary>
        /// 层级相关的信息字段
        /// </summary>
        ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>> groupPlanCache = new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>>();

        /// <summary>
        /// 层级相关的信息字段
        /// </summary>
        ConcurrentDictionary<string, Dictionary<Column, object>> recordsByKey = new ConcurrentDictionary<string, Dictionary<Column, object>>();

        /// <summary>
        /// 重复的层级名称
        /// </summary>
        ConcurrentDictionary<string, ConcurrentDictionary<string, string>> groupPlanNames = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// Plan ids gathered while packages are processed. When any exist after the queue ends,
        /// their keys are passed to BPlanEditor.SetRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> planRepeatIds = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Only the count of this map is read here: any entry makes the worker run
        /// BGroupEditor.UpdateTagRepeat over the whole database at the end.
        /// </summary>
        private ConcurrentDictionary<long, long> groupRepeatIds = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Keyword ids whose keys go to BKeywordEditor.UpdateTagRepeat after the queue ends,
        /// provided the map is not empty.
        /// </summary>
        private ConcurrentDictionary<long, long> keywordRepeatIds = new ConcurrentDictionary<long, long>();
        private ConcurrentDictionary<long, long> pendingRepeatIds = new ConcurrentDictionary<long, long>();


        /// <summary>
        /// 添加包含SEMIdea的队列
        /// </summary>
        BlockingCollection<ImportPackageModel> packageQueue = new BlockingCollection<ImportPackageModel>();

        /// <summary>
        /// Compared with AppConfig.LargeTaskCount in ProcessPackages; once it reaches that value,
        /// the worker stops updating progress for each package.
        /// </summary>
        private int pendingTaskCount;

        /// <summary>
        /// Stores the progress monitor and the import selection, then derives the database index
        /// and the parameter suffix from the account id. It then starts ProcessPackages on a
        /// background thread, so the consumer is already running before Import is called. Because
        /// workerThread has no initializer it is always null here, which gives each instance
        /// exactly one worker; as a background thread it does not keep the process alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HuiChuanCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            progress = aProgress;
            selectResult = aResult;
            // The account id picks the database that every command and repeat check in this import
            // is sent to.
            dbIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAcc);
            accountId = aAcc;
            perUrlSuffix = string.Format(DefaultValueConfig.DefaultXLPara, accountId);
            accountName = aAccName;
            csvHelper = new CsvImportHelperHuiChuan();
            IsParameterOptimizationEnabled();
            if (workerThread == null)
            {
                workerThread = new Thread(ProcessPackages);
                workerThread.IsBackground = true;
                // From here on the worker blocks in packageQueue.Take until the first package
                // arrives.
                workerThread.Start();
            }
        }

        /// <summary>
        /// 导入方法
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImportResult Import()
        {
            // Runs the producer side in order: header mapping, building a package for each row,
            // then the end marker and the wait for the worker. Any exception while reading becomes
            // a failed result carrying the exception message and is not rethrown.
            try
            {
                // The encoding is detected from the file before the reader opens it and is kept on
                // the instance, so header titles are decoded with the same encoding as the data.
                fileEncoding = FileHelper.GetFileType(selectResult.CsvPath);

                using (var streamReader = new StreamReader(selectResult.CsvPath, fileEncoding))
                {
                    using (CsvReader reader = new CsvReader(streamReader, CSVConfig.GetConfig()))
                    {
                        // The first Read moves onto the first record so that ReadHeader can take
                        // it as the header; each later Read then returns a data row.
                        reader.Read();
                        reader.ReadHeader();
                        //check 必填项
                        string[] hs = reader.HeaderRecord;
                        // With no header fields the null end marker is still enqueued, so the
                        // worker leaves its loop. This path returns without waiting for
                        // workerFinished.
                        if (hs == null || hs.Length == 0)
                        {
                            result.Result = false;
                            result.Message = "只有标题，文件中无创意信息";
                            EnqueuePackage(null);
                            return result;
                        }
                        // header列有可能包含附加列
                        Dictionary<string, ImportColumnItem> CsvColumns = new Dictionary<string, ImportColumnItem>();
                        // Only baidu and HuiChuan have column sources. For any other platform
                        // CsvColumns stays empty, so no header is mapped and each data row later
                        // yields a package with no fields.
                        switch (selectResult.PlatformType)
                        {
                            case EPlatform.baidu:
                                CsvColumns = ImportColumnSource.BaiDuColumn;
                                break;
                            case EPlatform.HuiChuan:
                                CsvColumns = ImportColumnSource.HuiChuanColumn;
                                break;
                        }
                        for (int i = 0; i < hs.Length; i++)
                        {
                            // Titles are trimmed before lookup, so spaces before or after a title
                            // do not stop it from matching.
                            string header = hs[i].Trim();
                            //两个CSV文件都含有此字段
                            if (selectResult.CsvColumns.ContainsKey(header) && CsvColumns.ContainsKey(header))
                            {
                                // A header is used only when the import configuration selects it
                                // and the platform also knows it. Its position is stored by
                                // material type and column name, so if two headers resolve to the
                                // same column name, the later index overwrites the earlier one.
                                ImportColumnItem item = CsvColumns[header];
                                // The inner map is created for a material type the first time that
                                // type is seen, so only types that appear in the header become
                                // keys.
                                if (!columnIndexesByType.ContainsKey(item.DataType))
                                {
                                    //标题数量不确定，使用哈氏表
                                    columnIndexesByType[item.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                }

                                // This model keeps the CSV position next to the target column and
                                // title; every later GetField call reads by this Index.
                                ImportHeaderModel model = new ImportHeaderModel();
                                model.Index = i;
                                model.Column = item.Column;
                                model.Title = item.Column.Title;
                                model.DataType = item.DataType;
                                columnIndexesByType[item.DataType][item.Column.Name] = model;
                            }
                        }



                        //保存csv中含有的类型中要保存的列
                        //更改为天然检查文件中的必填列名和计划等的名称——在保存详表时更新层级名称
                        foreach (ELocalMateriayType key in columnIndexesByType.Keys)
                        {
                            // Starts from the columns the file supplies for this type, then
                            // appends any of the type's required columns that are missing,
                            // compared with ==. Example: a keyword header with two mapped columns
                            // and three KeywordExistColumns, one of them already mapped, gives
                            // four columns.
                            List<SqlColumn> cs = columnIndexesByType[key].Values.Select(_ => _.Column).ToList();
                            List<SqlColumn> needxlSqlColumn = null;
                            switch (key)
                            {
                                case ELocalMateriayType.Group:
                                    needxlSqlColumn = CsvImportHelper.GroupExistColumns;
                                    break;
                                case ELocalMateriayType.Plan:
                                    needxlSqlColumn = CsvImportHelper.PlanExistColumns;
                                    break;
                                case ELocalMateriayType.Keyword:
                                    needxlSqlColumn = CsvImportHelper.KeywordExistColumns;
                                    break;
                                case ELocalMateriayType.SEMIdea:
                                    needxlSqlColumn = CsvImportHelper.SEMIdeaExistColumns;
                                    break;
                                case ELocalMateriayType.SEMHunter:
                                    needxlSqlColumn = CsvImportHelper.SeniorIdeaExistColumns;
                                    break;
                            }
                            if (needxlSqlColumn != null && needxlSqlColumn.Count > 0)
                            {
                                foreach (var item in needxlSqlColumn)
                                {
                                    if (cs.Find(_ => _ == item) == null)
                                    {
                                        cs.Add(item);
                                    }
                                }
                            }
                            // The indexer assignment replaces the four preset lists and also adds
                            // an entry for any other type found in the header, such as SEMHunter.
                            columnsByMaterialType[key] = cs;
                        }


                        /*** 读取一行，构造相应的数据结构，依次添加到队列中，定义行数并发送 **/
                        int line = 1;
                        // line counts rows and is stamped on each package. It advances once for
                        // each handled data row and once for the leading comment row, but not for
                        // later blank rows.
                        while (reader.Read())
                        {
                            // Reading stops as soon as the user cancels or the worker has marked
                            // the result failed, so a failing handler also ends the producer
                            // early.
                            if (progress.IsCancel || !result.Result)
                            {
                                break;
                            }

                            // The row's material type drives everything below; NONE is treated
                            // either as the leading comment row or as a blank row.
                            ELocalMateriayType type = DetectMaterialType(reader);
                            switch (type)
                            {
                                case ELocalMateriayType.NONE:
                                    // A NONE row seen while line is still 1 is taken as the
                                    // comment row after the header. It counts toward progress and
                                    // uses up number 1, so the first real row is numbered 2.
                                    if (line == 1)//第一行为注释
                                    {
                                        FlushProgressCount();
                                        line++;
                                    }
                                    else
                                    {
                                        // Later NONE rows are only logged; they take no line
                                        // number and produce no package.
                                        WriteLogLine("存在空行，跳过此行", null);
                                    }
                                    break;
                                default:
                                    // success becomes false when a row lacks a group or plan name
                                    // that its type needs; the row's package is then enqueued with
                                    // no fields.
                                    bool success = true;

                                    switch (type)
                                    {
                                        // A group row only registers its name here; its own
                                        // package, carrying all group columns, is built after this
                                        // switch like any other row's.
                                        case ELocalMateriayType.Group:
                                            //group类型的来配合计划
                                            if (columnIndexesByType.ContainsKey(ELocalMateriayType.Group) && columnIndexesByType[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                string groupName = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                                // A null group name is ignored here and does not
                                                // fail the row, unlike the plan and child branches
                                                // below.
                                                if (groupName != null && !groupPlanNames.ContainsKey(groupName))
                                                {
                                                    groupPlanNames[groupName] = new ConcurrentDictionary<string, string>();
                                                }
                                            }
                                            break;
                                        case ELocalMateriayType.Plan:
                                            // Plan rows need their group in place first. The group
                                            // name read from the row is registered, and if it is
                                            // new, a package holding only that name is enqueued
                                            // ahead of the plan.
                                            ImportDataModel groupModel = new ImportDataModel();
                                            if (columnIndexesByType.ContainsKey(ELocalMateriayType.Group) && columnIndexesByType[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                groupModel.Column = columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                                groupModel.Title = columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                                groupModel.Data = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                                groupModel.DataType = ELocalMateriayType.Group;


                                                // If the group column is mapped but the value read
                                                // is null, the plan row fails.
                                                if (groupModel.Data != null)
                                                {
                                                    if (!groupPlanNames.ContainsKey(groupModel.Data))
                                                    {
                                                        // The group is registered before its package is
                                                        // enqueued, so later rows of the same group skip
                                                        // this block and each group gets at most one
                                                        // synthetic package from the producer.
                                                        groupPlanNames[groupModel.Data] = new ConcurrentDictionary<string, string>();

                                                        //拼装一个group，用于group检测结构体,在这里把需要更新的内容放进去
                                                        ImportPackageModel groupPackage = new ImportPackageModel();
                                                        // This synthetic package stores the group name in
                                                        // ParentPlanName and carries only the group-name
                                                        // field. IgnoreProgress keeps it out of the progress
                                                        // count because it is not a CSV row of its own.
                                                        groupPackage.ParentPlanName = groupModel.Data;
                                                        groupPackage.Line = line;
                                                        groupPackage.DataType = ELocalMateriayType.Group;
                                                        groupPackage.Package = new List<ImportDataModel>();
                                                        groupPackage.Package.Add(groupModel);
                                                        groupPackage.IgnoreProgress = true;
                                                        EnqueuePackage(groupPackage);
                                                    }

                                                }
                                                else
                                                {
                                                    success = false;
                                                }
                                            }

                                            if (columnIndexesByType.ContainsKey(ELocalMateriayType.Plan) && columnIndexesByType[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                string planNmae = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                                // The plan name is recorded under its group, so the
                                                // child branch below will not enqueue a second
                                                // synthetic plan for a plan that already had its own
                                                // row. Nothing is recorded when the group name is
                                                // null.
                                                if (planNmae != null && groupModel.Data != null && groupPlanNames.ContainsKey(groupModel.Data) && !groupPlanNames[groupModel.Data].ContainsKey(planNmae))
                                                {
                                                    groupPlanNames[groupModel.Data][planNmae] = "";
                                                }
                                            }
                                            break;
                                        default:
                                            // Child rows (keywords, ideas and the other types)
                                            // make sure both ancestors are queued first: a missing
                                            // group and then a missing plan are each enqueued as
                                            // synthetic packages before the row's own package.
                                            ImportDataModel groupModelC = new ImportDataModel();
                                            if (columnIndexesByType.ContainsKey(ELocalMateriayType.Group) && columnIndexesByType[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                groupModelC.Column = columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                                groupModelC.Title = columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                                groupModelC.Data = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                                groupModelC.DataType = ELocalMateriayType.Group;
                                                if (groupModelC.Data != null)
                                                {
                                                    //层级先
                                                    if (!groupPlanNames.ContainsKey(groupModelC.Data))
                                                    {
                                                        groupPlanNames[groupModelC.Data] = new ConcurrentDictionary<string, string>();
                                                        ImportPackageModel tempGroupPackage = new ImportPackageModel();
                                                        tempGroupPackage.Line = line;
                                                        tempGroupPackage.DataType = ELocalMateriayType.Group;
                                                        tempGroupPackage.Package = new List<ImportDataModel>();
                                                        tempGroupPackage.Package.Add(groupModelC);
                                                        tempGroupPackage.IgnoreProgress = true;
                                                        // Unlike the plan-row case, this synthetic group
                                                        // copies every mapped group column from the current
                                                        // child row, not just the name.
                                                        foreach (ImportHeaderModel item in columnIndexesByType[ELocalMateriayType.Group].Values)
                                                        {
                                                            if (!item.Column.Name.Equals(GroupEditor.GroupName.Name))
                                                            {
                                                                ImportDataModel model = new ImportDataModel();
                                                                model.Column = item.Column;
                                                                model.Title = item.Title;
                                                                // Values come from the child row that first
                                                                // introduces the group; if later rows of the same
                                                                // group differ in these columns, those differences
                                                                // never reach this package.
                                                                model.Data = reader.GetField<string>(item.Index);
                                                                model.DataType = ELocalMateriayType.Group;
                                                                tempGroupPackage.Package.Add(model);
                                                            }
                                                        }
                                                        EnqueuePackage(tempGroupPackage);
                                                    }

                                                }
                                                else
                                                {
                                                    success = false;
                                                }
                                            }

                                            // If the plan column is not mapped, planModelC stays
                                            // empty and success keeps whatever value the group
                                            // step gave it.
                                            ImportDataModel planModelC = new ImportDataModel();
                                            if (columnIndexesByType.ContainsKey(ELocalMateriayType.Plan) && columnIndexesByType[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                planModelC.Column = columnIndexesByType[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                                planModelC.Title = columnIndexesByType[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                                planModelC.Data = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                                planModelC.DataType = ELocalMateriayType.Plan;

                                                // Both names are needed to attach the plan. Example:
                                                // a keyword row with plan P1 but a null group value
                                                // sets success false, and P1 is not registered.
                                                if (planModelC.Data != null && groupModelC.Data != null)
                                                {
                                                    // A plan is created once for each pair of group and
                                                    // plan name, so the same plan name under a different
                                                    // group becomes a separate entry.
                                                    if (groupPlanNames.ContainsKey(groupModelC.Data) && !groupPlanNames[groupModelC.Data].ContainsKey(planModelC.Data))
                                                    {
                                                        groupPlanNames[groupModelC.Data][planModelC.Data] = "";
                                                        ImportPackageModel tempPlanPackage = new ImportPackageModel();
                                                        // The synthetic plan records its group name so it
                                                        // refers to the group queued before it.
                                                        tempPlanPackage.ParentGroupName = groupModelC.Data;
                                                        tempPlanPackage.Line = line;
                                                        tempPlanPackage.DataType = ELocalMateriayType.Plan;
                                                        tempPlanPackage.Package = new List<ImportDataModel>();
                                                        tempPlanPackage.Package.Add(planModelC);
                                                        tempPlanPackage.IgnoreProgress = true;
                                                        foreach (ImportHeaderModel item in columnIndexesByType[ELocalMateriayType.Plan].Values)
                                                        {
                                                            if (!item.Column.Name.Equals(PlanEditor.PlanName.Name))
                                                            {
                                                                ImportDataModel model = new ImportDataModel();
                                                                model.Column = item.Column;
                                                                model.Title = item.Title;
                                                                // As with the group, these plan fields come only
                                                                // from the first child row that introduces the plan.
                                                                model.Data = reader.GetField<string>(item.Index);
                                                                model.DataType = ELocalMateriayType.Plan;
                                                                tempPlanPackage.Package.Add(model);
                                                            }
                                                        }
                                                        EnqueuePackage(tempPlanPackage);
                                                    }
                                                }
                                                else
                                                {
                                                    success = false;
                                                }
                                            }

                                            break;
                                    }
                                    // The row's own package is always enqueued and line always
                                    // advances, even when success is false; in that case, or when
                                    // no columns are mapped for this type, Package stays empty.
                                    ImportPackageModel package = new ImportPackageModel();
                                    package.Line = line;
                                    package.DataType = type;
                                    package.Package = new List<ImportDataModel>();
                                    //添加到数据队列中去
                                    if (success && type != ELocalMateriayType.NONE && columnIndexesByType.ContainsKey(type))
                                    {
                                        // Parent names are attached by type: plans get their
                                        // group, group and account rows get none, and every other
                                        // type gets the group and plan names whose columns are
                                        // mapped.
                                        switch (type)
                                        {
                                            case ELocalMateriayType.Plan:
                                                //如果此计划中有自动分组 构造父
                                                if (columnIndexesByType.ContainsKey(ELocalMateriayType.Group) && columnIndexesByType[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                                {
                                                    package.ParentGroupName = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                                }
                                                break;
                                            case ELocalMateriayType.Group:
                                                break;
                                            case ELocalMateriayType.Account:
                                                break;
                                            case ELocalMateriayType.NONE:
                                                break;

                                            default://只取需要的内容，会影响data building里的逻辑，时间多放些信息进来
                                                if (columnIndexesByType.ContainsKey(ELocalMateriayType.Group) && columnIndexesByType[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                                {
                                                    package.ParentGroupName = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                                }
                                                if (columnIndexesByType.ContainsKey(ELocalMateriayType.Plan) && columnIndexesByType[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                                {
                                                    package.ParentPlanName = reader.GetField<string>(columnIndexesByType[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                                }
                                                break;
                                        }

                                        // Every mapped column of the row's type is copied, each
                                        // value read from the index recorded for it in the header
                                        // pass.
                                        foreach (ImportHeaderModel item in columnIndexesByType[type].Values)
                                        {
                                            ImportDataModel model = new ImportDataModel();
                                            model.Column = item.Column;
                                            model.Title = item.Title;
                                            model.Data = reader.GetField<string>(item.Index);
                                            model.DataType = type;
                                            package.Package.Add(model);
                                        }
                                    }

                                    //放入处理数据队列
                                    EnqueuePackage(package);

                                    line++;
                                    break;
                            }
                        }

                    }
                }

                // The null marker tells the worker no more packages follow. Import then polls
                // every millisecond until the worker's finally block sets workerFinished, so the
                // final writes and repeat checks are done before the result is returned.
                EnqueuePackage(null);
                while (!workerFinished)
                {
                    Thread.Sleep(1);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Read errors are logged and reported through result; with result.Result false,
                // the worker also stops at its next check.
                Diagnostics.AppLogger.Logger.Error("csv 导入出错:", ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 解析out，关键词队列线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessPackages()
        {
            // In the consumer loop, cancellation and failure are checked both before and after the
            // blocking Take, so a package taken after a cancel is dropped and not handled.
            try
            {
                while (true)
                {
                    if (progress.IsCancel || !result.Result)
                    {
                        break;
                    }

                    // Take blocks until something is enqueued; a null package is the end marker.
                    ImportPackageModel model = packageQueue.Take();
                    if (progress.IsCancel || !result.Result || model == null)
                    {
                        break;
                    }
                    // A package of type NONE is logged with its source fields and skipped without
                    // touching progress.
                    if (model.DataType == ELocalMateriayType.NONE)
                    {
                        WriteLogLine("文件中存在应该分行列格式的数据", model.OriSource);
                        continue;
                    }
                    // Each listed type maps to one handler; any type not listed keeps this fresh
                    // ImportResult.
                    ImportResult packageResult = new ImportResult();
                    switch (model.DataType)
                    {
                        case ELocalMateriayType.Plan:
                            packageResult = ImportPlanPackage(model);
                            break;
                        case ELocalMateriayType.Group:
                            packageResult = ImportGroupPackage(model);
                            break;
                        case ELocalMateriayType.SEMIdea:
                            packageResult = ImportIdea(model);
                            break;
                        case ELocalMateriayType.Keyword:
                            packageResult = ImportKeyword(model);
                            break;
                        case ELocalMateriayType.SEMHunter:
                            packageResult = ImportSeniorHunter(model);
                            break;
                        case ELocalMateriayType.SEMTagAbstract:
                            packageResult = ImportSemTagAbstract(model);
                            break;
                        case ELocalMateriayType.SEMSubChain:
                            packageResult = ImportSemSubChain(model);
                            break;
                        case ELocalMateriayType.SEMSeniorAndroid:
                            packageResult = ImportSemAndroid(model);
                            break;
                        case ELocalMateriayType.SEMSeniorAndroidDetail:
                            packageResult = ProcessImport(model);
                            break;
                        case ELocalMateriayType.SEMSeniorIosApp:
                            packageResult = ImportPackage(model);
                            break;
                        case ELocalMateriayType.SEMSeniorIosDetail:
                            packageResult = ImportIosDetail(model);
                            break;
                        case ELocalMateriayType.SEMSeniorImgLink:
                            packageResult = ImportImgLink(model);
                            break;
                        case ELocalMateriayType.SEMSeniorGoldenZone:
                            packageResult = ImportGoldenzone(model);
                            break;
                        case ELocalMateriayType.SEMSeniorLabeltext:
                            packageResult = ImportLabeltext(model);
                            break;
                        case ELocalMateriayType.SEMSeniorPopularBooth:
                            packageResult = ImportPopularBooth(model);
                            break;
                        case ELocalMateriayType.SEMSeniorPTMixed:
                            packageResult = ImportPtMixedPackage(model);
                            break;
                        case ELocalMateriayType.SEMSeniorWindow:
                            packageResult = ImportWindowPackage(model);
                            break;
                        case ELocalMateriayType.SEMSeniorIndustrySenior:
                            packageResult = ImportIndustrySeniorPackage(model);
                            break;
                        case ELocalMateriayType.SEMSeniorProductDetails:
                            packageResult = ImportProductDetails(model);
                            break;
                        case ELocalMateriayType.SEMSeniorPanorama:
                            packageResult = ImportPanorama(model);
                            break;
                        case ELocalMateriayType.SEMSeniorGoodsHologram:
                            packageResult = ImportGoodsHologram(model);
                            break;
                        case ELocalMateriayType.SEMSeniorAtlas:
                            packageResult = ImportAtlas(model);
                            break;
                        case ELocalMateriayType.SEMSeniorTitleAtlas:
                            packageResult = ImportTitleAtlas(model);
                            break;
                        case ELocalMateriayType.SEMSeniorSupreme:
                            packageResult = ImportSemSeniorSupreme(model);
                            break;
                        case ELocalMateriayType.SEMSeniorNavigationSupreme:
                            packageResult = ImportSemSeniorNavigationSupreme(model);
                            break;
                        case ELocalMateriayType.SEMSeniorArticleDetails:
                            packageResult = ImportSemSeniorArticleDetails(model);
                            break;
                        case ELocalMateriayType.SEMSeniorCard:
                            packageResult = ImportCard(model);
                            break;
                        case ELocalMateriayType.SEMSeniorHotspot:
                            packageResult = ImportHotspot(model);
                            break;
                        case ELocalMateriayType.SEMSeniorServerBook:
                            packageResult = ImportSEMSeniorServerBook(model);
                            break;
                        case ELocalMateriayType.SEMSeniorCardSubChain:
                            packageResult = ImportSEMSeniorCardSubChain(model);
                            break;
                        case ELocalMateriayType.SEMSeniorNebulaBanner:
                            packageResult = ImportSEMSeniorNebulaBanner(model);
                            break;
                    }

                    // Synthetic parent packages carry IgnoreProgress, so progress advances once
                    // per CSV row. Once pendingTaskCount has reached AppConfig.LargeTaskCount,
                    // this update is skipped.
                    if (!model.IgnoreProgress && pendingTaskCount < AppConfig.LargeTaskCount)
                    {
                        //第一个也要加，因为添加了表头信息
                        FlushProgressCount();
                    }
                    if (!packageResult.Result)
                    {
                        List<string> temp = model.OriSource;
                        if (temp == null)
                        {
                            temp = new List<string>();
                        }

                        // Builds the log row as message, account name, then the source fields; for
                        // example, OriSource [a, b] becomes [message, name, a, b]. Insert changes
                        // model.OriSource itself when it is present.
                        temp.Insert(0, packageResult.Message);
                        temp.Insert(1, accountName);
                        progress.WriteLog(temp.ToArray());
                    }
                }

                //最后一个
                if (progress.IsCancel || progress.State != ProgressState.Completed)
                {
                    // Leaving on cancel, or with progress not marked Completed, fails the import
                    // and skips the database writes and repeat checks below; the finally block
                    // still sets workerFinished.
                    result.Result = false;
                    return;
                }

                //剩下的内容，请补写数据库
                if (pendingCommands.Count > 0)
                {
                    // Commands still left in pendingCommands go to the account's database in one
                    // call.
                    Operation.ExecuteNonQuery(dbIndex, pendingCommands.ToArray());
                }

                //触发重复检查 需要批量检查的内容
                if (groupRepeatIds.Count > 0)
                {
                    // Group repeat tags are recomputed for the whole database, while plans and
                    // keywords pass only the ids collected during this import.
                    BGroupEditor.UpdateTagRepeat(dbIndex);
                }
                if (planRepeatIds.Count > 0)
                {
                    BPlanEditor.SetRepeat(dbIndex, planRepeatIds.Keys.ToList());
                }
                if (keywordRepeatIds.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(dbIndex, keywordRepeatIds.Keys.ToList());
                }
                // Called once per import, after the database writes and repeat checks above.
                AddMaterialID.SetUUID(accountId); //xml导入不走这个 在这里设置了
            }
            catch (Exception ex)
            {
                // Any exception in dispatch or in the final writes ends the worker and fails the
                // whole import with that exception's message.
                result.Result = false;
                result.Message = ex.Message;
                Diagnostics.AppLogger.Logger.Error(ex);
            }
            finally
            {
                // Set in finally so that Import's wait loop ends on every exit path, including
                // cancellation and exceptions.
                workerFinished = true;
            }
        }
    }
}
