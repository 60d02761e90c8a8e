/*
 * Imports a CSV file into one account's plan, group, keyword and idea tables, matching its headers
 * against ImportColumnSource.BaiduColumn. Import reads rows on the caller's thread, maps header
 * columns to material types, classifies each row and queues it as an ImportPackageModel. The first
 * time a plan or group name appears, it also queues a name-only parent package. A background
 * thread started by the constructor takes packages in queue order, dispatches them to the per-type
 * handlers and batches their database commands. Parents are found through planCache and
 * groupCache, which those handlers fill. A null package ends the worker, which then raises
 * isFinished for Import.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using static Prilarix.Data.V3.Sem;
using EPlatform = Prilarix.Common.EPlatform;
using Auth = QuaveNor.Auth;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// Each instance handles one import for one account. The constructor starts the worker thread,
    /// and that thread ends after the first null package, so an instance serves a single Import
    /// call.
    /// </summary>
    public class BaiduCsvImport
    {
        #region 变量

        /// <summary>
        /// Account key passed to new-id generation (AddMaterialID), to validation and to
        /// AuthHelper.GetAuth. AddMaterialID.SetUUID is also called with it after each successful
        /// insert build.
        /// </summary>
        private long accountId;

        /// <summary>
        /// Parses per-cell formats for pause, budget, max price, keyword price, match type,
        /// negative words and price ratio. When one of its TryRead calls fails, the Get*Fields
        /// method stops at that column and fails the whole row, with the column title in the
        /// message.
        /// </summary>
        private CsvImportHelperBaidu baiduHelper;

        /// <summary>
        /// Supplies region and schedule parsing, plus the fixed column lists (PlanCsvValidColumns,
        /// GroupCsvValidColumns and so on) that newly inserted records are validated against.
        /// </summary>
        private CsvImportHelperCommon commonHelper;

        /// <summary>
        /// Set to true only in the worker's finally block. Import spins on it after queuing the
        /// null sentinel, so every worker exit path, including exceptions, cancellation and the
        /// early failure return, has to pass through that finally.
        /// </summary>
        private bool isFinished;

        /// <summary>
        /// Starts as Encoding.Default and is replaced in Import by FileHelper.GetFileType before
        /// the StreamReader is opened.
        /// </summary>
        private System.Text.Encoding fileEncoding;

        #endregion 变量

        #region 类变量

        /// <summary>
        /// 进度
        /// </summary>
        private Prilarix.Common.Progress progress;

        /// <summary>
        /// 选择结果
        /// </summary>
        private ImportSelectResult selectResult;

        /// <summary>
        /// 当前账户的分区
        /// </summary>
        private Prilarix.Data.V3.DBIndex tableIndex;

        /// <summary>
        /// Holds the string looked up with key 20248 in the constructor. Import passes the same key
        /// to CsvConfig.GetConfig.
        /// </summary>
        private string configName;

        /// <summary>
        /// Written as the second cell of every error log row, right after the message.
        /// </summary>
        private string accountName;

        /// <summary>
        /// Holds the account's region list from BAccount.GetAccountRegion, or the fixed replacement
        /// chosen in the constructor. It is passed to TryReadRegion whenever a plan's region cell
        /// is parsed.
        /// </summary>
        private string accountRegion;

        /// <summary>
        /// Built once from the header row in Import, before any package is queued. It maps material
        /// type, then column name, to the header's position and column metadata. Only the reader
        /// thread uses it, to classify rows and pull cells; the handlers on the worker never touch
        /// it.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> headerColumns;

        /// <summary>
        /// 添加计划和单元缓存
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>> groupCache;

        /// <summary>
        /// Maps a plan name, with one leading prefix character removed, to the MPlan whose PlanId
        /// child rows attach to. It is filled when a plan is added, updated or found in the table,
        /// and ImportGroup reads it to find a group's parent.
        /// </summary>
        private ConcurrentDictionary<string, MPlan> planCache;

        /// <summary>
        /// Used only on the reader thread. It maps a plan name to the group names already seen
        /// under it. A name-only plan or group package is generated only when the name is absent
        /// here, so each parent is queued at most once per file. The inner values are always empty
        /// strings; only the keys matter.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> importedNames;

        /// <summary>
        /// 更新重复标记
        /// </summary>
        private ConcurrentDictionary<long, long> planRepeatIds;

        /// <summary>
        /// Records, for each group added, the PlanId of its parent plan as both key and value.
        /// After the final flush the keys are passed to BGroupEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> groupRepeatIds;

        /// <summary>
        /// Group ids that received at least one new keyword. After the final flush their keys go to
        /// BKeywordEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> keywordRepeatIds;

        /// <summary>
        /// Group ids that received at least one new idea. After the final flush their keys go to
        /// BIdeaEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> ideaRepeatIds;

        /// <summary>
        /// 任务列表
        /// </summary>
        private BlockingCollection<ImportPackageModel> taskQueue;

        /// <summary>
        /// 任务线程
        /// </summary>
        private Thread taskThread;

        /// <summary>
        /// 要执行的命令列表
        /// </summary>
        private List<Prilarix.Data.V3.Command> commandList;

        /// <summary>
        /// 导入结果
        /// </summary>
        private ImportResult importResult;

        #endregion 类变量

        #region 构造函数

        /// <summary>
        /// Captures the account, its table partition, its region list and the caller's progress
        /// object, then starts the worker at once. The worker blocks in taskQueue.Take until Import
        /// queues the first package, so the constructor itself does no file or table work.
        /// </summary>
        public BaiduCsvImport(Prilarix.Common.Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            accountRegion = "";
            // Commands from every handler gather here. They run when AddCommands reaches
            // AppConfig.CommandMaxCount, or in the worker's final flush.
            commandList = new List<Prilarix.Data.V3.Command>();
            // importResult starts out successful. Either thread sets Result to false on a fatal
            // error, and both the reader loop and the worker loop stop as soon as they see it
            // false.
            importResult = new ImportResult
            {
                Result = true
            };
            headerColumns = new ConcurrentDictionary<Prilarix.Editor.SogouSEM.Model.ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();
            fileEncoding = Encoding.Default;
            configName = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20248);
            groupCache = new ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>>();
            planCache = new ConcurrentDictionary<string, MPlan>();
            importedNames = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
            planRepeatIds = new ConcurrentDictionary<long, long>();
            groupRepeatIds = new ConcurrentDictionary<long, long>();
            keywordRepeatIds = new ConcurrentDictionary<long, long>();
            ideaRepeatIds = new ConcurrentDictionary<long, long>();
            progress = aProgress;
            selectResult = aResult;
            // Every Find* lookup and every ExecuteNonQuery in this import targets the partition
            // chosen here from the account id.
            tableIndex = DBKeyHelper.GetTableIndex(aAcc);
            accountId = aAcc;

            // The region text is parsed as a JSON list of integers. When it contains 10009999, the
            // whole value is replaced by the string looked up with key 15724, which is also the
            // default AddPlan writes for a plan with no region.
            string platIds = BAccount.GetAccountRegion(aAcc);
            if (MyJson.Deserialize<List<int>>(platIds).Exist(p => p == 10009999))
            {
                platIds = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15724);
            }
            accountRegion = platIds;
            accountName = aAccName;
            // The collection has no bound of its own. Enqueue throttles against
            // AppConfig.QueueMaxCount by polling the count.
            taskQueue = new BlockingCollection<ImportPackageModel>();
            baiduHelper = new CsvImportHelperBaidu();
            commonHelper = new CsvImportHelperCommon();

            // In a new instance taskThread is always null at this point, so a thread starts on
            // every construction. Because it is a background thread, it does not keep the process
            // alive if the caller exits mid-import.
            if (taskThread == null)
            {
                taskThread = new Thread(new ThreadStart(RunTasks));
                taskThread.IsBackground = true;
                taskThread.Start();
            }
        }
        #endregion 构造函数

        /// <summary>
        /// 导入
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImportResult Import()
        {
            // Runs on the caller's thread as the producer. It only reads and classifies rows;
            // every table lookup and write happens on the worker. On the normal path the method
            // returns only after the worker sets isFinished, so the returned importResult includes
            // the worker's outcome.
            try
            {
                // The encoding is detected first so that header text decodes correctly before it
                // is compared with the selected and known column names.
                fileEncoding = FileHelper.GetFileType(selectResult.CsvPath);
                using (StreamReader textReader = new StreamReader(selectResult.CsvPath, fileEncoding))
                {
                    using (CsvReader csv = new CsvReader(textReader, CsvConfig.GetConfig(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20248))))
                    {
                        // CsvHelper needs a Read before ReadHeader. The first record becomes the
                        // header, and the loop below starts at the next record.
                        csv.Read();
                        csv.ReadHeader();
                        string[] headerRecord = csv.HeaderRecord;
                        // Without a header no column can be mapped. The result is marked failed,
                        // the null sentinel stops the worker, and the method returns without
                        // waiting for isFinished.
                        if (headerRecord == null || headerRecord.Length == 0)
                        {
                            #region 没有表头

                            importResult.Result = false;
                            importResult.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20254);
                            Enqueue(null);
                            return importResult;

                            #endregion
                        }

                        #region 添加表头规则

                        // A header is used only if the user selected it in CsvColumns and it is
                        // also a known column in ImportColumnSource.BaiduColumn; both checks use
                        // the trimmed text. The position i is kept so cells can later be read by
                        // index from each row.
                        for (int i = 0; i < headerRecord.Length; i++)
                        {
                            string sHeader = headerRecord[i].Trim();
                            if (selectResult.CsvColumns.ContainsKey(sHeader))
                            {
                                if (ImportColumnSource.BaiduColumn.ContainsKey(sHeader))
                                {
                                    ImportColumnItem columnInfo = ImportColumnSource.BaiduColumn[sHeader];
                                    if (!headerColumns.ContainsKey(columnInfo.DataType))
                                    {
                                        headerColumns[columnInfo.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                    }
                                    var headerInfo = new ImportHeaderModel
                                    {
                                        Index = i,
                                        Column = columnInfo.Column,
                                        Title = columnInfo.Column.Title,
                                        DataType = columnInfo.DataType
                                    };
                                    // Entries are keyed by the column's Name, which is the key
                                    // later lookups use (PlanEditor.PlanName.Name and the like).
                                    // If two headers map to the same column, the later position
                                    // overwrites the earlier one: a name column at index 2 and
                                    // again at 5 is read from 5.
                                    headerColumns[columnInfo.DataType][columnInfo.Column.Name] = headerInfo;
                                }
                            }
                        }

                        #endregion

                        // Counts data rows from 1 and is copied into each package's Line for error
                        // messages. An unclassified row after the first is skipped before the
                        // increment, so it does not advance the count.
                        int lineNo = 1;
                        while (csv.Read())
                        {
                            // The worker also clears importResult.Result when it fails, so a
                            // worker error stops the reading here as well.
                            if (progress.IsCancel || !importResult.Result)
                                break;

                            #region 一行数据

                            //获取数据类型
                            ELocalMateriayType dataType = GetDataType(csv);
                            // GetDataType returns NONE when no key column holds a usable value, or
                            // when a cell read throws.
                            if (dataType == Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.NONE)
                            {
                                #region 出错

                                // A first data row that fits no type may be a second title row. It
                                // is counted toward progress but not logged.
                                if (lineNo == 1)
                                {
                                    //第一行可能是标题,不报错
                                    StepProgress();
                                    ++lineNo;
                                    continue;
                                }
                                // Later unclassified rows are logged with a fixed message and no
                                // cell data, and they do not step progress.
                                WriteErrorLog(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20270), null);
                                continue;

                                #endregion
                            }

                            // Cleared when a needed parent name cell is null. The row is then
                            // still queued, but with an empty Package.
                            bool bDataValid = true;
                            switch (dataType)
                            {
                                // A plan row only registers its name, so later group, keyword or
                                // idea rows under it do not queue a second, name-only plan
                                // package. The plan row itself is queued below with all of its
                                // plan columns.
                                case ELocalMateriayType.Plan:
                                    {
                                        //处理添加计划在表中时
                                        string planName;
                                        if (headerColumns.ContainsKey(ELocalMateriayType.Plan)
                                            && headerColumns[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            planName = csv.GetField<string>(headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            if (planName != null)
                                            {
                                                if (!importedNames.ContainsKey(planName))
                                                {
                                                    importedNames[planName] = new ConcurrentDictionary<string, string>();
                                                }
                                            }
                                        }
                                        break;
                                    }
                                case ELocalMateriayType.Group:
                                    {
                                        // Builds a one-cell package holding just the plan name, so
                                        // a group row whose plan has not appeared yet still
                                        // creates or finds its parent first. IgnoreProgress keeps
                                        // these generated packages out of the progress count,
                                        // which counts file rows.
                                        var planInfo = new ImportDataModel();
                                        if (headerColumns.ContainsKey(ELocalMateriayType.Plan)
                                            && headerColumns[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            planInfo.Column = headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                            planInfo.Title = headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                            planInfo.Data = csv.GetField<string>(headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            planInfo.DataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan;

                                            // The parent package is queued before the row's own
                                            // package, and the single worker takes packages in
                                            // order. ImportPlan has therefore run for the plan
                                            // before ImportGroup looks it up in planCache.
                                            if (planInfo.Data != null)
                                            {
                                                if (!importedNames.ContainsKey(planInfo.Data))
                                                {
                                                    importedNames[planInfo.Data] = new ConcurrentDictionary<string, string>();
                                                    var planPackageModel = new ImportPackageModel
                                                    {
                                                        ParentPlanName = planInfo.Data,
                                                        Line = lineNo,
                                                        DataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan,
                                                        Package = new List<ImportDataModel>(),
                                                        IgnoreProgress = true
                                                    };
                                                    planPackageModel.Package.Add(planInfo);
                                                    Enqueue(planPackageModel);
                                                }
                                            }
                                            else
                                            {
                                                // A null plan name cell leaves the group without a
                                                // parent, so the row is marked invalid.
                                                bDataValid = false;
                                            }
                                        }

                                        //处理计划在表中时的情况
                                        if (headerColumns.ContainsKey(ELocalMateriayType.Group)
                                            && headerColumns[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                        {
                                            var groupName = csv.GetField<string>(headerColumns[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            if (groupName != null)
                                            {
                                                // Records the group under its plan so that keyword
                                                // or idea rows for it do not queue a name-only group
                                                // package. This happens only when the plan name was
                                                // read and registered above.
                                                if (planInfo.Data != null && importedNames.ContainsKey(planInfo.Data) && !importedNames[planInfo.Data].ContainsKey(groupName))
                                                {
                                                    importedNames[planInfo.Data][groupName] = "";
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // Keyword and idea rows can create both parents. For example, rows
                                // k1 and k2, both under plan P and group G, queue P, G and k1 for
                                // the first row and only k2 for the second, because P and G are
                                // then registered in importedNames.
                                default:
                                    {
                                        var planInfo = new ImportDataModel();
                                        if (headerColumns.ContainsKey(ELocalMateriayType.Plan)
                                            && headerColumns[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            planInfo.Column = headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                            planInfo.Title = headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                            planInfo.Data = csv.GetField<string>(headerColumns[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            planInfo.DataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan;

                                            if (planInfo.Data != null)
                                            {
                                                if (!importedNames.ContainsKey(planInfo.Data))
                                                {
                                                    importedNames[planInfo.Data] = new ConcurrentDictionary<string, string>();
                                                    var planPackageModel = new ImportPackageModel
                                                    {
                                                        Line = lineNo,
                                                        DataType = ELocalMateriayType.Plan,
                                                        Package = new List<ImportDataModel>(),
                                                        IgnoreProgress = true
                                                    };
                                                    planPackageModel.Package.Add(planInfo);
                                                    Enqueue(planPackageModel);
                                                }
                                            }
                                            else
                                            {
                                                bDataValid = false;
                                            }
                                        }

                                        //处理计划在表中时的情况
                                        var groupInfo = new ImportDataModel();
                                        if (headerColumns.ContainsKey(ELocalMateriayType.Group)
                                            && headerColumns[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                        {
                                            groupInfo.Column = headerColumns[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                            groupInfo.Title = headerColumns[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                            groupInfo.Data = csv.GetField<string>(headerColumns[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            groupInfo.DataType = ELocalMateriayType.Group;

                                            // Both names must be non-null before the group package
                                            // is considered; if either is null the row is invalid.
                                            // When both are present but already registered,
                                            // nothing extra is queued.
                                            if (groupInfo.Data != null && planInfo.Data != null)
                                            {
                                                if (importedNames.ContainsKey(planInfo.Data) && !importedNames[planInfo.Data].ContainsKey(groupInfo.Data))
                                                {
                                                    importedNames[planInfo.Data][groupInfo.Data] = "";
                                                    // Carries ParentPlanName so that ImportGroup can
                                                    // find the plan in planCache.
                                                    var groupPackageModel = new ImportPackageModel
                                                    {
                                                        ParentPlanName = planInfo.Data,
                                                        Line = lineNo,
                                                        DataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group,
                                                        Package = new List<ImportDataModel>(),
                                                        IgnoreProgress = true
                                                    };
                                                    groupPackageModel.Package.Add(groupInfo);
                                                    Enqueue(groupPackageModel);
                                                }
                                            }
                                            else
                                            {
                                                bDataValid = false;
                                            }
                                        }
                                        break;
                                    }
                            }

                            //开始处理数据
                            ImportPackageModel packageModel = new ImportPackageModel
                            {
                                Line = lineNo,
                                DataType = dataType,
                                Package = new List<ImportDataModel>()
                            };

                            // Invalid rows skip this block, so their queued package is empty.
                            // Every handler returns before touching the tables on an empty
                            // package, and the worker still steps progress for it because
                            // IgnoreProgress is false.
                            if (bDataValid)
                            {
                                // Group rows carry the plan name, and keyword and idea rows carry
                                // both the plan and the group name. These are the keys the
                                // handlers pass to GetPlanCache and GetGroupCache; plan rows carry
                                // neither.
                                if (dataType != Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.NONE && headerColumns.ContainsKey(dataType))
                                {
                                    //计划
                                    if (dataType == Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group)
                                    {
                                        if (headerColumns.ContainsKey(Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan)
                                            && headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan].ContainsKey(Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name))
                                        {
                                            packageModel.ParentPlanName = csv.GetField<string>(headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }
                                    }
                                    //关键词或是创意
                                    else if (dataType != Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan && dataType != Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Account)
                                    {
                                        //计划
                                        if (headerColumns.ContainsKey(Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan)
                                            && headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan].ContainsKey(Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name))
                                        {
                                            packageModel.ParentPlanName = csv.GetField<string>(headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }

                                        //单元
                                        if (headerColumns.ContainsKey(Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group)
                                            && headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group].ContainsKey(Prilarix.Data.V3.Sem.GroupEditor.GroupName.Name))
                                        {
                                            packageModel.ParentGroupName = csv.GetField<string>(headerColumns[Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        }
                                    }

                                    // Every mapped column of the row's type is copied as raw text;
                                    // parsing and validation happen later on the worker. The
                                    // enumeration order of Values is not defined, so the field
                                    // readers look up related cells by column name rather than by
                                    // position.
                                    foreach (var columnInfo in headerColumns[dataType].Values)
                                    {
                                        var dataInfo = new ImportDataModel
                                        {
                                            Column = columnInfo.Column,
                                            Title = columnInfo.Title,
                                            Data = csv.GetField<string>(columnInfo.Index),
                                            DataType = dataType
                                        };
                                        packageModel.Package.Add(dataInfo);
                                    }
                                }
                            }
                            // Can block inside Enqueue while the queue is above its limit.
                            Enqueue(packageModel);
                            ++lineNo;
                            #endregion
                        }
                    }
                }
                //发送退出命令
                Enqueue(null);
                //等待进度结束
                while (!isFinished)
                {
                    // Waits in 1 ms steps for the worker. Whether the worker finished, failed or
                    // was cancelled, the finally block in RunTasks sets the flag.
                    Thread.Sleep(1);
                }
                return importResult;
            }
            catch (Exception ex)
            {
                // Catches file, encoding and CSV errors on the reader side and returns them as a
                // failed result carrying the exception's message.
                Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15682), ex);
                importResult.Result = false;
                importResult.Message = ex.Message;
                return importResult;
            }
        }

        /// <summary>
        /// 处理一行计划数据
        /// </summary>
        /// <param name="packageModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult ImportPlan(ImportPackageModel packageModel)
        {
            // Handles one plan package on the worker thread. Fields are parsed first, then a
            // repeat tag derived from the plan name locates any stored plan. With ImportOpt None a
            // missing plan is inserted and a found one updated; Insert only inserts and Update
            // only updates. A found plan is cached even when updating is not allowed, so its
            // groups can still attach.
            try
            {
                ImportResult res = new ImportResult { Result = true };
                // An empty package comes from an invalid row. It counts as success and changes
                // nothing.
                if (packageModel.Package == null || packageModel.Package.Count == 0)
                {
                    #region 格式有问题的数据

                    //格式有问题的数据
                    return res;

                    #endregion
                }

                #region 获取要添加的计划对象

                var addPlan = new MPlan();
                List<SqlColumn> addPlanColumns = new List<SqlColumn>();
                res = this.GetPlanFields(packageModel, out addPlan, out addPlanColumns);
                if (!res.Result)
                {
                    // A parse failure returns the message built by GetPlanFields, and the worker
                    // writes that message to the log.
                    return res;
                }

                #endregion

                //获取计划ID
                long planId = BTag.RepeatTagOf(addPlan.PlanName);

                #region 查找计划是否存在

                // Reads the fixed PlanExistColumns plus every column the file supplied, so that
                // UpdatePlan can compare each supplied value with the stored one.
                List<SqlColumn> planExistColumns = new List<SqlColumn>();
                planExistColumns.AddRange(CsvImportHelper.PlanExistColumns);
                planExistColumns.AddRange(addPlanColumns);
                // planId is a tag computed from the plan name, so a stored plan carrying the same
                // tag is matched. A null result means no match was found.
                var planDataReaderItem = Prilarix.Editor.SogouSEM.Bll.BPlan.FindImportPlan(tableIndex, planId, planExistColumns);

                #endregion

                // If no plan is found and ImportOpt is Update, nothing is written or cached. Later
                // group rows for this plan then find no parent in planCache and are dropped as
                // success.
                if (planDataReaderItem == null)
                {
                    #region 计划不存在时,添加计划

                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region 无词操作

                        // With Ignore, a new plan is created without the file's negative and exact
                        // negative words, and both counts are set to zero.
                        if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            addPlan.NegativeWords = null;
                            addPlan.NegativeCount = 0;

                            addPlan.ExactNegativeWords = null;
                            addPlan.ExactNegatieCount = 0;
                        }

                        #endregion

                        #region 启用计划比比例

                        // If the file has no price ratio column, an empty PriceRatio entry with no
                        // Data is appended to the package.
                        if (packageModel.Package.Find(p => p.Column.Name == PlanEditor.PriceRatio.Name) == null)
                        {
                            var priceRatioData = new ImportDataModel();
                            priceRatioData.Column = PlanEditor.PriceRatio;
                            packageModel.Package.Add(priceRatioData);
                        }

                        #endregion

                        #region 增加计划

                        // New plans are validated against the fixed column list rather than only
                        // the supplied columns. The serialized errors replace any LocalStatus set
                        // by GetPlanFields and are written with the insert.
                        var errors = PlanValid.CsvImportValid(addPlan, commonHelper.PlanCsvValidColumns, this.accountId);
                        addPlan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        res = this.AddPlan(addPlan, planId, packageModel);

                        #endregion
                    }

                    #endregion
                }
                else
                {
                    #region 计划已存在

                    // The stored id replaces the parsed model's default, so the cache entry and
                    // every child row use the real PlanId.
                    addPlan.PlanId = (long)planDataReaderItem.Value[PlanEditor.PlanId];
                    AddPlanCache(addPlan.PlanName, addPlan);
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region

                        // Ignore keeps the stored lists and counts. Sum merges the stored and file
                        // lists and takes the counts from the merge. Any other setting keeps the
                        // file's lists as parsed.
                        NoWordOperat importOpteration = selectResult.Setting.NoWord1Opt;
                        switch (importOpteration)
                        {
                            case NoWordOperat.Ignore:
                                addPlan.NegativeWords = (string)planDataReaderItem.Value[PlanEditor.NegativeWords];
                                addPlan.ExactNegativeWords = (string)planDataReaderItem.Value[PlanEditor.ExactNegativeWords];
                                addPlan.NegativeCount = (int)planDataReaderItem.Value[PlanEditor.NegativeWordsCount];
                                addPlan.ExactNegatieCount = (int)planDataReaderItem.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                {
                                    int validNWCount;
                                    addPlan.NegativeWords = CsvImportHelper.SumNegativeWords((string)planDataReaderItem.Value[PlanEditor.NegativeWords], addPlan.NegativeWords, out validNWCount);
                                    addPlan.NegativeCount = validNWCount;
                                    int validENWCount;
                                    addPlan.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)planDataReaderItem.Value[PlanEditor.ExactNegativeWords], addPlan.ExactNegativeWords, out validENWCount);
                                    addPlan.ExactNegatieCount = validENWCount;
                                    break;
                                }
                        }

                        #endregion

                        // Updates validate only the columns present in the package, so columns the
                        // file did not supply are not rechecked.
                        var errors = PlanValid.CsvImportValid(addPlan, packageModel.Package, this.accountId);
                        addPlan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        res = this.UpdatePlan(addPlan, planDataReaderItem.Value, packageModel);
                    }

                    #endregion
                }

                return res;
            }
            catch (Exception ex)
            {
                // An unexpected error becomes a failed result for this row only; the worker goes
                // on with the next package.
                Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20292), ex);
                return new ImportResult
                {
                    Result = false,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="updatePlan"></param>
        /// <param name="dataReaderItem"></param>
        /// <param name="packageModel"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdatePlan(MPlan updatePlan, DataReaderItem dataReaderItem, ImportPackageModel packageModel)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // Marks the model as an update, takes the stored id and refreshes the cache entry.
                // Nothing is written to the tables at this point.
                updatePlan.Tag = ETagType.Update;
                updatePlan.PlanId = (long)dataReaderItem[PlanEditor.PlanId];
                AddPlanCache(updatePlan.PlanName, updatePlan);

                #region 修改参数
                // GetLocalError merges the new error status with the stored one and the package.
                // The merged status is added as a parameter only when CheckErrors returns false
                // for the stored and merged values.
                string localStatus = CsvImportHelper.GetLocalError((string)dataReaderItem[PlanEditor.LocalStatus], updatePlan.LocalStatus, packageModel.Package);
                ParameterArray pa = this.GetPlanUpdateParameters(updatePlan, packageModel, dataReaderItem);
                if (!CsvImportHelper.CheckErrors((string)dataReaderItem[PlanEditor.LocalStatus], localStatus))
                {
                    pa.Add(PlanEditor.LocalStatus, localStatus);
                }

                // When nothing differs from the stored row, no command is built and the row counts
                // as success.
                if (pa.Count == 0)
                {
                    return res;
                }

                #endregion

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //保存计划
                var planSaveCmd = Prilarix.Data.V3.Sem.PlanEditor.Update(pa.ToArray(), Prilarix.Data.V3.Sem.PlanEditor.PlanId == (string)dataReaderItem[PlanEditor.PlanId]);
                // The command is built now but executed later in a batch. A negative Ok on it
                // fails the row before anything is queued.
                runCmdList.Add(planSaveCmd);
                if (planSaveCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20316);
                    return res;
                }

                //添加修改到队列中
                if (((int)(dataReaderItem[PlanEditor.Tag])) == (int)ETagType.Get)
                {
                    // A tag command is added only when the stored Tag equals ETagType.Get.
                    // GetPlanUpdateParameters sets Tag to Update under the same condition.
                    var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BPlanEditor.InsertTagCommand((long)dataReaderItem[PlanEditor.PlanId], ETagType.Update, localStatus, 0);
                    runCmdList.Add(tagInfoCmd);
                    if (tagInfoCmd.Ok < 0)
                    {
                        res.Result = false;
                        res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20384);
                        return res;
                    }
                }

                // This row's commands are handed over together only after both checks pass, so a
                // failed check queues none of them.
                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20438), ex);
                res.Result = false;
                // The message combines the row's line number and the exception message, using the
                // same format string as FormatLineMessage.
                res.Message = string.Format(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20474), packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="addPlan"></param>
        /// <param name="addPlanID"></param>
        /// <param name="packageModel"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddPlan(MPlan addPlan, long addPlanID, ImportPackageModel packageModel)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // Commands are built in order: the plan insert, the plan name list entry, then the
                // sync tag. A negative Ok at any step returns before AddCommands, so either all
                // three are queued or none are. AddMaterialID.SetUUID is called only after the
                // last check passes.
                long uuid = AddMaterialID.GetAddID(this.accountId, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan);
                addPlan.PlanId = uuid;
                addPlan.Tag = ETagType.Add;

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //添加计划
                var planInsertCmd = Prilarix.Data.V3.Sem.PlanEditor.Insert(new[]
                {
                    Prilarix.Data.V3.Sem.PlanEditor.PlanId == uuid,
                    Prilarix.Data.V3.Sem.PlanEditor.PlanName == addPlan.PlanName,
                    Prilarix.Data.V3.Sem.PlanEditor.Budget == addPlan.PlanBudget,
                    Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == addPlan.NegativeWords,
                    Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == addPlan.NegativeCount,
                    Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == addPlan.ExactNegativeWords,
                    Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == addPlan.ExactNegatieCount,
                    Prilarix.Data.V3.Sem.PlanEditor.Schedule == (string.IsNullOrEmpty(addPlan.Schedule) ? BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(54) : addPlan.Schedule),
                    Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == (string.IsNullOrEmpty(addPlan.Region) ? BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15724) : addPlan.Region),
                    Prilarix.Data.V3.Sem.PlanEditor.RegionType == (string.IsNullOrEmpty(addPlan.Region) ? 1 : addPlan.RegionType),
                    Prilarix.Data.V3.Sem.PlanEditor.JoinUnion == ((int)(addPlan.JoinUnion == null ? EJoinUnion.join : addPlan.JoinUnion.Value)),
                    Prilarix.Data.V3.Sem.PlanEditor.Pause == (addPlan.Pause == null ? (short)1 : (short)(int)addPlan.Pause),
                    Prilarix.Data.V3.Sem.PlanEditor.Tag == (short)ETagType.Add,
                    Prilarix.Data.V3.Sem.PlanEditor.RepeatTag == 0,
                    Prilarix.Data.V3.Sem.PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
                    Prilarix.Data.V3.Sem.PlanEditor.Repeat == addPlanID,
                    Prilarix.Data.V3.Sem.PlanEditor.LocalStatus == addPlan.LocalStatus,
                    Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == addPlan.PriceRatio
                });

                // Defaults in the insert: an empty Schedule uses the string looked up with key 54,
                // and an empty Region uses the key 15724 string with RegionType 1. A null
                // JoinUnion becomes join, a null Pause becomes 1, RepeatTag is 0, and Repeat holds
                // the name-derived tag. For example, a row with no region cell gets RegionType 1
                // whatever addPlan.RegionType holds.
                runCmdList.Add(planInsertCmd);
                if (planInsertCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20492);
                    return res;
                }

                // The plan is cached and marked for repeat processing as soon as its insert
                // command is built, before the list and tag commands are built.
                AddPlanCache(addPlan.PlanName, addPlan);
                // The new id serves as both key and value. At the end only a non-zero count
                // matters, because BPlanEditor.SetRepeat receives just the table index.
                this.planRepeatIds[uuid] = uuid;

                //添加计划名称
                var planListCmd = Prilarix.Editor.SogouSEM.Bll.BPlanList.InsertCommand(tableIndex, uuid, addPlan.PlanName);
                // The name list entry links the new id to the plan name within this partition.
                runCmdList.Add(planListCmd);
                if (planListCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20492);
                    return res;
                }

                #region 添加计划到待同步中

                //添加计划到待同步中
                var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BPlanEditor.InsertTagCommand(uuid, ETagType.Add, addPlan.LocalStatus, 0);
                // The tag command records the new plan as added, together with its LocalStatus.
                runCmdList.Add(tagInfoCmd);
                if (tagInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20384);
                    return res;
                }

                #endregion

                //添加UID
                AddMaterialID.SetUUID(this.accountId);

                // AddCommands may execute a batch right away. It rethrows its own errors, and the
                // catch below turns them into a failed row.
                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20438), ex);
                res.Result = false;
                res.Message = string.Format(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20474), packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 获取添加计划的字段
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addPlan"></param>
        /// <param name="addPlanColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetPlanFields(ImportPackageModel packageModel, out MPlan addPlan, out List<SqlColumn> addPlanColumns)
        {
            #region 获取要添加的计划对象

            // Both out values are assigned before the try, so callers always receive non-null
            // objects, even when parsing fails.
            ImportResult res = new ImportResult { Result = true };
            addPlan = new MPlan();
            addPlanColumns = new List<SqlColumn>();
            List<ValidResult> errors = new List<ValidResult>();
            try
            {
                #region

                // Each supplied column is recorded in addPlanColumns before its value is handled,
                // so the stored-row lookup in ImportPlan reads every supplied column. Column names
                // are lowercased and compared with looked-up strings. A column matching no case is
                // still recorded but not parsed.
                foreach (var dataInfo in packageModel.Package)
                {
                    ValidResult verror = null;
                    addPlanColumns.Add(dataInfo.Column);
                    switch (dataInfo.Column.Name.ToLower())
                    {
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3576):
                            {
                                // HeadIsEmpty rewrites Data in place, so the package holds the
                                // same name as addPlan.PlanName. A validation problem is collected
                                // rather than failing the row.
                                dataInfo.Data = CsvImportHelper.HeadIsEmpty(dataInfo.Data);
                                addPlan.PlanName = dataInfo.Data;

                                verror = PlanValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                            {
                                EPause pause;
                                // A format error, such as an unreadable pause value, fails the
                                // whole row with the column title followed by a fixed message; no
                                // later columns are read.
                                if (baiduHelper.TryReadPause(dataInfo.Data, out pause))
                                {
                                    addPlan.Pause = pause;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3464):
                            {
                                double budget;
                                // The budget is validated as the parsed number, not as the raw
                                // text.
                                if (baiduHelper.TryReadBudget(dataInfo.Data, out budget))
                                {
                                    addPlan.PlanBudget = budget;
                                    verror = PlanValid.ValidColumn(dataInfo.Column.Column, budget, null);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3596):
                            {
                                int regionType;
                                string region;
                                // How the region is read depends on the RegionType entry in the
                                // same package. When that entry's text equals the string looked up
                                // with key 28126, this region cell is parsed. Otherwise the
                                // RegionType entry's own text is parsed as the region. Either way
                                // the account's region list is passed in, and both the region and
                                // its type come back.
                                var regionInfo = packageModel.Package.Find(p => p.Column.Name == Prilarix.Data.V3.Sem.PlanEditor.RegionType.Name);
                                if (regionInfo.Data == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(28126))
                                {
                                    #region 返回交集

                                    //返回交集
                                    var ri = dataInfo;
                                    if (commonHelper.TryReadRegion(ri.Data, EPlatform.UnionBaidu, accountRegion, out region, out regionType))
                                    {
                                        addPlan.Region = region;
                                        addPlan.RegionType = regionType;
                                    }
                                    else
                                    {
                                        res.Result = false;
                                        res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                        return res;
                                    }

                                    #endregion
                                }
                                else
                                {
                                    #region 返回并集

                                    //返回并集
                                    if (commonHelper.TryReadRegion(regionInfo.Data, EPlatform.UnionBaidu, accountRegion, out region, out regionType))
                                    {
                                        addPlan.Region = region;
                                        addPlan.RegionType = regionType;
                                    }
                                    else
                                    {
                                        res.Result = false;
                                        res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                        return res;
                                    }

                                    #endregion
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3520):
                            {
                                string schedule;
                                // TryReadSchedule returns the schedule text that is stored on the
                                // plan; a failed read fails the row like the other format errors.
                                if (commonHelper.TryReadSchedule(dataInfo.Data, out schedule))
                                {
                                    addPlan.Schedule = schedule;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2506):
                            {
                                string negativeWords;
                                // The count is computed from the parsed list, so NegativeCount
                                // matches NegativeWords for file data.
                                if (baiduHelper.TryReadNegativeWords(dataInfo.Data, out negativeWords))
                                {
                                    addPlan.NegativeWords = negativeWords;
                                    addPlan.NegativeCount = baiduHelper.ReadNegativeWordsCount(negativeWords);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2536):
                            {
                                string negativeWords;
                                // Exact negative words use the same parser and counter, but go
                                // into the exact fields.
                                if (baiduHelper.TryReadNegativeWords(dataInfo.Data, out negativeWords))
                                {
                                    addPlan.ExactNegativeWords = negativeWords;
                                    addPlan.ExactNegatieCount = baiduHelper.ReadNegativeWordsCount(negativeWords);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3624):
                            {
                                //计划比比例
                                double priceRatio;
                                // The price ratio is parsed to a double; an unreadable value fails
                                // the row.
                                if (baiduHelper.TryReadPriceRatio(dataInfo.Data, out priceRatio))
                                {
                                    addPlan.PriceRatio = priceRatio;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                    }

                    if (verror != null)
                    {
                        errors.Add(verror);
                    }
                }

                // The two negative lists are validated together after the loop, so the check sees
                // both whatever order the columns arrived in.
                if (!string.IsNullOrEmpty(addPlan.NegativeWords) || !string.IsNullOrEmpty(addPlan.ExactNegativeWords))
                {
                    var verror = PlanValid.ValidColumn(PlanEditor.NegativeWords, addPlan.NegativeWords, addPlan.ExactNegativeWords, this.accountId);
                    if (verror != null)
                    {
                        errors.Add(verror);
                    }
                }

                // LocalStatus is set here only when at least one validation error was collected.
                if (errors.Count > 0)
                {
                    addPlan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                }

                #endregion

                return res;
            }
            catch (Exception ex)
            {
                // Any exception returns a failed result that carries the row's line number.
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }

            #endregion
        }

        /// <summary>
        /// 得到计划修改参数
        /// </summary>
        /// <param name="addPlan"></param>
        /// <param name="packageModel"></param>
        /// <param name="dataReaderItem"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetPlanUpdateParameters(MPlan addPlan, ImportPackageModel packageModel, DataReaderItem dataReaderItem)
        {
            // Builds only the changed values. For each supplied column, CheckParameter compares
            // the new value with the stored one, and a non-null result is added through
            // BTag.AddPara. Region, negative word lists and Tag are added directly instead.
            ParameterArray pa = new ParameterArray();
            foreach (var dataInfo in packageModel.Package)
            {
                object o = null;
                switch (dataInfo.Column.Name.ToLower())
                {
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3576):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addPlan.PlanName, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, (int)addPlan.Pause, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3464):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addPlan.PlanBudget, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3596):
                        // The region type and the region list are compared separately, so a change
                        // in either one writes only that field. The list comparison ignores
                        // element order.
                        var originalRegionType = addPlan.RegionType;
                        var originalRegion = addPlan.Region;
                        var region = (int)dataReaderItem[Prilarix.Data.V3.Sem.PlanEditor.RegionType];
                        if (originalRegionType != region)
                        {
                            pa.Add(Prilarix.Data.V3.Sem.PlanEditor.RegionType, originalRegionType);
                        }

                        string dbRegion = (string)dataReaderItem[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget];
                        if (!CompareRegion(originalRegion, dbRegion))
                        {
                            pa.Add(Prilarix.Data.V3.Sem.PlanEditor.RegionTarget, originalRegion);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3520):
                        // The schedule comparison is delegated to CheckSchedule, and a non-null
                        // result is added like the other columns.
                        o = CsvImportHelper.CheckSchedule(addPlan.Schedule, (string)dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2506):
                        // When the list changed, its count is written with it, so the two stored
                        // fields stay consistent.
                        if (CsvImportHelper.CheckParameter(dataInfo.Column, addPlan.NegativeWords, dataReaderItem[dataInfo.Column]) != null)
                        {
                            pa.Add(dataInfo.Column.Column, addPlan.NegativeWords);
                            pa.Add(PlanEditor.NegativeWordsCount, addPlan.NegativeCount);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2536):
                        if (CsvImportHelper.CheckParameter(dataInfo.Column, addPlan.ExactNegativeWords, dataReaderItem[dataInfo.Column]) != null)
                        {
                            pa.Add(dataInfo.Column.Column, addPlan.ExactNegativeWords);
                            pa.Add(PlanEditor.ExactNegativeWordsCount, addPlan.ExactNegatieCount);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3624):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addPlan.PriceRatio, dataReaderItem[dataInfo.Column]);
                        break;
                }

                if (o != null)
                {
                    BTag.AddPara(dataInfo.Column.Column, o, ref pa);
                }
            }
            // Tag becomes Update only when something changed and the stored Tag is Get. A change
            // to LocalStatus alone is added later in UpdatePlan, after this check, so it does not
            // trigger the Tag change.
            if (pa.Count > 0)
            {
                if ((int)(dataReaderItem[PlanEditor.Tag]) == (int)ETagType.Get)
                {
                    pa.Add(PlanEditor.Tag, (int)ETagType.Update);
                }
            }
            return pa;
        }

        /// <summary>
        /// 处理一行单元数据
        /// </summary>
        /// <param name="packageModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult ImportGroup(ImportPackageModel packageModel)
        {
            // Handles one group package. The parent plan is taken from planCache by
            // ParentPlanName. When it is absent, for example because the plan name cell was empty
            // or the Update-only setting skipped a new plan, the package is dropped as success.
            // Insert, update and ImportOpt rules match ImportPlan, with the lookup scoped to the
            // parent plan's id.
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                #region 检查计划是否存在

                MPlan planInfo = GetPlanCache(packageModel.ParentPlanName);
                if (packageModel.Package == null || packageModel.Package.Count == 0 || planInfo == null)
                {
                    return res;
                }

                #endregion

                #region 获取要添加的Group对象

                MGroup addGroup = new MGroup();
                List<SqlColumn> addGroupColumns = new List<SqlColumn>();
                res = this.GetGroupFields(packageModel, out addGroup, out addGroupColumns);
                if (!res.Result)
                {
                    return res;
                }

                #endregion

                //获取单元ID
                long groupId = BTag.RepeatTagOf(addGroup.GroupName);

                #region 查找单元是否存在

                // Reads the supplied columns plus the fixed GroupExistColumns for the comparison.
                List<SqlColumn> existColumns = new List<SqlColumn>();
                existColumns.AddRange(addGroupColumns);
                existColumns.AddRange(CsvImportHelper.GroupExistColumns);
                // A group is matched by its name tag within the parent plan only, so the same
                // group name under two plans is treated as two groups.
                var groupDataReaderItem = Prilarix.Editor.SogouSEM.Bll.BGroup.FindImportGroup(tableIndex, planInfo.PlanId, groupId, existColumns);

                #endregion

                if (groupDataReaderItem == null)
                {
                    #region 单元不存在时,添加单元

                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region 无词操作

                        // With Ignore, a new group gets none of the file's negative words, as for
                        // plans.
                        if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            addGroup.NegativeWords = null;
                            addGroup.NegativeCount = 0;

                            addGroup.ExactNegativeWords = null;
                            addGroup.ExactNegatieCount = 0;
                        }

                        #endregion

                        #region 启用单元比比例

                        // If the file has no max price column, an empty MaxPrice entry is appended
                        // to the package.
                        if (packageModel.Package.Find(p => p.Column.Name == GroupEditor.MaxPrice.Name) == null)
                        {
                            var priceRatioData = new ImportDataModel();
                            priceRatioData.Column = GroupEditor.MaxPrice;
                            packageModel.Package.Add(priceRatioData);
                        }

                        #endregion

                        #region 增加单元

                        // New groups are validated against the fixed column list, and the result
                        // is written with the insert.
                        var errors = GroupValid.CsvImportValid(addGroup, commonHelper.GroupCsvValidColumns, this.accountId);
                        addGroup.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        res = AddGroup(packageModel, groupId, addGroup, planInfo);

                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region 单元已存在

                    // The stored ids are set and the group is cached before the ImportOpt check,
                    // so keywords and ideas can attach to an existing group even when updating is
                    // not allowed.
                    addGroup.PlanId = planInfo.PlanId;
                    addGroup.GroupId = (long)groupDataReaderItem.Value[GroupEditor.GroupId];
                    AddGroupCache(planInfo.PlanName, addGroup.GroupName, addGroup);
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region

                        // The negative word rules are the same as for plans: Ignore keeps the
                        // stored values, and Sum merges them with the file's.
                        var importOperate = selectResult.Setting.NoWord1Opt;
                        switch (importOperate)
                        {
                            case NoWordOperat.Ignore:
                                addGroup.NegativeWords = (string)groupDataReaderItem.Value[GroupEditor.NegativeWords];
                                addGroup.NegativeCount = (int)groupDataReaderItem.Value[GroupEditor.NegativeWordsCount];
                                addGroup.ExactNegativeWords = (string)groupDataReaderItem.Value[GroupEditor.ExactNegativeWords];
                                addGroup.ExactNegatieCount = (int)groupDataReaderItem.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                {
                                    int validNWCount;
                                    addGroup.NegativeWords = CsvImportHelper.SumNegativeWords((string)groupDataReaderItem.Value[GroupEditor.NegativeWords], addGroup.NegativeWords, out validNWCount);
                                    addGroup.NegativeCount = validNWCount;
                                    int validENWCount;
                                    addGroup.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)groupDataReaderItem.Value[GroupEditor.ExactNegativeWords], addGroup.ExactNegativeWords, out validENWCount);
                                    addGroup.ExactNegatieCount = validENWCount;
                                    break;
                                }
                        }
                        #endregion
                        var errors = GroupValid.CsvImportValid(addGroup, packageModel.Package, this.accountId);
                        addGroup.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        // An update returns its result here. The shared return below is reached
                        // after an insert, or when the setting allowed neither insert nor update.
                        res = UpdateGroup(packageModel, addGroup, groupDataReaderItem.Value, planInfo);
                        return res;
                    }
                    #endregion
                }

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 获取添加单元字段
        /// </summary>
        /// <param name="packageModel"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetGroupFields(ImportPackageModel packageModel, out MGroup addGroup, out List<SqlColumn> addGroupColumns)
        {
            #region 获取要添加的Group对象

            // Follows the same contract as GetPlanFields. The out values are assigned up front,
            // every supplied column is recorded, format errors fail the row, and validation errors
            // go into LocalStatus.
            ImportResult res = new ImportResult { Result = true };
            addGroup = new MGroup();
            addGroupColumns = new List<SqlColumn>();
            List<ValidResult> errors = new List<ValidResult>();
            try
            {
                #region
                foreach (var dataInfo in packageModel.Package)
                {
                    ValidResult verror = null;
                    addGroupColumns.Add(dataInfo.Column);
                    switch (dataInfo.Column.Name.ToLower())
                    {
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2484):
                            {
                                // The group name is normalized in place by HeadIsEmpty, so the
                                // package and the model hold the same value.
                                dataInfo.Data = CsvImportHelper.HeadIsEmpty(dataInfo.Data);
                                addGroup.GroupName = dataInfo.Data;

                                verror = GroupValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                            {
                                EPause pause;
                                if (baiduHelper.TryReadPause(dataInfo.Data, out pause))
                                {
                                    addGroup.Pause = pause;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2576):
                            {
                                double price;
                                // The max price is parsed for the model but validated from the raw
                                // cell text.
                                if (baiduHelper.TryReadMaxPrice(dataInfo.Data, out price))
                                {
                                    addGroup.MaxPrice = price;
                                    verror = GroupValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2506):
                            {
                                string negativeWords;
                                if (baiduHelper.TryReadNegativeWords(dataInfo.Data, out negativeWords))
                                {
                                    addGroup.NegativeWords = negativeWords;
                                    addGroup.NegativeCount = baiduHelper.ReadNegativeWordsCount(negativeWords);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2536):
                            {
                                string negativeWords;
                                if (baiduHelper.TryReadNegativeWords(dataInfo.Data, out negativeWords))
                                {
                                    addGroup.ExactNegativeWords = negativeWords;
                                    addGroup.ExactNegatieCount = baiduHelper.ReadNegativeWordsCount(negativeWords);
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20582);
                                    return res;
                                }
                            }
                            break;
                    }

                    if (verror != null)
                    {
                        errors.Add(verror);
                    }
                }

                if (!string.IsNullOrEmpty(addGroup.NegativeWords) || !string.IsNullOrEmpty(addGroup.ExactNegativeWords))
                {
                    // Both group negative lists are validated once, after the loop, so column
                    // order does not matter.
                    var verror = GroupValid.ValidColumn(GroupEditor.NegativeWords, addGroup.NegativeWords, addGroup.ExactNegativeWords, this.accountId, null);
                    if (verror != null)
                    {
                        errors.Add(verror);
                    }
                }

                if (errors.Count > 0)
                {
                    addGroup.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                }

                #endregion
                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }

            #endregion
        }

        /// <summary>
        /// 修改单元
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="updateGroup"></param>
        /// <param name="dataReaderItem"></param>
        /// <param name="parentPlan"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateGroup(ImportPackageModel packageModel, MGroup updateGroup, DataReaderItem dataReaderItem, MPlan parentPlan)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // Sets the update tag and the plan and group ids, and refreshes the cache entry,
                // before any command is built.
                updateGroup.Tag = ETagType.Update;
                updateGroup.PlanId = parentPlan.PlanId;
                updateGroup.GroupId = (long)dataReaderItem[GroupEditor.GroupId];
                AddGroupCache(parentPlan.PlanName, updateGroup.GroupName, updateGroup);

                #region 修改参数
                // The error status is merged and added only when CheckErrors returns false, as for
                // plans.
                string localStatus = CsvImportHelper.GetLocalError((string)dataReaderItem[GroupEditor.LocalStatus], updateGroup.LocalStatus, packageModel.Package);
                ParameterArray pa = this.GetGroupUpdateParameters(updateGroup, packageModel, dataReaderItem);
                if (!CsvImportHelper.CheckErrors((string)dataReaderItem[GroupEditor.LocalStatus], localStatus))
                {
                    pa.Add(GroupEditor.LocalStatus, localStatus);
                }

                // When no field and no status changed, no command is built and the row counts as
                // success.
                if (pa == null || pa.Count == 0)
                {
                    return res;
                }

                #endregion

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //保存单元
                var groupSaveCmd = Prilarix.Data.V3.Sem.GroupEditor.Update(pa.ToArray(), Prilarix.Data.V3.Sem.GroupEditor.GroupId == (string)dataReaderItem[GroupEditor.GroupId]);
                // The update is matched on GroupId; a negative Ok fails the row before anything is
                // queued.
                runCmdList.Add(groupSaveCmd);
                if (groupSaveCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20594);
                    return res;
                }

                //添加修改到队列中
                if (((int)(dataReaderItem[GroupEditor.Tag])) == (int)ETagType.Get)
                {
                    // The group's tag command also carries its plan id. It is added only when the
                    // stored Tag is Get.
                    var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BGroupEditor.InsertTagCommand((long)dataReaderItem[GroupEditor.GroupId], parentPlan.PlanId, ETagType.Update, localStatus, 0);
                    runCmdList.Add(tagInfoCmd);
                    if (tagInfoCmd.Ok < 0)
                    {
                        res.Result = false;
                        res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20666);
                        return res;
                    }
                }

                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 得到单元修改参数
        /// </summary>
        /// <param name="addGroup"></param>
        /// <param name="packageModel"></param>
        /// <param name="dataReaderItem"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetGroupUpdateParameters(MGroup addGroup, ImportPackageModel packageModel, DataReaderItem dataReaderItem)
        {
            #region 生成修改参数

            // Uses the same pattern as for plans, limited to name, pause, max price and both
            // negative lists. A changed list brings its count along with it.
            ParameterArray pa = new ParameterArray();
            foreach (var dataInfo in packageModel.Package)
            {
                object o = null;
                switch (dataInfo.Column.Name.ToLower())
                {
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2484):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addGroup.GroupName, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, (int)addGroup.Pause, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2576):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addGroup.MaxPrice, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2506):
                        if (CsvImportHelper.CheckParameter(dataInfo.Column, addGroup.NegativeWords, dataReaderItem[dataInfo.Column]) != null)
                        {
                            pa.Add(dataInfo.Column.Column, addGroup.NegativeWords);
                            pa.Add(GroupEditor.NegativeWordsCount, addGroup.NegativeCount);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2536):
                        if (CsvImportHelper.CheckParameter(dataInfo.Column, addGroup.ExactNegativeWords, dataReaderItem[dataInfo.Column]) != null)
                        {
                            pa.Add(dataInfo.Column.Column, addGroup.ExactNegativeWords);
                            pa.Add(GroupEditor.ExactNegativeWordsCount, addGroup.ExactNegatieCount);
                        }
                        break;
                }

                if (o != null)
                {
                    BTag.AddPara(dataInfo.Column.Column, o, ref pa);
                }
            }
            if (pa.Count > 0)
            {
                if ((int)(dataReaderItem[GroupEditor.Tag]) == (int)ETagType.Get)
                {
                    pa.Add(GroupEditor.Tag, (int)ETagType.Update);
                }
            }

            return pa;

            #endregion
        }

        /// <summary>
        /// 添加单元
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addGroupID"></param>
        /// <param name="addGroup"></param>
        /// <param name="parentPlan"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddGroup(ImportPackageModel packageModel, long addGroupID, MGroup addGroup, MPlan parentPlan)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // The group is cached and its repeat key recorded before its insert command is
                // built. The list and tag commands follow, and all are queued together only if
                // every Ok check passes.
                long uuid = AddMaterialID.GetAddID(this.accountId, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group);
                addGroup.GroupId = uuid;
                addGroup.Tag = ETagType.Add;

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                addGroup.PlanId = parentPlan.PlanId;

                //添加单元缓存
                AddGroupCache(parentPlan.PlanName, addGroup.GroupName, addGroup);
                // Records the parent plan's id here, not the new group id.
                this.groupRepeatIds[addGroup.PlanId] = addGroup.PlanId;

                //添加单元
                var groupInsertCmd = Prilarix.Data.V3.Sem.GroupEditor.Insert(new[]
                {
                    Prilarix.Data.V3.Sem.GroupEditor.GroupId == uuid,
                    Prilarix.Data.V3.Sem.GroupEditor.GroupName == addGroup.GroupName,
                    Prilarix.Data.V3.Sem.GroupEditor.Pause == (addGroup.Pause == null ? (short)1 : (short)(int)addGroup.Pause),
                    Prilarix.Data.V3.Sem.GroupEditor.MaxPrice == addGroup.MaxPrice,
                    Prilarix.Data.V3.Sem.GroupEditor.NegativeWords == addGroup.NegativeWords,
                    Prilarix.Data.V3.Sem.GroupEditor.NegativeWordsCount == addGroup.NegativeCount,
                    Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords == addGroup.ExactNegativeWords,
                    Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWordsCount == addGroup.ExactNegatieCount,
                    Prilarix.Data.V3.Sem.GroupEditor.Tag == 1,
                    Prilarix.Data.V3.Sem.GroupEditor.Repeat == addGroupID,
                    Prilarix.Data.V3.Sem.GroupEditor.LocalStatus == addGroup.LocalStatus,
                    Prilarix.Data.V3.Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Unit)
                });
                // New groups get Tag 1 and Repeat set to the name-derived tag, and Pause 1 when
                // absent. The file's max price and negative lists go in as parsed.
                runCmdList.Add(groupInsertCmd);
                if (groupInsertCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20722);
                    return res;
                }

                //添加单元名称
                var groupListCmd = Prilarix.Editor.SogouSEM.Bll.BGroupList.InsertCommand(uuid, parentPlan.PlanId, addGroup.GroupName);
                // The name list entry links the new group id to its plan id and name.
                runCmdList.Add(groupListCmd);
                if (groupListCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20794);
                    return res;
                }

                //添加单元到待同步
                var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BGroupEditor.InsertTagCommand(uuid, parentPlan.PlanId, ETagType.Add, addGroup.LocalStatus, 0);
                // The sync tag command records the group as added, with its plan id and
                // LocalStatus.
                runCmdList.Add(tagInfoCmd);
                if (tagInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20862);
                    return res;
                }

                //添加UID
                AddMaterialID.SetUUID(this.accountId);

                // The three commands are handed over together. Any error from a batch run is
                // rethrown into the catch below.
                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }

        }

        /// <summary>
        /// 处理一行关键词数据
        /// </summary>
        /// <param name="packageModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult ImportKeyword(ImportPackageModel packageModel)
        {
            // Handles one keyword package. The parent group is found in groupCache by plan and
            // group name, and a package whose parent is not found is dropped as success. The
            // stored-row lookup is scoped to the group's id and to the tag of the keyword text.
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                #region 查找所在单元是否存在

                MGroup groupInfo = GetGroupCache(packageModel.ParentPlanName, packageModel.ParentGroupName);
                if (packageModel.Package == null ||
                    packageModel.Package.Count == 0 ||
                    groupInfo == null)
                {
                    return res;
                }

                #endregion

                #region 获取要添加的关键词对象

                MKeyword addKeyword = new MKeyword();
                List<SqlColumn> addKeywordColumns = new List<SqlColumn>();
                res = this.GetKeywordFields(packageModel, out addKeyword, out addKeywordColumns);
                // Authorization is fetched again for every keyword row.
                Auth auth = AuthHelper.GetAuth(this.accountId);
                // URLs are cleaned by GetDelNewUrl. When TrackReport.IsOpenDataLink is true for
                // the account and ParameterOpt is Yes, the mobile and PC parameter strings from
                // DefaultValueConfig are appended. This runs before the parse result is checked.
                addKeyword.VisitUrl = CsvImportHelper.GetDelNewUrl(addKeyword.VisitUrl);
                addKeyword.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(addKeyword.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(auth) && selectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    addKeyword.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(addKeyword.MobileVisitUrl, DefaultValueConfig.mMPara);
                    addKeyword.VisitUrl = CsvImportHelper.GetAddPerUrl(addKeyword.VisitUrl, DefaultValueConfig.mPCPara);
                }

                // The parse result is checked only after the URL steps; a failure returns before
                // any lookup.
                if (!res.Result)
                {
                    return res;
                }

                #endregion

                //获取关键词ID
                long keywordId = BTag.RepeatTagOf(addKeyword.Keyword);

                #region 查找关键词是否存在

                List<SqlColumn> existColumns = new List<SqlColumn>();
                existColumns.AddRange(addKeywordColumns);
                existColumns.AddRange(CsvImportHelper.KeywordExistColumns);
                // A keyword is matched only within its parent group, so the same text in two
                // groups counts as two keywords.
                var keywordDataReaderItem = Prilarix.Editor.SogouSEM.Bll.BKeyword.FindImportKeyword(tableIndex, groupInfo.GroupId, keywordId, existColumns);

                #endregion

                if (keywordDataReaderItem == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region 关键词不存在时,添加关键词

                        #region 开始验证数据
                        // New keywords are validated against the fixed column list; the serialized
                        // errors go in with the insert.
                        var errors = KeywordValid.CsvImportValid(addKeyword, commonHelper.KeywordCsvValidColumns, this.accountId);
                        addKeyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        #endregion

                        res = AddKeyword(packageModel, keywordId, addKeyword, groupInfo);

                        #endregion
                    }
                }
                else
                {
                    #region 关键词已存在

                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region
                        // Existing keywords are validated only on the supplied columns before
                        // UpdateKeyword compares values.
                        var errors = KeywordValid.CsvImportValid(addKeyword, packageModel.Package, this.accountId);
                        addKeyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        #endregion

                        res = UpdateKeyword(packageModel, addKeyword, keywordDataReaderItem.Value, groupInfo);
                    }

                    #endregion
                }

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 获取添加关键词字段
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addKeyword"></param>
        /// <param name="addKeywordColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetKeywordFields(ImportPackageModel packageModel, out MKeyword addKeyword, out List<SqlColumn> addKeywordColumns)
        {
            #region 获取要添加的对象

            // Follows the same contract as the other field readers: out values assigned up front,
            // columns recorded, format errors failing the row.
            ImportResult res = new ImportResult { Result = true };
            addKeyword = new MKeyword();
            addKeywordColumns = new List<SqlColumn>();
            List<ValidResult> errors = new List<ValidResult>();
            try
            {
                #region

                foreach (var dataInfo in packageModel.Package)
                {
                    ValidResult verror = null;
                    addKeywordColumns.Add(dataInfo.Column);
                    switch (dataInfo.Column.Name.ToLower())
                    {
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3282):
                            {
                                // The stored keyword is trimmed, so the repeat tag computed in
                                // ImportKeyword uses the trimmed text.
                                dataInfo.Data = CsvImportHelper.HeadIsEmpty(dataInfo.Data);
                                addKeyword.Keyword = dataInfo.Data.Trim();

                                verror = KeywordValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                            {
                                EPause pause;
                                if (baiduHelper.TryReadPause(dataInfo.Data, out pause))
                                {
                                    addKeyword.Pause = pause;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20918);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3300):
                            {
                                // Reading a price also adds PriceType to the looked-up columns, so
                                // the stored price type is available when
                                // GetKeywordUpdateParameters compares it.
                                addKeywordColumns.Add(KeywordEditor.PriceType);

                                double bid;
                                EPriceType priceType;
                                // TryReadPrice yields both the bid and a price type from the
                                // single cell.
                                if (baiduHelper.TryReadPrice(dataInfo.Data, out bid, out priceType))
                                {
                                    addKeyword.Price = bid;
                                    addKeyword.PriceType = priceType;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20918);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3422):
                            {
                                int MatchType;
                                // The match type is parsed to an int. When the column is absent it
                                // stays null, and AddKeyword then inserts 1.
                                if (baiduHelper.TryReadMatchType(dataInfo.Data, out MatchType))
                                {
                                    addKeyword.MatchType = MatchType;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20918);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342):
                            {
                                string purl = dataInfo.Data;
                                // HttpCheck can rewrite the URL through its ref argument; the
                                // rewritten value is what gets stored.
                                CsvImportHelper.HttpCheck(ref purl);
                                addKeyword.VisitUrl = purl;
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378):
                            {
                                string murl = dataInfo.Data;
                                CsvImportHelper.HttpCheck(ref murl);
                                addKeyword.MobileVisitUrl = murl;
                            }
                            break;
                    }

                    if (verror != null)
                    {
                        errors.Add(verror);
                    }
                }

                if (errors.Count > 0)
                {
                    addKeyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                }

                #endregion

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }

            #endregion
        }

        /// <summary>
        /// 修改关键词
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="updateKeyword"></param>
        /// <param name="dataReaderItem"></param>
        /// <param name="parentGroup"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateKeyword(ImportPackageModel packageModel, MKeyword updateKeyword, DataReaderItem dataReaderItem, MGroup parentGroup)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                #region 修改参数
                // GetLocalError merges the error status, which is added only when CheckErrors
                // returns false for the stored and merged values.
                string localStatus = CsvImportHelper.GetLocalError((string)dataReaderItem[KeywordEditor.LocalStatus], updateKeyword.LocalStatus, packageModel.Package);
                ParameterArray pa = this.GetKeywordUpdateParameters(updateKeyword, packageModel, dataReaderItem);
                if (!CsvImportHelper.CheckErrors((string)dataReaderItem[KeywordEditor.LocalStatus], localStatus))
                {
                    pa.Add(KeywordEditor.LocalStatus, localStatus);
                }

                // When nothing changed, no command is built and the row counts as success.
                if (pa == null || pa.Count == 0)
                {
                    return res;
                }

                #endregion

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //保存关键词
                var keywordSaveCmd = Prilarix.Data.V3.Sem.KeywordEditor.Update(pa.ToArray(), Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)dataReaderItem[KeywordEditor.KeywordId]);
                // The update is matched on KeywordId; a negative Ok fails the row before anything
                // is queued.
                runCmdList.Add(keywordSaveCmd);
                if (keywordSaveCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20932);
                    return res;
                }

                //添加修改到队列中
                if (((int)(dataReaderItem[KeywordEditor.Tag])) == (int)ETagType.Get)
                {
                    // The tag command carries the plan and group ids from the cached parent group.
                    // It is added only when the stored Tag is Get.
                    var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BKeywordEditor.InsertTagCommand((long)dataReaderItem[KeywordEditor.KeywordId], parentGroup.PlanId, parentGroup.GroupId, ETagType.Update, localStatus, 0);
                    runCmdList.Add(tagInfoCmd);
                    if (tagInfoCmd.Ok < 0)
                    {
                        res.Result = false;
                        res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21012);
                        return res;
                    }
                }

                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 得到关键词修改参数
        /// </summary>
        /// <param name="addKeyword"></param>
        /// <param name="packageModel"></param>
        /// <param name="dataReaderItem"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetKeywordUpdateParameters(MKeyword addKeyword, ImportPackageModel packageModel, DataReaderItem dataReaderItem)
        {
            #region 生成修改参数

            ParameterArray pa = new ParameterArray();
            foreach (var dataInfo in packageModel.Package)
            {
                object o = null;
                switch (dataInfo.Column.Name.ToLower())
                {
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3282):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addKeyword.Keyword, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, (int)addKeyword.Pause, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3300):
                        // Price and price type are compared separately. A changed price type is
                        // added directly as its integer value, even when the bid itself is
                        // unchanged.
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addKeyword.Price, dataReaderItem[dataInfo.Column]);
                        if (CsvImportHelper.CheckParameter(KeywordEditor.PriceType, addKeyword.PriceType, dataReaderItem[KeywordEditor.PriceType]) != null)
                        {
                            pa.Add(KeywordEditor.PriceType, (int)addKeyword.PriceType);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3422):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addKeyword.MatchType, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addKeyword.VisitUrl, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addKeyword.MobileVisitUrl, dataReaderItem[dataInfo.Column]);
                        break;
                }

                if (o != null)
                {
                    BTag.AddPara(dataInfo.Column.Column, o, ref pa);
                }
            }
            if (pa.Count > 0)
            {
                if ((int)(dataReaderItem[KeywordEditor.Tag]) == (int)ETagType.Get)
                {
                    pa.Add(KeywordEditor.Tag, (int)ETagType.Update);
                }
            }
            return pa;

            #endregion
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addKeywordID"></param>
        /// <param name="addKeyword"></param>
        /// <param name="parentGroup"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddKeyword(ImportPackageModel packageModel, long addKeywordID, MKeyword addKeyword, MGroup parentGroup)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // The new keyword id is generated per account and type, and SetUUID runs only
                // after all three command builds pass.
                long uuid = AddMaterialID.GetAddID(this.accountId, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Keyword);

                //设置重复标记,将单元ID加入到重复标记集合中
                this.keywordRepeatIds[parentGroup.GroupId] = parentGroup.GroupId;

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //添加关键词
                var keywordInfoCmd = Prilarix.Data.V3.Sem.KeywordEditor.Insert(new[]
                {
                    Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == uuid,
                    Prilarix.Data.V3.Sem.KeywordEditor.Keyword == addKeyword.Keyword,
                    Prilarix.Data.V3.Sem.KeywordEditor.Pause == (short)(int)addKeyword.Pause,
                    Prilarix.Data.V3.Sem.KeywordEditor.Price == addKeyword.Price,
                    Prilarix.Data.V3.Sem.KeywordEditor.PriceType == (int)addKeyword.PriceType,
                    Prilarix.Data.V3.Sem.KeywordEditor.MatchType == (addKeyword.MatchType == null ? 1 : addKeyword.MatchType.Value),
                    Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl == addKeyword.VisitUrl,
                    Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl == addKeyword.MobileVisitUrl,
                    Prilarix.Data.V3.Sem.KeywordEditor.PcQuality == 5,
                    Prilarix.Data.V3.Sem.KeywordEditor.MobileQuality == 5,
                    Prilarix.Data.V3.Sem.KeywordEditor.Tag == 1,
                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat == addKeywordID,
                    Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus == addKeyword.LocalStatus,
                    Prilarix.Data.V3.Sem.KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Word)
                });
                // Insert defaults: match type 1 when absent, both quality fields 5, Tag 1, and
                // Repeat set to the keyword's name tag. Pause is cast directly from the parsed
                // value.
                runCmdList.Add(keywordInfoCmd);
                if (keywordInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21072);
                    return res;
                }

                //添加关键词名称
                var keywordListCmd = Prilarix.Editor.SogouSEM.Bll.BKeywordList.InsertCommand(uuid, parentGroup.GroupId, parentGroup.PlanId, addKeyword.Keyword);
                // The list entry stores the keyword with both the group id and the plan id.
                runCmdList.Add(keywordListCmd);
                if (keywordListCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21152);
                    return res;
                }

                //添加关键词到待同步表中
                var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BKeywordEditor.InsertTagCommand(uuid, parentGroup.PlanId, parentGroup.GroupId, ETagType.Add, addKeyword.LocalStatus, 0);
                runCmdList.Add(tagInfoCmd);
                if (tagInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21228);
                    return res;
                }

                //添加UID
                AddMaterialID.SetUUID(this.accountId);

                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 处理一行创意数据
        /// </summary>
        /// <param name="packageModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult ImportIdea(ImportPackageModel packageModel)
        {
            // Unlike the other handlers, res starts as failed here. An empty package or a parent
            // group that is not found therefore returns a failed result, which the worker writes
            // to the log.
            ImportResult res = new ImportResult();
            res.Result = false;
            try
            {
                #region 查找所在单元是否存在

                MGroup groupInfo = GetGroupCache(packageModel.ParentPlanName, packageModel.ParentGroupName);
                if (packageModel.Package == null ||
                    packageModel.Package.Count == 0 ||
                    groupInfo == null)
                {
                    return res;
                }

                #endregion

                #region 获取要添加的对象

                MIdea addIdea = new MIdea();
                List<SqlColumn> addIdeaColumns = new List<SqlColumn>();
                res = this.GetIdeaFields(packageModel, out addIdea, out addIdeaColumns);
                // Authorization is fetched again for every idea row.
                Auth auth = AuthHelper.GetAuth(this.accountId);
                // Applies the same URL cleaning and optional parameter appending as for keywords,
                // PC first and then mobile.
                addIdea.VisitUrl = CsvImportHelper.GetDelNewUrl(addIdea.VisitUrl);
                addIdea.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(addIdea.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(auth) && selectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    addIdea.VisitUrl = CsvImportHelper.GetAddPerUrl(addIdea.VisitUrl, DefaultValueConfig.mPCPara);
                    addIdea.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(addIdea.MobileVisitUrl, DefaultValueConfig.mMPara);
                }

                if (!res.Result)
                {
                    return res;
                }

                #endregion

                //获取创意ID
                long ideaID = BTag.RepeatTagOf(addIdea.IdeaTitle + addIdea.Desc1 + addIdea.Desc2);

                #region 查找创意是否存在

                // The idea's tag comes from the concatenation of the title, the first description
                // and the second description. For example, title A, description B and no second
                // description hash the text AB, because concatenating null adds nothing.
                DataReaderItem? ideaDataReaderItem;
                // For a group added during this import (its cached Tag is Add), the stored-idea
                // lookup is skipped and every idea under it is treated as new.
                if (groupInfo.Tag == ETagType.Add)
                {
                    ideaDataReaderItem = null;
                }
                else
                {
                    List<SqlColumn> existColumns = new List<SqlColumn>();
                    existColumns.AddRange(addIdeaColumns);
                    existColumns.AddRange(CsvImportHelper.IdeaExistColumns);
                    ideaDataReaderItem = Prilarix.Editor.SogouSEM.Bll.BIdea.FindImportIdea(tableIndex, groupInfo.GroupId, ideaID, existColumns);
                }
                #endregion

                if (ideaDataReaderItem == null)
                {
                    // A new idea is inserted only under Insert or None.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region 创意不存在时,添加创意

                        #region 开始验证数据

                        var errors = IdeaValid.CsvImportValid(addIdea, commonHelper.IdeaCsvValidColumns, this.accountId);
                        addIdea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);

                        #endregion

                        res = AddIdea(packageModel, addIdea, ideaID, groupInfo);

                        #endregion
                    }
                }
                else
                {
                    #region 创意已存在

                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        #region 创意已存在时,修改创意

                        #region 开始验证数据

                        // Existing ideas are validated only on the supplied columns before
                        // UpdateIdea compares values.
                        var errors = IdeaValid.CsvImportValid(addIdea, packageModel.Package, this.accountId);
                        addIdea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                        #endregion

                        res = UpdateIdea(packageModel, addIdea, ideaDataReaderItem.Value, groupInfo);

                        #endregion
                    }

                    #endregion
                }

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 获取添加创意字段
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addIdea"></param>
        /// <param name="addIdeaColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetIdeaFields(ImportPackageModel packageModel, out MIdea addIdea, out List<SqlColumn> addIdeaColumns)
        {
            #region 获取要添加的对象

            // Follows the same contract as the other field readers. In this one, only the pause
            // column can fail the row.
            ImportResult res = new ImportResult { Result = true };
            addIdea = new MIdea();
            addIdeaColumns = new List<SqlColumn>();
            List<ValidResult> errors = new List<ValidResult>();
            try
            {
                #region

                foreach (var dataInfo in packageModel.Package)
                {
                    addIdeaColumns.Add(dataInfo.Column);
                    switch (dataInfo.Column.Name.ToLower())
                    {
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2952):
                            {
                                // The title is normalized in place, so the package and the model
                                // hold the same text.
                                dataInfo.Data = CsvImportHelper.HeadIsEmpty(dataInfo.Data);
                                addIdea.IdeaTitle = dataInfo.Data;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2988):
                            {
                                addIdea.Desc1 = dataInfo.Data;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3016):
                            {
                                // The second description is read only when Desc2Opt is Clear.
                                // Otherwise Desc2 stays null, so the idea's tag uses only the
                                // title and first description, and an update leaves the stored
                                // second description unchanged.
                                if (selectResult.Setting.Desc2Opt == Desc2Operat.Clear)
                                {
                                    addIdea.Desc2 = dataInfo.Data;
                                    IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, null);
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                            {
                                EPause pause;
                                if (baiduHelper.TryReadPause(dataInfo.Data, out pause))
                                {
                                    addIdea.Pause = pause;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Message = dataInfo.Column.Title + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20918);
                                    return res;
                                }
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342):
                            {
                                //过滤http://
                                string url = dataInfo.Data;
                                // HttpCheck can rewrite the PC URL; the model stores the rewritten
                                // value, while validation receives the raw cell.
                                CsvImportHelper.HttpCheck(ref url);
                                addIdea.VisitUrl = url;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, this.accountId);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21288):
                            {
                                // Display URLs are stored as given, without HttpCheck.
                                addIdea.ShowUrl = dataInfo.Data;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, this.accountId);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378):
                            {
                                //过滤http://
                                string url = dataInfo.Data;
                                CsvImportHelper.HttpCheck(ref url);
                                addIdea.MobileVisitUrl = url;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, this.accountId);
                            }
                            break;
                        case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21316):
                            {
                                addIdea.MobileShowUrl = dataInfo.Data;
                                IdeaValid.ValidColumn(dataInfo.Column.Column, dataInfo.Data, this.accountId);
                            }
                            break;
                    }
                }

                if (errors.Count > 0)
                {
                    addIdea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), string.Empty);
                }

                #endregion

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }

            #endregion
        }

        /// <summary>
        /// 得到创意修改参数
        /// </summary>
        /// <param name="addIdea"></param>
        /// <param name="packageModel"></param>
        /// <param name="dataReaderItem"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetIdeaUpdateParameters(MIdea addIdea, ImportPackageModel packageModel, DataReaderItem dataReaderItem)
        {
            #region 生成修改参数

            // Uses the same compare-and-add pattern as the other update builders, with one
            // change-check per supplied idea column.
            ParameterArray pa = new ParameterArray();
            foreach (var dataInfo in packageModel.Package)
            {
                object o = null;
                switch (dataInfo.Column.Name.ToLower())
                {
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2952):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.IdeaTitle, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2988):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.Desc1, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3016):
                        // Desc2 is compared only under Clear, matching GetIdeaFields, which leaves
                        // it null otherwise.
                        if (selectResult.Setting.Desc2Opt == Desc2Operat.Clear)
                        {
                            o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.Desc2, dataReaderItem[dataInfo.Column]);
                        }
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, (int)addIdea.Pause, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.VisitUrl, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21288):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.ShowUrl, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.MobileVisitUrl, dataReaderItem[dataInfo.Column]);
                        break;
                    case string columnName when columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21316):
                        o = CsvImportHelper.CheckParameter(dataInfo.Column, addIdea.MobileShowUrl, dataReaderItem[dataInfo.Column]);
                        break;
                }

                if (o != null)
                {
                    BTag.AddPara(dataInfo.Column.Column, o, ref pa);
                }
            }
            // Tag becomes Update only when something changed and the stored Tag is Get.
            if (pa.Count > 0)
            {
                if ((int)(dataReaderItem[IdeaEditor.Tag]) == (int)ETagType.Get)
                {
                    pa.Add(IdeaEditor.Tag, (int)ETagType.Update);
                }
            }
            return pa;

            #endregion
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addIdea"></param>
        /// <param name="dataReaderItem"></param>
        /// <param name="parentGroup"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateIdea(ImportPackageModel packageModel, MIdea addIdea, DataReaderItem dataReaderItem, MGroup parentGroup)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                #region 修改参数
                // GetLocalError merges the error status, which is added only when CheckErrors
                // returns false for the stored and merged values.
                string localStatus = CsvImportHelper.GetLocalError((string)dataReaderItem[IdeaEditor.LocalStatus], addIdea.LocalStatus, packageModel.Package);
                ParameterArray pa = this.GetIdeaUpdateParameters(addIdea, packageModel, dataReaderItem);
                if (!CsvImportHelper.CheckErrors((string)dataReaderItem[IdeaEditor.LocalStatus], localStatus))
                {
                    pa.Add(IdeaEditor.LocalStatus, localStatus);
                }

                if (pa == null || pa.Count == 0)
                {
                    return res;
                }

                #endregion

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //保存创意
                var keywordsaveCmd = Prilarix.Data.V3.Sem.IdeaEditor.Update(pa.ToArray(), Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == (string)dataReaderItem[IdeaEditor.IdeaId]);
                // The update is matched on IdeaId; a negative Ok fails the row before anything is
                // queued.
                runCmdList.Add(keywordsaveCmd);
                if (keywordsaveCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21352);
                    return res;
                }

                //添加修改到队列中
                if (((int)(dataReaderItem[IdeaEditor.Tag])) == (int)ETagType.Get)
                {
                    // The tag command carries the parent's plan and group ids. It is added only
                    // when the stored Tag is Get.
                    var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BIdeaEditor.InsertTagCommand((long)dataReaderItem[IdeaEditor.IdeaId], parentGroup.PlanId, parentGroup.GroupId, ETagType.Update, localStatus, 0);
                    runCmdList.Add(tagInfoCmd);
                    if (tagInfoCmd.Ok < 0)
                    {
                        res.Result = false;
                        res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21426);
                        return res;
                    }
                }

                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="packageModel"></param>
        /// <param name="addIdea"></param>
        /// <param name="addIdeaID"></param>
        /// <param name="parentGroup"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddIdea(ImportPackageModel packageModel, MIdea addIdea, long addIdeaID, MGroup parentGroup)
        {
            ImportResult res = new ImportResult();
            res.Result = true;
            try
            {
                // The new idea id is generated per account and type, and SetUUID runs only after
                // all three command builds pass.
                long uuid = AddMaterialID.GetAddID(this.accountId, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Idea);

                //设置重复标记,将单元ID加入到重复集合中，批量设置重复集合
                this.ideaRepeatIds[parentGroup.GroupId] = parentGroup.GroupId;

                //要执行的命令列表
                List<Prilarix.Data.V3.Command> runCmdList = new List<Prilarix.Data.V3.Command>();

                //添加创意
                var ideaInfoCmd = Prilarix.Data.V3.Sem.IdeaEditor.Insert(new[]
                {
                    Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == uuid,
                    Prilarix.Data.V3.Sem.IdeaEditor.Title == addIdea.IdeaTitle,
                    Prilarix.Data.V3.Sem.IdeaEditor.Description1 == addIdea.Desc1,
                    Prilarix.Data.V3.Sem.IdeaEditor.Description2 == addIdea.Desc2,
                    Prilarix.Data.V3.Sem.IdeaEditor.Pause == (short)(int)addIdea.Pause,
                    Prilarix.Data.V3.Sem.IdeaEditor.PcDestinationUrl == addIdea.VisitUrl,
                    Prilarix.Data.V3.Sem.IdeaEditor.PcDisplayUrl == addIdea.ShowUrl,
                    Prilarix.Data.V3.Sem.IdeaEditor.MobileDestinationUrl == addIdea.MobileVisitUrl,
                    Prilarix.Data.V3.Sem.IdeaEditor.MobileDisplayUrl == addIdea.MobileShowUrl,
                    Prilarix.Data.V3.Sem.IdeaEditor.Tag == 1,
                    Prilarix.Data.V3.Sem.IdeaEditor.Repeat == addIdeaID,
                    Prilarix.Data.V3.Sem.IdeaEditor.LocalStatus == addIdea.LocalStatus,
                    Prilarix.Data.V3.Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                });
                // New ideas get Tag 1 and Repeat set to the content-derived tag. Both descriptions
                // are written even when null.
                runCmdList.Add(ideaInfoCmd);
                if (ideaInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21480);
                    return res;
                }

                //记录创意
                var ideaListCmd = Prilarix.Editor.SogouSEM.Bll.BIdeaList.InsertCommand(uuid, parentGroup.GroupId,
                    parentGroup.PlanId,
                    addIdea.IdeaTitle, addIdea.Desc1, addIdea.Desc2, 0);
                // The list entry stores the new id with both parent ids and the three text fields
                // used for the idea's tag.
                runCmdList.Add(ideaListCmd);
                if (ideaListCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21548);
                    return res;
                }

                //添加修改到队列中
                var tagInfoCmd = Prilarix.Editor.SogouSEM.Bll.BIdeaEditor.InsertTagCommand(uuid, parentGroup.PlanId, parentGroup.GroupId, ETagType.Add, addIdea.LocalStatus, 0);
                runCmdList.Add(tagInfoCmd);
                if (tagInfoCmd.Ok < 0)
                {
                    res.Result = false;
                    res.Message = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21612);
                    return res;
                }
                //添加UID
                AddMaterialID.SetUUID(this.accountId);

                this.AddCommands(runCmdList);

                return res;
            }
            catch (Exception ex)
            {
                Log4NetHelper.ErrorLog.Error(ex);
                res.Result = false;
                res.Message = this.FormatLineMessage(packageModel.Line, ex.Message);
                return res;
            }
        }

        #region 公用成员

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="infoRow"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteErrorLog(string message, List<string> infoRow)
        {
            //写日志
            lock (progress)
            {
                // Locking progress serializes log writes and counter updates between the reader
                // and the worker. The message and the account name are placed in front of the
                // row's own cells. progress.Tag counts logged rows: it is read through
                // MyConvert.ToInt with default 0, incremented and stored back.
                if (infoRow == null)
                {
                    infoRow = new List<string>();
                }
                infoRow.Insert(0, message);
                infoRow.Insert(1, accountName);
                progress.WriteLog(infoRow.ToArray());

                int index = MyConvert.ToInt(progress.Tag, 0);
                // The increment works on a local copy; the surrounding lock is what makes the
                // read, increment and store a single step.
                Interlocked.Increment(ref index);
                progress.Tag = index;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StepProgress()
        {
            //设置完成进度
            lock (progress)
            {
                // Does the same read, increment and store under the same lock, on progress.Value
                // through SetValue.
                int index = MyConvert.ToInt(progress.Value, 0);
                Interlocked.Increment(ref index);
                progress.SetValue(index);
            }
        }
        #endregion

        #region 任务处理
        /// <summary>
        /// 执行任务线程
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunTasks()
        {
            // Runs as the single consumer. It takes packages in queue order, so parents are
            // handled before the rows that need them, dispatches by type and logs failures. After
            // the null sentinel it runs the final flush and the repeat marking. Cancellation and
            // failure are checked both before and after each blocking Take.
            try
            {
                while (true)
                {
                    //检查是否取消,取消则退出
                    if (progress.IsCancel || !importResult.Result)
                        break;

                    // Take blocks until Import queues something. The null sentinel queued by
                    // Import ends the loop.
                    ImportPackageModel packageModel = taskQueue.Take();

                    //检查是否取消,取消则退出
                    if (progress.IsCancel || !importResult.Result || packageModel == null)
                        break;

                    // Packages typed NONE are logged with their source cells, then skipped without
                    // dispatch or a progress step.
                    if (packageModel.DataType == Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.NONE)
                    {
                        this.WriteErrorLog(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20226), packageModel.OriSource);
                        continue;
                    }

                    ImportResult importRes = new ImportResult();
                    switch (packageModel.DataType)
                    {
                        case Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan:
                            importRes = this.ImportPlan(packageModel);
                            break;
                        case Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group:
                            importRes = this.ImportGroup(packageModel);
                            break;
                        case Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Idea:
                            importRes = this.ImportIdea(packageModel);
                            break;
                        case Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Keyword:
                            importRes = this.ImportKeyword(packageModel);
                            break;
                    }

                    // Generated parent packages are excluded, so progress counts only file rows.
                    if (!packageModel.IgnoreProgress)
                    {
                        this.StepProgress();
                    }
                    // Failed rows are logged with the message and the account name first. Unlike
                    // WriteErrorLog, this path does not increment progress.Tag.
                    if (!importRes.Result)
                    {
                        List<string> infoRow = packageModel.OriSource;
                        if (infoRow == null)
                        {
                            infoRow = new List<string>();
                        }
                        infoRow.Insert(0, importRes.Message);
                        infoRow.Insert(1, accountName);
                        progress.WriteLog(infoRow.ToArray());
                    }
                }
                // The remaining work runs only when the import was not cancelled and
                // progress.State is Finish. Otherwise the import is marked failed, and the
                // commands still below the batch size are not executed.
                if (progress.IsCancel || progress.State != ProgressState.Finish)
                {
                    importResult.Result = false;
                    return;
                }

                // Executes the partial batch left in commandList after the last AddCommands
                // threshold.
                if (this.commandList.Count > 0)
                {
                    Prilarix.Data.V3.Operation.ExecuteNonQuery(tableIndex, commandList.ToArray());
                }

                // Repeat marking runs after the final flush, once for each material type that had
                // additions.
                if (planRepeatIds.Count > 0)
                {
                    //设置重复标记
                    Prilarix.Editor.SogouSEM.Bll.BPlanEditor.SetRepeat(tableIndex);
                }
                if (groupRepeatIds.Count > 0)
                {
                    //设置重复标记
                    Prilarix.Editor.SogouSEM.Bll.BGroupEditor.UpdateTagRepeat(tableIndex, groupRepeatIds.Keys.ToList());
                }
                if (keywordRepeatIds.Count > 0)
                {
                    Prilarix.Editor.SogouSEM.Bll.BKeywordEditor.UpdateTagRepeat(tableIndex, keywordRepeatIds.Keys.ToList());
                }
                if (ideaRepeatIds.Count > 0)
                {
                    Prilarix.Editor.SogouSEM.Bll.BIdeaEditor.UpdateTagRepeat(tableIndex, ideaRepeatIds.Keys.ToList());
                }
            }
            catch (Exception ex)
            {
                // Import sees this failure through importResult, and the reader loop stops on its
                // next row.
                importResult.Result = false;
                importResult.Message = ex.Message;
                Log4NetHelper.ErrorLog.Error(ex);
            }
            finally
            {
                // Releases Import's wait on every exit path.
                isFinished = true;
            }
        }

        /// <summary>
        /// 数据入队列前判断队列是否已经满载
        /// </summary>
        /// <param name="packageModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Enqueue(ImportPackageModel packageModel)
        {
            // Throttles the reader. When more than AppConfig.QueueMaxCount packages are waiting,
            // it polls every 1 ms until the worker drains the queue to the limit or the import is
            // cancelled. For example, with a limit of 1000 and 1001 queued, the reader waits for
            // one Take before adding.
            if (taskQueue != null)
            {
                if (taskQueue.Count > AppConfig.QueueMaxCount)
                {
                    while (true)
                    {
                        if (progress.IsCancel || taskQueue.Count <= AppConfig.QueueMaxCount)
                            break;
                        Thread.Sleep(1);
                    }
                }
                // After a cancel only the null sentinel is queued, so a worker blocked on an empty
                // queue wakes and stops through its own IsCancel check.
                if (progress.IsCancel && packageModel != null)
                    return;
                // Add does not block on the collection itself, because the collection has no
                // bound; the loop above is the only back-pressure.
                taskQueue.Add(packageModel);
            }
        }
        #endregion

        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <param name="csv"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ELocalMateriayType GetDataType(CsvReader csv)
        {
            // Picks the row's type from the most specific key column that holds a value: idea
            // title, then keyword, then group name, then plan name. A row with both a keyword and
            // a group name is a Keyword row. A cell equal to the string looked up with key 19838,
            // the prefix the cache methods strip, counts as empty.
            try
            {
                //创意
                ELocalMateriayType eLocalMateriayType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Idea;
                if (headerColumns.ContainsKey(eLocalMateriayType) && headerColumns[eLocalMateriayType].ContainsKey(IdeaEditor.Title.Name))
                {
                    int index = headerColumns[eLocalMateriayType][IdeaEditor.Title.Name].Index;
                    string title = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(title) && title != BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838))
                    {
                        return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Idea;
                    }
                }

                //关键词
                ELocalMateriayType eLocalMateriayType2 = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Keyword;
                if (headerColumns.ContainsKey(eLocalMateriayType2) && headerColumns[eLocalMateriayType2].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    int index2 = headerColumns[eLocalMateriayType2][KeywordEditor.Keyword.Name].Index;
                    string keyword = csv.GetField<string>(index2);
                    if (!string.IsNullOrEmpty(keyword) && keyword != BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838))
                    {
                        return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Keyword;
                    }
                }

                //单元
                ELocalMateriayType eLocalMateriayType3 = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group;
                if (headerColumns.ContainsKey(eLocalMateriayType3) && headerColumns[eLocalMateriayType3].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int index3 = headerColumns[eLocalMateriayType3][GroupEditor.GroupName.Name].Index;
                    string value = csv.GetField<string>(index3);
                    if (!string.IsNullOrEmpty(value) && value != BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838))
                    {
                        return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Group;
                    }
                }

                //计划
                ELocalMateriayType eLocalMateriayType4 = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan;
                if (headerColumns.ContainsKey(eLocalMateriayType4) && headerColumns[eLocalMateriayType4].ContainsKey(PlanEditor.PlanName.Name))
                {
                    int index4 = headerColumns[eLocalMateriayType4][PlanEditor.PlanName.Name].Index;
                    string value2 = csv.GetField<string>(index4);
                    if (!string.IsNullOrEmpty(value2) && value2 != BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838))
                    {
                        return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan;
                    }
                }
                return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                // A cell read error makes the row NONE instead of stopping the import.
                Log4NetHelper.ErrorLog.Error(ex);
                return Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.NONE;
            }
        }

        /// <summary>
        /// 格式化文本
        /// </summary>
        /// <param name="line"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FormatLineMessage(int line, string msg)
        {
            // line is passed as format argument 0 and msg as argument 1, using the same format key
            // as the plan handlers' catch blocks.
            return string.Format(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20474), line, msg);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPlanCache(string planName, MPlan planInfo)
        {
            // Null names are not cached. A name starting with the looked-up prefix has its first
            // character removed, so the prefixed and plain forms share one entry, and GetPlanCache
            // normalizes the same way. A later add with the same name replaces the entry.
            if (planName != null)
            {
                if (planName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    planName = planName.Remove(0, 1);
                }
                // The lock serializes cache writes with the lookups in GetPlanCache.
                lock (planCache)
                {
                    planCache[planName] = planInfo;
                }
            }
        }

        /// <summary>
        /// 添加单元缓存
        /// </summary>
        /// <param name="planName"></param>
        /// <param name="groupName"></param>
        /// <param name="groupInfo"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddGroupCache(string planName, string groupName, MGroup groupInfo)
        {
            // Maintains a two-level cache keyed by normalized plan name, then normalized group
            // name. The lock makes creating the inner dictionary and writing into it one step, so
            // two callers cannot create separate inner maps for one plan.
            if (planName != null && groupName != null)
            {
                if (planName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    planName = planName.Remove(0, 1);
                }
                if (groupName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    groupName = groupName.Remove(0, 1);
                }
                lock (groupCache)
                {
                    if (!groupCache.ContainsKey(planName))
                    {
                        groupCache[planName] = new ConcurrentDictionary<string, MGroup>();
                    }
                    groupCache[planName][groupName] = groupInfo;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MPlan GetPlanCache(string planName)
        {
            MPlan result = null;
            // A null name returns null. Otherwise the name is normalized as in AddPlanCache before
            // the lookup.
            if (planName != null)
            {
                if (planName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    planName = planName.Remove(0, 1);
                }
                lock (planCache)
                {
                    planCache.TryGetValue(planName, out result);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MGroup GetGroupCache(string planName, string groupName)
        {
            MGroup result = null;
            // A null or empty group name returns null, so keyword and idea rows without a group
            // name are dropped by their handlers. Both names are normalized as in AddGroupCache.
            if (!string.IsNullOrEmpty(groupName))
            {
                if (planName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    planName = planName.Remove(0, 1);
                }
                if (groupName.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(19838)))
                {
                    groupName = groupName.Remove(0, 1);
                }
                lock (groupCache)
                {
                    if (groupCache.ContainsKey(planName))
                    {
                        groupCache[planName].TryGetValue(groupName, out result);
                    }
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddCommands(List<Prilarix.Data.V3.Command> t)
        {
            // Appends one row's commands. When the total reaches AppConfig.CommandMaxCount, it
            // executes them all in one ExecuteNonQuery against the account partition. For example,
            // with a limit of 500 and three commands per added plan, the batch runs on the 167th
            // plan with 501 queued. If fewer rows are reported than commands sent, the batch is
            // logged as JSON. The list is cleared either way.
            try
            {
                lock (BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21666))
                {
                    this.commandList.AddRange(t);
                    if (this.commandList.Count >= AppConfig.CommandMaxCount)
                    {
                        if (Prilarix.Data.V3.Operation.ExecuteNonQuery(this.tableIndex, this.commandList.ToArray()) < this.commandList.Count)
                        {
                            Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21692) + MyJson.SerializeObject(this.commandList));
                        }
                        this.commandList.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error the batch is discarded and the exception is rethrown, so the calling
                // handler's catch reports the row as failed.
                Log4NetHelper.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21736), ex);
                this.commandList.Clear();
                throw;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CompareRegion(string originalRegion, string dbRegion)
        {
            // Compares two JSON integer lists as multisets: first the counts, then element by
            // element after sorting. For example, [3,1,2] and [1,2,3] are equal, while [1,1,2] and
            // [1,2,2] differ at index 1. Sorting touches only the freshly parsed lists.
            List<int> one = MyJson.Deserialize<List<int>>(originalRegion);
            List<int> one2 = MyJson.Deserialize<List<int>>(dbRegion);
            if (one.Count != one2.Count)
            {
                return false;
            }
            one.Sort();
            one2.Sort();
            for (int i = 0; i < one.Count; i++)
            {
                if (one[i] != one2[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
