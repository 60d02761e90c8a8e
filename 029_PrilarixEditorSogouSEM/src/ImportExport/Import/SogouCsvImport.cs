/*
 * Imports a CSV export of campaign material (plans, groups, keywords and ideas) into the account's
 * local editor tables. A producer and a consumer share the work. Import reads the file on the
 * caller's thread, classifies each row and enqueues packages into a blocking queue. Before a child
 * row, it enqueues a parent plan or group package the first time that name is seen, so parents are
 * processed first. A background worker, ImportWork, builds and validates models, compares them
 * with stored rows, and buffers insert or update commands through Add. Name caches let children
 * find their parents' ids; Import waits for isOver, then returns the shared actionResult.
 */
using CsvHelper;
using CsvHelper.Configuration;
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
    /// 搜狗导出数据导入
    /// </summary>
    public class SogouCsvImport
    {
        /// <summary>
        /// 进度管理
        /// </summary>
        private Progress Progress;
        /// <summary>
        /// 数据选择结果
        /// </summary>
        private ImportSelectResult Result;
        /// <summary>
        /// 当前库
        /// </summary>
        private DBIndex TableIndex;
        /// <summary>
        /// 账户Id
        /// </summary>
        private long AccId;
        /// <summary>
        /// 账户名称
        /// </summary>
        private string AccName;
        /// <summary>
        /// CSV帮助类
        /// </summary>
        private CsvImportHelperSogou CsvHelpSogou;
        /// <summary>
        /// CSV帮助类
        /// </summary>
        private CsvImportHelperCommon CsvHelpCommon;
        /// <summary>
        ///  账户区域限定
        /// </summary>
        private string Region = "";
        /// <summary>
        /// 命令集合
        /// </summary>
        private List<Command> CommandList = new List<Command>();
        /// <summary>
        /// 返回结果
        /// </summary>
        private ImportResult actionResult = new ImportResult() { Result = true };
        /// <summary>
        /// 全线程是否推出
        /// </summary>
        private bool isOver = false;
        /// <summary>
        /// 文件列集合
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string /*编辑器列名*/, ImportHeaderModel>> rowHeadDicHead = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string /*编辑器列名*/, ImportHeaderModel>>();
        /// <summary>
        /// 文件编码
        /// </summary>
        private Encoding Encod = System.Text.Encoding.Default;
        /// <summary>
        /// 错误文件地址
        /// </summary>
        private string csvWrong = "Wrong";
        /// <summary>
        /// 组缓存
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>> CacheGroupDic = new ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>>();
        /// <summary>
        /// 计划缓存
        /// </summary>
        private ConcurrentDictionary<string, MPlan> CachePlanDic = new ConcurrentDictionary<string, MPlan>();
        /// <summary>
        /// 检测计划Name是否已存在 Key 计划，Value 计划，子集为名称，为了消除重复名称
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> CacheExistPlan = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        /// <summary>
        /// 受影响长度计划
        /// </summary>
        private ConcurrentDictionary<long, long> RepeatPlan = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 受影响长度组tag
        /// </summary>
        private ConcurrentDictionary<long, long> RepeatGroupTag = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 受影响长度词tag
        /// </summary>
        private ConcurrentDictionary<long, long> RepeatKeywordTag = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 受影响长度创意tag
        /// </summary>
        private ConcurrentDictionary<long, long> RepeatIdeaTag = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 队列作业任务
        /// </summary>
        BlockingCollection<ImportPackageModel> ImportBlockingCollection;
        /// <summary>
        /// 队列作业线程
        /// </summary>
        Thread ImportThread;
        /// <summary>
        /// 队列作业
        /// </summary>
        private void ImportWork()
        {
            // Runs on the background thread started in the constructor and is the only consumer of
            // the queue. It loops until the import is cancelled, the shared result turns false, or
            // a null package arrives. Import enqueues that null as its end marker after the last
            // row, and also on the missing-header path. The finally block sets isOver on every
            // exit, including after an exception, because Import waits on that flag before it
            // returns.
            try
            {
                while (true)
                {
                    // This check runs before Take so that a cancel or failure noticed between
                    // packages ends the loop without waiting for another item. Take blocks while
                    // the queue is empty.
                    if (Progress.IsCancel || !actionResult.Result)
                    {
                        break;
                    }
                    // Take removes packages in the order Import added them. That ordering
                    // guarantees that a synthetic parent plan or group package is handled, and
                    // cached, before the child row that caused it.
                    ImportPackageModel package = ImportBlockingCollection.Take();
                    // Checked again after Take because the blocking wait may have covered a
                    // cancellation. A null package means the reader has finished, and the code
                    // below then flushes the remaining commands.
                    if (Progress.IsCancel || !actionResult.Result || package == null)
                    {
                        break;
                    }
                    // A package typed NONE is only written to the log with its source fields. No
                    // handler runs and progress does not advance.
                    if (package.DataType == ELocalMateriayType.NONE)
                    {
                        t_Write("当前行未识别到物料", package.OriSource);
                    }
                    else
                    {
                        // Each handler wraps its own work in try/catch and returns a failed
                        // ImportResult with a line-numbered message instead of throwing. A bad row
                        // therefore reaches the logging branch below rather than ending the loop.
                        ImportResult result = new ImportResult();
                        switch (package.DataType)
                        {
                            case ELocalMateriayType.Plan:
                                result = ImportPlan(package);
                                break;
                            case ELocalMateriayType.Group:
                                result = ImportGroup(package);
                                break;
                            case ELocalMateriayType.Idea:
                                result = ImportIdea(package);
                                break;
                            case ELocalMateriayType.Keyword:
                                result = ImportKeyword(package);
                                break;
                        }
                        // Parent packages that Import creates for plans and groups first seen on
                        // child rows set IgnoreProgress. As a result, progress moves once per CSV
                        // row, not once per queued package. Example: a keyword row that also
                        // creates its plan and group enqueues three packages but adds one to
                        // progress.
                        if (!package.IgnoreProgress)
                        {
                            UpgradeProcessValue();
                        }
                        // A failed row is logged with its message and the account name inserted
                        // ahead of the original source fields. An empty list is used when
                        // OriSource is null. The loop continues afterwards, so one failing row
                        // does not stop the rest of the file.
                        if (!result.Result)
                        {
                            List<string> source = package.OriSource;
                            if (source == null)
                            {
                                source = new List<string>();
                            }
                            source.Insert(0, result.Message);
                            source.Insert(1, AccName);
                            Progress.WriteLog(source.ToArray());
                        }
                    }
                }
                // After the loop, a cancel or a progress state other than Running marks the whole
                // import as failed. It returns before the final flush and repeat marking, so
                // commands still held in CommandList are not executed.
                if (Progress.IsCancel || Progress.State != ProgressState.Running)
                {
                    actionResult.Result = false;
                    return;
                }
                //提交剩余命令
                if (CommandList.Count > 0)
                {
                    // Add executes the buffer only when it reaches AppConfig.CommandMaxCount, so
                    // this executes the tail. Example: with a threshold of 500 and 1,230 buffered
                    // commands in total, two batches of roughly 500 run during the import. The
                    // remaining couple of hundred run here.
                    Operation.ExecuteNonQuery(TableIndex, CommandList.ToArray());
                }
                //重复标记处理
                if (RepeatPlan.Count > 0)
                {
                    // Repeat marking runs only after every command has been executed, because it
                    // works on rows already in the table. RepeatPlan is filled only by PlanInsert,
                    // and here it acts as a flag; SetRepeat receives the table index alone, not
                    // the collected ids.
                    BPlanEditor.SetRepeat(TableIndex);
                }
                if (RepeatGroupTag.Count > 0)
                {
                    // The group, keyword and idea sets hold parent ids, not the new rows' ids.
                    // GroupInsert records the plan id, while KeywordInsert and IdeaInsert record
                    // the group id. Each parent is therefore passed once, however many children
                    // were added under it.
                    BGroupEditor.UpdateTagRepeat(TableIndex, RepeatGroupTag.Keys.ToList());
                }
                if (RepeatKeywordTag.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(TableIndex, RepeatKeywordTag.Keys.ToList());
                }
                if (RepeatIdeaTag.Count > 0)
                {
                    BIdeaEditor.UpdateTagRepeat(TableIndex, RepeatIdeaTag.Keys.ToList());
                }
            }
            catch (Exception ex)
            {
                // Any exception reaching this point sets the shared result to failed with its
                // message. That includes one rethrown by the final ExecuteNonQuery or a repeat
                // update. Import returns that same object once isOver is set, so the caller sees
                // this message.
                actionResult.Result = false;
                actionResult.Message = ex.Message;
                McLog.Error(ex);
            }
            finally
            {
                isOver = true;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="aAcc">账户Id</param>
        /// <param name="aAccName">账户名称</param>
        /// <param name="aResult">选择结果</param>
        public SogouCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            // The constructor stores the shared progress object and the user's selection, then
            // resolves the account's table index. Every query and command in this class uses that
            // table index. It also starts the worker, so the consumer is already blocked on the
            // empty queue before Import is called. Each instance owns its own queue, caches and
            // command buffer and is meant for a single import run.
            Progress = aProgress;
            Result = aResult;
            TableIndex = DBKeyHelper.GetTableIndex(aAcc);
            AccId = aAcc;
            // The account region is read as a JSON list of integer codes. If the list contains the
            // code tested below, the region string is replaced by McConfig.RegionCode. Region is
            // later passed to ConvertRegionList when plan rows carry a region column.
            string accRegion = BAccount.GetAccountRegion(aAcc);
            var rList = MyJson.Deserialize<List<int>>(accRegion);
            if (rList.Exist(o => o == 10009999))
            {
                accRegion = McConfig.RegionCode;
            }
            Region = accRegion;
            AccName = aAccName;
            // The collection itself is unbounded. AddToCon limits the producer instead by polling
            // Count against AppConfig.QueueMaxCount.
            ImportBlockingCollection = new BlockingCollection<ImportPackageModel>();
            CsvHelpSogou = new CsvImportHelperSogou();
            CsvHelpCommon = new CsvImportHelperCommon();
            // ImportThread is an instance field that is still null in a freshly constructed
            // object, so the worker starts here. As a background thread it does not keep the
            // process alive if the application exits during an import.
            if (ImportThread == null)
            {
                ImportThread = new Thread(new ThreadStart(ImportWork));
                ImportThread.IsBackground = true;
                ImportThread.Start();
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        public ImportResult Import()
        {
            // This is the producer side. It reads the whole CSV on the caller's thread and
            // enqueues one package per data row plus any synthetic parent packages, then enqueues
            // null. It then waits until the worker has finished. The returned object is the shared
            // actionResult, which the worker may have set to false for a cancel or a failure.
            try
            {
                // The encoding is detected from the file before the reader is opened, so header
                // texts decode correctly. This matters because headers are matched by exact text
                // against the column source and the user's selected columns.
                Encod = FileHelper.GetFileType(Result.CsvPath);
                using (StreamReader reader = new StreamReader(Result.CsvPath, Encod))
                {
                    // The comma is passed to the configuration helper as a one-character string.
                    using (var csv = new CsvReader(reader, CsvConfig.GetConfig(','.ToString())))
                    {
                        // Read followed by ReadHeader is the CsvHelper sequence that treats the
                        // first record as the header. After it, HeaderRecord holds the first row's
                        // fields and each later Read returns a data row.
                        csv.Read();
                        csv.ReadHeader();
                        //检测表头是否存在
                        string[] csvHeaders = csv.HeaderRecord;
                        // With no header, the import fails with a prompt to choose a CSV file. The
                        // null end marker is still enqueued so the worker leaves its loop and sets
                        // isOver. This path returns at once without waiting for it.
                        if (csvHeaders == null || csvHeaders.Length == 0)
                        {
                            actionResult.Result = false;
                            actionResult.Message = "请选择要导入的CSV文件";
                            AddToCon(null);
                            return actionResult;
                        }
                        // Builds rowHeadDicHead: material type → editor column name → header model
                        // holding the CSV position. A header is kept only if the user selected it
                        // and the column source knows it. Example: a selected header at position 3
                        // that maps to a keyword column becomes rowHeadDicHead[Keyword][that
                        // column's Name] with Index 3. A later header mapping to the same column
                        // name overwrites the earlier index.
                        for (int i = 0; i < csvHeaders.Length; i++)
                        {
                            // Trimming applies only to the lookup keys; Index keeps the original
                            // position i, so GetField reads the right cell.
                            var headText = csvHeaders[i].Trim();
                            //用户选中此列
                            if (Result.CsvColumns.ContainsKey(headText) && ImportColumnSource.SogouColumn.ContainsKey(headText))
                            {
                                var columnItem = ImportColumnSource.SogouColumn[headText];
                                if (!rowHeadDicHead.ContainsKey(columnItem.DataType))
                                {
                                    rowHeadDicHead[columnItem.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                }
                                ImportHeaderModel header = new ImportHeaderModel();
                                header.Index = i;
                                header.Column = columnItem.Column;
                                header.Title = columnItem.Column.Title;
                                header.DataType = columnItem.DataType;
                                rowHeadDicHead[columnItem.DataType][columnItem.Column.Name] = header;
                            }
                        }
                        // currLine numbers data rows from 1 and becomes each package's Line, which
                        // TypeChange and the insert/update handlers put into error messages. It
                        // advances for each row that produces a package and for an unclassified
                        // first row, but not for later unclassified rows.
                        int currLine = 1;
                        while (csv.Read())
                        {
                            // Reading stops on cancel, or as soon as the worker has marked the
                            // shared result failed. The null marker added after the loop still
                            // ends the worker.
                            if (Progress.IsCancel || !actionResult.Result)
                            {
                                break;
                            }
                            // Classification depends on which name cell is filled, checking the
                            // most specific material first. A row carrying plan, group and keyword
                            // names is a keyword row, and one with only a plan name is a plan row.
                            var type = GetCurrRowMaterial(csv);
                            // An unclassified first data row is skipped quietly with progress
                            // advanced. Any later unclassified row is logged through t_Write,
                            // which raises the Progress.Tag count, but neither currLine nor the
                            // progress value changes.
                            if (type == ELocalMateriayType.NONE)
                            {
                                //首行为错误行 丢掉那几个字
                                if (currLine == 1)
                                {
                                    UpgradeProcessValue();
                                    currLine++;
                                    continue;
                                }
                                t_Write("请检查物料列列", null);
                                continue;
                            }
                            // IsNewDepend stays true unless a parent name cell read below is null.
                            // When false, the row's package is still enqueued but with no fields.
                            // ImportPlan, ImportGroup and ImportKeyword then return success
                            // without changes, and ImportIdea returns a failure that the worker
                            // logs.
                            bool IsNewDepend = true;
                            ImportPackageModel package;
                            switch (type)
                            {
                                //计划头处理
                                case ELocalMateriayType.Plan:
                                    // A plan row only registers its name in CacheExistPlan, so
                                    // later child rows naming the same plan do not enqueue a
                                    // second plan package. The plan row's own package is built
                                    // after the switch like any other row.
                                    string currPlan;
                                    if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Plan) && rowHeadDicHead[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        currPlan = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        if (currPlan != null && !CacheExistPlan.ContainsKey(currPlan))
                                        {
                                            CacheExistPlan[currPlan] = new ConcurrentDictionary<string, string>();
                                        }
                                    }
                                    break;
                                //组头处理
                                case ELocalMateriayType.Group:
                                    // For a group row, its plan must already be queued. If the
                                    // plan name has not been seen, a synthetic plan package
                                    // holding only the name field is enqueued ahead of the group.
                                    // The worker then creates or loads that plan and caches it
                                    // before ImportGroup looks it up by ParentPlanName.
                                    ImportDataModel currPlanData = new ImportDataModel();
                                    if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Plan) && rowHeadDicHead[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        currPlanData.Column = rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        currPlanData.Title = rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        currPlanData.Data = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        currPlanData.DataType = ELocalMateriayType.Plan;
                                        if (currPlanData.Data != null)
                                        {
                                            //逻辑创建计划
                                            if (!CacheExistPlan.ContainsKey(currPlanData.Data))
                                            {
                                                CacheExistPlan[currPlanData.Data] = new ConcurrentDictionary<string, string>();
                                                // The synthetic plan package carries only the name.
                                                // GetPlanModel therefore sets only PlanName, and a
                                                // new plan gets the defaults written by PlanInsert
                                                // for schedule, region, channel and status.
                                                ImportPackageModel planPackage = new ImportPackageModel();
                                                planPackage.ParentPlanName = currPlanData.Data;
                                                planPackage.Line = currLine;
                                                planPackage.DataType = ELocalMateriayType.Plan;
                                                planPackage.Package = new List<ImportDataModel>();
                                                planPackage.Package.Add(currPlanData);
                                                planPackage.IgnoreProgress = true;
                                                AddToCon(planPackage);
                                            }
                                        }
                                        else
                                        {
                                            IsNewDepend = false;
                                        }
                                    }
                                    // Records the group name under its plan in CacheExistPlan, so
                                    // keyword or idea rows under the same plan and group do not
                                    // enqueue a second synthetic group. The guard needs the plan
                                    // entry, which the block above has just created when the plan
                                    // name is non-null.
                                    string currGroup;
                                    if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Group) && rowHeadDicHead[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        currGroup = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        if (currGroup != null && currPlanData.Data != null && CacheExistPlan.ContainsKey(currPlanData.Data) && !CacheExistPlan[currPlanData.Data].ContainsKey(currGroup))
                                        {
                                            CacheExistPlan[currPlanData.Data][currGroup] = "";
                                        }
                                    }
                                    break;
                                //计划被物料使用
                                default:
                                    // Keyword and idea rows get the same plan handling as group
                                    // rows, then the same for their group. Example: the first
                                    // keyword row naming plan A and group G enqueues a plan
                                    // package for A, then a group package for G with
                                    // ParentPlanName A, then the keyword package. A second keyword
                                    // row under A and G enqueues only its own package.
                                    ImportDataModel currPlanData2 = new ImportDataModel();
                                    if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Plan) && rowHeadDicHead[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        currPlanData2.Column = rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        currPlanData2.Title = rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        currPlanData2.Data = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        currPlanData2.DataType = ELocalMateriayType.Plan;
                                        if (currPlanData2.Data != null)
                                        {
                                            //逻辑创建计划
                                            if (!CacheExistPlan.ContainsKey(currPlanData2.Data))
                                            {
                                                CacheExistPlan[currPlanData2.Data] = new ConcurrentDictionary<string, string>();
                                                ImportPackageModel planPackage = new ImportPackageModel();
                                                planPackage.Line = currLine;
                                                planPackage.DataType = ELocalMateriayType.Plan;
                                                planPackage.Package = new List<ImportDataModel>();
                                                planPackage.Package.Add(currPlanData2);
                                                planPackage.IgnoreProgress = true;
                                                AddToCon(planPackage);
                                            }
                                        }
                                        else
                                        {
                                            IsNewDepend = false;
                                        }
                                    }
                                    // The synthetic group package carries only the group name.
                                    // ImportGroup resolves its plan from the cache through
                                    // ParentPlanName, and a new group gets GroupInsert's defaults,
                                    // such as Enable when no status column is present.
                                    ImportDataModel currGroupData = new ImportDataModel();
                                    if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Group) && rowHeadDicHead[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        currGroupData.Column = rowHeadDicHead[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                        currGroupData.Title = rowHeadDicHead[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                        currGroupData.Data = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        currGroupData.DataType = ELocalMateriayType.Group;
                                        // If either the plan or the group name is null, the row
                                        // cannot be tied to a parent. IsNewDepend becomes false
                                        // and the row's own package goes out without fields.
                                        if (currGroupData.Data != null && currPlanData2.Data != null)
                                        {
                                            //逻辑创建组 附带上计划
                                            if (CacheExistPlan.ContainsKey(currPlanData2.Data) && !CacheExistPlan[currPlanData2.Data].ContainsKey(currGroupData.Data))
                                            {
                                                CacheExistPlan[currPlanData2.Data][currGroupData.Data] = "";
                                                ImportPackageModel planGroupPackage = new ImportPackageModel();
                                                planGroupPackage.ParentPlanName = currPlanData2.Data;
                                                planGroupPackage.Line = currLine;
                                                planGroupPackage.DataType = ELocalMateriayType.Group;
                                                planGroupPackage.Package = new List<ImportDataModel>();
                                                planGroupPackage.Package.Add(currGroupData);
                                                planGroupPackage.IgnoreProgress = true;
                                                AddToCon(planGroupPackage);
                                            }
                                        }
                                        else
                                        {
                                            IsNewDepend = false;
                                        }

                                    }
                                    break;
                            }
                            //正常物料处理
                            package = new ImportPackageModel();
                            package.Line = currLine;
                            package.DataType = type;
                            package.Package = new List<ImportDataModel>();
                            // Fields are copied only when the row's type has selected columns. The
                            // parent names are read again from this row so the worker's cache
                            // lookups use exactly the names under which the synthetic parents were
                            // cached.
                            if (IsNewDepend && type != ELocalMateriayType.NONE && rowHeadDicHead.ContainsKey(type))
                            {
                                // Group rows need only their plan name. Plan, account and NONE
                                // rows need no parent, and keyword and idea rows take both the
                                // plan and the group name.
                                switch (type)
                                {
                                    case ELocalMateriayType.Group:
                                        if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Plan) && rowHeadDicHead[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            package.ParentPlanName = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }
                                        break;
                                    case ELocalMateriayType.NONE:
                                        break;
                                    case ELocalMateriayType.Account:
                                        break;
                                    case ELocalMateriayType.Plan:
                                        break;
                                    default:
                                        if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Plan) && rowHeadDicHead[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            package.ParentPlanName = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }
                                        if (rowHeadDicHead.ContainsKey(ELocalMateriayType.Group) && rowHeadDicHead[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                        {
                                            package.ParentGroupName = csv.GetField<string>(rowHeadDicHead[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        }
                                        break;
                                }
                                // Every selected column of this type becomes a field holding the
                                // raw cell text. The order follows dictionary enumeration rather
                                // than the file, and each handler picks fields by column name
                                // inside its switch.
                                foreach (var coumn in rowHeadDicHead[type].Values)
                                {
                                    //Csv操作行
                                    ImportDataModel csvData = new ImportDataModel();
                                    csvData.Column = coumn.Column;
                                    csvData.Title = coumn.Title;
                                    csvData.Data = csv.GetField<string>(coumn.Index);
                                    csvData.DataType = type;
                                    package.Package.Add(csvData);
                                }
                            }
                            // AddToCon may block here while the queue is over its limit, pacing
                            // reading to the worker's speed.
                            AddToCon(package);
                            currLine++;
                        }
                    }
                }
                // The null marker ends the worker loop. The caller's thread then polls isOver
                // every millisecond, so Import returns only after the worker's final flush and
                // repeat marking, or after its failure.
                AddToCon(null);
                while (!isOver)
                {
                    Thread.Sleep(1);
                }
                return actionResult;
            }
            catch (Exception ex)
            {
                // Exceptions from opening, decoding or reading the file are logged and turned into
                // a failed result carrying the exception message.
                McLog.Error("Csv处理程序集合", ex);
                actionResult.Result = false;
                actionResult.Message = ex.Message;
                return actionResult;
            }
        }

        /// <summary>
        /// 导入计划
        /// </summary>
        private ImportResult ImportPlan(ImportPackageModel package)
        {
            // Worker handler for one plan package. It builds an MPlan, looks for a stored plan by
            // the hash of its name, then inserts or updates according to ImportOpt. An existing
            // plan is cached in CachePlanDic whatever the option, and a new plan only when it is
            // inserted. Under an update-only import, a new plan and all groups under it are
            // therefore skipped, because ImportGroup finds no cached plan.
            try
            {
                //默认原因处理
                ImportResult result = new ImportResult();
                result.Result = true;
                // A package without fields, such as one for a type with no selected columns,
                // succeeds without changes.
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                //创建计划对象，校验列
                MPlan modelPlan = new MPlan();
                // GetPlanModel fills the model and returns every column present in the row. A cell
                // that fails to parse fails the whole row, naming that column's title, and nothing
                // is written for it.
                List<SqlColumn> columns = new List<SqlColumn>();
                //处理 并建立初步的计划缓存
                result = GetPlanModel(package, out modelPlan, out columns);
                //处理行结果
                if (!result.Result)
                {
                    return result;
                }
                //获取计划名哈希值 计划名
                long rowTag = BTag.GetTag(modelPlan.PlanName);
                //针对查询的列，添加导入时被编辑的列
                List<SqlColumn> columnSource = new List<SqlColumn>();
                // The query fetches the fixed existence columns plus every column in this row.
                // That lets GetPlanModified compare each imported value with dbModel[column] and
                // lets the update branch read the stored negative lists. Plans are matched by the
                // hash of the name, so a renamed plan in the CSV is treated as a new one.
                columnSource.AddRange(CsvImportHelper.PlanExistColumns);
                columnSource.AddRange(columns);
                var exist = BPlan.GetDataByName(TableIndex, rowTag, columnSource);
                //不存在计划 走计划新增
                if (exist == null)
                {
                    //导入配置判断是否新增
                    if (Result.Setting.ImportOpt == ImportOperat.Insert || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //统一无词类型判断
                        if (Result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            // With NoWord1Opt set to Ignore, negative word lists from the file are
                            // dropped for a new plan. In the update branch the same option keeps
                            // the stored lists instead.
                            modelPlan.NegativeWords = null;
                            modelPlan.NegativeCount = 0;
                            modelPlan.ExactNegativeWords = null;
                            modelPlan.ExactNegatieCount = 0;
                        }
                        //沙箱验证缺少的手动去验证
                        if (package.Package.Find(O => O.Column.Name == PlanEditor.PriceRatio.Name) == null)
                        {
                            // When the row has no PriceRatio field, an empty one is appended to
                            // the package. The validation below for a new plan uses the fixed base
                            // column list mColumnsPlanBase rather than the package's fields.
                            ImportDataModel importModel = new ImportDataModel() { Column = PlanEditor.PriceRatio };
                            package.Package.Add(importModel);
                        }
                        // The result of this validation is serialized into LocalStatus and
                        // replaces whatever GetPlanModel stored there, so a new plan carries only
                        // these errors.
                        List<ValidResult> validResult = PlanValid.CsvImportValid(modelPlan, CsvHelpCommon.mColumnsPlanBase, AccId);
                        modelPlan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //新增并返回
                        result = PlanInsert(modelPlan, rowTag, package);
                    }
                }
                //计划存在 走计划修改
                else
                {
                    // The existing plan's id is taken from the stored row and the model is cached
                    // before ImportOpt is checked. Its groups can still be matched even when the
                    // import is insert-only and the plan itself is left unchanged.
                    modelPlan.PlanId = (long)exist.Value[PlanEditor.PlanId];
                    Update(modelPlan.PlanName, modelPlan);
                    //导入配置判断是否修改
                    if (Result.Setting.ImportOpt == ImportOperat.Update || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        List<ValidResult> validResult;
                        //统一无词类型判断
                        switch (Result.Setting.NoWord1Opt)
                        {
                            // Ignore keeps the stored negative lists and counts, so
                            // GetPlanModified finds no change in those columns. Sum merges stored
                            // and imported lists through SumNegativeWords, which also reports the
                            // merged count. Any other option keeps the imported lists, which then
                            // replace the stored ones.
                            case NoWordOperat.Ignore:
                                modelPlan.NegativeWords = (string)exist.Value[PlanEditor.NegativeWords];
                                modelPlan.ExactNegativeWords = (string)exist.Value[PlanEditor.ExactNegativeWords];
                                modelPlan.NegativeCount = (int)exist.Value[PlanEditor.NegativeWordsCount];
                                modelPlan.ExactNegatieCount = (int)exist.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int sumsize;
                                modelPlan.NegativeWords = CsvImportHelper.SumNegativeWords((string)exist.Value[PlanEditor.NegativeWords], modelPlan.NegativeWords, out sumsize);
                                modelPlan.NegativeCount = sumsize;
                                int sizeExact;
                                modelPlan.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)exist.Value[PlanEditor.ExactNegativeWords], modelPlan.ExactNegativeWords, out sizeExact);
                                modelPlan.ExactNegatieCount = sizeExact;
                                break;
                        }
                        //沙箱验证表格计划缺少的手动去验证
                        validResult = PlanValid.CsvImportValid(modelPlan, package.Package, AccId);
                        // For an update, validation runs over the fields actually present in the
                        // package, unlike the fixed list used for inserts. Its errors are
                        // serialized and then merged with the stored status in PlanUpdate.
                        modelPlan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //修改并返回
                        result = PlanUpdate(modelPlan, exist.Value, package);
                    }
                }
                // The result is still the successful one from GetPlanModel when ImportOpt ruled
                // out the chosen branch, so skipped rows are not reported as failures.
                return result;

            }
            catch (Exception ex)
            {
                McLog.Error("导入计划", ex);
                return new ImportResult() { Result = false, Message = ex.Message };
            }
        }
        /// <summary>
        /// 更新计划数据
        /// </summary>
        /// <param name="modelPlan">计划数据</param>
        /// <param name="dbModel">已经有的计划数据</param>
        /// <param name="package">包</param>
        /// <returns></returns>
        private ImportResult PlanUpdate(MPlan modelPlan, DataReaderItem dbModel, ImportPackageModel package)
        {
            // Builds the update for an existing plan. It marks the model as Update, caches it,
            // merges the error status and compares the model with the stored row. If no column
            // differs and the status column needs no write, no command is produced.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // 设置待更新状态、Tag
                modelPlan.Tag = ETagType.Update;
                //计划内容 编辑需要从数据库拿到主键 复杂情况未云端生成回显到表格 主键映射必须要有
                modelPlan.PlanId = (long)dbModel[PlanEditor.PlanId];
                //加入缓存
                Update(modelPlan.PlanName, modelPlan);
                //上一步没有值覆盖传进来的
                string localStatus = CsvImportHelper.GetLocalError((string)dbModel[PlanEditor.LocalStatus], modelPlan.LocalStatus, package.Package);

                // 获取待修改字段和值的对应列表
                ParameterArray modifiedParameters = GetPlanModified(modelPlan, package, dbModel);
                //contiansErrors判断是否已经存在错误,已经存在直接不处理
                if (!CsvImportHelper.CheckErrors((string)dbModel[PlanEditor.LocalStatus], localStatus))
                {
                    // GetLocalError combines the stored LocalStatus, the new one and the package's
                    // fields. The status column is added only when CheckErrors, given the stored
                    // and merged values, returns false.
                    modifiedParameters.Add(PlanEditor.LocalStatus, localStatus);
                }
                // An empty parameter list means GetPlanModified found nothing to change and the
                // status needs no write, so the row succeeds without a command.
                if (modifiedParameters.Count == 0)
                {
                    return result;
                }
                List<Command> commands = new List<Command>();
                //计划修改
                Command command = PlanEditor.Update(modifiedParameters.ToArray(), PlanEditor.PlanId == (string)dbModel[PlanEditor.PlanId]);
                // The update targets the stored plan id. A tag record is added only when the
                // stored row's Tag is None, so a plan already tagged Add or Update does not get a
                // second record.
                commands.Add(command);
                //修改操作主表
                if ((int)dbModel[PlanEditor.Tag] == (int)ETagType.None)
                {
                    //修改操作记录表
                    var tagCommand = BPlanEditor.InsertTagCommand((long)dbModel[PlanEditor.PlanId], ETagType.Update, localStatus);
                    commands.Add(tagCommand);
                }
                // Add buffers the commands and may flush them at once. A failed flush rethrows,
                // lands in the catch below, and fails this row with its line number.
                Add(commands);
                return result;

            }
            catch (Exception ex)
            {
                McLog.Error("更新宝贝", ex);
                result.Result = false;
                result.Message = $"第{package.Line}行:{ex.Message}";
                return result;
            }
        }
        /// <summary>
        /// 插入计划数据
        /// </summary>
        /// <param name="modelPlan">计划模型</param>
        /// <param name="rowTag">计划行哈希</param>
        /// <param name="package">包</param>
        /// <returns></returns>
        private ImportResult PlanInsert(MPlan modelPlan, long rowTag, ImportPackageModel package)
        {
            // Creates a new plan. It takes a pending id from AddMaterialID and records it in
            // RepeatPlan. It then builds three commands (the editor row, the name relation row and
            // the Add tag record), which Add buffers together in one call.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // 生成待新增ID
                long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(AccId, ELocalMateriayType.Plan);
                // RepeatPlan needs only to be non-empty for the worker to call SetRepeat at the
                // end; the id serves as both key and value.
                RepeatPlan[id] = id;
                modelPlan.PlanId = id;
                // 设置待新增状态、Tag
                modelPlan.Tag = ETagType.Add;
                //提交操作主表
                List<Command> commands = new List<Command>();
                // Fields missing from the CSV get defaults. An empty Schedule gets the fixed
                // schedule string, and an empty Region gets McConfig.RegionCode with region type
                // 1. A null channel becomes join and a null status becomes Enable. Repeat stores
                // rowTag, the same name hash ImportPlan passes to GetDataByName.
                Command command = PlanEditor.Insert(
                   PlanEditor.PlanId == id,
                   PlanEditor.PlanName == modelPlan.PlanName,
                   PlanEditor.Budget == modelPlan.PlanBudget,
                   PlanEditor.NegativeWords == modelPlan.NegativeWords,
                   PlanEditor.NegativeWordsCount == modelPlan.NegativeCount,
                   PlanEditor.ExactNegativeWords == modelPlan.ExactNegativeWords,
                   PlanEditor.ExactNegativeWordsCount == modelPlan.ExactNegatieCount,
                   PlanEditor.Schedule == (string.IsNullOrEmpty(modelPlan.Schedule) ? "nnnnnnnnnnnnnnnnnnnnnnnnn" : modelPlan.Schedule),
                   PlanEditor.RegionTarget == (string.IsNullOrEmpty(modelPlan.Region) ? McConfig.RegionCode : modelPlan.Region),
                   PlanEditor.RegionType == (string.IsNullOrEmpty(modelPlan.Region) ? 1 : modelPlan.RegionType),
                   PlanEditor.JoinUnion == (int)(modelPlan.JoinUnion == null ? EJoinUnion.join : modelPlan.JoinUnion.Value),
                   PlanEditor.Pause == (short)(modelPlan.Pause == null ? EPause.Enable : modelPlan.Pause),
                   PlanEditor.Tag == (short)ETagType.Add,
                   PlanEditor.RepeatTag == (int)ETagType.None,
                   PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
                   PlanEditor.Repeat == rowTag,
                   PlanEditor.LocalStatus == modelPlan.LocalStatus,
                   PlanEditor.PriceRatio == modelPlan.PriceRatio
                   );
                commands.Add(command);

                //修改关系表
                Update(modelPlan.PlanName, modelPlan);
                // The model was cached just before this, while the commands are still unexecuted.
                // Group packages already queued behind this plan can then resolve the new PlanId
                // even though the plan row is written only at a later flush.
                var planRelationcommand = BPlanList.InsertCommand(TableIndex, id, modelPlan.PlanName);
                commands.Add(planRelationcommand);
                //修改操作记录表
                var tagCommand = BPlanEditor.InsertTagCommand(id, ETagType.Add, modelPlan.LocalStatus);
                commands.Add(tagCommand);
                //通用修改
                AddMaterialID.SetUUID(AccId);
                // The editor, relation and tag commands go to Add in one list, so a flush cannot
                // separate them.
                Add(commands);
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error("插入计划", ex);
                result.Result = false;
                result.Message = $"第{package.Line}行:{ex.Message}";
                return result;
            }
        }
        /// <summary>
        /// 获取计划和列
        /// </summary>
        /// <param name="package">原始包</param>
        /// <param name="planModel">处理结果-计划</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private ImportResult GetPlanModel(ImportPackageModel package, out MPlan planModel, out List<SqlColumn> columns)
        {
            // Converts one plan package into an MPlan, field by field, through a switch on the
            // lowercase column name. A cell that fails to parse returns a failed result at once
            // naming the column title, leaving the model partly filled. Validation problems are
            // collected instead, stored as JSON in LocalStatus, and the row still imports with
            // those errors recorded.
            ImportResult result = new ImportResult();
            result.Result = true;
            planModel = new MPlan();
            columns = new List<SqlColumn>();
            List<ValidResult> validResults = new List<ValidResult>();
            try
            {
                //按照文件头描述导入,
                foreach (var csvHead in package.Package)
                {
                    ValidResult valid = null;
                    // Every field's column is returned, including those the switch ignores, so the
                    // existence query fetches all of them for comparison.
                    columns.Add(csvHead.Column);
                    switch (csvHead.Column.Name.ToLower())
                    {
                        //计划名 头不为空
                        case "campaignname":
                            // One leading backslash is removed from the name, and the package
                            // field is changed as well. Example: a cell holding \Spring becomes
                            // Spring. The cache helpers strip the same prefix, so both spellings
                            // resolve to one cached plan.
                            if (csvHead.Data.StartsWith("\\"))
                            {
                                csvHead.Data = csvHead.Data.Remove(0, 1);
                            }
                            planModel.PlanName = csvHead.Data;
                            valid = PlanValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            break;
                        case "campaignstatus":
                            // Each parse helper reports success through its return value; a false
                            // return fails the whole row rather than skipping the single column.
                            if (CsvHelpSogou.TryParsePause(csvHead.Data, out EPause tmpPause))
                            {
                                planModel.Pause = tmpPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campaignchannel":
                            if (CsvHelpSogou.TryParseJoinUnion(csvHead.Data, out EJoinUnion tmpJoinUnion))
                            {
                                planModel.JoinUnion = tmpJoinUnion;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campaignregion":
                            // Region text is converted against the account Region set in the
                            // constructor, giving both the stored region string and its type.
                            // GetPlanModified compares the two separately.
                            if (CsvHelpCommon.ConvertRegionList(csvHead.Data, (EPlatform)10, Region, out string tmpRegion, out int tmpRegionType))
                            {
                                planModel.Region = tmpRegion;
                                planModel.RegionType = tmpRegionType;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campaigndailybudget":
                            // The budget is validated as the parsed number, whereas the name above
                            // is validated as text.
                            if (CsvHelpSogou.TryParseDouble(csvHead.Data, out double tmpMoney))
                            {
                                planModel.PlanBudget = tmpMoney;
                                valid = PlanValid.ValidColumn(csvHead.Column.Column, tmpMoney);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campiagnflag":
                            // One parse gives the negative word list text, and GetListCount on
                            // that text gives the count stored in NegativeWordsCount. The
                            // exact-match column below follows the same pattern.
                            if (CsvHelpSogou.TryParseStringList(csvHead.Data, out string tmpNeg))
                            {
                                planModel.NegativeWords = tmpNeg;
                                planModel.NegativeCount = CsvHelpSogou.GetListCount(tmpNeg);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campaignexactflag":
                            if (CsvHelpSogou.TryParseStringList(csvHead.Data, out string tmpExactNeg))
                            {
                                planModel.ExactNegativeWords = tmpExactNeg;
                                planModel.ExactNegatieCount = CsvHelpSogou.GetListCount(tmpExactNeg);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "campaignweekday":
                            // ConvertPlanSchedule turns the cell into the stored schedule string,
                            // which CheckSchedule later compares with the stored value.
                            if (CsvHelpCommon.ConvertPlanSchedule(csvHead.Data, out string tmpWeek))
                            {
                                planModel.Schedule = tmpWeek;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "mobileshowrate":
                            // The ratio parse result goes to PriceRatio, the same field the insert
                            // branch checks for when it appends an empty PriceRatio field.
                            if (CsvHelpSogou.TryParseRatio(csvHead.Data, out double tmpRatio))
                            {
                                planModel.PriceRatio = tmpRatio;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        default:
                            break;
                    }
                    if (valid != null)
                    {
                        validResults.Add(valid);
                    }
                }
                // Negative and exact-negative lists are validated together in one call, since a
                // plan may carry either or both. The call is skipped when both are empty.
                if (!string.IsNullOrEmpty(planModel.NegativeWords) || !string.IsNullOrEmpty(planModel.ExactNegativeWords))
                {
                    //否定词
                    ValidResult validNeg = PlanValid.ValidColumn(PlanEditor.NegativeWords, planModel.NegativeWords, planModel.ExactNegativeWords, AccId);
                    if (validNeg != null)
                    {
                        validResults.Add(validNeg);
                    }
                }
                // LocalStatus is set here only when validation reported something; otherwise the
                // model's default stays.
                if (validResults.Count > 0)
                {
                    planModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));
                }
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                // Unexpected exceptions, for example from a null cell, become a failed result
                // whose message starts with the package's line number.
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        ///获取计划值比对参数
        /// </summary>
        /// <param name="planModel">修改值</param>
        /// <param name="package">新增值</param>
        /// <param name="dbModel">旧数据</param>
        /// <returns></returns>
        private ParameterArray GetPlanModified(MPlan planModel, ImportPackageModel package, DataReaderItem dbModel)
        {
            // Returns the column/value pairs where the imported plan differs from the stored row.
            // A non-null CheckParameter result counts as a change and is added through
            // BTag.AddPara. Region and the negative-word columns are handled directly because each
            // writes two columns.
            ParameterArray modifiedParameters = new ParameterArray();
            foreach (var pack in package.Package)
            {
                object modelValue = null;
                switch (pack.Column.Name.ToLower())
                {
                    case "campaignname": modelValue = CsvImportHelper.CheckParameter(pack.Column, planModel.PlanName, dbModel[pack.Column]); break;
                    // Pause.Value and JoinUnion.Value are read only when the row contained those
                    // columns. In that case GetPlanModel must have parsed them, because a failed
                    // parse would already have ended the row.
                    case "campaignstatus": modelValue = CsvImportHelper.CheckParameter(pack.Column, (int)planModel.Pause.Value, dbModel[pack.Column]); break;
                    case "campaignchannel": modelValue = CsvImportHelper.CheckParameter(pack.Column, (int)planModel.JoinUnion.Value, dbModel[pack.Column]); break;
                    // Region type and region target are compared separately, and each is written
                    // only if it differs.
                    case "campaignregion":
                        int newRegionType = planModel.RegionType;
                        string newRegionTarget = planModel.Region;
                        int oldRegionType = (int)dbModel[PlanEditor.RegionType];
                        if (newRegionType != oldRegionType)
                        {
                            modifiedParameters.Add(PlanEditor.RegionType, newRegionType);
                        }
                        string odlRegionTarget = (string)dbModel[PlanEditor.RegionTarget];
                        // TwoRegionEqual ignores order, so a CSV target of [2,1] against a stored
                        // [1,2] counts as equal and produces no update.
                        if (!TwoRegionEqual(newRegionTarget, odlRegionTarget))
                        {
                            modifiedParameters.Add(PlanEditor.RegionTarget, newRegionTarget);
                        }
                        break;
                    case "campaigndailybudget": modelValue = CsvImportHelper.CheckParameter(pack.Column, planModel.PlanBudget, dbModel[pack.Column]); break;
                    case "campiagnflag":
                        // The list and its count are written together whenever the list differs,
                        // keeping the count column consistent with the list.
                        if (CsvImportHelper.CheckParameter(pack.Column, planModel.NegativeWords, dbModel[pack.Column]) != null)
                        {
                            modifiedParameters.Add(pack.Column.Column, planModel.NegativeWords);
                            modifiedParameters.Add(PlanEditor.NegativeWordsCount, planModel.NegativeCount);
                        }
                        break;
                    case "campaignexactflag":
                        if (CsvImportHelper.CheckParameter(pack.Column, planModel.ExactNegativeWords, dbModel[pack.Column]) != null)
                        {
                            modifiedParameters.Add(pack.Column.Column, planModel.ExactNegativeWords);
                            modifiedParameters.Add(PlanEditor.ExactNegativeWordsCount, planModel.ExactNegatieCount);
                        }
                        break;
                    // The schedule uses CheckSchedule with the stored string instead of
                    // CheckParameter.
                    case "campaignweekday": modelValue = CsvImportHelper.CheckSchedule(planModel.Schedule, (string)dbModel[pack.Column]); break;
                    case "mobileshowrate": modelValue = CsvImportHelper.CheckParameter(pack.Column, planModel.PriceRatio, dbModel[pack.Column]); break;
                    default: modelValue = null; break;
                }
                if (modelValue != null)
                {
                    BTag.AddPara(pack.Column.Column, modelValue, ref modifiedParameters);
                }
            }
            // Any change to a row whose stored Tag is None also sets Tag to Update. Rows already
            // tagged Add or Update keep their tag.
            if (modifiedParameters.Count > 0 && (int)dbModel[PlanEditor.Tag] == (int)ETagType.None)
            {
                modifiedParameters.Add(PlanEditor.Tag, (int)ETagType.Update);
            }
            return modifiedParameters;
        }
        /// <summary>
        /// 插入组信息
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportGroup(ImportPackageModel package)
        {
            // Worker handler for one group package. It resolves the parent plan from CachePlanDic,
            // builds the group model, finds a stored group by plan id and name hash, then inserts
            // or updates according to ImportOpt. A group whose plan is not cached returns success
            // with no change.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                MPlan planModel = GetPlanModelByName(package.ParentPlanName);
                // planModel is null when the plan was never cached, for example a new plan skipped
                // under an update-only import.
                if (package.Package == null || package.Package.Count == 0 || planModel == null)
                {
                    return result;
                }
                //创建组对象
                MGroup modelGroup = new MGroup();
                List<SqlColumn> columns = new List<SqlColumn>();
                // GetGroupModel fails the row on the first cell that does not parse. Validation
                // problems are only recorded in LocalStatus.
                result = GetGroupModel(package, out modelGroup, out columns);
                //处理行结果
                if (!result.Result)
                {
                    return result;
                }
                //获取组名哈希值 组名
                long rowTag = BTag.GetTag(modelGroup.GroupName);
                //针对查询的列，添加导入时被编辑的列
                List<SqlColumn> columnSource = new List<SqlColumn>();
                // Unlike the plan query, the lookup is scoped to the plan id, so the same group
                // name under two plans is two separate groups.
                columnSource.AddRange(columns);
                columnSource.AddRange(CsvImportHelper.GroupExistColumns);
                var exist = BGroup.GetDataByName(TableIndex, planModel.PlanId, rowTag, columnSource);
                //不存在组 走组新增
                if (exist == null)
                {
                    //导入配置判断是否新增
                    if (Result.Setting.ImportOpt == ImportOperat.Insert || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //统一无词类型判断
                        if (Result.Setting.NoWord1Opt == NoWordOperat.Ignore)

                        {
                            // With Ignore, a new group drops the file's negative lists, mirroring
                            // the plan handling.
                            modelGroup.NegativeWords = null;
                            modelGroup.NegativeCount = 0;
                            modelGroup.ExactNegativeWords = null;
                            modelGroup.ExactNegatieCount = 0;
                        }
                        //沙箱验证缺少的手动去验证
                        if (package.Package.Find(O => O.Column.Name == GroupEditor.MaxPrice.Name) == null)
                        {
                            // A missing MaxPrice field is appended empty, while the validation for
                            // a new group below uses the fixed mColumnsGroup list.
                            ImportDataModel importModel = new ImportDataModel() { Column = GroupEditor.MaxPrice };
                            package.Package.Add(importModel);
                        }
                        List<ValidResult> validResult = GroupValid.CsvImportValid(modelGroup, CsvHelpCommon.mColumnsGroup, AccId);
                        modelGroup.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //新增并返回
                        result = GroupInsert(modelGroup, rowTag, package, planModel);
                        return result;
                    }
                }
                //组存在 走组修改
                else
                {
                    // The existing group's ids are set and the model cached before ImportOpt is
                    // checked. Keyword and idea rows under it can resolve even when updates are
                    // disabled.
                    modelGroup.PlanId = planModel.PlanId;
                    modelGroup.GroupId = (long)exist.Value[GroupEditor.GroupId];
                    Update(planModel.PlanName, modelGroup.GroupName, modelGroup);
                    //导入配置判断是否修改
                    if (Result.Setting.ImportOpt == ImportOperat.Update || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        List<ValidResult> validResult;
                        //统一无词类型判断
                        switch (Result.Setting.NoWord1Opt)
                        {
                            // Ignore keeps the stored lists and counts; Sum merges stored and
                            // imported lists with their merged counts. Any other option replaces
                            // the stored lists with the imported ones.
                            case NoWordOperat.Ignore:
                                modelGroup.NegativeWords = (string)exist.Value[GroupEditor.NegativeWords];
                                modelGroup.ExactNegativeWords = (string)exist.Value[GroupEditor.ExactNegativeWords];
                                modelGroup.NegativeCount = (int)exist.Value[GroupEditor.NegativeWordsCount];
                                modelGroup.ExactNegatieCount = (int)exist.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int sumsize;
                                modelGroup.NegativeWords = CsvImportHelper.SumNegativeWords((string)exist.Value[GroupEditor.NegativeWords], modelGroup.NegativeWords, out sumsize);
                                modelGroup.NegativeCount = sumsize;
                                int sizeExact;
                                modelGroup.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)exist.Value[GroupEditor.ExactNegativeWords], modelGroup.ExactNegativeWords, out sizeExact);
                                modelGroup.ExactNegatieCount = sizeExact;
                                break;
                        }
                        //沙箱验证表格组缺少的手动去验证
                        validResult = GroupValid.CsvImportValid(modelGroup, package.Package, AccId);
                        modelGroup.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //修改并返回
                        result = GroupUpdate(modelGroup, exist.Value, package, planModel);
                        return result;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {

                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 获取组的Model
        /// </summary>
        /// <param name="package">包</param>
        /// <param name="groupModel">组</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private ImportResult GetGroupModel(ImportPackageModel package, out MGroup groupModel, out List<SqlColumn> columns)
        {
            // Converts one group package into an MGroup, with the same rules as GetPlanModel. A
            // parse failure ends the row at once, while validation problems go into LocalStatus.
            ImportResult result = new ImportResult();
            result.Result = true;
            groupModel = new MGroup();
            columns = new List<SqlColumn>();
            List<ValidResult> validResults = new List<ValidResult>();
            try
            {
                //按照文件头描述导入,
                foreach (var csvHead in package.Package)
                {
                    ValidResult valid = null;
                    columns.Add(csvHead.Column);
                    switch (csvHead.Column.Name.ToLower())
                    {
                        //组名 头不为空
                        case "adgroupname":
                            // The name cell passes through HeadIsEmpty and the result is written
                            // back into the package field before it is stored and validated.
                            csvHead.Data = CsvImportHelper.HeadIsEmpty(csvHead.Data);
                            groupModel.GroupName = csvHead.Data;
                            valid = GroupValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            break;
                        case "adgroupstatus":
                            if (CsvHelpSogou.TryParsePause(csvHead.Data, out EPause tmpPause))
                            {
                                groupModel.Pause = tmpPause;

                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "adgroupmaxprice":
                            if (CsvHelpSogou.TryParseDouble(csvHead.Data, out double tmpMoney))
                            {
                                groupModel.MaxPrice = tmpMoney;
                                // The price is stored as the parsed number but validated on the
                                // original cell text.
                                valid = GroupValid.ValidColumn(csvHead.Column.Column, csvHead.Data);

                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "adgroupflag":
                            if (CsvHelpSogou.TryParseStringList(csvHead.Data, out string tmpNeg))
                            {
                                groupModel.NegativeWords = tmpNeg;
                                groupModel.NegativeCount = CsvHelpSogou.GetListCount(tmpNeg);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "adgroupexactflag":
                            if (CsvHelpSogou.TryParseStringList(csvHead.Data, out string tmpExactNeg))
                            {
                                groupModel.ExactNegativeWords = tmpExactNeg;
                                groupModel.ExactNegatieCount = CsvHelpSogou.GetListCount(tmpExactNeg);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        default:
                            break;

                    }
                    if (valid != null)
                    {
                        validResults.Add(valid);
                    }
                }
                // Negative and exact lists are validated together, and only when at least one is
                // non-empty.
                if (!string.IsNullOrEmpty(groupModel.NegativeWords) || !string.IsNullOrEmpty(groupModel.ExactNegativeWords))
                {
                    //否定词
                    ValidResult validNeg = GroupValid.ValidColumn(GroupEditor.NegativeWords, groupModel.NegativeWords, groupModel.ExactNegativeWords, AccId);
                    if (validNeg != null)
                    {
                        validResults.Add(validNeg);
                    }
                }
                if (validResults.Count > 0)
                {
                    groupModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));
                }
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 更新组数据
        /// </summary>
        /// <param name="groupModel">组数据</param>
        /// <param name="dbModel">已经有的组数据</param>
        /// <param name="package">包</param>
        /// <param name="planModel">所属计划</param>
        /// <returns></returns>
        private ImportResult GroupUpdate(MGroup groupModel, DataReaderItem dbModel, ImportPackageModel package, MPlan planModel)
        {
            // Builds the update for an existing group in the same way as PlanUpdate, except that
            // the tag record also carries the plan id.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // 设置待更新状态、Tag
                groupModel.Tag = ETagType.Update;
                //计划内容 编辑需要从数据库拿到主键 复杂情况未云端生成回显到表格 主键映射必须要有
                groupModel.PlanId = planModel.PlanId;
                // The ids come from the resolved plan and the stored row, and the cache entry
                // under the plan name is refreshed with this model.
                groupModel.GroupId = (long)dbModel[GroupEditor.GroupId];
                //加入缓存
                Update(planModel.PlanName, groupModel.GroupName, groupModel);
                //上一步没有值覆盖传进来的
                string localStatus = CsvImportHelper.GetLocalError((string)dbModel[GroupEditor.LocalStatus], groupModel.LocalStatus, package.Package);

                // 获取待修改字段和值的对应列表
                ParameterArray modifiedParameters = GetGroupModified(groupModel, package, dbModel);
                //contiansErrors判断是否已经存在错误,已经存在直接不处理
                if (!CsvImportHelper.CheckErrors((string)dbModel[GroupEditor.LocalStatus], localStatus))
                {
                    // The status column is written only when CheckErrors, given the stored and
                    // merged status, returns false.
                    modifiedParameters.Add(GroupEditor.LocalStatus, localStatus);
                }
                if (modifiedParameters == null || modifiedParameters.Count == 0)
                {
                    return result;
                }
                List<Command> commands = new List<Command>();
                //组修改
                Command command = GroupEditor.Update(modifiedParameters.ToArray(), GroupEditor.GroupId == (string)dbModel[GroupEditor.GroupId]);
                // The tag record is added only when the stored Tag is None, so a group already
                // tagged keeps a single record.
                commands.Add(command);
                //修改操作主表log
                if ((int)dbModel[GroupEditor.Tag] == (int)ETagType.None)
                {
                    //修改操作记录表
                    var tagCommand = BGroupEditor.InsertTagCommand((long)dbModel[GroupEditor.GroupId], planModel.PlanId, ETagType.Update, localStatus);
                    commands.Add(tagCommand);
                }
                //提交
                Add(commands);
                return result;

            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 插入组数据
        /// </summary>
        /// <param name="groupModel">数据</param>
        /// <param name="rowTag">标签</param>
        /// <param name="package">包</param>
        /// <param name="planModel">所属计划</param>
        /// <returns></returns>
        private ImportResult GroupInsert(MGroup groupModel, long rowTag, ImportPackageModel package, MPlan planModel)
        {
            // The result starts as failed and becomes successful only after Add returns, so a
            // thrown flush leaves it failed with a line-numbered message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                // 生成待新增ID
                long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(AccId, ELocalMateriayType.Group);
                groupModel.GroupId = id;
                // 设置待新增状态、Tag
                groupModel.Tag = ETagType.Add;
                groupModel.PlanId = planModel.PlanId;
                //加入缓存
                Update(planModel.PlanName, groupModel.GroupName, groupModel);
                // Records the plan id, not the new group id. The plan's groups are re-marked once
                // at the end, however many groups were added under it.
                RepeatGroupTag[groupModel.PlanId] = groupModel.PlanId;
                //提交操作主表
                List<Command> commands = new List<Command>();
                // A null status defaults to Enable. Repeat stores the name hash that ImportGroup
                // passes to BGroup.GetDataByName.
                Command command = GroupEditor.Insert(
                   GroupEditor.GroupId == id,
                   GroupEditor.GroupName == groupModel.GroupName,
                   GroupEditor.Pause == (short)(groupModel.Pause == null ? EPause.Enable : groupModel.Pause),
                   GroupEditor.MaxPrice == groupModel.MaxPrice,
                   GroupEditor.NegativeWords == groupModel.NegativeWords,
                   GroupEditor.NegativeWordsCount == groupModel.NegativeCount,
                   GroupEditor.ExactNegativeWords == groupModel.ExactNegativeWords,
                   GroupEditor.ExactNegativeWordsCount == groupModel.ExactNegatieCount,
                   GroupEditor.Tag == (int)ETagType.Add,
                   GroupEditor.Repeat == rowTag,
                   GroupEditor.LocalStatus == groupModel.LocalStatus,
                   GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group)
                   );
                commands.Add(command);

                //修改关系表
                var planRelationcommand = BGroupList.InsertCommand(id, planModel.PlanId, groupModel.GroupName);
                commands.Add(planRelationcommand);
                //修改操作记录表
                var tagCommand = BGroupEditor.InsertTagCommand(id, planModel.PlanId, ETagType.Add, groupModel.LocalStatus);
                commands.Add(tagCommand);
                //通用修改
                AddMaterialID.SetUUID(AccId);
                Add(commands);
                result.Result = true;
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        ///获取组值比对参数
        /// </summary>
        /// <param name="groupModel">修改值</param>
        /// <param name="package">新增值</param>
        /// <param name="dbModel">旧数据</param>
        /// <returns></returns>
        private ParameterArray GetGroupModified(MGroup groupModel, ImportPackageModel package, DataReaderItem dbModel)
        {
            // Returns the changed column/value pairs for a group, following GetPlanModified.
            // Negative lists are written together with their counts.
            ParameterArray modifiedParameters = new ParameterArray();
            foreach (var pack in package.Package)
            {
                object modelValue = null;
                switch (pack.Column.Name.ToLower())
                {
                    case "adgroupname": modelValue = CsvImportHelper.CheckParameter(pack.Column, groupModel.GroupName, dbModel[pack.Column]); break;
                    // Pause.Value is reached only when the row had a status column, which
                    // GetGroupModel must then have parsed.
                    case "adgroupstatus": modelValue = CsvImportHelper.CheckParameter(pack.Column, (int)groupModel.Pause.Value, dbModel[pack.Column]); break;
                    case "adgroupmaxprice": modelValue = CsvImportHelper.CheckParameter(pack.Column, groupModel.MaxPrice, dbModel[pack.Column]); break;
                    case "adgroupflag":
                        if (CsvImportHelper.CheckParameter(pack.Column, groupModel.NegativeWords, dbModel[pack.Column]) != null)
                        {
                            modifiedParameters.Add(pack.Column.Column, groupModel.NegativeWords);
                            modifiedParameters.Add(GroupEditor.NegativeWordsCount, groupModel.NegativeCount);
                        }
                        break;
                    case "adgroupexactflag":
                        if (CsvImportHelper.CheckParameter(pack.Column, groupModel.ExactNegativeWords, dbModel[pack.Column]) != null)
                        {
                            modifiedParameters.Add(pack.Column.Column, groupModel.ExactNegativeWords);
                            modifiedParameters.Add(GroupEditor.ExactNegativeWordsCount, groupModel.ExactNegatieCount);
                        }
                        break;
                    default: modelValue = null; break;
                }
                if (modelValue != null)
                {
                    BTag.AddPara(pack.Column.Column, modelValue, ref modifiedParameters);
                }
            }
            // A change on a row with Tag None also sets Tag to Update.
            if (modifiedParameters.Count > 0 && (int)dbModel[GroupEditor.Tag] == (int)ETagType.None)
            {
                modifiedParameters.Add(GroupEditor.Tag, (int)ETagType.Update);
            }
            return modifiedParameters;
        }
        /// <summary>
        /// 导入词
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportKeyword(ImportPackageModel package)
        {
            // Worker handler for one keyword package. It resolves the group from the cache, builds
            // the keyword, adjusts its URLs, then inserts or updates according to ImportOpt.
            // Keywords are not cached because nothing looks them up later.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // The group is found by the package's plan and group names. A group missing from
                // the cache makes the row succeed without changes.
                MGroup groupModel = GetGroupModelByName(package.ParentPlanName, package.ParentGroupName);
                if (package.Package == null || package.Package.Count == 0 || groupModel == null)
                {
                    return result;
                }
                //创建词对象
                MKeyword keywordModel = new MKeyword();
                List<SqlColumn> columns = new List<SqlColumn>();

                // Parsing happens first, but its result is checked only after the URL adjustments
                // below, which work on a model that may be partly filled.
                result = GetKeyWordModel(package, out keywordModel, out columns);
                Auth auth = AuthHelper.GetAuth(AccId);
                // GetDelNewUrl is applied to both URLs. When data linking is open for the
                // account's auth and ParameterOpt is Yes, the configured mobile and PC parameters
                // are then appended.
                keywordModel.VisitUrl = CsvImportHelper.GetDelNewUrl(keywordModel.VisitUrl);
                keywordModel.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(keywordModel.MobileVisitUrl);
                //获取是否拼接参数，数据监测是否开启
                if (TrackReport.IsOpenDataLink(auth) && Result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    keywordModel.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(keywordModel.MobileVisitUrl, DefaultValueConfig.mMPara);
                    keywordModel.VisitUrl = CsvImportHelper.GetAddPerUrl(keywordModel.VisitUrl, DefaultValueConfig.mPCPara);
                }
                if (!result.Result)
                {
                    return result;
                }
                // Keywords are matched within their group by the hash of the trimmed keyword text.
                long rowTag = BTag.GetTag(keywordModel.Keyword);
                //针对查询的列，添加导入时被编辑的列
                List<SqlColumn> columnSource = new List<SqlColumn>();
                columnSource.AddRange(columns);
                columnSource.AddRange(CsvImportHelper.KeywordExistColumns);
                // The query fetches the row's columns plus the fixed keyword existence columns.
                // That includes PriceType, which GetKeyWordModel adds to the column list whenever
                // a price is present.
                DataReaderItem? exist = BKeyword.IsExistsKeyword(TableIndex, groupModel.GroupId, rowTag, columnSource);
                //不存在词 走新增
                if (exist == null)
                {
                    //导入配置判断是否新增
                    if (Result.Setting.ImportOpt == ImportOperat.Insert || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //沙箱验证缺少的手动去验证
                        List<ValidResult> validResult = KeywordValid.CsvImportValid(keywordModel, CsvHelpCommon.mColumnKeyword, AccId);
                        // A new keyword is validated against the fixed mColumnKeyword list and its
                        // status replaced with the result.
                        keywordModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //新增并返回
                        result = KeywordInsert(keywordModel, rowTag, package, groupModel);
                        return result;
                    }
                }
                else
                {
                    //导入配置判断是否修改
                    if (Result.Setting.ImportOpt == ImportOperat.Update || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //沙箱验证表格关键词缺少的手动去验证
                        List<ValidResult> validResult = KeywordValid.CsvImportValid(keywordModel, package.Package, AccId);
                        // An existing keyword is validated against its present fields and then
                        // updated.
                        keywordModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //修改并返回
                        result = KeywordUpdate(keywordModel, exist.Value, package, groupModel);
                        return result;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 获取关键词的Model
        /// </summary>
        /// <param name="package">包</param>
        /// <param name="keywordModel">关键词</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private ImportResult GetKeyWordModel(ImportPackageModel package, out MKeyword keywordModel, out List<SqlColumn> columns)
        {
            // Converts one keyword package into an MKeyword, with the same failure rules as the
            // plan and group builders. URL cells are normalized by HttpCheck.
            ImportResult result = new ImportResult();
            result.Result = true;
            keywordModel = new MKeyword();
            columns = new List<SqlColumn>();
            List<ValidResult> validResults = new List<ValidResult>();
            try
            {
                //按照文件头描述导入,
                foreach (var csvHead in package.Package)
                {
                    ValidResult valid = null;
                    columns.Add(csvHead.Column);
                    switch (csvHead.Column.Name.ToLower())
                    {
                        //关键词 头不为空
                        case "keyword":
                            // The stored keyword is trimmed while validation runs on the untrimmed
                            // cell. The trimmed text is the one hashed for lookup.
                            csvHead.Data = CsvImportHelper.HeadIsEmpty(csvHead.Data);
                            keywordModel.Keyword = csvHead.Data.Trim();
                            valid = Prilarix.Editor.SogouSEM.Valid.KeywordValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            break;
                        case "keywordstatus":
                            if (CsvHelpSogou.TryParsePause(csvHead.Data, out EPause tmpPause))
                            {
                                keywordModel.Pause = tmpPause;

                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "keywordprice":
                            // A price cell yields both price and price type. Adding the PriceType
                            // column here makes the existence query fetch it, so
                            // GetKeywordModified can compare it.
                            columns.Add(KeywordEditor.PriceType);
                            if (CsvHelpSogou.TryParsePrice(csvHead.Data, out double tmpMoney, out EPriceType tmpPriceType))
                            {
                                keywordModel.Price = tmpMoney;
                                keywordModel.PriceType = tmpPriceType;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "keywordmatchtype":
                            if (CsvHelpSogou.TryParseMatchType(csvHead.Data, out int tmpMatch))
                            {
                                keywordModel.MatchType = tmpMatch;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "keywordvisiturl":
                            string tmpUrl = csvHead.Data;
                            // HttpCheck adjusts the URL by reference before it is stored; the
                            // mobile URL below gets the same treatment.
                            CsvImportHelper.HttpCheck(ref tmpUrl);
                            keywordModel.VisitUrl = tmpUrl;
                            break;
                        case "keywordmobilevisiturl":
                            string tmpMobliUrl = csvHead.Data;
                            CsvImportHelper.HttpCheck(ref tmpMobliUrl);
                            keywordModel.MobileVisitUrl = tmpMobliUrl;
                            break;
                        default:
                            break;

                    }
                    if (valid != null)
                    {
                        validResults.Add(valid);
                    }
                }
                if (validResults.Count > 0)
                {
                    keywordModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));
                }
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 更新关键词
        /// </summary>
        /// <param name="keywordModel">关键词</param>
        /// <param name="dbModel">关键词DB信息</param>
        /// <param name="package">包</param>
        /// <param name="groupModel">所属组</param>
        /// <returns></returns>
        private ImportResult KeywordUpdate(MKeyword keywordModel, DataReaderItem dbModel, ImportPackageModel package, MGroup groupModel)
        {
            // Updates an existing keyword from the merged status and the field comparison. No
            // cache entry is involved.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //上一步没有值覆盖传进来的
                string localStatus = CsvImportHelper.GetLocalError((string)dbModel[KeywordEditor.LocalStatus], keywordModel.LocalStatus, package.Package);
                // 获取待修改字段和值的对应列表
                ParameterArray modifiedParameters = GetKeywordModified(keywordModel, package, dbModel);
                //contiansErrors判断是否已经存在错误,已经存在直接不处理
                if (!CsvImportHelper.CheckErrors((string)dbModel[KeywordEditor.LocalStatus], localStatus))
                {
                    // The status column is written only when CheckErrors returns false for the
                    // stored and merged status.
                    modifiedParameters.Add(KeywordEditor.LocalStatus, localStatus);
                }
                if (modifiedParameters == null || modifiedParameters.Count == 0)
                {
                    return result;
                }
                List<Command> commands = new List<Command>();
                //关键词修改
                Command command = KeywordEditor.Update(modifiedParameters.ToArray(), KeywordEditor.KeywordId == (string)dbModel[KeywordEditor.KeywordId]);
                // A tag record carrying plan and group ids is added only when the stored Tag is
                // None.
                commands.Add(command);
                //修改操作主表
                if ((int)dbModel[KeywordEditor.Tag] == (int)ETagType.None)
                {
                    //修改操作记录表
                    var tagCommand = BKeywordEditor.InsertTagCommand((long)dbModel[KeywordEditor.KeywordId], groupModel.PlanId, groupModel.GroupId, ETagType.Update, localStatus);
                    commands.Add(tagCommand);
                }
                //提交
                Add(commands);
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 新增关键词
        /// </summary>
        /// <param name="keywordModel">关键词</param>
        /// <param name="rowTag">标签</param>
        /// <param name="package">包</param>
        /// <param name="groupModel">所属组</param>
        /// <returns></returns>
        private ImportResult KeywordInsert(MKeyword keywordModel, long rowTag, ImportPackageModel package, MGroup groupModel)
        {
            // Inserts a new keyword with a pending id, together with its relation row and Add tag
            // record.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // 生成待新增ID
                long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(AccId, ELocalMateriayType.Keyword);
                // Records the group id, so the group's keywords are re-marked once after the final
                // flush.
                RepeatKeywordTag[groupModel.GroupId] = groupModel.GroupId;
                //提交操作主表
                List<Command> commands = new List<Command>();
                // New keywords start with both quality fields at 5, and MatchType defaults to 1
                // when the row gave none. Repeat stores the keyword hash used by IsExistsKeyword.
                Command command = KeywordEditor.Insert(//编辑
                   KeywordEditor.KeywordId == id,
                   KeywordEditor.Keyword == keywordModel.Keyword,
                   KeywordEditor.Pause == (short)keywordModel.Pause,
                   KeywordEditor.Price == keywordModel.Price,
                   KeywordEditor.PriceType == (int)keywordModel.PriceType,
                   KeywordEditor.MatchType == (keywordModel.MatchType == null ? 1 : (int)keywordModel.MatchType),
                   KeywordEditor.PcDestinationUrl == keywordModel.VisitUrl,
                   KeywordEditor.MobileDestinationUrl == keywordModel.MobileVisitUrl,
                   KeywordEditor.PcQuality == 5,
                   KeywordEditor.MobileQuality == 5,
                   KeywordEditor.Tag == (int)ETagType.Add,
                   KeywordEditor.Repeat == rowTag,
                   KeywordEditor.LocalStatus == keywordModel.LocalStatus,
                   KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword)
                   );
                commands.Add(command);

                //修改关系表
                var groupRelationcommand = BKeywordList.InsertCommand(id, groupModel.GroupId, groupModel.PlanId, keywordModel.Keyword);
                commands.Add(groupRelationcommand);
                //修改操作记录表
                var tagCommand = BKeywordEditor.InsertTagCommand(id, groupModel.PlanId, groupModel.GroupId, ETagType.Add, keywordModel.LocalStatus);
                commands.Add(tagCommand);
                AddMaterialID.SetUUID(AccId);
                //通用修改
                Add(commands);
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        ///获取关键词值比对参数
        /// </summary>
        /// <param name="keywordModel">修改值</param>
        /// <param name="package">新增值</param>
        /// <param name="dbModel">旧数据</param>
        /// <returns></returns>
        private ParameterArray GetKeywordModified(MKeyword keywordModel, ImportPackageModel package, DataReaderItem dbModel)
        {
            // Returns the changed column/value pairs for a keyword; a change on a row with Tag
            // None also sets Tag to Update.
            ParameterArray modifiedParameters = new ParameterArray();
            foreach (var pack in package.Package)
            {
                object modelValue = null;
                switch (pack.Column.Name.ToLower())
                {
                    case "keyword": modelValue = CsvImportHelper.CheckParameter(pack.Column, keywordModel.Keyword, dbModel[pack.Column]); break;
                    case "keywordstatus": modelValue = CsvImportHelper.CheckParameter(pack.Column, (int)keywordModel.Pause, dbModel[pack.Column]); break;
                    case "keywordprice":
                        // One price cell can change two columns. The price goes through the shared
                        // AddPara path, and the price type is compared and added directly.
                        modelValue = CsvImportHelper.CheckParameter(pack.Column, keywordModel.Price, dbModel[pack.Column]);
                        if (CsvImportHelper.CheckParameter(KeywordEditor.PriceType, keywordModel.PriceType, dbModel[KeywordEditor.PriceType]) != null)
                        {
                            modifiedParameters.Add(KeywordEditor.PriceType, (int)keywordModel.PriceType);
                        }
                        break;
                    case "keywordmatchtype": modelValue = CsvImportHelper.CheckParameter(pack.Column, keywordModel.MatchType, dbModel[pack.Column]); break;
                    case "keywordvisiturl": modelValue = CsvImportHelper.CheckParameter(pack.Column, keywordModel.VisitUrl, dbModel[pack.Column]); break;
                    case "keywordmobilevisiturl": modelValue = CsvImportHelper.CheckParameter(pack.Column, keywordModel.MobileVisitUrl, dbModel[pack.Column]); break;
                    default: modelValue = null; break;
                }
                if (modelValue != null)
                {
                    BTag.AddPara(pack.Column.Column, modelValue, ref modifiedParameters);
                }
            }
            if (modifiedParameters.Count > 0 && (int)dbModel[KeywordEditor.Tag] == (int)ETagType.None)
            {
                modifiedParameters.Add(KeywordEditor.Tag, (int)ETagType.Update);
            }
            return modifiedParameters;
        }
        /// <summary>
        /// 导入创意
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportIdea(ImportPackageModel package)
        {
            // Worker handler for one idea package. Unlike the other handlers, its result starts as
            // failed, so an empty package or a missing group returns a failure that the worker
            // logs.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                MGroup groupModel = GetGroupModelByName(package.ParentPlanName, package.ParentGroupName);
                // The group comes from the cache by plan and group names, as for keywords.
                if (package.Package == null || package.Package.Count == 0 || groupModel == null)
                {
                    return result;
                }
                //创建创意对象
                MIdea ideaModel = new MIdea();
                List<SqlColumn> columns = new List<SqlColumn>();

                result = GetIdeaModel(package, out ideaModel, out columns);
                Auth auth = AuthHelper.GetAuth(AccId);
                // URL adjustment and optional parameter appending happen before the parse result
                // is checked, as in ImportKeyword.
                ideaModel.VisitUrl = CsvImportHelper.GetDelNewUrl(ideaModel.VisitUrl);
                ideaModel.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(ideaModel.MobileVisitUrl);
                //获取是否拼接参数，数据监测是否开启
                if (TrackReport.IsOpenDataLink(auth) && Result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    ideaModel.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(ideaModel.MobileVisitUrl, DefaultValueConfig.mMPara);
                    ideaModel.VisitUrl = CsvImportHelper.GetAddPerUrl(ideaModel.VisitUrl, DefaultValueConfig.mPCPara);
                }
                if (!result.Result)
                {
                    return result;
                }
                // Ideas have no name, so their identity is the hash of title, first description
                // and second description joined together. Example: title Sale with descriptions
                // Now and Open hashes SaleNowOpen. When Desc2Opt is not Reserve, Desc2 stays unset
                // and adds nothing to the joined text.
                long rowTag = BTag.GetTag(ideaModel.IdeaTitle + ideaModel.Desc1 + ideaModel.Desc2);
                //新增的组下不查询已有创意
                DataReaderItem? exist = null;
                // For a group added in this import (Tag Add), the database lookup is skipped, so
                // each idea row under it goes to the insert branch.
                if (groupModel.Tag != ETagType.Add)
                {
                    List<SqlColumn> columnSource = new List<SqlColumn>();
                    columnSource.AddRange(columns);
                    columnSource.AddRange(CsvImportHelper.IdeaExistColumns);
                    exist = BIdea.GetRepeatItem(TableIndex, groupModel.GroupId, rowTag, columnSource);
                }
                //不存在创意 走创意新增
                if (exist == null)
                {
                    //导入配置判断是否新增
                    if (Result.Setting.ImportOpt == ImportOperat.Insert || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //沙箱验证缺少的手动去验证
                        List<ValidResult> validResult = IdeaValid.CsvImportValid(ideaModel, CsvHelpCommon.mColumnIdea, AccId);
                        // A new idea is validated against the fixed mColumnIdea list and its
                        // status replaced with the result.
                        ideaModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //新增并返回
                        result = IdeaInsert(ideaModel, rowTag, package, groupModel);
                        return result;
                    }
                }
                else
                {
                    //导入配置判断是否修改
                    if (Result.Setting.ImportOpt == ImportOperat.Update || Result.Setting.ImportOpt == ImportOperat.AddOrUpdate)
                    {
                        //沙箱验证表格创意缺少的手动去验证
                        List<ValidResult> validResult = IdeaValid.CsvImportValid(ideaModel, package.Package, AccId);
                        // An existing idea is validated against its present fields and updated
                        // through IdeaUpdate.
                        ideaModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResult));
                        //修改并返回
                        result = IdeaUpdate(ideaModel, exist.Value, package, groupModel);
                        return result;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 获取创意的Model
        /// </summary>
        /// <param name="package">包</param>
        /// <param name="ideaModel">创意Model</param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private ImportResult GetIdeaModel(ImportPackageModel package, out MIdea ideaModel, out List<SqlColumn> columns)
        {
            // Converts one idea package into an MIdea. Texts get one leading backslash removed and
            // URLs are normalized by HttpCheck, while a status cell that fails to parse fails the
            // row.
            ImportResult result = new ImportResult();
            result.Result = true;
            ideaModel = new MIdea();
            columns = new List<SqlColumn>();
            List<ValidResult> validResults = new List<ValidResult>();
            try
            {
                //按照文件头描述导入,
                foreach (var csvHead in package.Package)
                {
                    columns.Add(csvHead.Column);
                    switch (csvHead.Column.Name.ToLower())
                    {
                        //标题
                        case "creativetitle":
                            // One leading backslash is removed from the title, and the package
                            // field is changed as well. Example: \Sale becomes Sale. The
                            // descriptions get the same treatment.
                            if (csvHead.Data.StartsWith("\\"))
                            {
                                csvHead.Data = csvHead.Data.Remove(0, 1);
                            }
                            ideaModel.IdeaTitle = csvHead.Data;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            break;
                        //描述1
                        case "description1":
                            if (csvHead.Data.StartsWith("\\"))
                            {
                                csvHead.Data = csvHead.Data.Remove(0, 1);
                            }
                            ideaModel.Desc1 = csvHead.Data;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            break;
                        //描述2
                        case "description2":
                            //强制替换
                            if (Result.Setting.Desc2Opt == Desc2Operat.Reserve)
                            {
                                // Description2 is read only when Desc2Opt is Reserve. Otherwise
                                // the column is ignored here and in GetIdeaModified, so the stored
                                // value is not touched.
                                if (csvHead.Data.StartsWith("\\"))
                                {
                                    csvHead.Data = csvHead.Data.Remove(0, 1);
                                }
                                ideaModel.Desc2 = csvHead.Data;
                                Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data);
                            }
                            break;
                        case "creativepriority":
                            // The priority column is parsed as a pause state; an unparsable cell
                            // fails the row.
                            if (CsvHelpSogou.TryParsePause(csvHead.Data, out EPause tmpPause))
                            {
                                ideaModel.Pause = tmpPause;

                            }
                            else
                            {
                                result.Result = false;
                                result.Message = csvHead.Column.Title + "数据格式错误";
                                return result;
                            }
                            break;
                        case "visiturl":
                            string tmpUrl = csvHead.Data;
                            // The destination URL is normalized by reference before it is stored,
                            // while the validation call below receives the original cell text.
                            CsvImportHelper.HttpCheck(ref tmpUrl);
                            ideaModel.VisitUrl = tmpUrl;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data, AccId);
                            break;
                        case "showurl":
                            ideaModel.ShowUrl = csvHead.Data;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data, AccId);
                            break;
                        case "mobilevisiturl":
                            string tmpMoblieUrl = csvHead.Data;
                            CsvImportHelper.HttpCheck(ref tmpMoblieUrl);
                            ideaModel.MobileVisitUrl = tmpMoblieUrl;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data, AccId);
                            break;
                        case "mobileshowurl":
                            ideaModel.MobileShowUrl = csvHead.Data;
                            Prilarix.Editor.SogouSEM.Valid.IdeaValid.ValidColumn(csvHead.Column.Column, csvHead.Data, AccId);
                            break;
                        default:
                            break;

                    }

                }
                if (validResults.Count > 0)
                {
                    ideaModel.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));
                }
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 更新创意
        /// </summary>
        /// <param name="creativeModel">创意</param>
        /// <param name="dbModel">数据库创意信息</param>
        /// <param name="package">包</param>
        /// <param name="groupModel">创意组</param>
        /// <returns></returns>
        private ImportResult IdeaUpdate(MIdea creativeModel, DataReaderItem dbModel, ImportPackageModel package, MGroup groupModel)
        {
            // Updates an existing idea from the merged status and the field comparison, with the
            // same tag rule as the other updates.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //上一步没有值覆盖传进来的
                string localStatus = CsvImportHelper.GetLocalError((string)dbModel[IdeaEditor.LocalStatus], creativeModel.LocalStatus, package.Package);
                // 获取待修改字段和值的对应列表
                ParameterArray modifiedParameters = GetIdeaModified(creativeModel, package, dbModel);
                //contiansErrors判断是否已经存在错误,已经存在直接不处理
                if (!CsvImportHelper.CheckErrors((string)dbModel[IdeaEditor.LocalStatus], localStatus))
                {
                    // The status column is written only when CheckErrors returns false for the
                    // stored and merged status.
                    modifiedParameters.Add(IdeaEditor.LocalStatus, localStatus);
                }
                if (modifiedParameters == null || modifiedParameters.Count == 0)
                {
                    return result;
                }
                List<Command> commands = new List<Command>();
                //创意修改
                Command command = IdeaEditor.Update(modifiedParameters.ToArray(), IdeaEditor.IdeaId == (string)dbModel[IdeaEditor.IdeaId]);
                commands.Add(command);
                //修改操作主表
                if ((int)dbModel[IdeaEditor.Tag] == (int)ETagType.None)
                {
                    //修改操作记录表
                    var tagCommand = BIdeaEditor.InsertTagCommand((long)dbModel[IdeaEditor.IdeaId], groupModel.PlanId, groupModel.GroupId, ETagType.Update, localStatus);
                    commands.Add(tagCommand);
                }
                //提交
                Add(commands);
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 新增创意
        /// </summary>
        /// <param name="creativeModel">创意Model</param>
        /// <param name="rowTag">行Tag</param>
        /// <param name="package">包</param>
        /// <param name="groupModel">创意组</param>
        /// <returns></returns>
        private ImportResult IdeaInsert(MIdea creativeModel, long rowTag, ImportPackageModel package, MGroup groupModel)
        {
            // Inserts a new idea with a pending id and buffers three commands through Add: the
            // editor row, a list row holding its texts, and the Add tag record.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                // Records the group id, so the group's ideas are re-marked once after the final
                // flush.
                RepeatIdeaTag[groupModel.GroupId] = groupModel.GroupId;
                //提交操作主表
                List<Command> commands = new List<Command>();
                // Repeat stores the hash of the joined texts, the same key that ImportIdea passes
                // to GetRepeatItem.
                var commandInc = IdeaEditor.Insert(//编辑
                   IdeaEditor.IdeaId == id,
                   IdeaEditor.Title == creativeModel.IdeaTitle,
                   IdeaEditor.Description1 == creativeModel.Desc1,
                   IdeaEditor.Description2 == creativeModel.Desc2,
                   IdeaEditor.Pause == (short)(int)creativeModel.Pause,
                   IdeaEditor.PcDestinationUrl == creativeModel.VisitUrl,
                   IdeaEditor.PcDisplayUrl == creativeModel.ShowUrl,
                   IdeaEditor.MobileDestinationUrl == creativeModel.MobileVisitUrl,
                   IdeaEditor.MobileDisplayUrl == creativeModel.MobileShowUrl,
                   IdeaEditor.Tag == (int)ETagType.Add,
                   IdeaEditor.Repeat == rowTag,
                   IdeaEditor.LocalStatus == creativeModel.LocalStatus,
                   IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                   );
                commands.Add(commandInc);
                // The list row repeats the title and both descriptions next to the group and plan
                // ids.
                var commandList = BIdeaList.InsertCommand(id, groupModel.GroupId, groupModel.PlanId, creativeModel.IdeaTitle, creativeModel.Desc1, creativeModel.Desc2, 0);
                commands.Add(commandList);
                //修改操作记录表
                var tagCommand = BIdeaEditor.InsertTagCommand(id, groupModel.PlanId, groupModel.GroupId, ETagType.Add, creativeModel.LocalStatus);
                commands.Add(tagCommand);
                AddMaterialID.SetUUID(AccId);
                //通用修改
                Add(commands);
                return result;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                result.Result = false;
                result.Message = TypeChange(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        ///获取创意值比对参数
        /// </summary>
        /// <param name="creativeModel">修改值</param>
        /// <param name="package">新增值</param>
        /// <param name="dbModel">旧数据</param>
        /// <returns></returns>
        private ParameterArray GetIdeaModified(MIdea creativeModel, ImportPackageModel package, DataReaderItem dbModel)
        {
            // Returns the changed column/value pairs for an idea; a change on a row with Tag None
            // also sets Tag to Update.
            ParameterArray modifiedParameters = new ParameterArray();
            foreach (var pack in package.Package)
            {
                object modelValue = null;
                switch (pack.Column.Name.ToLower())
                {
                    case "creativetitle": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.IdeaTitle, dbModel[pack.Column]); break;
                    case "description1": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.Desc1, dbModel[pack.Column]); break;
                    case "description2":
                        //强制替换
                        if (Result.Setting.Desc2Opt == Desc2Operat.Reserve)
                        {
                            // Compared only under Reserve, matching GetIdeaModel; otherwise Desc2
                            // is not read and modelValue stays null.
                            modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.Desc2, dbModel[pack.Column]);
                        }
                        break;
                    case "creativepriority": modelValue = CsvImportHelper.CheckParameter(pack.Column, (int)creativeModel.Pause, dbModel[pack.Column]); break;
                    case "visiturl": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.VisitUrl, dbModel[pack.Column]); break;
                    case "showurl": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.ShowUrl, dbModel[pack.Column]); break;
                    case "mobilevisiturl": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.MobileVisitUrl, dbModel[pack.Column]); break;
                    case "mobileshowurl": modelValue = CsvImportHelper.CheckParameter(pack.Column, creativeModel.MobileShowUrl, dbModel[pack.Column]); break;
                    default: modelValue = null; break;
                }
                if (modelValue != null)
                {
                    BTag.AddPara(pack.Column.Column, modelValue, ref modifiedParameters);
                }
            }
            if (modifiedParameters.Count > 0 && (int)dbModel[IdeaEditor.Tag] == (int)ETagType.None)
            {
                modifiedParameters.Add(IdeaEditor.Tag, (int)ETagType.Update);
            }
            return modifiedParameters;
        }

        #region 轻巧方法

        /// <summary>
        /// 写提示文本到控件
        /// </summary>
        private void t_Write(string msg, List<string> emargencys)
        {
            // Logs a message with the account name placed ahead of the row fields and raises the
            // Progress.Tag count. Both the reader thread and the worker call this, so the lock on
            // Progress keeps their log writes and count updates from interleaving.
            lock (Progress)
            {
                if (emargencys == null)
                {
                    emargencys = new List<string>();
                }
                emargencys.Insert(0, msg);
                emargencys.Insert(1, AccName);
                Progress.WriteLog(emargencys.ToArray());
                // Progress.Tag is read, incremented and written back inside the lock, giving a
                // running count of messages written through this method.
                int tag = MyConvert.ToInt(Progress.Tag);
                Interlocked.Increment(ref tag);
                Progress.Tag = tag;
            }
        }
        /// <summary>
        /// 加一进度
        /// </summary>
        private void UpgradeProcessValue()
        {
            // Reads the progress value, adds one and writes it back while holding the same
            // Progress lock that t_Write uses, since both threads advance progress.
            lock (Progress)
            {
                int val = MyConvert.ToInt(Progress.Value);
                Interlocked.Increment(ref val);
                Progress.SetValue(val);
            }
        }
        /// <summary>
        /// 释放最终导入CurrPackage
        /// </summary>
        private void AddToCon(ImportPackageModel package)
        {
            // Provides backpressure: while the queue holds more than QueueMaxCount items, the
            // caller sleeps 1 ms at a time until the worker drains it or the import is cancelled.
            if (ImportBlockingCollection != null)
            {
                if (ImportBlockingCollection.Count > AppConfig.QueueMaxCount)
                {
                    while (!Progress.IsCancel && ImportBlockingCollection.Count > AppConfig.QueueMaxCount)
                    {
                        Thread.Sleep(1);
                    }
                }
                // After a cancel, real packages are dropped, but a null package is still added.
                // The worker therefore still receives its end marker.
                if (Progress.IsCancel && package != null)
                {
                    return;
                }
                ImportBlockingCollection.Add(package);
            }
        }
        /// <summary>
        /// 获取当前行的物料
        /// </summary>
        /// <param name="csv">当前行</param>
        /// <returns></returns>
        private ELocalMateriayType GetCurrRowMaterial(CsvReader csv)
        {
            // Returns the most specific material whose name cell is filled, checked in the order
            // idea title, keyword, group, plan. An empty cell or the literal NONE counts as
            // unfilled. Example: a row with plan P, group G, keyword K and an empty title is a
            // Keyword row. A type whose name column was not selected is skipped, and any exception
            // gives NONE.
            ELocalMateriayType materailType;
            int column;
            string field;
            try
            {
                //创意标题
                materailType = ELocalMateriayType.Idea;
                // Both checks are needed: the type may have no selected columns at all, or have
                // columns but not its name column.
                if (rowHeadDicHead.ContainsKey(materailType) && rowHeadDicHead[materailType].ContainsKey(IdeaEditor.Title.Name))
                {
                    column = rowHeadDicHead[materailType][IdeaEditor.Title.Name].Index;
                    field = csv.GetField<string>(column);
                    if (!string.IsNullOrEmpty(field) && field != "NONE")
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                //关键词
                materailType = ELocalMateriayType.Keyword;
                if (rowHeadDicHead.ContainsKey(materailType) && rowHeadDicHead[materailType].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    column = rowHeadDicHead[materailType][KeywordEditor.Keyword.Name].Index;
                    string gfield = csv.GetField<string>(column);
                    if (!string.IsNullOrEmpty(gfield) && gfield != "NONE")
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                //组
                materailType = ELocalMateriayType.Group;
                if (rowHeadDicHead.ContainsKey(materailType) && rowHeadDicHead[materailType].ContainsKey(GroupEditor.GroupName.Name))
                {
                    column = rowHeadDicHead[materailType][GroupEditor.GroupName.Name].Index;
                    string gfield = csv.GetField<string>(column);
                    if (!string.IsNullOrEmpty(gfield) && gfield != "NONE")
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                //计划
                materailType = ELocalMateriayType.Plan;
                if (rowHeadDicHead.ContainsKey(materailType) && rowHeadDicHead[materailType].ContainsKey(PlanEditor.PlanName.Name))
                {
                    column = rowHeadDicHead[materailType][PlanEditor.PlanName.Name].Index;
                    string gfield = csv.GetField<string>(column);
                    if (!string.IsNullOrEmpty(gfield) && gfield != "NONE")
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                //当前行未有物料
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                McLog.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }
        /// <summary>
        /// 行错误信息
        /// </summary>
        /// <param name="line">行号</param>
        /// <param name="msg">信息</param>
        /// <returns></returns>
        private string TypeChange(int line, string msg)
        {
            // Every worker-side error message passes through this, so the log shows the data-row
            // number carried in the package's Line.
            return $"第{line}行:{msg}";
        }
        /// <summary>
        /// 插入计划model缓存
        /// </summary>
        /// <param name="name"></param>
        /// <param name="model"></param>
        private void Update(string name, MPlan model)
        {
            // Caches a plan under its name with one leading backslash removed, matching the
            // stripping in GetPlanModel, so lookups with either spelling hit the same entry. A
            // null name is not cached.
            if (name != null)
            {
                if (name.StartsWith("\\"))
                {
                    name = name.Remove(0, 1);
                }
                lock (CachePlanDic)
                {
                    CachePlanDic[name] = model;
                }
            }
        }
        /// <summary>
        /// 插入组model缓存
        /// </summary>
        /// <param name="name"></param>
        /// <param name="con"></param>
        /// <param name="model"></param>
        private void Update(string name, string con, MGroup model)
        {
            // The group cache has two levels, plan name then group name, with the inner dictionary
            // created on first use. Both names lose one leading backslash, and the entry is
            // skipped if either name is null.
            if (name != null && con != null)
            {
                if (name.StartsWith("\\"))
                {
                    name = name.Remove(0, 1);
                }
                if (con.StartsWith("\\"))
                {
                    con = con.Remove(0, 1);
                }
                lock (CacheGroupDic)
                {
                    if (!CacheGroupDic.ContainsKey(name))
                    {
                        CacheGroupDic[name] = new ConcurrentDictionary<string, MGroup>();
                    }
                    CacheGroupDic[name][con] = model;
                }
            }
        }
        /// <summary>
        /// 获取缓存计划
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private MPlan GetPlanModelByName(string name)
        {
            // A null name or an uncached plan returns null, which ImportGroup treats as nothing to
            // do.
            MPlan data = null;
            if (name != null)
            {
                if (name.StartsWith("\\"))
                {
                    name = name.Remove(0, 1);
                }
                lock (CachePlanDic)
                {
                    CachePlanDic.TryGetValue(name, out data);
                }
            }
            return data;
        }
        /// <summary>
        /// 获取缓存的组
        /// </summary>
        /// <param name="planName">计划名</param>
        /// <param name="conName">组名</param>
        /// <returns></returns>
        private MGroup GetGroupModelByName(string planName, string conName)
        {
            // An empty group name returns null without touching the cache; otherwise both names
            // are stripped like the stored keys before the two-level lookup.
            MGroup data = null;
            if (!string.IsNullOrEmpty(conName))
            {
                if (planName.StartsWith("\\"))
                {
                    planName = planName.Remove(0, 1);
                }
                if (conName.StartsWith("\\"))
                {
                    conName = conName.Remove(0, 1);
                }
                lock (CacheGroupDic)
                {
                    if (CacheGroupDic.ContainsKey(planName))
                    {
                        CacheGroupDic[planName].TryGetValue(conName, out data);
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// 重组关系集合和当前集合
        /// </summary>
        /// <param name="commands"></param>
        /// <returns></returns>
        private void Add(List<Command> commands)
        {
            // Buffers commands and executes the whole buffer once it reaches CommandMaxCount. Each
            // caller passes all commands for one material in a single list and the flush happens
            // inside the same lock, so a batch cannot split a material's editor, relation and tag
            // commands.
            try
            {
                lock ("Command")
                {
                    CommandList.AddRange(commands);
                    if (CommandList.Count >= AppConfig.CommandMaxCount)
                    {
                        // If ExecuteNonQuery reports fewer affected rows than commands, the buffer
                        // is logged as JSON. The buffer is cleared either way and the import
                        // continues.
                        if (Operation.ExecuteNonQuery(TableIndex, CommandList.ToArray()) < CommandList.Count)
                        {
                            McLog.Error("批量首次插入失败" + MyJson.SerializeObject(CommandList));
                        };
                        CommandList.Clear();
                    }
                }
            }
            catch (Exception ex)
            {

                McLog.Error("Csv插入异常", ex);
                // On an exception the buffer is emptied and the exception rethrown to the insert
                // or update method, which fails its row with the line number.
                CommandList.Clear();
                throw;
            }
        }
        /// <summary>
        /// 两区域限定值相同
        /// </summary>
        /// <param name="currRegion"></param>
        /// <param name="dbRegion"></param>
        /// <returns></returns>
        private bool TwoRegionEqual(string currRegion, string dbRegion)
        {
            // Compares two JSON integer lists as multisets: the counts must match, then the sorted
            // lists must match element by element. Example: [3,1,2] against [1,2,3] gives true,
            // while [1,1,2] against [1,2,2] differs at index 1 and gives false.
            var csvList = MyJson.Deserialize<List<int>>(currRegion);
            var odlCsvList = MyJson.Deserialize<List<int>>(dbRegion);
            if (csvList.Count != odlCsvList.Count)
            {
                return false;
            }
            // Sorting lets two lists with the same codes in a different order compare as equal.
            csvList.Sort();
            odlCsvList.Sort();
            for (int i = 0; i < csvList.Count; i++)
            {
                if (csvList[i] != odlCsvList[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
