/*
 * Imports one account's Baidu-format CSV export into the local editor database as plans, groups,
 * keywords and ideas. Import runs on the calling thread: it maps the header to known columns,
 * classifies each row and pushes one package per row onto a blocking queue, adding name-only
 * parent packages where a parent has not been seen yet. A background thread started by the
 * constructor drains the queue in FIFO order through ImportTask, which hands each package to the
 * handler for its type. Each handler parses, validates, looks up a stored record and then inserts
 * or updates it. Handlers find parent ids through the plan and group caches, so a parent package
 * must be processed before its children, and the single queue keeps that order.
 */
using CsvHelper;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using System.Text;
using System.Threading;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Concurrent;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// One instance serves one import run. The constructor already starts the consumer, which stays
    /// blocked in fQueue.Take until a package or the null end marker arrives. Caches, header maps
    /// and id maps are filled during the run and never cleared, so a second file read through the
    /// same instance would share all of that state.
    /// </summary>
    public class BaiduCsvImport
    {
        /// <summary>
        /// Shared by the reader and worker threads. IsCancel stops both loops, Value is the
        /// processed-row counter, Tag is a running count raised by WriteError, and WriteLog
        /// receives each failure row. WriteError and ProgressOneData both lock on this object.
        /// </summary>
        Progress fProgress;
        /// <summary>
        /// The user's choices for this run: CsvPath, the set of selected CsvColumns, and Setting,
        /// which holds ImportOpt (insert, update or both), NoWord1Opt (negative-word handling),
        /// ParameterOpt (URL parameter handling) and Desc2Opt (whether description 2 is kept).
        /// </summary>
        ImportSelectResult fSelectResult;
        /// <summary>
        /// Database index for the account, obtained once from DBKeyHelper.GetTableIndex(0, account
        /// id). It is passed to every lookup, command batch and post-import tag update in this
        /// class.
        /// </summary>
        DBIndex fConn;

        /// <summary>
        /// Account id used to allocate new local material ids, for validation and authorization
        /// lookups, for the account region query in AddPlan and for the final SetUUID call.
        /// </summary>
        long fAccId = 0;
        /// <summary>
        /// Account name, written as the second cell of every row sent to the progress log, after
        /// the message.
        /// </summary>
        string fAccName = null;

        /// <summary>
        /// Parser for the display values of the file (status, price, bid preference, region,
        /// schedule, keyword lists). All four Get*Columns methods share this one instance.
        /// </summary>
        CsvImportHelperBaidu fImportHelper;

        /// <summary>
        /// For each material type, the columns requested when a stored record is loaded: the
        /// selected CSV columns of that type plus the ExistColumns of the type. Import fills it
        /// once, before any row is queued. A handler falls back to an empty list for a type that
        /// had no selected column.
        /// </summary>
        Dictionary<ELocalMateriayType, List<Prilarix.Data.V3.SqlColumn>> fSql = new Dictionary<ELocalMateriayType, List<Prilarix.Data.V3.SqlColumn>>();

        /// <summary>
        /// Overall outcome, shared by both threads. Result starts true. Setting it false on either
        /// side (an empty header, an exception in the worker's post-processing) makes the read loop
        /// and the worker loop stop at their next check.
        /// </summary>
        ImportResult fAllResult = new ImportResult() { Result = true };

        //源数据列头对应(第一个Key:数据类型;第二个Key：数据列名)
        ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> fDataHeader = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();

        /// <summary>
        /// Overwritten in Import with the encoding returned by FileHelper.GetFileType, before the
        /// StreamReader is opened with it.
        /// </summary>
        Encoding fEncoding = Encoding.Default;

        /// <summary>
        /// Header settings passed to CSVConfig.GetConfig when the CsvReader is created.
        /// </summary>
        string fHead = AppConstant.BaiduCsvHeader;

        //单元缓存(第一个Key:计划名称;第二个Key:单元名称)
        ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>> fGroupCache = new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>>();

        //计划缓存(Key:计划名称)
        ConcurrentDictionary<string, Dictionary<Column, object>> fPlanCache = new ConcurrentDictionary<string, Dictionary<Column, object>>();

        //已读取的计划名称与单元名称
        ConcurrentDictionary<string, ConcurrentDictionary<string, string>> fFullPath = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// ImportTask only checks whether this map is non-empty before calling
        /// BPlanEditor.UpdateTagRepeat once for the whole import.
        /// </summary>
        ConcurrentDictionary<long, long> fPlanIDTag = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// After the queue is drained, its keys go to BGroupEditor.UpdateTagRepeat, but only when
        /// the map is non-empty.
        /// </summary>
        ConcurrentDictionary<long, long> fGroupIDTag = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// AddKeyword writes the parent group id as both key and value, so each group that received
        /// a new keyword appears once however many keywords were added. After the queue is drained,
        /// its keys go to BKeywordEditor.UpdateTagRepeat.
        /// </summary>
        ConcurrentDictionary<long, long> fKeywordIDTag = new ConcurrentDictionary<long, long>();

        ConcurrentDictionary<long, long> fIdeaIDTag = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Hand-off from the reader (Import) to the worker (ImportTask). The collection is created
        /// without a bound; PutImportQueue keeps it near AppConfig.QueueMaxCount by waiting. A null
        /// entry is the end-of-input marker.
        /// </summary>
        BlockingCollection<ImportPackageModel> fQueue;

        /// <summary>
        /// Runs ImportTask. As a background thread it does not keep the process alive if the import
        /// is abandoned before the end marker arrives.
        /// </summary>
        Thread fThread;
        /*
         * 总体思路：
         * 1.读取CSV文件的数据并筛选出数据为 Account、Plan、Group、Keyword、Idea五类
         * 2.每次读取出的单条数据放到消息队列
         * 3.启动消息处理线程，从消息队列中取出数据进行分析。
         *     （要求：1.从队列取出的数据为Account时不做处理
         *            2.取出的数据为Plan时，（取出PlanName，再在数据库中查找，若数据库中不存在此PlanName则插入数据，消息队列的下一条数据若为Group则取出其PalnName做为ParentPlanName）若数据库中存在PlanName的相同PlanNmae则可以根据要求（强制更新、忽视、新增数据）来决定如何处理
         *            3.取出的数据为Group时，（取出GroupName，在PlanName下查找是否存在相同GroupName,若不存在则插入数据，消息队列的下一条数据若为Keyword取或Idea出其GroupName为ParentGroupName）若PlanName下存在相同GroupName则可以根据要求（强制更新、忽视、新增数据）来决定如何处理
         *            4.取出的数据为Keyword或Idea时，（取出Keyword/Idea，在PlanName、GroupName下查找是否存在相同Keyword/Idea,若不存在则插入数据）若PlanName下，GroupName下存在相同的Keyword/Idea则可以根据要求（强制更新、忽视、新增数据）来决定如何处理
         */
        public BaiduCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            // Every field the worker reads is assigned before the thread is started at the end of
            // the constructor. Moving the thread start earlier could let ImportTask see a null
            // fProgress or fQueue.
            fProgress = aProgress;

            fSelectResult = aResult;

            // The index is taken once here. Every command batch in this run, from both threads,
            // goes to this same database index.
            fConn = DBKeyHelper.GetTableIndex(0, aAcc);

            fAccId = aAcc;

            fAccName = aAccName;

            fQueue = new BlockingCollection<ImportPackageModel>();

            fImportHelper = new CsvImportHelperBaidu();

            if (fThread == null)
            {
                // ImportTask starts at once and blocks in fQueue.Take until Import queues its
                // first package.
                fThread = new Thread(ImportTask);
                fThread.IsBackground = true;
                fThread.Start();
            }
        }

        /// <summary>
        /// Reads the whole file on the calling thread and returns only after the worker has set
        /// fImportTask, so the returned fAllResult reflects every handler and the post-import
        /// steps. The empty-header case is the one exit that returns without that wait: it queues
        /// the end marker and returns straight away. Reading exceptions are logged and returned as
        /// a failed result with the exception message.
        /// </summary>
        public ImportResult Import()
        {
            try
            {
                // Detect the encoding first so that the StreamReader decodes the file with it
                // rather than with Encoding.Default.
                fEncoding = FileHelper.GetFileType(fSelectResult.CsvPath);
                using (StreamReader fFileReader = new StreamReader(fSelectResult.CsvPath, fEncoding))
                {
                    using (CsvReader csv = new CsvReader(fFileReader, CSVConfig.GetConfig(fHead)))
                    {
                        // The first Read moves onto the header row, and ReadHeader records it.
                        // HeaderRecord is null or empty when the file has no header.
                        csv.Read();
                        //获取列头
                        csv.ReadHeader();

                        string[] aColumn = csv.HeaderRecord;
                        // With no header nothing can be mapped, so the run fails. Queuing null
                        // still lets the worker leave its loop and set fImportTask.
                        if (aColumn == null || aColumn.Length == 0)
                        {
                            fAllResult.Result = false;
                            fAllResult.Message = "导入文件不存在字段！";
                            PutImportQueue(null);
                            return fAllResult;
                        }
                        //组装数据类型对应的列
                        for (int i = 0; i < aColumn.Length; i++)
                        {
                            // Header cells are trimmed before the lookups, so a cell with
                            // surrounding spaces still matches both the user's selection and the
                            // Baidu column table.
                            string aColumnName = aColumn[i].Trim();
                            //选择要导入的列中是否存在 且 百度里是否存在
                            if (fSelectResult.CsvColumns.ContainsKey(aColumnName) && ImportColumnSource.BaiduColumn.ContainsKey(aColumnName))
                            {
                                var aTmpItem = ImportColumnSource.BaiduColumn[aColumnName];
                                if (!fDataHeader.ContainsKey(aTmpItem.DataType))
                                {
                                    fDataHeader[aTmpItem.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                }

                                ImportHeaderModel aTmpModel = new ImportHeaderModel();
                                // Index is the header position of the cell, used later with
                                // GetField to read this column from every row.
                                aTmpModel.Index = i;
                                aTmpModel.Column = aTmpItem.Column;
                                aTmpModel.Title = aTmpItem.Column.Title;
                                aTmpModel.DataType = aTmpItem.DataType;
                                // Entries are keyed by type and then by the column's Name. Two
                                // header cells that resolve to the same column leave only the
                                // later position in the map.
                                fDataHeader[aTmpItem.DataType][aTmpItem.Column.Name] = aTmpModel;
                            }
                        }
                        // Build, per type, the column list used when a stored record is loaded. It
                        // always starts with the selected columns, and the type's ExistColumns are
                        // appended when not already present.
                        foreach (var aDataType in fDataHeader.Keys)
                        {
                            List<Prilarix.Data.V3.SqlColumn> aResult = fDataHeader[aDataType].Values.Select(e => e.Column).ToList();
                            List<Prilarix.Data.V3.SqlColumn> aTmpExistColumn = null;
                            // Account and any other type match no case and get no extra columns.
                            switch (aDataType)
                            {
                                case ELocalMateriayType.Plan:
                                    aTmpExistColumn = (CsvImportHelper.PlanExistColumns);
                                    break;
                                case ELocalMateriayType.Group:
                                    aTmpExistColumn = (CsvImportHelper.GroupExistColumns);
                                    break;
                                case ELocalMateriayType.Keyword:
                                    aTmpExistColumn = (CsvImportHelper.KeywordExistColumns);
                                    break;
                                case ELocalMateriayType.Idea:
                                    aTmpExistColumn = (CsvImportHelper.IdeaExistColumns);
                                    break;
                            }
                            //补充计划名称、单元名称等
                            if (aTmpExistColumn != null && aTmpExistColumn.Count > 0)
                            {
                                foreach (var aItem in aTmpExistColumn)
                                {
                                    // Duplicates are detected by Column.Name, so a selected column
                                    // keeps its place and the ExistColumns entry with the same
                                    // name is not added.
                                    if (aResult.Find(e => e.Column.Name.Equals(aItem.Column.Name)) == null)
                                    {
                                        aResult.Add(aItem);
                                    }
                                }
                            }
                            fSql[aDataType] = aResult;
                        }
                        // Row counter reported in error messages through FormatPackageError. It
                        // starts at 1 and advances for each queued row, plus once for the first
                        // unclassified row.
                        int tmplineNumber = 1;
                        while (csv.Read())
                        {
                            // Checked before each row, so a cancel or a worker-side failure stops
                            // reading at once. The remaining rows are never queued.
                            if (fProgress.IsCancel || !fAllResult.Result)
                            {
                                break;
                            }
                            //判断数据类型
                            ELocalMateriayType tmpver = GetDataType(csv);
                            if (tmpver == ELocalMateriayType.NONE)
                            {
                                // Only an unclassified row met while the counter is still 1 is
                                // treated as the account row. It counts as one processed row and
                                // advances the counter. Later unclassified rows go through
                                // WriteError and leave the counter unchanged.
                                if (tmplineNumber == 1)
                                {
                                    this.ProgressOneData();
                                    tmplineNumber++;
                                }
                                else
                                {
                                    //账户数据不做处理
                                    WriteError("账户数据不导入", null);
                                }
                                continue;
                            }
                            //构造数据包
                            bool tmpIsPackage = true;
                            ImportPackageModel aPackage;

                            switch (tmpver)
                            {
                                case ELocalMateriayType.Plan:
                                    // A plan row records its name in fFullPath, so later group,
                                    // keyword and idea rows of the same plan do not queue a
                                    // name-only plan package.
                                    if (fDataHeader.ContainsKey(ELocalMateriayType.Plan) && fDataHeader[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        string tmpPlanName = csv.GetField<string>(fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        if (tmpPlanName != null && !fFullPath.ContainsKey(tmpPlanName))
                                        {
                                            fFullPath[tmpPlanName] = new ConcurrentDictionary<string, string>();
                                        }
                                    }
                                    break;
                                case ELocalMateriayType.Group:
                                    // For a group row, the parent plan name is read from the
                                    // plan-name column of the same row.
                                    ImportDataModel aTmpPlanName = new ImportDataModel();
                                    if (fDataHeader.ContainsKey(ELocalMateriayType.Plan) && fDataHeader[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        aTmpPlanName.Column = fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        aTmpPlanName.Title = fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        aTmpPlanName.Data = csv.GetField<string>(fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        aTmpPlanName.DataType = ELocalMateriayType.Plan;
                                        if (aTmpPlanName.Data != null)
                                        {
                                            // First sighting of this plan. A package holding only
                                            // the plan name is queued ahead of the group row, so
                                            // PlanImport adds or finds and caches the plan before
                                            // GroupImport looks it up. IgnoreProgress stops it
                                            // from counting as a row. Example: if the first data
                                            // row is a group in plan P, the queue receives [plan P
                                            // (name only), group row].
                                            if (!fFullPath.ContainsKey(aTmpPlanName.Data))
                                            {
                                                fFullPath[aTmpPlanName.Data] = new ConcurrentDictionary<string, string>();
                                                var aTmpPackage = new ImportPackageModel()
                                                {
                                                    ParentPlanName = aTmpPlanName.Data,
                                                    Line = tmplineNumber,
                                                    DataType = ELocalMateriayType.Plan,
                                                    Package = new List<ImportDataModel>() { aTmpPlanName },
                                                    IgnoreProgress = true,
                                                };
                                                PutImportQueue(aTmpPackage);
                                            }
                                        }
                                        else
                                        {
                                            // A null plan name leaves the group without a parent.
                                            // Its package goes out with Line and DataType set but
                                            // no fields.
                                            tmpIsPackage = false;
                                        }

                                    }
                                    if (fDataHeader.ContainsKey(ELocalMateriayType.Group) && fDataHeader[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        string tmpGroupName = csv.GetField<string>(fDataHeader[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        if (tmpGroupName != null && aTmpPlanName.Data != null)
                                        {
                                            // Record the group under its plan, so keyword and idea
                                            // rows of this group do not queue a name-only group
                                            // package later. The plan entry exists here because it
                                            // was either present already or added just above.
                                            if (fFullPath.ContainsKey(aTmpPlanName.Data) && !fFullPath[aTmpPlanName.Data].ContainsKey(tmpGroupName))
                                            {
                                                fFullPath[aTmpPlanName.Data][tmpGroupName] = "";
                                            }

                                        }
                                    }
                                    break;
                                default:
                                    //Keyword & Idea
                                    ImportDataModel aTmpPlanNmae1 = new ImportDataModel();
                                    if (fDataHeader.ContainsKey(ELocalMateriayType.Plan) && fDataHeader[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        aTmpPlanNmae1.Column = fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        aTmpPlanNmae1.Title = fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        aTmpPlanNmae1.Data = csv.GetField<string>(fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        aTmpPlanNmae1.DataType = ELocalMateriayType.Plan;
                                        if (aTmpPlanNmae1.Data != null)
                                        {
                                            // Same name-only plan package as in the group case,
                                            // but without ParentPlanName. PlanImport never reads
                                            // that property.
                                            if (!fFullPath.ContainsKey(aTmpPlanNmae1.Data))
                                            {
                                                fFullPath[aTmpPlanNmae1.Data] = new ConcurrentDictionary<string, string>();
                                                var aTmpPackage = new ImportPackageModel()
                                                {
                                                    Line = tmplineNumber,
                                                    DataType = ELocalMateriayType.Plan,
                                                    Package = new List<ImportDataModel>() { aTmpPlanNmae1 },
                                                    IgnoreProgress = true,
                                                };
                                                PutImportQueue(aTmpPackage);
                                            }
                                        }
                                        else
                                        {
                                            tmpIsPackage = false;
                                        }
                                    }
                                    ImportDataModel aTmpGroupName1 = new ImportDataModel();
                                    if (fDataHeader.ContainsKey(ELocalMateriayType.Group) && fDataHeader[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        aTmpGroupName1.Column = fDataHeader[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                        aTmpGroupName1.Title = fDataHeader[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                        aTmpGroupName1.Data = csv.GetField<string>(fDataHeader[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        aTmpGroupName1.DataType = ELocalMateriayType.Group;
                                        // The name-only group package is built only when both
                                        // names are present. Its ParentPlanName lets GroupImport
                                        // find the plan in the cache, and IgnoreProgress keeps it
                                        // out of the row count.
                                        if (aTmpGroupName1.Data != null && aTmpPlanNmae1.Data != null)
                                        {
                                            if (fFullPath.ContainsKey(aTmpPlanNmae1.Data) && !fFullPath[aTmpPlanNmae1.Data].ContainsKey(aTmpGroupName1.Data))
                                            {
                                                fFullPath[aTmpPlanNmae1.Data][aTmpGroupName1.Data] = "";
                                                var aTmpPackage = new ImportPackageModel()
                                                {
                                                    ParentPlanName = aTmpPlanNmae1.Data,
                                                    Line = tmplineNumber,
                                                    DataType = ELocalMateriayType.Group,
                                                    Package = new List<ImportDataModel>() { aTmpGroupName1 },
                                                    IgnoreProgress = true,
                                                };
                                                PutImportQueue(aTmpPackage);
                                            }
                                        }
                                        else
                                        {
                                            // With the plan or group name missing, the keyword or
                                            // idea package is queued without fields.
                                            tmpIsPackage = false;
                                        }
                                    }
                                    break;
                            }
                            //构造数据包
                            aPackage = new ImportPackageModel();
                            aPackage.Line = tmplineNumber;
                            aPackage.DataType = tmpver;
                            aPackage.Package = new List<ImportDataModel>();
                            // Fields are filled only when both parent names were found for the
                            // row.
                            if (tmpIsPackage & tmpver != ELocalMateriayType.NONE)
                            {
                                // GetDataType only returns a type whose key column is mapped, so
                                // fDataHeader always holds tmpver at this point.
                                if (fDataHeader.ContainsKey(tmpver))
                                {
                                    switch (tmpver)
                                    {
                                        case ELocalMateriayType.Group:
                                            if (fDataHeader.ContainsKey(ELocalMateriayType.Plan) && fDataHeader[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                // Parent names are read again from the row, not
                                                // taken from the name-only packages. They keep any
                                                // leading TabFlag, which KeywordImport removes
                                                // before its cache lookup.
                                                aPackage.ParentPlanName = csv.GetField<string>(fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            break;
                                        case ELocalMateriayType.NONE:
                                        case ELocalMateriayType.Account:
                                        case ELocalMateriayType.Plan:
                                            break;
                                        default:
                                            if (fDataHeader.ContainsKey(ELocalMateriayType.Plan) && fDataHeader[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                aPackage.ParentPlanName = csv.GetField<string>(fDataHeader[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            if (fDataHeader.ContainsKey(ELocalMateriayType.Group) && fDataHeader[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                aPackage.ParentGroupName = csv.GetField<string>(fDataHeader[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            }

                                            break;
                                    }
                                    // Values are taken as raw strings. All parsing and validation
                                    // happen later, on the worker thread, in the Get*Columns
                                    // methods.
                                    foreach (var aTmpHeaderModel in fDataHeader[tmpver].Values)
                                    {
                                        ImportDataModel aTmpModel = new ImportDataModel();
                                        aTmpModel.Column = aTmpHeaderModel.Column;
                                        aTmpModel.Title = aTmpHeaderModel.Title;
                                        aTmpModel.Data = csv.GetField<string>(aTmpHeaderModel.Index);
                                        aTmpModel.DataType = tmpver;
                                        aPackage.Package.Add(aTmpModel);
                                    }
                                }
                            }
                            // May block while the queue is over its limit, which keeps the reader
                            // at the worker's pace.
                            PutImportQueue(aPackage);
                            tmplineNumber++;
                        }
                    }
                }
                // End marker. After it, the worker leaves its loop and runs the post-import steps.
                PutImportQueue(null);
                // Poll until the finally block of ImportTask sets fImportTask, so the caller gets
                // the result only after every queued package and the tag updates have run.
                while (!fImportTask)
                {
                    Thread.Sleep(1);
                }
                return fAllResult;
            }
            catch (Exception e)
            {
                // Errors from opening or reading the file end the run here, and the message is
                // returned to the caller.
                Log.GetLog("CsvImport").Error("导入失败", e);
                fAllResult.Result = false;
                fAllResult.Message = e.Message;
                return fAllResult;
            }
        }

        //导入任务是否完成
        private bool fImportTask = false;
        /// <summary>
        /// Consumer loop on the background thread. It takes packages in queue order, sends each to
        /// the handler for its DataType, counts progress for real rows and logs failed rows with
        /// their message and the account name. The loop ends on the null marker, on cancellation or
        /// when fAllResult.Result turns false. After a normal end, while the progress state is
        /// still Running, it runs the tag updates for the types touched and SetUUID for the
        /// account. The finally block always sets fImportTask, and that is what releases Import
        /// from its wait.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportTask()
        {
            try
            {
                while (true)
                {
                    // Checked before Take so that a cancel seen between packages exits without
                    // waiting for more input. It is checked again after Take because the wait for
                    // the next package can be long.
                    if (fProgress.IsCancel || !fAllResult.Result)
                    {
                        break;
                    }
                    ImportPackageModel aPackage = fQueue.Take();
                    if (fProgress.IsCancel || !fAllResult.Result || aPackage == null)
                    {
                        break;
                    }

                    // A package with no recognised type is logged through WriteError, which also
                    // raises the error count, and it is not counted as progress.
                    if (aPackage.DataType == ELocalMateriayType.NONE)
                    {
                        WriteError("数据类型无法识别", aPackage.OriSource);
                    }
                    else
                    {
                        // A type with no case below, such as Account, keeps this freshly created
                        // result.
                        ImportResult result = new ImportResult();
                        switch (aPackage.DataType)
                        {
                            case ELocalMateriayType.Plan:
                                result = PlanImport(aPackage);
                                break;
                            case ELocalMateriayType.Group:
                                result = GroupImport(aPackage);
                                break;
                            case ELocalMateriayType.Idea:
                                result = IdeaImport(aPackage);
                                break;
                            case ELocalMateriayType.Keyword:
                                result = KeywordImport(aPackage);
                                break;
                        }
                        // Name-only parent packages carry IgnoreProgress, so each CSV row raises
                        // the progress value only once.
                        if (!aPackage.IgnoreProgress)
                        {
                            ProgressOneData();
                        }
                        // A failed row does not stop the loop. The handlers catch their own
                        // exceptions and report them here as Result false, so the row is logged
                        // and the next package is taken.
                        if (!result.Result)
                        {
                            List<string> data = aPackage.OriSource;
                            if (data == null)
                            {
                                data = new List<string>();
                            }
                            // Log row layout: message, account name, then the original cells if
                            // the package carries any.
                            data.Insert(0, result.Message);
                            data.Insert(1, fAccName);
                            fProgress.WriteLog(data.ToArray());
                        }
                    }
                }
                // A cancelled or no longer running import skips the post-processing below and is
                // reported as failed. The finally block still signals completion.
                if (fProgress.IsCancel || fProgress.State != ProgressState.Running)
                {
                    fAllResult.Result = false;
                    return;
                }
                //更新过滤表
                if (fPlanIDTag.Count > 0)
                {
                    Prilarix.Editor.BaiduSEM.Bll.BPlanEditor.UpdateTagRepeat(fConn);
                }
                if (fGroupIDTag.Count > 0)
                {
                    Prilarix.Editor.BaiduSEM.Bll.BGroupEditor.UpdateTagRepeat(fConn, fGroupIDTag.Keys.ToList());
                }
                if (fKeywordIDTag.Count > 0)
                {
                    Prilarix.Editor.BaiduSEM.Bll.BKeywordEditor.UpdateTagRepeat(fConn, fKeywordIDTag.Keys.ToList());
                }
                //同步添加推广计划的生成ID
                Prilarix.Editor.BaiduSEM.Common.AddMaterialID.SetUUID(fAccId);
            }
            catch (Exception e)
            {
                // A failure in post-processing marks the whole import as failed, even though the
                // rows themselves were written.
                fAllResult.Result = false;
                fAllResult.Message = e.Message;
                Log.GetLog("CsvImport").Error(e);
            }
            finally
            {
                // Set in finally so that Import's wait loop ends even when an exception or a
                // cancel left the loop early.
                fImportTask = true;
            }

        }

        #region  PlanProcess 数据处理

        /// <summary>
        /// Handles a plan package. It parses and validates the fields, looks up a stored plan by
        /// the repeat id of the plan name, then adds or updates according to ImportOpt. Default
        /// does both, Insert only adds and Update only updates. An existing plan is cached even
        /// under Insert, so its groups can still attach to it. A new plan under Update is neither
        /// added nor cached, and GroupImport then skips that plan's groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult PlanImport(ImportPackageModel aPackage)
        {
            ImportResult result = new ImportResult() { Result = true };
            try
            {
                // A plan package without fields, from a row with a missing name, is accepted as a
                // no-op.
                if (aPackage.Package == null || aPackage.Package.Count == 0)
                {
                    return result;
                }
                //获取填写的数据
                Dictionary<Column, object> aTmpColumns = new Dictionary<Column, object>();
                // The first field that fails to parse rejects the row, with a message naming that
                // column.
                result = GetPlanColumns(aPackage, out aTmpColumns);
                if (!result.Result)
                {
                    return result;
                }
                #region 基本验证
                // Validation problems do not reject the row. They are serialised into LocalStatus
                // and stored with the record, and an empty string means nothing was found.
                List<ValidResult> aTmpValidResult = Prilarix.Editor.BaiduSEM.Valid.PlanValid.ValidColumns(aTmpColumns, fAccId);
                aTmpColumns[PlanEditor.LocalStatus] = ((aTmpValidResult == null || aTmpValidResult.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aTmpValidResult), ""));
                #endregion
                //在后台获取计划和修改冲突(采集后台数据填入数据Repeat)
                long aTmpId = Prilarix.Editor.BaiduSEM.Bll.BTag.GetRepeatId(MyConvert.ToString(aTmpColumns[PlanEditor.PlanName]));
                List<Prilarix.Data.V3.SqlColumn> aTmpSqlColumn;
                if (!fSql.TryGetValue(ELocalMateriayType.Plan, out aTmpSqlColumn))
                {
                    aTmpSqlColumn = new List<Prilarix.Data.V3.SqlColumn>();
                }

                // fSql decides which stored columns come back. The update path reads PlanId, the
                // negative-word columns, LocalStatus and Tag from this result.
                DataReaderItem? aTmpPlanResult = BPlan.GetPlanEditItem(fConn, aTmpId, aTmpSqlColumn);
                if (aTmpPlanResult == null)//不存在
                {
                    // Add only under Insert or Default. Under Update a missing plan is skipped,
                    // and so are all its children, because nothing is cached for it.
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Insert || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//新增
                    {
                        //否定关键词设为忽略时修改为空
                        if (fSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            //否定关键词
                            aTmpColumns[PlanEditor.NegativeWords] = "";
                            //否定关键词数量
                            aTmpColumns[PlanEditor.NegativeWordsCount] = 0;
                            //精确否定关键词
                            aTmpColumns[PlanEditor.ExactNegativeWords] = "";
                            //精确否定关键词数量
                            aTmpColumns[PlanEditor.ExactNegativeWordsCount] = 0;
                        }
                        result = AddPlan(aPackage, aTmpId, aTmpColumns);
                    }
                }
                else
                {
                    //设置了Id值
                    aTmpColumns[PlanEditor.PlanId] = aTmpPlanResult.Value[PlanEditor.PlanId];
                    // The row's status is replaced by the effect status for plans and AdType is
                    // forced to 0 before the row is cached by name. The cache holds this same
                    // dictionary, so the negative-word changes below also reach the cached entry.
                    aTmpColumns[PlanEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Plan);
                    aTmpColumns[PlanEditor.AdType] = 0;
                    //添加新缓存数据
                    AppendPlanCache(GetFieldValue(PlanEditor.PlanName, aTmpColumns), aTmpColumns);

                    // Update or Default: merge negative words according to NoWord1Opt. Ignore
                    // keeps the stored lists and counts. Sum joins the stored and file lists
                    // through SumNegativeWords and stores the counts it returns. Any other mode
                    // keeps the file's values.
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Update || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//更新
                    {
                        switch (fSelectResult.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                //否定关键词
                                aTmpColumns[PlanEditor.NegativeWords] = aTmpPlanResult.Value[PlanEditor.NegativeWords];
                                //精确否定关键词
                                aTmpColumns[PlanEditor.ExactNegativeWords] = aTmpPlanResult.Value[PlanEditor.ExactNegativeWords];
                                //否定关键词数量
                                aTmpColumns[PlanEditor.NegativeWordsCount] = aTmpPlanResult.Value[PlanEditor.NegativeWordsCount];
                                //精确否定关键词数量
                                aTmpColumns[PlanEditor.ExactNegativeWordsCount] = aTmpPlanResult.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                //否定关键词
                                int tmpmCount;
                                aTmpColumns[PlanEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)aTmpPlanResult.Value[PlanEditor.NegativeWords], MyConvert.ToString(aTmpColumns[PlanEditor.NegativeWords]), out tmpmCount);
                                aTmpColumns[PlanEditor.NegativeWordsCount] = tmpmCount;
                                //精确否定关键词
                                int tmpeCount;
                                aTmpColumns[PlanEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)aTmpPlanResult.Value[PlanEditor.ExactNegativeWords], MyConvert.ToString(aTmpColumns[PlanEditor.ExactNegativeWords]), out tmpeCount);
                                aTmpColumns[PlanEditor.ExactNegativeWordsCount] = tmpeCount;
                                break;

                        }
                        result = UpdatePlan(aPackage, aTmpColumns, aTmpPlanResult.Value, fSelectResult);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // Unexpected errors become a failed result with the exception message, and
                // ImportTask logs it for this row.
                Log.GetLog("CsvImport").Error("计划数据验证出错", e);
                return new ImportResult() { Result = false, Message = e.Message };
            }
        }


        #region  更新数据
        /// <summary>
        /// Writes the differences between the parsed row and the stored plan. LocalStatus is first
        /// combined from the stored and new validation texts with GetLocalError. GetUpdateParameter
        /// then collects the changed columns, and LocalStatus is added when it differs from the
        /// stored text. With nothing to change, no command runs. A plan whose stored Tag is 0 also
        /// gets an Update tag row, and the update and the tag insert go to ExecuteNonQuery in one
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdatePlan(ImportPackageModel aPackage, Dictionary<Column, object> aColumns, DataReaderItem aOldData, ImportSelectResult aResult)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                List<Prilarix.Data.V3.Command> tran = new List<Prilarix.Data.V3.Command>();
                //添加新缓存数据
                AppendPlanCache(GetFieldValue(PlanEditor.PlanName, aColumns), aColumns);
                // Combining happens before GetUpdateParameter, so the merged status is the value
                // compared and written.
                string status = CsvImportHelper.GetLocalError(MyConvert.ToString(aOldData[PlanEditor.LocalStatus].Value), MyConvert.ToString(aColumns[PlanEditor.LocalStatus]));
                aColumns[PlanEditor.LocalStatus] = status;
                ParameterArray data = CsvImportHelper.GetUpdateParameter(aColumns, aPackage, aOldData, aResult, true);
                string temp = (string)aOldData[PlanEditor.LocalStatus];
                if (!status.Equals(temp))
                {
                    data.Add(PlanEditor.LocalStatus, status);
                }
                // Returning here also skips the tag insert, so an unchanged plan with stored Tag 0
                // gets no tag row.
                if (data.Count == 0)
                {
                    return result;
                }
                tran.Add(Prilarix.Data.V3.Sem.PlanEditor.Update(data.ToArray(), Prilarix.Data.V3.Sem.PlanEditor.PlanId == (string)aOldData[PlanEditor.PlanId]));
                // Only a stored Tag of 0 produces a new tag row. Any other Tag value leaves the
                // tag table untouched.
                if ((int)aOldData[PlanEditor.Tag] == 0)
                {
                    tran.Add(Prilarix.Data.V3.Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter((long)aOldData[PlanEditor.PlanId], 0, 0, Prilarix.Editor.BaiduSEM.ETagType.Update, ELocalMateriayType.Plan, status)));
                }
                Operation.ExecuteNonQuery(fConn, tran.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("计划添加失败", e);
                result.Result = false;
                // The message carries the CSV row number through FormatPackageError.
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #region  新增数据
        /// <summary>
        /// Inserts a new plan. Missing columns get defaults, a local id comes from
        /// AddMaterialID.GetAddID, and the plan is marked Tag 1. The plan editor row, the plan list
        /// row and an Add tag row are then sent in one ExecuteNonQuery call. The plan is cached by
        /// name, with its new id, before that call runs, so the cache entry already exists even if
        /// the insert throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddPlan(ImportPackageModel aPackage, long aTmpRepeat, Dictionary<Column, object> aColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Defaults fill only columns the row did not supply.
                PlanDefaultValue(ref aColumns);
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                long addId = AddMaterialID.GetAddID(fAccId, ELocalMateriayType.Plan);
                aColumns[PlanEditor.PlanId] = addId;
                aColumns[PlanEditor.Tag] = 1;
                // PlanDefaultValue sets 1 when RegionType is missing, so a 0 here comes from the
                // parsed region. In that case the plan takes the account's RegionTarget: with
                // several rows back the last one wins, and with none the parsed region stays.
                if (MyConvert.ToInt(aColumns[PlanEditor.RegionType], 0) == 0)
                {

                    Command aTmpCommand = Sem.Account.Select(Sem.Account.RegionTarget);
                    aTmpCommand.WhereBuilder = Sem.Account.AccountId == fAccId;
                    var readTmp = aTmpCommand.ExecuteDataReader(fConn).Read();
                    foreach (var item in readTmp)
                    {
                        aColumns[PlanEditor.RegionTarget] = item[Sem.Account.RegionTarget];
                    }
                }
                //添加新缓存数据
                AppendPlanCache(GetFieldValue(PlanEditor.PlanName, aColumns), aColumns);
                Prilarix.Data.V3.ParameterArray addParas = CsvImportHelper.GetParameter(aColumns);
                // Repeat is stored so a later import with the same plan name matches this record
                // through GetPlanEditItem.
                addParas.Add(PlanEditor.Repeat, aTmpRepeat);
                commands.Add(Sem.PlanEditor.Insert(addParas.ToArray()));
                commands.Add(Prilarix.Editor.BaiduSEM.Bll.BPlanList.InsertCommand(fConn, addId, MyConvert.ToString(aColumns[PlanEditor.PlanName])));
                // Group and plan ids are 0 in the tag row because a plan has no parent.
                commands.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter(addId, 0L, 0L, Prilarix.Editor.BaiduSEM.ETagType.Add, ELocalMateriayType.Plan, MyConvert.ToString(aColumns[PlanEditor.LocalStatus]))));
                Operation.ExecuteNonQuery(fConn, commands.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("计划添加失败", e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #region 提取计划列数据与规则验证

        /// <summary>
        /// Turns the raw strings of a plan package into stored values keyed by column. Each known
        /// column has its own parser, and unknown columns are skipped. The first value that fails
        /// to parse ends the method with Result false and a message of the column title plus
        /// VerificationFailMsg. An exception is reported with the row number instead. The out
        /// dictionary is never null, but after a failure it may hold only part of the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetPlanColumns(ImportPackageModel aPackage, out Dictionary<Column, object> colums)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            colums = new Dictionary<Column, object>();
            try
            {
                foreach (var importData in aPackage.Package)
                {
                    // Matching uses the lower-cased column name, compared with the lower-cased
                    // editor column names.
                    string aColumnName = importData.Column.Name.ToLower();
                    switch (aColumnName)
                    {
                        case string _ when aColumnName == Sem.PlanEditor.PlanName.Name.ToLower():
                            // One leading TabFlag is removed, so the cached and stored plan name
                            // is the bare name. KeywordImport strips its parent names the same
                            // way.
                            if (importData.Data.StartsWith(AppConstant.TabFlag))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                            }
                            colums[importData.Column.Column] = importData.Data;
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.Pause.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.EPause aTmpPause;
                            if (fImportHelper.TryParseCampaignStatus(importData.Data, out aTmpPause))
                            {
                                // Stored as the integer value of the parsed enum.
                                colums[importData.Column.Column] = (int)aTmpPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.Budget.Name.ToLower():
                            double tmpBudget;
                            if (fImportHelper.TryParsePrice(importData.Data, out tmpBudget))
                            {
                                colums[importData.Column.Column] = tmpBudget;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.BidPrefer.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.EBidPrefer aTmpBidPrefer;
                            if (fImportHelper.TryParseBidPrefer(importData.Data, out aTmpBidPrefer))
                            {
                                colums[importData.Column.Column] = (int)aTmpBidPrefer;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.ShowProb.Name.ToLower():
                            // The two recognised display texts map to 2 and 1. Any other text,
                            // including an empty cell, stores 0.
                            if (importData.Data == "轮替")
                            {
                                colums[importData.Column.Column] = 2;
                            }
                            else if (importData.Data == "优选")
                            {
                                colums[importData.Column.Column] = 1;
                            }
                            else
                            {
                                colums[importData.Column.Column] = 0;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.RegionTarget.Name.ToLower():
                            string tmpRegion;
                            int tmpRegionType;
                            if (fImportHelper.TryParseRegion(importData.Data, fAccId, out tmpRegion, out tmpRegionType))
                            {
                                colums[importData.Column.Column] = tmpRegion;
                                // RegionType is written only the first time, so a value already in
                                // the dictionary is kept.
                                if (!colums.ContainsKey(PlanEditor.RegionType))
                                {
                                    colums[PlanEditor.RegionType] = tmpRegionType;
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.Schedule.Name.ToLower():
                            string tmpSche;
                            if (fImportHelper.TryParsePlanSchedule(importData.Data, out tmpSche))
                            {
                                colums[importData.Column.Column] = tmpSche;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.NegativeWords.Name.ToLower():
                            string tmpnegativeWords;
                            if (fImportHelper.TryParseKewords(importData.Data, out tmpnegativeWords))
                            {
                                // A value equal to BaiduNone or EmptyStr leaves the column and its
                                // count out entirely, so PlanImport sees no file value for it.
                                if ((importData.Data != AppConstant.BaiduNone) && (importData.Data != AppConstant.EmptyStr))
                                {
                                    // The raw cell, tab flag included, is kept only when it has no
                                    // '-', parses to a non-empty list and starts with TabFlag.
                                    // Otherwise the list from TryParseKewords is stored. The count
                                    // always comes from the string that was stored.
                                    if (!importData.Data.Contains("-") && tmpnegativeWords != string.Empty && importData.Data.StartsWith(AppConstant.TabFlag))
                                    {
                                        colums[importData.Column.Column] = importData.Data;
                                        colums[PlanEditor.NegativeWordsCount] = fImportHelper.GetKewordCount(importData.Data);
                                    }
                                    else
                                    {
                                        colums[importData.Column.Column] = tmpnegativeWords;
                                        colums[PlanEditor.NegativeWordsCount] = fImportHelper.GetKewordCount(tmpnegativeWords);
                                    }
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.ExactNegativeWords.Name.ToLower():
                            string tmpExactNew;
                            if (fImportHelper.TryParseKewords(importData.Data, out tmpExactNew))
                            {
                                if ((importData.Data != AppConstant.BaiduNone) && (importData.Data != AppConstant.EmptyStr))
                                {
                                    // Same rule as for negative words: the raw text is kept only
                                    // with no '-', a non-empty parse and a leading TabFlag, and
                                    // the count follows the stored string.
                                    if (!importData.Data.Contains("-") && tmpExactNew != string.Empty && importData.Data.StartsWith(AppConstant.TabFlag))
                                    {
                                        colums[importData.Column.Column] = importData.Data;
                                        colums[PlanEditor.ExactNegativeWordsCount] = fImportHelper.GetKewordCount(importData.Data);
                                    }
                                    else
                                    {
                                        colums[importData.Column.Column] = tmpExactNew;
                                        colums[PlanEditor.ExactNegativeWordsCount] = fImportHelper.GetKewordCount(tmpExactNew);
                                    }
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.PlanEditor.PriceRatio.Name.ToLower():
                        // Both ratio columns share one parser, TryParseDoubleNULL, and are stored
                        // as double.
                        case string _ when aColumnName == Sem.PlanEditor.PcPriceRatio.Name.ToLower():
                            double tmpamx;
                            if (fImportHelper.TryParseDoubleNULL(importData.Data, out tmpamx))
                            {
                                colums[importData.Column.Column] = tmpamx;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
            return result;
        }
        #endregion
        #endregion

        #region GroupProcess 数据处理

        /// <summary>
        /// Handles a group package. The parent plan must be in the plan cache under ParentPlanName;
        /// if not, the row is skipped and reported as success. The fields are parsed, then a stored
        /// group is looked up inside that plan by the repeat id of the group name, and it is added
        /// or updated per ImportOpt as in PlanImport. Unlike PlanImport, validation runs after the
        /// negative-word adjustment, so the stored LocalStatus describes the values that are
        /// actually written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GroupImport(ImportPackageModel aPackage)
        {
            try
            {
                ImportResult result = new ImportResult() { Result = true };
                //获取计划缓存数据
                var aTmpPlanResult = GetByPlanCache(aPackage.ParentPlanName);
                if (aTmpPlanResult == null)
                {
                    return result;
                }
                //获取填写的数据
                Dictionary<Column, object> aTmpColumns = new Dictionary<Column, object>();
                result = GetGroupColumns(aPackage, out aTmpColumns);
                // LocalStatus and Status are set before the parse result is checked. Validation
                // may replace LocalStatus further down.
                aTmpColumns[Sem.GroupEditor.LocalStatus] = "";
                aTmpColumns[Sem.GroupEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.PlanGroup);
                if (!result.Result)
                {
                    return result;
                }
                #region 基本验证
                //在后台获取计划和修改冲突(采集后台数据填入数据Repeat)
                long aTmpId = Prilarix.Editor.BaiduSEM.Bll.BTag.GetRepeatId(MyConvert.ToString(aTmpColumns[Sem.GroupEditor.GroupName]));
                List<Prilarix.Data.V3.SqlColumn> aTmpSqlColumn;
                if (!fSql.TryGetValue(ELocalMateriayType.Group, out aTmpSqlColumn))
                {
                    aTmpSqlColumn = new List<Prilarix.Data.V3.SqlColumn>();
                }
                // The lookup is limited to the cached plan's PlanId, so groups with the same name
                // in different plans stay separate records.
                DataReaderItem? aTmpGroupResult = Prilarix.Editor.BaiduSEM.Bll.BGroup.GetSameGroup(fConn, MyConvert.ToLong(aTmpPlanResult[PlanEditor.PlanId]), aTmpId, aTmpSqlColumn);
                if (aTmpGroupResult == null)//不存在
                {
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Insert || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//新增
                    {
                        // Under Ignore, a new group starts with empty negative-word lists and zero
                        // counts, as new plans do.
                        if (fSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            aTmpColumns[Sem.GroupEditor.NegativeWords] = string.Empty;
                            aTmpColumns[Sem.GroupEditor.NegativeWordsCount] = 0;
                            aTmpColumns[Sem.GroupEditor.ExactNegativeWords] = string.Empty;
                            aTmpColumns[Sem.GroupEditor.ExactNegativeWordsCount] = 0;
                        }
                        List<ValidResult> aTmpValidResult = Prilarix.Editor.BaiduSEM.Valid.GroupValid.ValidColumns(aTmpColumns, fAccId);
                        if (aTmpValidResult != null && aTmpValidResult.Count > 0)
                        {
                            aTmpColumns[Sem.GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aTmpValidResult), "");
                        }
                        result = AddGroup(aTmpColumns, aTmpId, aPackage, aTmpPlanResult);
                    }
                }
                else
                {
                    //设置了Id值
                    aTmpColumns[Sem.GroupEditor.GroupId] = aTmpGroupResult.Value[Sem.GroupEditor.GroupId];
                    aTmpColumns[Sem.GroupEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.PlanGroup);
                    // Cached under the plan name stored in the plan's cache entry. That is the key
                    // keyword and idea rows use through GetByData, so the group is reachable
                    // before any update runs.
                    AppendGroupCache(GetFieldValue(PlanEditor.PlanName, aTmpPlanResult), GetFieldValue(Sem.GroupEditor.GroupName, aTmpColumns), aTmpColumns);

                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Update || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//更新
                    {
                        // Ignore keeps the stored lists and counts. Sum joins the stored and file
                        // lists and stores the counts returned by SumNegativeWords.
                        switch (fSelectResult.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                aTmpColumns[Sem.GroupEditor.NegativeWords] = aTmpGroupResult.Value[Sem.GroupEditor.NegativeWords];
                                aTmpColumns[Sem.GroupEditor.ExactNegativeWords] = aTmpGroupResult.Value[Sem.GroupEditor.ExactNegativeWords];
                                aTmpColumns[Sem.GroupEditor.NegativeWordsCount] = aTmpGroupResult.Value[Sem.GroupEditor.NegativeWordsCount];
                                aTmpColumns[Sem.GroupEditor.ExactNegativeWordsCount] = aTmpGroupResult.Value[Sem.GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int tmpmCount;
                                aTmpColumns[Sem.GroupEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)aTmpGroupResult.Value[Sem.GroupEditor.NegativeWords], MyConvert.ToString(aTmpColumns[Sem.GroupEditor.NegativeWords]), out tmpmCount);
                                aTmpColumns[Sem.GroupEditor.NegativeWordsCount] = tmpmCount;
                                int tmpeCount;
                                aTmpColumns[Sem.GroupEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)aTmpGroupResult.Value[Sem.GroupEditor.ExactNegativeWords], MyConvert.ToString(aTmpColumns[Sem.GroupEditor.ExactNegativeWords]), out tmpeCount);
                                aTmpColumns[Sem.GroupEditor.ExactNegativeWordsCount] = tmpeCount;
                                break;
                        }
                        // Validation runs on the merged values, so LocalStatus describes what
                        // UpdateGroup is about to write.
                        List<ValidResult> aTmpValidResult = Prilarix.Editor.BaiduSEM.Valid.GroupValid.ValidColumns(aTmpColumns, fAccId);
                        if (aTmpValidResult != null && aTmpValidResult.Count > 0)
                        {
                            aTmpColumns[Sem.GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aTmpValidResult), "");
                        }
                        result = UpdateGroup(aTmpColumns, aTmpGroupResult.Value, aPackage, aTmpPlanResult, fSelectResult);
                    }
                }
                #endregion
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("单元导入失败", e);
                return new ImportResult() { Result = false, Message = e.Message };
            }
        }

        #region 提取组列数据与规则验证

        /// <summary>
        /// Parses a group package with the same rules as GetPlanColumns: one parser per known
        /// column, unknown columns skipped, and a stop at the first failure with the column title
        /// in the message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetGroupColumns(ImportPackageModel aPackage, out Dictionary<Column, object> colums)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            colums = new Dictionary<Column, object>();
            try
            {
                foreach (var importData in aPackage.Package)
                {
                    string aColumnName = importData.Column.Name.ToLower();
                    switch (aColumnName)
                    {
                        case string _ when aColumnName == Sem.GroupEditor.GroupName.Name.ToLower():
                        case string _ when aColumnName == Sem.GroupEditor.PcTrackParam.Name.ToLower():
                        case string _ when aColumnName == Sem.GroupEditor.MobileTrackParam.Name.ToLower():
                            // For the group name and both track parameters, one leading TabFlag is
                            // removed before the value is stored.
                            if (importData.Data.StartsWith(AppConstant.TabFlag))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                            }
                            colums[importData.Column.Column] = importData.Data;
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.PcFinalUrl.Name.ToLower():
                        case string _ when aColumnName == Sem.GroupEditor.MobileFinalUrl.Name.ToLower():
                            string tm_url = importData.Data;
                            // HttpCheck may rewrite the URL through its ref parameter, and the
                            // returned text is stored.
                            CsvImportHelper.HttpCheck(ref tm_url);
                            colums[importData.Column.Column] = tm_url;
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.SegmentRecommendStatus.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.ESegmentrecommendstatus tm_ESegmentrecommendstatus;
                            // The value is stored as the integer of the parsed enum. An
                            // unparseable value rejects the whole row.
                            if (fImportHelper.TryParseNegativeGroupStatus(importData.Data, out tm_ESegmentrecommendstatus))
                            {
                                colums[importData.Column.Column] = (int)tm_ESegmentrecommendstatus;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.Pause.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.EPause tm_EPause;
                            if (fImportHelper.TryParseCampaignStatus(importData.Data, out tm_EPause))
                            {
                                colums[importData.Column.Column] = (int)tm_EPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.MaxPrice.Name.ToLower():
                            double tmpMobileCpc;
                            // MaxPrice and the two ratios use TryParsePriceFormat, not the
                            // TryParsePrice used for the plan budget.
                            if (fImportHelper.TryParsePriceFormat(importData.Data, out tmpMobileCpc))
                            {
                                colums[importData.Column.Column] = tmpMobileCpc;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;

                        case string _ when aColumnName == Sem.GroupEditor.PriceRatio.Name.ToLower():
                        case string _ when aColumnName == Sem.GroupEditor.PcPriceRatio.Name.ToLower():
                            // Any double quote in the value triggers removal of the first and last
                            // characters. A cell holding "1.5" in quotes becomes 1.5 before
                            // parsing.
                            if (importData.Data.Contains("\""))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                                if (importData.Data.Length > 0)
                                {
                                    importData.Data = importData.Data.Remove(importData.Data.Length - 1);
                                }
                            }
                            double tm_amx;
                            if (fImportHelper.TryParsePriceFormat(importData.Data, out tm_amx))
                            {
                                colums[importData.Column.Column] = tm_amx;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.NegativeWords.Name.ToLower():
                            string tm_nagativeWords;
                            if (fImportHelper.TryParseKewords(importData.Data, out tm_nagativeWords))
                            {
                                if ((importData.Data != AppConstant.BaiduNone) && (importData.Data != AppConstant.EmptyStr))
                                {
                                    // Unlike plans, the raw text is kept whenever it contains no
                                    // '-', with no TabFlag or non-empty check. The count follows
                                    // the stored string.
                                    if (!importData.Data.Contains("-"))
                                    {
                                        colums[importData.Column.Column] = importData.Data;
                                        colums[Sem.GroupEditor.NegativeWordsCount] = fImportHelper.GetKewordCount(importData.Data);
                                    }
                                    else
                                    {
                                        colums[importData.Column.Column] = tm_nagativeWords;
                                        colums[Sem.GroupEditor.NegativeWordsCount] = fImportHelper.GetKewordCount(tm_nagativeWords);
                                    }
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == Sem.GroupEditor.ExactNegativeWords.Name.ToLower():
                            string tm_ExactNew;
                            if (fImportHelper.TryParseKewords(importData.Data, out tm_ExactNew))
                            {
                                if ((importData.Data != AppConstant.BaiduNone) && (importData.Data != AppConstant.EmptyStr))
                                {
                                    if (!importData.Data.Contains("-"))
                                    {
                                        colums[importData.Column.Column] = importData.Data;
                                        colums[Sem.GroupEditor.ExactNegativeWordsCount] = fImportHelper.GetKewordCount(importData.Data);
                                    }
                                    else
                                    {
                                        colums[importData.Column.Column] = tm_ExactNew;
                                        colums[Sem.GroupEditor.ExactNegativeWordsCount] = fImportHelper.GetKewordCount(tm_ExactNew);
                                    }
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
            return result;
        }
        #endregion

        #region  更新数据
        /// <summary>
        /// Writes the differences between a parsed group and its stored row and keeps the cache in
        /// step. The combined LocalStatus is set before GetUpdateParameter so it can be among the
        /// changed columns. With nothing changed, the method returns before any Tag handling, so
        /// the cached entry has no Tag and IdeaImport queries stored ideas for the group. A stored
        /// Tag of 0 is written as 2 and adds an Update tag row carrying the stored PlanId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateGroup(Dictionary<Column, object> aColumns, DataReaderItem aGroup, ImportPackageModel aPackage, Dictionary<Column, object> aPlanCache, ImportSelectResult aResult)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                string status = CsvImportHelper.GetLocalError(MyConvert.ToString(aGroup[Sem.GroupEditor.LocalStatus].Value), MyConvert.ToString(aColumns[Sem.GroupEditor.LocalStatus]));
                aColumns[Sem.GroupEditor.LocalStatus] = status;
                // The cache is refreshed before the change check, so children find the group even
                // when nothing is written.
                AppendGroupCache(GetFieldValue(PlanEditor.PlanName, aPlanCache), GetFieldValue(Sem.GroupEditor.GroupName, aColumns), aColumns);
                Prilarix.Data.V3.ParameterArray data = CsvImportHelper.GetUpdateParameter(aColumns, aPackage, aGroup, aResult, false);
                if (data.Count == 0)
                {
                    return result;
                }
                List<Prilarix.Data.V3.Command> trans = new List<Prilarix.Data.V3.Command>();
                // Mirrors the stored Tag into the cached columns, except that a stored 1 is cached
                // as 2 because the group already exists. IdeaImport reads it to decide whether to
                // look for existing ideas.
                aColumns[Sem.GroupEditor.Tag] = (int)aGroup[Sem.GroupEditor.Tag] == 1 ? 2 : aGroup[Sem.GroupEditor.Tag];
                // For a stored Tag of 0, the cached value set just above becomes 2, and 2 is also
                // written to the database row.
                if ((int)aGroup[Sem.GroupEditor.Tag] == 0)
                {
                    aColumns[Sem.GroupEditor.Tag] = 2;
                    data.Add(Sem.GroupEditor.Tag, 2);
                }
                trans.Add(Sem.GroupEditor.Update(data.ToArray(), Sem.GroupEditor.GroupId == (string)aGroup[Sem.GroupEditor.GroupId]));
                if ((int)aGroup[Sem.GroupEditor.Tag] == 0)
                {
                    // The tag row takes the plan id from the stored group row, not from the plan
                    // cache.
                    trans.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter((long)aGroup[Sem.GroupEditor.GroupId], 0, (long)aGroup[Sem.PlanEditor.PlanId], Prilarix.Editor.BaiduSEM.ETagType.Update, ELocalMateriayType.Group, status)));
                }
                Operation.ExecuteNonQuery(fConn, trans.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = string.Format(AppConstant.PackageError, aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #region  新增数据
        /// <summary>
        /// Inserts a new group under the cached plan. Defaults, a new local id, the repeat id and
        /// Tag 1 are set, and the group is cached under its plan name and group name. Then the
        /// editor row, the group list row and the Add tag row are executed together. The Tag 1 left
        /// in the cache is what IdeaImport checks to skip its lookup of stored ideas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddGroup(Dictionary<Column, object> aColumns, long aTmpId, ImportPackageModel aPackage, Dictionary<Column, object> aPlanCache)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {

                GroupDefaultValue(ref aColumns);
                long addId = AddMaterialID.GetAddID(fAccId, ELocalMateriayType.Group);
                aColumns[Sem.GroupEditor.GroupId] = addId;
                aColumns[Sem.GroupEditor.Repeat] = aTmpId;
                aColumns[Sem.GroupEditor.Tag] = 1;
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();

                // The group is cached before the insert runs, so keyword and idea rows that follow
                // can resolve its new id.
                AppendGroupCache(MyConvert.ToString(aPlanCache[PlanEditor.PlanName]), MyConvert.ToString(aColumns[Sem.GroupEditor.GroupName]), aColumns);
                Prilarix.Data.V3.ParameterArray addParas = CsvImportHelper.GetParameter(aColumns);

                commands.Add(Sem.GroupEditor.Insert(addParas.ToArray()));

                // The parent id comes from the plan cache, or is 0 when the entry has no usable
                // PlanId.
                long parentid = MyConvert.ToLong(aPlanCache[PlanEditor.PlanId], 0);
                commands.Add(Prilarix.Editor.BaiduSEM.Bll.BGroupList.InsertCommand(addId, parentid, MyConvert.ToString(aColumns[Sem.GroupEditor.GroupName])));
                commands.Add(Prilarix.Editor.BaiduSEM.Bll.BTag.InsertTagCommand(addId, 0, parentid, Prilarix.Editor.BaiduSEM.ETagType.Add, ELocalMateriayType.Group, MyConvert.ToString(aColumns[Sem.GroupEditor.LocalStatus])));
                // The value returned by ExecuteNonQuery is compared with the number of commands
                // sent, and a smaller value is reported as a failed row.
                if (Operation.ExecuteNonQuery(fConn, commands.ToArray()) < commands.Count)
                {
                    result.Result = false;
                    result.Message = "执行sql失败！";
                };
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = string.Format(AppConstant.PackageError, aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #endregion

        #region KeywordProcess 数据处理

        /// <summary>
        /// Handles a keyword package. It resolves the parent plan and group ids from the caches,
        /// parses and rewrites the fields and URLs, validates them and stores the keyword's byte
        /// count. The keyword is then added or updated inside that group according to ImportOpt. A
        /// row whose plan or group is not cached is skipped and reported as success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult KeywordImport(ImportPackageModel aPackage)
        {
            ImportResult result = new ImportResult()
            {
                Result = true
            };
            try
            {
                // Parent names are raw cells, while the cache keys were built from names with one
                // leading TabFlag removed. The same removal is done here so that the lookup
                // matches.
                if (aPackage.ParentPlanName.StartsWith(AppConstant.TabFlag))
                {
                    aPackage.ParentPlanName = aPackage.ParentPlanName.Remove(0, 1);
                }
                if (aPackage.ParentGroupName.StartsWith(AppConstant.TabFlag))
                {
                    aPackage.ParentGroupName = aPackage.ParentGroupName.Remove(0, 1);
                }
                if (aPackage.Package == null || aPackage.Package.Count == 0)
                {
                    return result;
                }
                //获取缓存的计划组
                Dictionary<Column, object> tCache = GetByData(aPackage.ParentPlanName, aPackage.ParentGroupName, null, null);
                if (tCache == null)
                {
                    return result;
                }
                long aTmpGroupId = MyConvert.ToLong(tCache[GroupEditor.GroupId], 0);
                //获取填写的数据
                Dictionary<Column, object> aTmpColumns = new Dictionary<Column, object>();
                result = GetKeywordColumns(aPackage, out aTmpColumns);
                if (!result.Result)
                {
                    return result;
                }
                QuaveNor.Auth aTmpAuth = Prilarix.Editor.BaiduSEM.AuthHelper.GetAuth(fAccId);
                // URLs are rewritten only when the row has both PC and mobile destination URLs.
                // With data link open and ParameterOpt Yes, the default parameters are merged in.
                // In every other case PcAddressParameter drops the parameters that start with
                // BaiduParmTag, and it is applied to the mobile URL as well.
                if (aTmpColumns.ContainsKey(KeywordEditor.MobileDestinationUrl) && aTmpColumns.ContainsKey(KeywordEditor.PcDestinationUrl))
                {
                    if (TrackReport.IsOpenDataLink(aTmpAuth))
                    {
                        if (fSelectResult.Setting.ParameterOpt == Prilarix.Editor.BaiduSEM.Model.Import.ParameterOperat.Yes)
                        {
                            aTmpColumns[KeywordEditor.MobileDestinationUrl] = ParameterMerge(MyConvert.ToString(aTmpColumns[KeywordEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
                            aTmpColumns[KeywordEditor.PcDestinationUrl] = ParameterMerge(MyConvert.ToString(aTmpColumns[KeywordEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            aTmpColumns[KeywordEditor.PcDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[KeywordEditor.PcDestinationUrl]));
                            aTmpColumns[KeywordEditor.MobileDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[KeywordEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        aTmpColumns[KeywordEditor.PcDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[KeywordEditor.PcDestinationUrl]));
                        aTmpColumns[KeywordEditor.MobileDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[KeywordEditor.MobileDestinationUrl]));
                    }
                }
                #region 基本验证
                List<ValidResult> aTmpValidResult = Prilarix.Editor.BaiduSEM.Valid.KeywordValid.ValidColumns(aTmpColumns, fAccId);
                aTmpColumns[KeywordEditor.LocalStatus] = ((aTmpValidResult == null || aTmpValidResult.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aTmpValidResult), ""));
                // KeyWordCount is the byte length of the keyword in Encoding.Default, not its
                // character count, so a multi-byte character counts for more than one.
                aTmpColumns[KeywordEditor.KeyWordCount] = Encoding.Default.GetByteCount(MyConvert.ToString(aTmpColumns[KeywordEditor.Keyword]));
                #endregion
                //在后台获取计划和修改冲突(采集后台数据填入数据Repeat)
                long aTmpId = Prilarix.Editor.BaiduSEM.Bll.BTag.GetRepeatId(MyConvert.ToString(aTmpColumns[KeywordEditor.Keyword]));
                List<Prilarix.Data.V3.SqlColumn> aTmpSqlColumn;
                if (!fSql.TryGetValue(ELocalMateriayType.Keyword, out aTmpSqlColumn))
                {
                    aTmpSqlColumn = new List<Prilarix.Data.V3.SqlColumn>();
                }
                // The lookup is limited to the cached group id, so the same keyword in two groups
                // is two records.
                DataReaderItem? aTmpKeywordResult = Prilarix.Editor.BaiduSEM.Bll.BKeyword.CheckKeywordExist(fConn, aTmpGroupId, aTmpId, aTmpSqlColumn);
                if (aTmpKeywordResult == null)//不存在
                {
                    // Add only under Insert or Default. Update leaves a new keyword out, and the
                    // row still reports success.
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Insert || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//新增
                    {
                        result = AddKeyword(aTmpColumns, aTmpId, aPackage, tCache, fSelectResult);
                    }
                }
                else
                {
                    aTmpColumns[KeywordEditor.KeywordId] = aTmpKeywordResult.Value[KeywordEditor.KeywordId];
                    aTmpColumns[KeywordEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Keyword);
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Update || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//更新
                    {
                        result = UpdateKeyword(aTmpColumns, aTmpKeywordResult.Value, aPackage, tCache);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }

        #region 提取关键词数据与规则验证

        /// <summary>
        /// Parses a keyword package with the same stop-at-first-failure rule as the other column
        /// parsers. Only the columns listed below are stored, and a column that was not selected
        /// stays absent for the defaults and the validation to handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetKeywordColumns(ImportPackageModel aPackage, out Dictionary<Column, object> colums)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            colums = new Dictionary<Column, object>();
            try
            {
                foreach (var importData in aPackage.Package)
                {
                    string aColumnName = importData.Column.Name.ToLower();
                    switch (aColumnName)
                    {
                        case string _ when aColumnName == KeywordEditor.Keyword.Name.ToLower():
                            if (importData.Data.StartsWith(AppConstant.TabFlag))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                            }
                            // Stored trimmed, so spaces around the keyword give neither a
                            // different record nor a different repeat id.
                            colums[KeywordEditor.Keyword] = importData.Data.Trim();
                            break;
                        case string _ when aColumnName == KeywordEditor.Pause.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.EPause tm_EPause;
                            if (fImportHelper.TryParseCampaignStatus(importData.Data, out tm_EPause))
                            {
                                colums[importData.Column.Column] = (int)tm_EPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == KeywordEditor.Price.Name.ToLower():
                            double tm_Price;
                            if (fImportHelper.TryParsePriceFormat(importData.Data, out tm_Price))
                            {
                                colums[KeywordEditor.Price] = tm_Price;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == KeywordEditor.MPriceGuide.Name.ToLower():
                            double tm_mPrice;
                            if (fImportHelper.TryParsePriceFormat(importData.Data, out tm_mPrice))
                            {
                                colums[KeywordEditor.MPriceGuide] = tm_mPrice;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == KeywordEditor.LeftPriceGuide.Name.ToLower():
                            double tm_lPrice;
                            if (fImportHelper.TryParsePriceFormat(importData.Data, out tm_lPrice))
                            {
                                colums[KeywordEditor.LeftPriceGuide] = tm_lPrice;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == KeywordEditor.MatchType.Name.ToLower():
                            int tm_matchType;
                            // MatchType must parse as a plain integer. The stored value is the
                            // number from the file.
                            if (fImportHelper.TryParseInt32(importData.Data, out tm_matchType))
                            {
                                colums[KeywordEditor.MatchType] = tm_matchType;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;
                        case string _ when aColumnName == KeywordEditor.PcDestinationUrl.Name.ToLower():
                            // BaiduNone becomes an empty URL. HttpCheck runs only on a non-empty
                            // value that is not BaiduNone.
                            string tm_url = importData.Data == AppConstant.BaiduNone ? "" : importData.Data;

                            if (!string.IsNullOrEmpty(importData.Data) && tm_url != AppConstant.BaiduNone)
                            {

                                CsvImportHelper.HttpCheck(ref tm_url);

                            }

                            colums[KeywordEditor.PcDestinationUrl] = tm_url;

                            break;
                        case string _ when aColumnName == KeywordEditor.MobileDestinationUrl.Name.ToLower():
                            // For the mobile and mini-program URLs, the HttpCheck condition tests
                            // the raw cell for emptiness, and BaiduNone is already replaced by an
                            // empty string.
                            string tm_mUrl = importData.Data == AppConstant.BaiduNone ? "" : importData.Data;

                            if (!string.IsNullOrEmpty(importData.Data))
                            {


                                CsvImportHelper.HttpCheck(ref tm_mUrl);

                            }

                            colums[KeywordEditor.MobileDestinationUrl] = tm_mUrl;

                            break;
                        case string _ when aColumnName == KeywordEditor.MiniProgramUrl.Name.ToLower():
                            string tm_miniUrl = importData.Data == AppConstant.BaiduNone ? "" : importData.Data;

                            if (!string.IsNullOrEmpty(importData.Data))
                            {

                                CsvImportHelper.HttpCheck(ref tm_miniUrl);

                            }

                            colums[KeywordEditor.MiniProgramUrl] = tm_miniUrl;

                            break;

                    }
                }

            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
            return result;
        }
        #endregion

        #region  更新数据

        /// <summary>
        /// Writes the changed columns of a stored keyword. The update parameters are built with no
        /// ImportSelectResult, and LocalStatus is added on its own when it differs from the stored
        /// text. A keyword whose stored Tag is 0 also gets an Update tag row with the group and
        /// plan ids from the merged cache row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateKeyword(Dictionary<Column, object> aColumns, DataReaderItem aKeyword, ImportPackageModel aPackage, Dictionary<Column, object> aGroupParent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                string status = CsvImportHelper.GetLocalError(MyConvert.ToString(aKeyword[Sem.KeywordEditor.LocalStatus].Value), MyConvert.ToString(aColumns[Sem.KeywordEditor.LocalStatus]));

                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                aColumns[KeywordEditor.LocalStatus] = status;
                Prilarix.Data.V3.ParameterArray data = CsvImportHelper.GetUpdateParameter(aColumns, aPackage, aKeyword, null, false);
                // With no changed columns the method returns before touching the tag table.
                if (data == null || data.Count == 0)
                {
                    return result;
                }
                string temp = (string)aKeyword[KeywordEditor.LocalStatus];
                if (!status.Equals(temp))
                {
                    data.Add(KeywordEditor.LocalStatus, status);
                }
                if (data == null || data.Count == 0)
                {
                    return result;
                }
                commands.Add(Sem.KeywordEditor.Update(data.ToArray(), Sem.KeywordEditor.KeywordId == (string)aKeyword[KeywordEditor.KeywordId]));

                if ((int)aKeyword[Sem.KeywordEditor.Tag] == 0)
                {
                    // Parent ids come from the merged cache row, with 0 as fallback.
                    long newgroupid = MyConvert.ToLong(aGroupParent[GroupEditor.GroupId], 0);
                    long newplanid = MyConvert.ToLong(aGroupParent[PlanEditor.PlanId], 0);
                    commands.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter((long)aKeyword[KeywordEditor.KeywordId], newgroupid, newplanid, Prilarix.Editor.BaiduSEM.ETagType.Update, ELocalMateriayType.Keyword, status)));
                }
                Operation.ExecuteNonQuery(fConn, commands.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #region  新增数据

        /// <summary>
        /// Inserts a new keyword. Defaults, a new local id, Tag 1 and the repeat id are set, then
        /// the editor row, the keyword list row and an Add tag row are executed together, all with
        /// the cached group and plan ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddKeyword(Dictionary<Column, object> aColumns, long aTmpId, ImportPackageModel aPackage, Dictionary<Column, object> aGroupCache, ImportSelectResult aResult)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                KeywordDefaultValue(ref aColumns);
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                long addId = AddMaterialID.GetAddID(fAccId, ELocalMateriayType.Keyword);
                long groupId = MyConvert.ToLong(aGroupCache[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(aGroupCache[PlanEditor.PlanId], 0);
                //更新分组重复表
                fKeywordIDTag[groupId] = groupId;
                aColumns[KeywordEditor.KeywordId] = addId;
                aColumns[Sem.KeywordEditor.Tag] = 1;
                aColumns[KeywordEditor.Repeat] = aTmpId;
                Prilarix.Data.V3.ParameterArray addParas = CsvImportHelper.GetParameter(aColumns);
                commands.Add(Sem.KeywordEditor.Insert(addParas.ToArray()));
                commands.Add(Sem.KeywordList.Insert(Prilarix.Editor.BaiduSEM.Bll.BKeywordList.GetInsertPara(addId, groupId, planId, MyConvert.ToString(aColumns[KeywordEditor.Keyword]))));
                commands.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter(addId, groupId, planId, ETagType.Add, ELocalMateriayType.Keyword, MyConvert.ToString(aColumns[KeywordEditor.LocalStatus]))));
                Operation.ExecuteNonQuery(fConn, commands.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion



        #endregion



        #region IdeaProcess 数据处理

        /// <summary>
        /// Handles an idea package. The parent lookup goes through GetByData with the group's
        /// cached Tag copied in. Fields and URLs are parsed and rewritten as for keywords, then
        /// validated. A stored idea is looked up by the repeat id of title plus description 1
        /// unless the group was added in this run, and the idea is then added or updated per
        /// ImportOpt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult IdeaImport(ImportPackageModel aPackage)
        {
            ImportResult result = new ImportResult();
            // Result starts false here, so the early returns for an empty package or an uncached
            // parent reach ImportTask as failed rows and are logged.
            result.Result = false;
            try
            {
                if (aPackage.Package == null || aPackage.Package.Count == 0)
                {
                    return result;
                }
                //获取缓存的计划组
                Dictionary<Column, object> tCache = GetByData(aPackage.ParentPlanName, aPackage.ParentGroupName, null, new List<Column>() { GroupEditor.Tag });
                if (tCache == null)
                {
                    return result;
                }
                long aTmpGroupId = MyConvert.ToLong(tCache[GroupEditor.GroupId], 0);

                //获取填写的数据
                Dictionary<Column, object> aTmpColumns = new Dictionary<Column, object>();
                result = GetIdeaColumns(aPackage, out aTmpColumns);
                if (!result.Result)
                {
                    return result;
                }
                QuaveNor.Auth aTmpAuth = Prilarix.Editor.BaiduSEM.AuthHelper.GetAuth(fAccId);
                // Same URL rule as for keywords: rewriting only when both URLs are present, with
                // merging or stripping chosen by data link state and ParameterOpt.
                if (aTmpColumns.ContainsKey(IdeaEditor.MobileDestinationUrl) && aTmpColumns.ContainsKey(IdeaEditor.PcDestinationUrl))
                {
                    if (TrackReport.IsOpenDataLink(aTmpAuth))
                    {
                        if (fSelectResult.Setting.ParameterOpt == Prilarix.Editor.BaiduSEM.Model.Import.ParameterOperat.Yes)
                        {
                            aTmpColumns[IdeaEditor.MobileDestinationUrl] = ParameterMerge(MyConvert.ToString(aTmpColumns[IdeaEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
                            aTmpColumns[IdeaEditor.PcDestinationUrl] = ParameterMerge(MyConvert.ToString(aTmpColumns[IdeaEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            aTmpColumns[IdeaEditor.PcDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[IdeaEditor.PcDestinationUrl]));
                            aTmpColumns[IdeaEditor.MobileDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[IdeaEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        aTmpColumns[IdeaEditor.PcDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[IdeaEditor.PcDestinationUrl]));
                        aTmpColumns[IdeaEditor.MobileDestinationUrl] = PcAddressParameter(MyConvert.ToString(aTmpColumns[IdeaEditor.MobileDestinationUrl]));
                    }
                }
                #region 基本验证
                List<ValidResult> aTmpValidResult = Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumns(aTmpColumns, fAccId);
                aTmpColumns[IdeaEditor.LocalStatus] = ((aTmpValidResult == null || aTmpValidResult.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aTmpValidResult), ""));
                #endregion
                //在后台获取计划和修改冲突(采集后台数据填入数据Repeat)
                long aTmpId = Prilarix.Editor.BaiduSEM.Bll.BTag.GetRepeatId(MyConvert.ToString(aTmpColumns[IdeaEditor.Title]) + MyConvert.ToString(aTmpColumns[IdeaEditor.Description1]));
                DataReaderItem? aTmpIdeaResult = null;
                object aGroupTag;
                // A Tag of 1 in the cache comes only from AddGroup, since UpdateGroup caches a
                // stored 1 as 2.
                if (tCache.TryGetValue(GroupEditor.Tag, out aGroupTag) && 1 == MyConvert.ToInt(aGroupTag, 0))
                {
                    //新建的单元下不存在已有创意，忽略查询
                    aTmpIdeaResult = null;
                }
                else
                {
                    List<Prilarix.Data.V3.SqlColumn> aTmpSqlColumn;
                    if (!fSql.TryGetValue(ELocalMateriayType.Idea, out aTmpSqlColumn))
                    {
                        aTmpSqlColumn = new List<Prilarix.Data.V3.SqlColumn>();
                    }
                    // The lookup is limited to the cached group id and returns the columns listed
                    // in fSql for ideas.
                    aTmpIdeaResult = Prilarix.Editor.BaiduSEM.Bll.BIdea.FindIdeaByRepeat(fConn, aTmpGroupId, aTmpId, aTmpSqlColumn);
                }
                if (aTmpIdeaResult == null)//不存在
                {
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Insert || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//新增
                    {
                        result = AddIdea(aTmpColumns, aTmpId, aPackage, tCache);
                    }
                }
                else
                {
                    aTmpColumns[IdeaEditor.IdeaId] = aTmpIdeaResult.Value[IdeaEditor.IdeaId];
                    aTmpColumns[IdeaEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Idea);
                    if (fSelectResult.Setting.ImportOpt == ImportOperat.Update || fSelectResult.Setting.ImportOpt == ImportOperat.Default)//更新
                    {
                        result = UpdateIdea(aTmpColumns, aTmpIdeaResult.Value, aPackage, tCache);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }

        #region 提取创意数据与规则验证

        /// <summary>
        /// Parses an idea package. Title and Description1 lose one leading TabFlag, Description2
        /// follows Desc2Opt, both destination URLs go through HttpCheck, and display URLs are
        /// stored unchanged. A status that fails to parse rejects the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult GetIdeaColumns(ImportPackageModel aPackage, out Dictionary<Column, object> colums)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            colums = new Dictionary<Column, object>();
            try
            {
                foreach (var importData in aPackage.Package)
                {
                    string aColumnName = importData.Column.Name.ToLower();
                    switch (aColumnName)
                    {
                        case string _ when aColumnName == IdeaEditor.Title.Name.ToLower():
                            if (importData.Data.StartsWith(AppConstant.TabFlag))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                            }
                            colums[importData.Column.Column] = importData.Data;
                            break;
                        case string _ when aColumnName == IdeaEditor.Description1.Name.ToLower():
                            if (importData.Data.StartsWith(AppConstant.TabFlag))
                            {
                                importData.Data = importData.Data.Remove(0, 1);
                            }
                            colums[importData.Column.Column] = importData.Data;

                            break;
                        case string _ when aColumnName == IdeaEditor.Description2.Name.ToLower():
                            // Description 2 keeps the file's text only when Desc2Opt is Reserve.
                            // Otherwise it is stored as empty, which also reaches the idea list
                            // row in AddIdea.
                            if (fSelectResult.Setting.Desc2Opt == Prilarix.Editor.BaiduSEM.Model.Import.Desc2Operat.Reserve)
                            {
                                if (importData.Data.StartsWith(AppConstant.TabFlag))
                                {
                                    importData.Data = importData.Data.Remove(0, 1);
                                }
                                colums[importData.Column.Column] = importData.Data;
                            }
                            else
                            {
                                colums[importData.Column.Column] = "";
                            }
                            break;
                        case string _ when aColumnName == IdeaEditor.Pause.Name.ToLower():
                            Prilarix.Editor.BaiduSEM.Common.EPause tm_EPause;
                            if (fImportHelper.TryParseCampaignStatus(importData.Data, out tm_EPause))
                            {
                                colums[importData.Column.Column] = (int)tm_EPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = importData.Column.Title + AppConstant.VerificationFailMsg;
                                return result;
                            }
                            break;

                        case string _ when aColumnName == IdeaEditor.PcDestinationUrl.Name.ToLower():
                            string tm_url = importData.Data;

                            // Unlike the keyword parser, HttpCheck runs on every destination URL
                            // value, with no check for an empty value or BaiduNone.
                            CsvImportHelper.HttpCheck(ref tm_url);


                            colums[importData.Column.Column] = tm_url;

                            break;
                        case string _ when aColumnName == IdeaEditor.PcDisplayUrl.Name.ToLower():

                            colums[importData.Column.Column] = importData.Data;

                            break;
                        case string _ when aColumnName == IdeaEditor.MobileDestinationUrl.Name.ToLower():
                            string tm_murl = importData.Data;


                            CsvImportHelper.HttpCheck(ref tm_murl);


                            colums[importData.Column.Column] = tm_murl;

                            break;
                        case string _ when aColumnName == IdeaEditor.MobileDisplayUrl.Name.ToLower():

                            colums[importData.Column.Column] = importData.Data;


                            break;

                    }
                }

            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
            return result;
        }
        #endregion

        #region  更新数据
        /// <summary>
        /// Same scheme as UpdateGroup, except that the cached Tag is the stored value unchanged. A
        /// stored 0 becomes 2 in both the written row and the cache, and adds an Update tag row
        /// with the cached group and plan ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult UpdateIdea(Dictionary<Column, object> aColumns, DataReaderItem aIdea, ImportPackageModel aPackage, Dictionary<Column, object> aGroupParent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                string status = CsvImportHelper.GetLocalError(MyConvert.ToString((aIdea[Sem.IdeaEditor.LocalStatus])), MyConvert.ToString(aColumns[Sem.IdeaEditor.LocalStatus]));
                aColumns[Sem.IdeaEditor.LocalStatus] = status;
                Prilarix.Data.V3.ParameterArray data = CsvImportHelper.GetUpdateParameter(aColumns, aPackage, aIdea, null, false);
                // Returning here skips both the Tag change and the tag row, as in the other update
                // methods.
                if (data == null || data.Count == 0)
                {
                    return result;
                }
                List<Prilarix.Data.V3.Command> trans = new List<Prilarix.Data.V3.Command>();
                string temp = (string)aIdea[IdeaEditor.LocalStatus];
                
                aColumns[Sem.IdeaEditor.Tag] = aIdea[Sem.IdeaEditor.Tag];
                if ((int)aIdea[Sem.IdeaEditor.Tag] == 0)
                {
                    aColumns[Sem.IdeaEditor.Tag] = 2;
                    data.Add(Sem.IdeaEditor.Tag, 2);
                }
                long groupid = MyConvert.ToLong(aGroupParent[GroupEditor.GroupId], 0);
                long planid = MyConvert.ToLong(aGroupParent[PlanEditor.PlanId], 0);
                trans.Add(Sem.IdeaEditor.Update(data.ToArray(), Sem.IdeaEditor.IdeaId == (string)aIdea[Sem.IdeaEditor.IdeaId]));
                if ((int)aIdea[Sem.IdeaEditor.Tag] == 0)
                {
                    trans.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter((long)aIdea[Sem.IdeaEditor.IdeaId], groupid, planid, ETagType.Update, ELocalMateriayType.Idea, status)));
                }
                Operation.ExecuteNonQuery(fConn, trans.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }
        #endregion

        #region  新增数据
        /// <summary>
        /// Inserts a new idea. Defaults, a new local id and Tag 1 are set, then the editor row, the
        /// idea list row (title, both descriptions and 0) and an Add tag row with the cached group
        /// and plan ids are sent in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImportResult AddIdea(Dictionary<Column, object> aColumns, long aTmpId, ImportPackageModel aPackage, Dictionary<Column, object> aGroupCache)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                IdeaDefaultValue(ref aColumns);
                long addId = AddMaterialID.GetAddID(fAccId, ELocalMateriayType.Idea);
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                aColumns[IdeaEditor.IdeaId] = addId;
                aColumns[Sem.IdeaEditor.Tag] = 1;
                Prilarix.Data.V3.ParameterArray addParas = CsvImportHelper.GetParameter(aColumns);
                commands.Add(Sem.IdeaEditor.Insert(addParas.ToArray()));
                long groupId = MyConvert.ToLong(aGroupCache[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(aGroupCache[PlanEditor.PlanId], 0);
                commands.Add(Sem.IdeaList.Insert(Prilarix.Editor.BaiduSEM.Bll.BIdeaList.GetParameter(addId, groupId, planId, MyConvert.ToString(aColumns[Sem.IdeaEditor.Title]), MyConvert.ToString(aColumns[Sem.IdeaEditor.Description1]), MyConvert.ToString(aColumns[Sem.IdeaEditor.Description2]), 0)));
                commands.Add(Sem.Tag.Insert(Prilarix.Editor.BaiduSEM.Bll.BTag.GetParameter(addId, groupId, planId, ETagType.Add, ELocalMateriayType.Idea, MyConvert.ToString(aColumns[Sem.IdeaEditor.LocalStatus]))));
                Operation.ExecuteNonQuery(fConn, commands.ToArray());
                return result;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                result.Result = false;
                result.Message = FormatPackageError(aPackage.Line, e.Message);
                return result;
            }
        }

        #endregion

        #endregion

        #region 功能函数

        #region  进度提示

        //写错误
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteError(string msg, List<string> data)
        {
            // Called from both threads, the reader for unclassified rows and the worker for
            // untyped packages, hence the lock on fProgress. The log row is the message, the
            // account name, then any original cells. fProgress.Tag is read, raised by one and
            // written back, so it counts the calls.
            lock (fProgress)
            {
                if (data == null)
                {
                    data = new List<string>();
                }
                data.Insert(0, msg);
                data.Insert(1, fAccName);
                fProgress.WriteLog(data.ToArray());
                int tmpTag = MyConvert.ToInt(fProgress.Tag, 0);
                Interlocked.Increment(ref tmpTag);
                fProgress.Tag = tmpTag;
            }
        }

        /// <summary>
        /// Raises fProgress.Value by one under the same lock as WriteError. The reader thread
        /// counts the account row and the worker counts every other row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProgressOneData()
        {
            lock (fProgress)
            {
                int tmpValue = MyConvert.ToInt(fProgress.Value, 0);
                Interlocked.Increment(ref tmpValue);
                fProgress.SetValue(tmpValue);
            }
        }
        #endregion

        //将数据放到消息队列,等待处理
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PutImportQueue(ImportPackageModel aPackage)
        {
            // Adds a package for the worker and acts as the bound of the otherwise unbounded
            // queue. Above AppConfig.QueueMaxCount the caller sleeps in 1 ms steps until the
            // worker catches up or the run is cancelled. After a cancel every real package is
            // dropped, but the null end marker is still added so the worker can leave Take.
            if (fQueue != null)
            {
                if (fQueue.Count > AppConfig.QueueMaxCount)
                {
                    while (true)
                    {
                        if (fProgress.IsCancel || fQueue.Count <= AppConfig.QueueMaxCount)
                        {
                            break;
                        }
                        Thread.Sleep(1);
                    }
                }
                if (fProgress.IsCancel && aPackage != null)
                {
                    return;
                }
                fQueue.Add(aPackage);
            }
        }

        //根据读取的数据进行对应的数据类型判断
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ELocalMateriayType GetDataType(CsvHelper.CsvReader reader)
        {
            // Classifies a row by checking the key columns in the order idea title, keyword, group
            // name, plan name, and returning the first type whose cell is non-empty. Keyword and
            // idea rows also hold their plan and group names, so the most specific column has to
            // be checked first. Example: a row with a plan name, a group name and a keyword but an
            // empty title is a Keyword. A type is considered only if its key column was mapped,
            // and a reader error is logged and gives NONE.
            ELocalMateriayType aTmpType;
            try
            {
                aTmpType = ELocalMateriayType.Idea;
                int index;
                if (fDataHeader.ContainsKey(aTmpType) && fDataHeader[aTmpType].ContainsKey(IdeaEditor.Title.Name))
                {
                    index = fDataHeader[aTmpType][IdeaEditor.Title.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                aTmpType = ELocalMateriayType.Keyword;
                if (fDataHeader.ContainsKey(aTmpType) && fDataHeader[aTmpType].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    index = fDataHeader[aTmpType][KeywordEditor.Keyword.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                aTmpType = ELocalMateriayType.Group;
                if (fDataHeader.ContainsKey(aTmpType) && fDataHeader[aTmpType].ContainsKey(GroupEditor.GroupName.Name))
                {
                    index = fDataHeader[aTmpType][GroupEditor.GroupName.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                aTmpType = ELocalMateriayType.Plan;
                if (fDataHeader.ContainsKey(aTmpType) && fDataHeader[aTmpType].ContainsKey(PlanEditor.PlanName.Name))
                {
                    index = fDataHeader[aTmpType][PlanEditor.PlanName.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>((index))))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                return ELocalMateriayType.NONE;
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error(e);
                return ELocalMateriayType.NONE;
            }
        }


        /// <summary>
        /// Builds a row error from the CSV row counter and the exception text with the
        /// AppConstant.PackageError format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FormatPackageError(int line, string message)
        {
            return string.Format(AppConstant.PackageError, line, message);
        }

        #region 缓存数据对应的方法

        /// <summary>
        /// Stores the dictionary itself under the plan name, replacing any earlier entry, so later
        /// changes to that dictionary are seen by every child lookup. A null name is ignored. The
        /// lock pairs with the one in GetByPlanCache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AppendPlanCache(string tMingCach, Dictionary<Column, object> aColumns)
        {
            if (tMingCach != null)
            {
                lock (fPlanCache)
                {
                    fPlanCache[tMingCach] = aColumns;
                }
            }
        }
        /// <summary>
        /// Stores a group's columns under plan name and then group name, and creates the inner map
        /// on first use. Both names must be non-null. The lock makes checking for and creating the
        /// inner map a single step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AppendGroupCache(string tMCach, string tGCache, Dictionary<Column, object> aColumns)
        {
            if (tMCach != null && tGCache != null)
            {
                lock (fGroupCache)
                {
                    if (!fGroupCache.ContainsKey(tMCach))
                    {
                        fGroupCache[tMCach] = new ConcurrentDictionary<string, Dictionary<Column, object>>();
                    }
                    fGroupCache[tMCach][tGCache] = aColumns;
                }
            }
        }
        /// <summary>
        /// Fills missing plan columns with fixed defaults and never overwrites a value the row
        /// supplied. Only AddPlan calls it, so updated plans never take these defaults. An
        /// exception is logged, and any defaults set before it stay.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PlanDefaultValue(ref Dictionary<Column, object> aColumns)
        {
            try
            {
                if (!aColumns.ContainsKey(PlanEditor.BidPrefer))
                    aColumns[PlanEditor.BidPrefer] = 2;

                if (!aColumns.ContainsKey(PlanEditor.Budget))
                    aColumns[PlanEditor.Budget] = 0;

                if (!aColumns.ContainsKey(PlanEditor.Pause))
                    aColumns[PlanEditor.Pause] = 1;

                if (!aColumns.ContainsKey(PlanEditor.Schedule))
                    aColumns[PlanEditor.Schedule] = "111111111111111111111111";

                if (!aColumns.ContainsKey(PlanEditor.RegionTarget))
                    aColumns[PlanEditor.RegionTarget] = "1000;";

                if (!aColumns.ContainsKey(PlanEditor.RegionType))
                    aColumns[PlanEditor.RegionType] = 1;
                if (!aColumns.ContainsKey(PlanEditor.PriceRatio))
                    aColumns[PlanEditor.PriceRatio] = 0;
                if (!aColumns.ContainsKey(PlanEditor.PcPriceRatio))
                    aColumns[PlanEditor.PcPriceRatio] = 0;

                if (!aColumns.ContainsKey(PlanEditor.AdType))
                    aColumns[PlanEditor.AdType] = 0;
                if (!aColumns.ContainsKey(PlanEditor.Status))
                    aColumns[PlanEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Plan);

            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("AddPlan参数无法更换为默认值", e);
            }
        }

        /// <summary>
        /// Fills missing keyword columns for AddKeyword only. Both destination URLs default to
        /// empty strings, so the insert always carries them even when the file had neither column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KeywordDefaultValue(ref Dictionary<Column, object> aColumns)
        {
            try
            {
                if (!aColumns.ContainsKey(Sem.KeywordEditor.MatchType))
                {
                    aColumns[Sem.KeywordEditor.MatchType] = 1;
                }


                if (!aColumns.ContainsKey(Sem.KeywordEditor.Price))
                    aColumns[Sem.KeywordEditor.Price] = 0.3;
                if (!aColumns.ContainsKey(Sem.KeywordEditor.Pause))
                {
                    aColumns[Sem.KeywordEditor.Pause] = 1;
                }
                if (!aColumns.ContainsKey(Sem.KeywordEditor.Status))
                {
                    aColumns[Sem.KeywordEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Keyword);
                }
                if (!aColumns.ContainsKey(Sem.KeywordEditor.MobileDestinationUrl))
                {
                    aColumns[Sem.KeywordEditor.MobileDestinationUrl] = String.Empty;
                }
                if (!aColumns.ContainsKey(Sem.KeywordEditor.PcDestinationUrl))
                {
                    aColumns[Sem.KeywordEditor.PcDestinationUrl] = String.Empty;
                }
                if (!aColumns.ContainsKey(Sem.KeywordEditor.PcQuality))
                {
                    aColumns[Sem.KeywordEditor.PcQuality] = 6;
                }
                if (!aColumns.ContainsKey(Sem.KeywordEditor.MobileQuality))
                {
                    aColumns[Sem.KeywordEditor.MobileQuality] = 6;
                }
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("KeywordDefaultValue默认值设置失败", e);
            }
        }
        /// <summary>
        /// Fills missing idea columns for AddIdea only: an empty Description1, Pause 1 and the
        /// effect status for ideas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IdeaDefaultValue(ref Dictionary<Column, object> aColumns)
        {
            try
            {
                if (!aColumns.ContainsKey(Sem.IdeaEditor.Description1))
                    aColumns[Sem.IdeaEditor.Description1] = string.Empty;
                if (!aColumns.ContainsKey(Sem.IdeaEditor.Pause))
                {
                    aColumns[Sem.IdeaEditor.Pause] = 1;
                }
                if (!aColumns.ContainsKey(Sem.IdeaEditor.Status))
                {
                    aColumns[Sem.IdeaEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.Idea);
                }
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("KeywordDefaultValue默认值设置失败", e);
            }
        }

        /// <summary>
        /// Fills missing group columns for AddGroup only, including the price fields and
        /// SegmentRecommendStatus 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GroupDefaultValue(ref Dictionary<Column, object> aColumns)
        {
            try
            {
                if (!aColumns.ContainsKey(Sem.GroupEditor.MaxPrice))
                    aColumns[Sem.GroupEditor.MaxPrice] = 0;
                if (!aColumns.ContainsKey(Sem.GroupEditor.Pause))
                {
                    aColumns[Sem.GroupEditor.Pause] = 1;
                }
                if (!aColumns.ContainsKey(Sem.GroupEditor.PriceRatio))
                    aColumns[Sem.GroupEditor.PriceRatio] = 0;
                if (!aColumns.ContainsKey(Sem.GroupEditor.PcPriceRatio))
                    aColumns[Sem.GroupEditor.PcPriceRatio] = 0;
                if (!aColumns.ContainsKey(Sem.GroupEditor.Status))
                {
                    aColumns[Sem.GroupEditor.Status] = Prilarix.Editor.BaiduSEM.Bll.BTag.GetEffectStatus(QuaveNor.EMaterialType.PlanGroup);
                }
                if (!aColumns.ContainsKey(Sem.GroupEditor.SegmentRecommendStatus))
                {
                    aColumns[Sem.GroupEditor.SegmentRecommendStatus] = 0;//精品百度返点默认参数
                }
            }
            catch (Exception e)
            {
                Log.GetLog("CsvImport").Error("GroupDefaultValue默认值设置失败", e);
            }


        }

        /// <summary>
        /// Looks up a plan's cached columns after normalising the name with
        /// CsvImportHelper.HeadIsEmpty. An empty normalised name and an unknown name both give
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> GetByPlanCache(string tMing)
        {
            Dictionary<Column, object> aTmpDic = null;
            string aTmpString = CsvImportHelper.HeadIsEmpty(tMing);
            if (!string.IsNullOrEmpty(aTmpString))
            {
                lock (fPlanCache)
                {
                    fPlanCache.TryGetValue(aTmpString, out aTmpDic);
                }
            }
            return aTmpDic;
        }

        /// <summary>
        /// Two-level lookup, by plan name and then by group name, both normalised with HeadIsEmpty.
        /// Only an empty group name returns null before the lock is taken.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> GetByGroupCache(string tMing, string tGming)
        {
            Dictionary<Column, object> aTmpDic = null;
            string aTmpString = CsvImportHelper.HeadIsEmpty(tMing);
            string tTmpString = CsvImportHelper.HeadIsEmpty(tGming);
            if (!string.IsNullOrEmpty(tTmpString))
            {
                lock (fGroupCache)
                {
                    if (fGroupCache.ContainsKey(aTmpString))
                    {
                        fGroupCache[aTmpString].TryGetValue(tTmpString, out aTmpDic);
                    }
                }
            }
            return aTmpDic;
        }

        /// <summary>
        /// Reads a column as a string and returns null for a null dictionary or a missing column.
        /// The Append*Cache methods treat a null name as nothing to cache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetFieldValue(Column aColumn, Dictionary<Column, object> aItem)
        {
            if (aItem == null)
            {
                return null;
            }
            object aTmpValue;
            if (aItem.TryGetValue(aColumn, out aTmpValue))
            {
                return MyConvert.ToString(aTmpValue);
            }
            return null;
        }


        #endregion

        #region URL检查
        //处理URL
        static string PcAddressParameter(string str)
        {
            // Removes from a URL every query parameter that starts with AppConstant.BaiduParmTag.
            // Null, empty and EmptyStr give an empty string. A tail starting at BaiduIosFlagCode
            // is cut off first and appended unchanged at the end. The query begins at
            // BaiduFlagCode, or at UrlFlagCode when that is absent, and a URL with neither is
            // returned as it is. With F for BaiduFlagCode, T for a tagged part and P for
            // BaiduParmFlag, "base F a=1&T&b=2" becomes "base F a=1 P b=2" and "base F T" becomes
            // "base".
            if (str == null || str.Equals("") || str.Equals(AppConstant.EmptyStr))
            {
                return string.Empty;
            }
            string tmpLink = str;
            string tmpTag = string.Empty;
            string tmpCode = "";
            if (tmpLink.Contains(AppConstant.BaiduIosFlagCode))
            {
                int tmpIndex = tmpLink.IndexOf(AppConstant.BaiduIosFlagCode);
                tmpTag = tmpLink.Substring(tmpIndex);
                tmpLink = tmpLink.Substring(0, tmpIndex);
            }
            int end = tmpLink.IndexOf(AppConstant.BaiduFlagCode);
            if (end == -1)
            {
                end = tmpLink.IndexOf(AppConstant.UrlFlagCode);
            }
            if (end == -1)
            {
                tmpCode = tmpLink;
                return tmpCode;
            }
            // The query starts one character after the marker's position, so the marker is taken
            // to be one character long.
            string aMiCode = tmpLink.Substring(end + 1);
            if (string.IsNullOrEmpty(aMiCode))
            {
                tmpCode = tmpLink;
                return tmpCode;
            }
            string aNiCode = tmpLink.Substring(0, end);
            // Parts are split on '&' but joined again with BaiduParmFlag. Empty parts from a
            // doubled '&' are dropped, and the trailing separator is trimmed below.
            string[] aVierCode = aMiCode.Split(new char[] { '&' });
            string winfoid = string.Empty;
            for (int i = 0; i < aVierCode.Length; i++)
            {
                if (!aVierCode[i].StartsWith(AppConstant.BaiduParmTag) && !string.IsNullOrEmpty(aVierCode[i]))
                {
                    winfoid += aVierCode[i];
                    winfoid += AppConstant.BaiduParmFlag;
                }
            }
            if (winfoid.Length > 0)
            {
                int tmpint = winfoid.Length - 1;
                winfoid = winfoid.Substring(0, tmpint);
            }
            if (string.IsNullOrEmpty(winfoid))
            {
                tmpCode = aNiCode;
            }
            else
            {
                // The rebuilt URL always puts BaiduFlagCode before the kept parameters, whichever
                // marker was found.
                tmpCode = aNiCode + AppConstant.BaiduFlagCode + winfoid;
            }
            if (!string.IsNullOrEmpty(tmpTag))
            {
                tmpCode += tmpTag;
            }
            return tmpCode;
        }

        static string ParameterMerge(string str, string str1)
        {
            // Puts the default parameter string str1 in place of the parameters that start with
            // BaiduParmTag and keeps every other parameter after it. Null, empty and EmptyStr give
            // an empty string, and a BaiduIosFlagCode tail is split off and appended again. With F
            // for BaiduFlagCode, P for BaiduParmFlag and D for str1: "base" gives "base F D",
            // "base F" gives "base F D", "base F T&x=1" gives "base F D P x=1", and "base F T"
            // gives "base F D".
            if (str == null || str.Equals("") || str.Equals(AppConstant.EmptyStr))
            {
                return "";
            }
            string tmpTag = "";
            string aOpenPage = str1;
            string tmpLink = str;
            string tmpCode = string.Empty;
            if (tmpLink.Contains(AppConstant.BaiduIosFlagCode))
            {
                int tmpIndex = tmpLink.IndexOf(AppConstant.BaiduIosFlagCode);
                tmpTag = tmpLink.Substring(tmpIndex);
                tmpLink = tmpLink.Substring(0, tmpIndex);
            }
            int end = tmpLink.IndexOf(AppConstant.BaiduFlagCode);
            if (end == -1)
            {
                end = tmpLink.IndexOf(AppConstant.UrlFlagCode);
            }
            if (end == -1)
            {
                tmpCode = tmpLink + AppConstant.BaiduFlagCode + aOpenPage;
                if (!string.IsNullOrEmpty(tmpTag))
                {
                    tmpCode += tmpTag;
                }
                return tmpCode;
            }
            string bMiCode = tmpLink.Substring(end + 1);
            if (string.IsNullOrEmpty(bMiCode))
            {
                tmpCode = tmpLink + aOpenPage;
                if (!string.IsNullOrEmpty(tmpTag))
                {
                    tmpCode += tmpTag;
                }
                return tmpCode;
            }
            // Unlike PcAddressParameter, the prefix keeps the marker that was found, so a URL that
            // used UrlFlagCode keeps it.
            string bNiCode = tmpLink.Substring(0, end + 1);
            string[] bVierCode = bMiCode.Split(new char[] { '&' });
            string aTmpExtraLink = string.Empty;
            for (int i = 0; i < bVierCode.Length; i++)
            {
                if (!bVierCode[i].StartsWith(AppConstant.BaiduParmTag) && !string.IsNullOrEmpty(bVierCode[i]))
                {
                    aTmpExtraLink += bVierCode[i];
                    aTmpExtraLink += AppConstant.BaiduParmFlag;
                }
            }
            if (aTmpExtraLink.Length > 0)
            {
                int tmpint = aTmpExtraLink.Length - 1;
                aTmpExtraLink = aTmpExtraLink.Substring(0, tmpint);
            }
            if (string.IsNullOrEmpty(aTmpExtraLink))
            {
                tmpCode = bNiCode + aOpenPage;
                if (!string.IsNullOrEmpty(tmpTag))
                {
                    tmpCode += tmpTag;
                }
                return tmpCode;
            }
            aOpenPage = aOpenPage + AppConstant.BaiduParmFlag + aTmpExtraLink;
            tmpCode = bNiCode + aOpenPage;
            if (!string.IsNullOrEmpty(tmpTag))
            {
                tmpCode += tmpTag;
            }
            return tmpCode;
        }

        /// <summary>
        /// Combines the plan and group caches into one row for a child record: PlanId from the plan
        /// entry and GroupId from the group entry, each converted to long with 0 as fallback, plus
        /// any requested extra columns present in either entry. Returns null when either the plan
        /// or the group is not cached, and the keyword and idea handlers then skip the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> GetByData(string planName, string groupName, List<Column> planColumns = null, List<Column> groupColumns = null)
        {
            Dictionary<Column, object> aTmpRow = new Dictionary<Column, object>();
            //计划名一级缓存 计划名称对应Id
            Dictionary<Column, object> aPlanCache = GetByPlanCache(planName);
            if (aPlanCache == null)
            {
                return null;
            }
            aTmpRow[PlanEditor.PlanId] = MyConvert.ToLong((GetFieldValue(PlanEditor.PlanId, aPlanCache)), 0);
            //计划下的单元缓存
            Dictionary<Column, object> aGroupCache = GetByGroupCache(planName, groupName);
            if (aGroupCache == null)
            {
                return null;
            }
            aTmpRow[GroupEditor.GroupId] = MyConvert.ToLong(aGroupCache[GroupEditor.GroupId], 0);
            if (planColumns != null)
            {
                foreach (var aItem in planColumns)
                {
                    object aValue;
                    if (aPlanCache.TryGetValue(aItem, out aValue))
                    {
                        aTmpRow[aItem] = aValue;
                    }
                }
            }
            if (groupColumns != null)
            {
                foreach (var aItem in groupColumns)
                {
                    object aValue;
                    if (aGroupCache.TryGetValue(aItem, out aValue))
                    {
                        aTmpRow[aItem] = aValue;
                    }
                }
            }
            return aTmpRow;
        }
        #endregion


        #endregion
    }
}
