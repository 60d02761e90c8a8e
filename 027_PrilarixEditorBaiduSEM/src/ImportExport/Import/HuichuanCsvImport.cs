/*
 * Reads a delimited text export of ad material (plans, groups, keywords and ideas), one kind per
 * row, and writes it into the account's local editor tables, inserting new items and updating
 * matching ones according to the user's import settings. Import runs on the calling thread as the
 * producer: it detects the file encoding, maps recognised header titles to column indexes,
 * classifies each row and queues one package per row. A background thread started by the
 * constructor takes packages in FIFO order and dispatches them to the per-type Tim methods, which
 * validate, look up existing rows by a hash of the item's name or text, and build insert or update
 * commands. Parent packages are queued ahead of the row that needs them, so the consumer has
 * cached a plan or group before any child refers to it. A null package ends the run; Import then
 * waits for the consumer to set IsImported and returns the shared result.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// Each instance handles one import of one file for one account, because the constructor starts
    /// the consumer thread and all caches, name sets and the shared result are per instance.
    /// </summary>
    public class HuichuanCsvImport
    {
        /// <summary>
        /// Used by AddDefPlanNoAddDefLink as the schedule value for a newly inserted plan whose row
        /// had no schedule column.
        /// </summary>
        private const string DefaultSchedule = "";

        /// <summary>
        /// Used by AddDefPlanNoAddDefLink as the region target of a newly inserted plan whose row
        /// had no region column.
        /// </summary>
        private const string DefaultRegionTarget = "";

        /// <summary>
        /// Shared by both threads: its IsCancel flag is polled by the producer loop, the consumer
        /// loop and the queue throttle, and the instance is also the lock object for log writes,
        /// the error counter and the progress value.
        /// </summary>
        private Progress _Progress;

        /// <summary>
        /// The user's choices for this run: the file path, the set of header titles to import
        /// (CsvColumns), and Setting, whose ImportOpt, NoWord1Opt, ParameterOpt and Desc2Opt select
        /// the insert, update and merge behaviour.
        /// </summary>
        private ImportSelectResult _Result;

        /// <summary>
        /// Computed once from the account in the constructor and passed to every database lookup
        /// and command, so all reads and writes of one run go to the same table set.
        /// </summary>
        private DBIndex mTableIndex;

        private long mAcc;

        private string mAccName;

        /// <summary>
        /// Parser for enum-like and numeric cell texts; each TryParse call returns false for a
        /// value it cannot read, and the *DataToDictionary methods turn that into a row error.
        /// </summary>
        private CsvImportHelperHuichuan mHelper;

        /// <summary>
        /// Extra columns to fetch with each existence lookup, by material type; when a type has no
        /// entry the lookups are given an empty list.
        /// </summary>
        private Dictionary<ELocalMateriayType, List<SqlColumn>> mQueryColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>();

        /// <summary>
        /// Overall run result shared by both threads: the consumer clears Result on cancel or on an
        /// exception, and both loops stop as soon as it is false, so one such failure ends the
        /// whole import.
        /// </summary>
        private ImportResult mResult = new ImportResult
        {
            Result = true
        };

        /// <summary>
        /// Set by the consumer in its finally block and polled by Import, which sleeps in a loop
        /// until it turns true before returning mResult.
        /// </summary>
        private bool IsImported;

        /// <summary>
        /// Header map built once from the header row: material type, then column name, to the cell
        /// index and column metadata; read by the producer to classify rows and extract fields.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> mImportHeaders = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();

        /// <summary>
        /// Replaced by the detected encoding of the file before the reader is opened.
        /// </summary>
        private Encoding mEncoding = Encoding.Default;

        private string mHeaderName = DafaultValueConfig.mHuichuanCsvHeader;

        /// <summary>
        /// Group cache filled by the consumer: plan name, then group name, to the group's column
        /// values, including GroupId; keywords and ideas resolve their parent group through it.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>> mImportCaches = new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>>();

        /// <summary>
        /// Plan cache filled by the consumer: plan name to the plan's column values, including
        /// PlanId; a later call for the same name replaces the earlier entry.
        /// </summary>
        private ConcurrentDictionary<string, Dictionary<Column, object>> mParentPlans = new ConcurrentDictionary<string, Dictionary<Column, object>>();

        /// <summary>
        /// Producer-side record of every plan name seen, each with the set of group names seen
        /// under it; it decides whether a row must first queue a synthetic parent package, so each
        /// parent is queued once.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> mPlanAndGroupNames = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// These dictionaries are used as sets of IDs; after the queue loop, QueueImport runs a
        /// tag-repeat update for a material type only when that type's set is non-empty.
        /// </summary>
        private ConcurrentDictionary<long, long> mTagRepeatPlans = new ConcurrentDictionary<long, long>();

        private ConcurrentDictionary<long, long> mTagRepeatGroups = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Filled by AddKeywordData with the group ID of each newly inserted keyword, and passed as
        /// a key list to BKeywordEditor.UpdateTagRepeat after the last package.
        /// </summary>
        private ConcurrentDictionary<long, long> mTagRepeatKeywords = new ConcurrentDictionary<long, long>();

        private ConcurrentDictionary<long, long> mTagRepeatIdeas = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Unbounded FIFO handoff between Import and QueueImport; QueueDaataComplete throttles the
        /// producer when it grows past AppConfig.QueueMaxCount, and a null item marks the end of
        /// input.
        /// </summary>
        private BlockingCollection<ImportPackageModel> mQueues;

        /// <summary>
        /// Background thread, so an unfinished consumer does not keep the process alive on
        /// shutdown.
        /// </summary>
        private Thread mQueueThread;

        /// <summary>
        /// Consumer loop run on mQueueThread: it takes packages one at a time, so plan, group,
        /// keyword and idea writes happen strictly in queue order, which the parent caches depend
        /// on. Errors on a single package are logged against that package and do not stop the loop;
        /// only cancellation, a false mResult, the null end marker or an exception escaping this
        /// method end it.
        /// </summary>
        private void QueueImport()
        {
            try
            {
                // Checked before each blocking Take so a cancel or a failure seen between packages
                // ends the loop without waiting for more input.
                while (!_Progress.IsCancel && mResult.Result)
                {
                    // Blocks while the queue is empty; the producer always adds a null marker at
                    // the end of a normal run, which wakes this call.
                    ImportPackageModel package = mQueues.Take();
                    // Checked again after waking, because Take may have blocked through a cancel;
                    // a null package is the normal end-of-input signal.
                    if (_Progress.IsCancel || !mResult.Result || package == null)
                    {
                        break;
                    }

                    if (package.DataType == ELocalMateriayType.NONE)
                    {
                        WriteLogAndErrorCount("没有识别为旧版数据格式。", package.OriSource);
                    }
                    else
                    {
                        ImportResult rst = new ImportResult();
                        switch (package.DataType)
                        {
                            case ELocalMateriayType.Plan:
                                rst = TimPlanData(package);
                                break;
                            case ELocalMateriayType.Group:
                                rst = TimGroupData(package);
                                break;
                            case ELocalMateriayType.Idea:
                                rst = TimIdeaData(package);
                                break;
                            case ELocalMateriayType.Keyword:
                                rst = TimKeywordData(package);
                                break;
                        }

                        // Parent packages synthesised from child rows carry IgnoreProgress, so the
                        // progress value advances once per data row and not once per queued
                        // package.
                        if (!package.IgnoreProgress)
                        {
                            IncreaseProgress();
                        }

                        // A failed package is only logged, with the message first and the account
                        // name second, ahead of the package's source cells; the loop then goes on
                        // with the next package.
                        if (!rst.Result)
                        {
                            // When the package has no source row, a new list is used, so the log
                            // line holds only the message and the account name.
                            List<string> logs = package.OriSource;
                            if (logs == null)
                            {
                                logs = new List<string>();
                            }
                            logs.Insert(0, rst.Message);
                            logs.Insert(1, mAccName);
                            _Progress.WriteLog(logs.ToArray());
                        }
                    }
                }

                // A cancelled run, or a progress object that left the Running state, is reported
                // as a failure and skips the post-import tag steps below.
                if (_Progress.IsCancel || _Progress.State != ProgressState.Running)
                {
                    mResult.Result = false;
                }
                else
                {
                    //执行计划行程的tag的repeat
                    if (mTagRepeatPlans.Count > 0)
                    {
                        // Runs the plan tag-repeat update for the whole table index; unlike the
                        // group and keyword steps below, no ID list is passed.
                        BPlanEditor.UpdateTagRepeat(mTableIndex);
                    }

                    //执行组行程的tag的repeat
                    if (mTagRepeatGroups.Count > 0)
                    {
                        BGroupEditor.UpdateTagRepeat(mTableIndex, mTagRepeatGroups.Keys.ToList());
                    }

                    //执行关键词font的tag的repeat
                    if (mTagRepeatKeywords.Count > 0)
                    {
                        // Keys are the group IDs that received new keywords during this run,
                        // collected by AddKeywordData.
                        BKeywordEditor.UpdateTagRepeat(mTableIndex, mTagRepeatKeywords.Keys.ToList());
                    }

                    // Called once per completed run, after all material has been written and the
                    // tag-repeat steps have finished.
                    AddMaterialID.SetUUID(mAcc);
                }
            }
            catch (Exception ex)
            {
                // Any exception reaching here ends the consumer; because mResult.Result becomes
                // false, the producer loop in Import also stops at its next row check.
                mResult.Result = false;
                mResult.Message = ex.Message;
                Log.Error(ex);
            }
            finally
            {
                // Runs on every exit path, including exceptions, so the spin wait in Import always
                // ends once this thread finishes.
                IsImported = true;
            }
        }

        /// <summary>
        /// The consumer thread is created and started here, before Import is called; it immediately
        /// blocks on the empty queue until the producer adds packages or the end marker.
        /// </summary>
        public HuichuanCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            _Progress = aProgress;
            _Result = aResult;

            // The table index is derived from the account ID alone, with 0 as the first argument,
            // and stays fixed for the life of the instance.
            mTableIndex = DBKeyHelper.GetTableIndex(0, aAcc);
            mAcc = aAcc;
            mAccName = aAccName;
            mQueues = new BlockingCollection<ImportPackageModel>();
            mHelper = new CsvImportHelperHuichuan();
            if (mQueueThread == null)
            {
                mQueueThread = new Thread(QueueImport)
                {
                    IsBackground = true
                };
                mQueueThread.Start();
            }
        }

        /// <summary>
        /// 开始导入
        /// 1、判断计划是否存在
        /// 2、判断行程是否存在
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            // Returns mResult; on a normal run it only returns after the consumer has processed
            // every queued package and set IsImported.
            try
            {
                // The file's encoding is detected first so the reader decodes the header titles
                // correctly; titles decoded with the wrong encoding would fail the lookups in
                // CsvColumns and HuichuanColumn below.
                mEncoding = FileHelper.GetFileType(_Result.CsvPath);
                using (StreamReader sr = new StreamReader(_Result.CsvPath, mEncoding))
                {
                    using (CsvReader csv = new CsvReader(sr, CSVConfig.GetConfig(DafaultValueConfig.mHuichuanCsvHeader)))
                    {
                        // CsvHelper needs a Read before ReadHeader; together they consume the
                        // first record as the header row.
                        csv.Read();
                        //读取标题行
                        csv.ReadHeader();
                        var headers = csv.HeaderRecord;
                        if (headers == null || headers.Length == 0)
                        {
                            mResult.Result = false;
                            mResult.Message = "标题解析失败";
                            // Sends the end marker so the consumer exits, then returns at once
                            // without waiting for IsImported.
                            QueueDaataComplete(null);
                            return mResult;
                        }
                        //缓存csv里面包含的标题
                        for (int index = 0; index < headers.Length; index++)
                        {
                            string header = headers[index].Trim();
                            // A header is kept only when the user selected it and it has a known
                            // mapping; any other column in the file is ignored for every row.
                            // Titles are trimmed first, so surrounding spaces in the file do not
                            // prevent a match.
                            if (_Result.CsvColumns.ContainsKey(header) &&
                                ImportColumnSource.HuichuanColumn.ContainsKey(header))
                            {
                                ImportColumnItem item = ImportColumnSource.HuichuanColumn[header];
                                if (!mImportHeaders.ContainsKey(item.DataType))
                                {
                                    mImportHeaders[item.DataType] =
                                        new ConcurrentDictionary<string, ImportHeaderModel>
                                        ();
                                }
                                ImportHeaderModel model = new ImportHeaderModel();
                                model.Index = index;
                                model.Column = item.Column;
                                model.Title = item.Column.Title;
                                model.DataType = item.DataType;
                                // Keyed by column name, so if two header titles map to the same
                                // column the later one's index replaces the earlier one's.
                                mImportHeaders[item.DataType][item.Column.Name] =
                                    model;
                            }
                        }
                        // Counts data rows for error messages, starting at 1 after the header;
                        // later unrecognised rows do not advance it, so it can differ from the
                        // physical line number in the file.
                        int iLine = 1;
                        while (csv.Read())
                        {
                            if (_Progress.IsCancel || !mResult.Result)
                            {
                                break;
                            }
                            // The row's type comes from the first non-empty key cell in the order
                            // idea title, keyword, group name, plan name; see GetCsvDataType.
                            ELocalMateriayType dType = GetCsvDataType(csv);
                            if (dType == ELocalMateriayType.NONE)
                            {
                                //直接跳过标题栏
                                if (iLine == 1)
                                {
                                    IncreaseProgress();
                                    iLine++;
                                    continue;
                                }
                                else
                                {
                                    // Later unrecognised rows are logged and added to the error
                                    // count, but not to the progress value, and no package is
                                    // queued for them.
                                    WriteLogAndErrorCount("没有识别为旧版数据格式", null);
                                    continue;
                                }
                            }

                            // Cleared when a required parent name cell is null; the row's package
                            // is then queued without data and ends up with an empty Package list.
                            bool valFull = true;
                            ImportPackageModel package;
                            switch (dType)
                            {
                                case ELocalMateriayType.Plan:
                                    // A plan row only registers its name, so a later group,
                                    // keyword or idea row of the same plan does not queue a
                                    // duplicate plan package.
                                    string planName;
                                    if (mImportHeaders.ContainsKey(ELocalMateriayType.Plan) &&
                                        mImportHeaders[ELocalMateriayType.Plan].ContainsKey(
                                            PlanEditor.PlanName.Name))
                                    {
                                        planName = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Index);

                                        if (planName != null && !mPlanAndGroupNames.ContainsKey(planName))
                                        {
                                            mPlanAndGroupNames[planName] =
                                                new ConcurrentDictionary<string, string>();
                                        }
                                    }
                                    break;
                                case ELocalMateriayType.Group:
                                    // A group row can appear before any plan row for its plan; in
                                    // that case a plan package holding only the plan name is
                                    // queued ahead of this row so the consumer creates or finds
                                    // the plan first.
                                    ImportDataModel planModel = new ImportDataModel();
                                    if (mImportHeaders.ContainsKey(ELocalMateriayType.Plan) &&
                                        mImportHeaders[ELocalMateriayType.Plan].ContainsKey(
                                            PlanEditor.PlanName.Name))
                                    {

                                        planModel.Column = mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Column;
                                        planModel.Title = mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Title;
                                        planModel.Data = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Index);
                                        planModel.DataType = ELocalMateriayType.Plan;
                                        if (planModel.Data != null)
                                        {
                                            if (!mPlanAndGroupNames.ContainsKey(planModel.Data))
                                            {
                                                mPlanAndGroupNames[planModel.Data] =
                                                    new ConcurrentDictionary<string, string>();

                                                // IgnoreProgress keeps this synthetic package from
                                                // counting as a processed row, since the group row
                                                // itself is counted.
                                                ImportPackageModel planp = new ImportPackageModel();
                                                planp.ParentPlanName = planModel.Data;
                                                planp.Line = iLine;
                                                planp.DataType = ELocalMateriayType.Plan;
                                                planp.Package = new List<ImportDataModel>();
                                                planp.Package.Add(planModel);
                                                planp.IgnoreProgress = true;
                                                QueueDaataComplete(planp);
                                            }
                                        }
                                        else
                                        {
                                            // Reached only when the file has a plan name column
                                            // but this row's cell is null.
                                            valFull = false;
                                        }
                                    }
                                    string adgName;
                                    if (mImportHeaders.ContainsKey(ELocalMateriayType.Group) &&
                                        mImportHeaders[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        adgName = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Group][
                                            GroupEditor.GroupName.Name].Index);
                                        // The group name is recorded under its plan without
                                        // queuing a group package, because this row's own package
                                        // is the group package; later keyword or idea rows under
                                        // the same pair then queue nothing extra.
                                        if (adgName != null && planModel.Data != null && mPlanAndGroupNames.ContainsKey(planModel.Data) && !mPlanAndGroupNames[planModel.Data].ContainsKey(adgName))
                                        {
                                            mPlanAndGroupNames[planModel.Data][adgName] = "";
                                        }
                                    }

                                    break;
                                default:
                                    // Keyword and idea rows: the parent plan and then the parent
                                    // group are each queued as name-only packages when not seen
                                    // yet, so both reach the consumer before this row.
                                    ImportDataModel planNameModel = new ImportDataModel();
                                    if (mImportHeaders.ContainsKey(ELocalMateriayType.Plan) &&
                                        mImportHeaders[ELocalMateriayType.Plan].ContainsKey(
                                            PlanEditor.PlanName.Name))
                                    {

                                        planNameModel.Column = mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Column;
                                        planNameModel.Title = mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Title;
                                        planNameModel.Data = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Plan][
                                            PlanEditor.PlanName.Name].Index);
                                        planNameModel.DataType = ELocalMateriayType.Plan;
                                        if (planNameModel.Data != null)
                                        {
                                            if (!mPlanAndGroupNames.ContainsKey(planNameModel.Data))
                                            {
                                                mPlanAndGroupNames[planNameModel.Data] =
                                                    new ConcurrentDictionary<string, string>();

                                                ImportPackageModel planNamep = new ImportPackageModel();
                                                planNamep.Line = iLine;
                                                planNamep.DataType = ELocalMateriayType.Plan;
                                                planNamep.Package = new List<ImportDataModel>();
                                                planNamep.Package.Add(planNameModel);
                                                planNamep.IgnoreProgress = true;
                                                QueueDaataComplete(planNamep);
                                            }
                                        }
                                        else
                                        {
                                            valFull = false;
                                        }
                                    }

                                    var groupNameModel = new ImportDataModel();
                                    if (mImportHeaders.ContainsKey(ELocalMateriayType.Group) &&
                                        mImportHeaders[ELocalMateriayType.Group].ContainsKey(
                                            GroupEditor.GroupName.Name))
                                    {
                                        groupNameModel.Column = mImportHeaders[ELocalMateriayType.Group][
                                            GroupEditor.GroupName.Name].Column;
                                        groupNameModel.Title = mImportHeaders[ELocalMateriayType.Group][
                                            GroupEditor.GroupName.Name].Title;
                                        groupNameModel.Data = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Group][
                                            GroupEditor.GroupName.Name].Index);
                                        groupNameModel.DataType = ELocalMateriayType.Group;
                                        // A group package is queued only when both names are
                                        // present; for example, a keyword row with plan P and
                                        // group G where P was registered on an earlier row and G
                                        // is new queues just the group package, since P is already
                                        // in mPlanAndGroupNames.
                                        if (groupNameModel.Data != null && planNameModel.Data != null)
                                        {
                                            if (mPlanAndGroupNames.ContainsKey(planNameModel.Data) && !mPlanAndGroupNames[planNameModel.Data]
                                                 .ContainsKey(groupNameModel.Data))
                                            {
                                                mPlanAndGroupNames[planNameModel.Data][groupNameModel.Data] = "";
                                                ImportPackageModel adgNamep = new ImportPackageModel();
                                                adgNamep.ParentPlanName = planNameModel.Data;
                                                adgNamep.Line = iLine;
                                                adgNamep.DataType = ELocalMateriayType.Group;
                                                adgNamep.Package = new List<ImportDataModel>();
                                                adgNamep.Package.Add(groupNameModel);
                                                adgNamep.IgnoreProgress = true;
                                                QueueDaataComplete(adgNamep);
                                            }
                                        }
                                        else
                                        {
                                            // A null group name, or a null plan name alongside a
                                            // group name column, leaves the row without data.
                                            valFull = false;
                                        }
                                    }

                                    break;

                            }
                            package = new ImportPackageModel();
                            package.Line = iLine;
                            package.DataType = dType;
                            package.Package = new List<ImportDataModel>();
                            // Fields are copied only when the parent names were complete and the
                            // file has at least one selected header of this row's type; otherwise
                            // the package goes out empty but still advances progress when the
                            // consumer takes it.
                            if (valFull &&  dType != ELocalMateriayType.NONE && mImportHeaders.ContainsKey(dType))
                            {
                                switch (dType)
                                {
                                    // Group packages carry only the plan name as their parent;
                                    // keyword and idea packages below carry both plan and group
                                    // names, which TimKeywordData and TimIdeaData use to find
                                    // cached parents.
                                    case ELocalMateriayType.Group:
                                        if (mImportHeaders.ContainsKey(ELocalMateriayType.Plan) &&
                                            mImportHeaders[ELocalMateriayType.Plan].ContainsKey(
                                                PlanEditor.PlanName.Name))
                                        {
                                            package.ParentPlanName = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Plan]
                                                [
                                                    PlanEditor.PlanName.Name].Index);
                                        }

                                        break; ;
                                    case ELocalMateriayType.NONE:
                                        break;
                                    case ELocalMateriayType.Account:
                                        break;
                                    case ELocalMateriayType.Plan:
                                        break;
                                    default:
                                        if (mImportHeaders.ContainsKey(ELocalMateriayType.Plan) &&
                                            mImportHeaders[ELocalMateriayType.Plan].ContainsKey(
                                                PlanEditor.PlanName.Name))
                                        {
                                            package.ParentPlanName = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Plan]
                                                [
                                                    PlanEditor.PlanName.Name].Index);
                                        }
                                        if (mImportHeaders.ContainsKey(ELocalMateriayType.Group) &&
                                            mImportHeaders[ELocalMateriayType.Group].ContainsKey(
                                                GroupEditor.GroupName.Name))
                                        {
                                            package.ParentGroupName = csv.GetField<string>(mImportHeaders[ELocalMateriayType.Group]
                                                [
                                                    GroupEditor.GroupName.Name].Index);
                                        }
                                        break;
                                }
                                // Only the columns mapped to this row's type are copied; plan and
                                // group values on a keyword or idea row travel solely as
                                // ParentPlanName and ParentGroupName.
                                foreach (ImportHeaderModel header in mImportHeaders[dType].Values)
                                {
                                    ImportDataModel dModel = new ImportDataModel();
                                    dModel.Column = header.Column;
                                    dModel.Title = header.Title;
                                    dModel.Data = csv.GetField<string>(header.Index);
                                    dModel.DataType = dType;
                                    package.Package.Add(dModel);
                                }
                            }
                            // Queued after any synthetic parent packages from the switch above,
                            // which keeps the parent-before-child order on the single consumer.
                            QueueDaataComplete(package);
                            iLine++;
                        }
                    }
                }
                // End marker for the consumer, added after the last row or after a cancel or
                // failure stopped the loop.
                QueueDaataComplete(null);
                // Polls every millisecond until the consumer's finally block sets IsImported; only
                // then is mResult final.
                while (!IsImported)
                {
                    Thread.Sleep(1);
                }

                return mResult;
            }
            catch (Exception ex)
            {
                // An exception on this thread is reported through mResult; no end marker is added
                // on this path.
                Log.Error("导入数据出错", ex);
                mResult.Result = false;
                mResult.Message = ex.Message;
                return mResult;
            }
        }

        /// <summary>
        /// 旧版本计划数据(报错报词)
        /// 计划名称不允许修改
        /// </summary>
        /// <param name="package"></param>
        private ImportResult TimPlanData(ImportPackageModel package)
        {
            // Builds the plan's column values, validates them, and looks up an existing plan by
            // the hash of its name; a new plan is inserted and an existing one updated, each only
            // when ImportOpt allows it.
            ImportResult result = new ImportResult { Result = true };
            try
            {
                // A package with no fields counts as success, so nothing is written and nothing is
                // logged for it.
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                result = PlanDataToDictionary(package, out dic);
                if (!result.Result)
                {
                    return result;
                }

                // Validation findings do not block the write: they are serialised into LocalStatus
                // and stored with the plan; an empty list stores no findings.
                List<ValidResult> results = PlanValid.ValidColumns(dic, mAcc);
                dic[PlanEditor.LocalStatus] = results == null || results.Count == 0
                    ? ""
                    : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));

                //计划的tag
                long repeat = BTag.GetMD5Value(MyConvert.ToString(dic[PlanEditor.PlanName]));
                //获取计划相关的参数
                List<SqlColumn> columns;
                if (!mQueryColumns.TryGetValue(ELocalMateriayType.Plan, out columns))
                {
                    columns = new List<SqlColumn>();
                }
                // The lookup key is BTag.GetMD5Value of the plan name, so a plan matches an
                // existing one only by exact name after the leading formula character has been
                // removed in PlanDataToDictionary.
                DataReaderItem? exPlan = BPlan.GetPlanEditItem(mTableIndex, repeat, columns);
                if (exPlan == null)
                {
                    // With ImportOpt set to Update only, a plan not found here is neither written
                    // nor cached, so later groups, keywords and ideas under it find no parent and
                    // are skipped.
                    if (_Result.Setting.ImportOpt == ImportOperat.Insert || _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        // With NoWord1Opt set to Ignore, a new plan takes no negative words from
                        // the file and both word counts are set to 0.
                        if (_Result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            dic[PlanEditor.NegativeWords] = "";
                            dic[PlanEditor.NegativeWordsCount] = 0;

                            dic[PlanEditor.ExactNegativeWords] = "";
                            dic[PlanEditor.ExactNegativeWordsCount] = 0;
                        }

                        //获取插入sql
                        result = AddPlanData(package, repeat, dic);
                    }
                }
                else
                {
                    // For an existing plan the stored PlanId, the effect status and the FEED ad
                    // type are set, and the plan is cached before the update check, so child rows
                    // can attach to it even when ImportOpt is Insert only.
                    dic[PlanEditor.PlanId] = exPlan.Value[PlanEditor.PlanId];
                    dic[PlanEditor.Status] = BTag.GetEffectStatus(EMaterialType.Plan);
                    dic[PlanEditor.AdType] = (int)ECsvAdType.FEED;
                    //缓存计划信息
                    AddPlanDicCached(GetModelDataByColumn(PlanEditor.PlanName, dic), dic);
                    //导入更新
                    if (_Result.Setting.ImportOpt == ImportOperat.Update || _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        //获取更新sql
                        switch (_Result.Setting.NoWord1Opt)
                        {
                            // Ignore keeps the stored negative word lists and counts, discarding
                            // the file's values for this plan.
                            case NoWordOperat.Ignore: //搜索无匹配
                                dic[PlanEditor.NegativeWords] = exPlan.Value[PlanEditor.NegativeWords];
                                dic[PlanEditor.ExactNegativeWords] = exPlan.Value[PlanEditor.ExactNegativeWords];
                                dic[PlanEditor.NegativeWordsCount] = exPlan.Value[PlanEditor.NegativeWordsCount];
                                dic[PlanEditor.ExactNegativeWordsCount] =
                                    exPlan.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            // Sum combines the stored list with the file's list through
                            // SumNegativeWords, which also returns the new count for each list.
                            case NoWordOperat.Sum:
                                int dNWCount;
                                dic[PlanEditor.NegativeWords] =
                                     CsvImportHelper.SumNegativeWords((string)exPlan.Value[PlanEditor.NegativeWords], MyConvert.ToString(dic[PlanEditor.NegativeWords]), out dNWCount);
                                dic[PlanEditor.NegativeWordsCount] = dNWCount;

                                int ENWCount;
                                dic[PlanEditor.ExactNegativeWords] =
                                     CsvImportHelper.SumNegativeWords((string)exPlan.Value[PlanEditor.ExactNegativeWords],
                                         MyConvert.ToString(dic[PlanEditor.ExactNegativeWords]), out ENWCount);
                                dic[PlanEditor.ExactNegativeWordsCount] = ENWCount;
                                break;
                        }
                        // The update only runs for Update or InsertandUpdate; with Insert only,
                        // the existing plan keeps its stored values.
                        result = UpdatePlanData(package, dic, exPlan.Value, _Result);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("TimPlanData Exception:", ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Writes only the columns that differ from the stored row, as chosen by
        /// GetUpdateParameter; when nothing differs, no command is sent.
        /// </summary>
        private ImportResult UpdatePlanData(ImportPackageModel package, Dictionary<Column, object> dic,
                DataReaderItem exItem, ImportSelectResult resultOpt)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                List<Command> commands = new List<Command>();

                // The plan is cached again with its final values, replacing the entry made by
                // TimPlanData under the same name.
                AddPlanDicCached(GetModelDataByColumn(PlanEditor.PlanName, dic), dic);
                // The stored and new local status texts are combined by GetLocalError, and the
                // combined text replaces the new one in dic.
                string localErrors = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(exItem[PlanEditor.LocalStatus].Value),
                    MyConvert.ToString(dic[PlanEditor.LocalStatus]));
                dic[PlanEditor.LocalStatus] = localErrors;

                ParameterArray parameter = CsvImportHelper.GetUpdateParameter(dic, package, exItem, resultOpt, true);
                string exLocalErrors = (string)exItem[PlanEditor.LocalStatus];
                // The combined local status is added as a change when it differs from the stored
                // text, so a row whose only difference is its validation state is still written.
                if (!localErrors.Equals(exLocalErrors))
                {
                    parameter.Add(PlanEditor.LocalStatus, localErrors);
                }

                // No changed columns and an unchanged local status means the plan row is left
                // untouched and no tag record is added.
                if (parameter.Count == 0)
                {
                    return result;
                }
                commands.Add(PlanEditor.Update(parameter.ToArray(),
                    PlanEditor.PlanId == (long)exItem[PlanEditor.PlanId]));

                // A stored tag of 0 means the plan has no pending change yet; a tag record of type
                // Update is then added alongside the update. A plan that already has a tag gets no
                // second record.
                if ((int)exItem[PlanEditor.Tag] == 0)
                {
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)exItem[PlanEditor.PlanId], 0L, 0L,
                        ETagType.Update, ELocalMateriayType.Plan, localErrors, "")));
                }

                // The update and the optional tag insert are sent together in one ExecuteNonQuery
                // call.
                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("plan:更新计划的tag出错", ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Inserts a new plan: missing columns get defaults, a new local ID is drawn for the
        /// account, and the plan row, its plan list entry and its tag record are written in one
        /// batch.
        /// </summary>
        private ImportResult AddPlanData(ImportPackageModel package, long repeat, Dictionary<Column, object> fModel)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Defaults are added only for keys the file did not supply, so the row's own
                // values always win.
                AddDefPlanNoAddDefLink(ref fModel);
                List<Command> commands = new List<Command>();
                // The ID is drawn from AddMaterialID for this account and plan type before any
                // command is built, and it is shared by all three inserts below.
                long planID = AddMaterialID.GetAddID(mAcc, ELocalMateriayType.Plan);
                fModel[PlanEditor.PlanId] = planID;
                fModel[PlanEditor.Tag] = (int)ETagType.Add;
                // When the region type equals REGION, the account's stored region target replaces
                // the plan's; if the query returns several rows, the last one read wins.
                if (MyConvert.ToInt(fModel[PlanEditor.RegionType], 0) == (int)ECsvRegionType.REGION)
                {
                    Command cpCom = Sem.Account.Select(Sem.Account.RegionTarget);
                    cpCom.WhereBuilder = Sem.Account.AccountId == mAcc;
                    DataReader dataReader = cpCom.ExecuteDataReader(mTableIndex);
                    foreach (var item in dataReader.Read())
                    {
                        fModel[PlanEditor.RegionTarget] = item[Sem.Account.RegionTarget];
                    }
                }

                // Cached before the insert runs, so later child packages find the plan's new ID in
                // mParentPlans.
                AddPlanDicCached(GetModelDataByColumn(PlanEditor.PlanName, fModel), fModel);
                ParameterArray parameter = CsvImportHelper.GetParameter(fModel);
                // The name hash is stored as Repeat, the key TimPlanData uses to find this plan on
                // a later import.
                parameter.Add(PlanEditor.Repeat, repeat);

                // The plan row, the plan list row and an Add tag record carrying the plan's local
                // status are sent as one batch.
                commands.Add(PlanEditor.Insert(parameter.ToArray()));
                //计划列表
                commands.Add(BPlanList.InsertCommand(mTableIndex, planID, MyConvert.ToString(fModel[PlanEditor.PlanName])));
                commands.Add(Sem.Tag.Insert(BTag.GetParameter(planID, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan,
                    MyConvert.ToString(fModel[PlanEditor.LocalStatus]), "")));
                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("plan:更新计划的tag出错", ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 转换计划
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private ImportResult PlanDataToDictionary(ImportPackageModel package, out Dictionary<Column, object> dic)
        {
            // Converts the package's cells into plan column values, keyed by lower-cased column
            // name; the first cell that fails to parse ends the conversion with a message naming
            // that column's title.
            ImportResult result = new ImportResult();
            result.Result = true;
            dic = new Dictionary<Column, object>();
            try
            {
                string field = null;
                foreach (ImportDataModel dataItem in package.Package)
                {
                    // Names with no case below are not copied, so such plan columns never reach
                    // the insert or update.
                    field = dataItem.Column.Name.ToLower();
                    string val;
                    switch (field)
                    {
                        case "planname":
                            // A leading formula-start character is removed once before the name is
                            // stored, so a cell holding that character followed by a name is
                            // stored as the bare name.
                            if (dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                            {
                                dataItem.Data = dataItem.Data.Remove(0, 1);
                            }
                            dic[dataItem.Column.Column] = dataItem.Data;
                            break;
                        case "pause":
                            EPause pause;
                            // Every parse case follows the same pattern: on success the parsed
                            // value replaces the text, on failure the method returns a result
                            // carrying the column title plus the shared error suffix.
                            if (mHelper.TryParsePause(dataItem.Data, out pause))
                            {
                                dic[dataItem.Column.Column] = (int)pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "bidprefer":
                            EBidPrefer bPrefer;
                            if (mHelper.TryParseBidPrefer(dataItem.Data, out bPrefer))
                            {
                                dic[dataItem.Column.Column] = (int)bPrefer;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "budget":
                            double db;
                            if (mHelper.TryParseDouble(dataItem.Data, out db))
                            {
                                dic[dataItem.Column.Column] = db;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "regiontarget":
                            int target;
                            // TryParseRegion returns both the region text and a region type; the
                            // type is stored only when dic does not already hold one.
                            if (mHelper.TryParseRegion(dataItem.Data, mAcc, out val, out target))
                            {
                                dic[dataItem.Column.Column] = val;
                                if (!dic.ContainsKey(PlanEditor.RegionType))
                                {
                                    dic[PlanEditor.RegionType] = target;
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "schedule":
                            string shedule;
                            if (mHelper.TryParseSchedule(dataItem.Data, out shedule))
                            {
                                dic[dataItem.Column.Column] = shedule;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "negativewords":
                            string nVal;
                            if (mHelper.TryParseCoreWords(dataItem.Data, out nVal))
                            {
                                // A cell equal to either marker value leaves the negative words
                                // key out of dic, so the list is not set from this row.
                                if (dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle ||
                                    dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle_EN)
                                {
                                    break;
                                }
                                // A single value with no semicolon that starts with the
                                // formula-start character and parses to a non-empty list is stored
                                // as raw text; any other value is stored in its parsed form, and
                                // the count is taken from whichever text was stored.
                                if (dataItem.Data.Contains(";") == false && nVal != string.Empty &&
                                         dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start) == true)
                                {
                                    dic[dataItem.Column.Column] = dataItem.Data;
                                    // The count is the number of words.
                                    dic[PlanEditor.NegativeWordsCount] = mHelper.CountCoreWords(dataItem.Data);
                                }
                                else
                                {
                                    dic[dataItem.Column.Column] = nVal;
                                    dic[PlanEditor.NegativeWordsCount] = mHelper.CountCoreWords(nVal);
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "exactnegativewords":
                            string exactVal;
                            if (mHelper.TryParseCoreWords(dataItem.Data, out exactVal))
                            {
                                // Exact negative words follow the same marker, raw-text and count
                                // rules as the negative words case above.
                                if (dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle ||
                                    dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle_EN)
                                {
                                    break;
                                }
                                if (dataItem.Data.Contains(";") == false && exactVal != string.Empty &&
                                         dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start) == true)
                                {
                                    dic[dataItem.Column.Column] = dataItem.Data;
                                    dic[PlanEditor.ExactNegativeWordsCount] = mHelper.CountCoreWords(dataItem.Data);
                                }
                                else
                                {
                                    dic[dataItem.Column.Column] = exactVal;
                                    dic[PlanEditor.ExactNegativeWordsCount] = mHelper.CountCoreWords(exactVal);
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        // Both ratio columns share one numeric parse and store a double.
                        case "priceratio":
                        case "pcpriceratio":
                            double doubleval;
                            if (mHelper.TryParseDouble(dataItem.Data, out doubleval))
                            {
                                dic[dataItem.Column.Column] = doubleval;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Resolves the parent plan from the plan cache, builds and validates the group's values,
        /// then inserts or updates it; a group whose plan is not cached returns success without
        /// writing anything.
        /// </summary>
        private ImportResult TimGroupData(ImportPackageModel package)
        {
            try
            {
                var result = new ImportResult();
                result.Result = true;
                //查找计划的缓存id和父亲计划id
                var parentPlanCache = GetParentPlanCached(package.ParentPlanName);
                // The parent plan is missing from the cache when its plan package failed or was
                // skipped by ImportOpt, so the group is skipped silently.
                if (parentPlanCache == null)
                {
                    return result;
                }
                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                result = GroupDataToDictionary(package, out dic);
                // LocalStatus starts empty and the effect status is set before the conversion
                // result is checked; validation below may fill LocalStatus.
                dic[GroupEditor.LocalStatus] = "";
                dic[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.AdGroup);
                if (!result.Result)
                {
                    return result;
                }

                // 组的tag计算
                long repeat = BTag.GetMD5Value(MyConvert.ToString(dic[GroupEditor.GroupName]));

                //查找组的高级设置列表
                List<SqlColumn> columns;
                // The group is matched by its parent plan's ID and the hash of the group name, so
                // the same group name under two plans gives two separate groups.
                if (!mQueryColumns.TryGetValue(ELocalMateriayType.Group, out columns))
                {
                    columns = new List<SqlColumn>();
                }
                DataReaderItem? exGroup = BGroup.GetSameGroup(mTableIndex,
                    MyConvert.ToLong(parentPlanCache[PlanEditor.PlanId], 0L), repeat, columns);
                if (exGroup == null)
                {
                    if (_Result.Setting.ImportOpt == ImportOperat.Insert ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        // As with plans, Ignore clears a new group's negative words and counts
                        // before validation.
                        if (_Result.Setting.NoWord1Opt == NoWordOperat.Ignore) //搜索无匹配
                        {
                            dic[GroupEditor.NegativeWords] = string.Empty;
                            dic[GroupEditor.NegativeWordsCount] = 0;
                            dic[GroupEditor.ExactNegativeWords] = string.Empty;
                            dic[GroupEditor.ExactNegativeWordsCount] = 0;
                        }

                        // Validation runs after the negative word lists are final, so its findings
                        // reflect the values actually written.
                        List<ValidResult> results = GroupValid.ValidColumns(dic, mAcc);
                        if (results != null && results.Count > 0)
                        {
                            dic[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));
                        }

                        // The parent plan's cached values supply the plan ID and plan name for the
                        // insert and the group cache.
                        result = AddGroupData(dic, repeat, package, parentPlanCache);
                    }
                }
                else
                {
                    // For an existing group the stored GroupId is used, and the group is cached
                    // under its plan before the ImportOpt check, so keywords and ideas can attach
                    // to it even when updates are disabled.
                    dic[GroupEditor.GroupId] = exGroup.Value[GroupEditor.GroupId];
                    dic[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.AdGroup);
                    //缓存组数据
                    AddGroupDicCached(GetModelDataByColumn(PlanEditor.PlanName, parentPlanCache),
                        GetModelDataByColumn(GroupEditor.GroupName, dic), dic);

                    if (_Result.Setting.ImportOpt == ImportOperat.Update ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        //获取更新sql
                        switch (_Result.Setting.NoWord1Opt)
                        {
                            // Ignore keeps the stored negative word lists and counts for an
                            // existing group.
                            case NoWordOperat.Ignore:
                                dic[GroupEditor.NegativeWords] =
                                     exGroup.Value[GroupEditor.NegativeWords];
                                dic[GroupEditor.ExactNegativeWords] =
                                     exGroup.Value[GroupEditor.ExactNegativeWords];
                                dic[GroupEditor.NegativeWordsCount] =
                                     exGroup.Value[GroupEditor.NegativeWordsCount];
                                dic[GroupEditor.ExactNegativeWordsCount] =

                                     exGroup.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            // Sum merges stored and imported lists with SumNegativeWords and
                            // stores the counts it returns.
                            case NoWordOperat.Sum:
                                int dNWCount;
                                dic[GroupEditor.NegativeWords] =
                                     CsvImportHelper.SumNegativeWords((string)exGroup.Value[GroupEditor.NegativeWords],
                                         MyConvert.ToString(dic[GroupEditor.NegativeWords]), out dNWCount);
                                dic[GroupEditor.NegativeWordsCount] = dNWCount;

                                int ENWCount;
                                dic[GroupEditor.ExactNegativeWords] =
                                     CsvImportHelper.SumNegativeWords((string)exGroup.Value[GroupEditor.ExactNegativeWords],
                                         MyConvert.ToString(dic[GroupEditor.ExactNegativeWords]), out ENWCount);
                                dic[GroupEditor.ExactNegativeWordsCount] = ENWCount;
                                break;
                        }
                        // For an update, validation runs after the Ignore or Sum merge, so it
                        // checks the combined lists.
                        List<ValidResult> results = GroupValid.ValidColumns(dic, mAcc);
                        if (results != null && results.Count > 0)
                        {
                            dic[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));
                        }
                        result = UpdateGroupData(dic, exGroup.Value, package,
                            parentPlanCache, _Result);
            
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("TimGroupData Exception:", ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Converts the package's cells into group column values; a cell that fails to parse ends
        /// the conversion with an error naming the column's title.
        /// </summary>
        private ImportResult GroupDataToDictionary(ImportPackageModel package, out Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            dic = new Dictionary<Column, object>();
            try
            {

                string field = null;
                foreach (ImportDataModel dataItem in package.Package)
                {
                    field = dataItem.Column.Name.ToLower();
                    switch (field)
                    {
                        // Group name and the natural extension text share the formula-start
                        // removal and are stored as text.
                        case "groupname":
                        case "naturextension":
                            if (dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                            {
                                dataItem.Data = dataItem.Data.Remove(0, 1);
                            }
                            dic[dataItem.Column.Column] = dataItem.Data;
                            break;
                        case "segmentrecommendstatus":
                            ESegmentrecommendstatus segStatus;
                            if (mHelper.TryParseSegmentRecommendStatus(dataItem.Data, out segStatus))
                            {
                                dic[dataItem.Column.Column] = (int)segStatus;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "pause":
                            EPause pause;
                            if (mHelper.TryParsePause(dataItem.Data, out pause))
                            {
                                dic[dataItem.Column.Column] = (int)pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "maxprice":
                            double db;
                            if (mHelper.TryParseDouble(dataItem.Data, out db))
                            {
                                dic[dataItem.Column.Column] = db;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        // Example of the marker case: a six-character value containing the marker
                        // keeps only its middle four characters, which are then parsed as a
                        // double.
                        case "pcpriceratio":
                        case "priceratio":
                            // When the value contains that marker its first character is removed,
                            // then its last character is removed.
                            if (dataItem.Data.Contains(DafaultValueConfig.cWordSegInputList))
                            {
                                dataItem.Data = dataItem.Data.ToString().Remove(0, 1);
                                dataItem.Data = dataItem.Data.ToString().Remove(dataItem.Data.Length - 1);
                            }
                            double dnum;
                            if (mHelper.TryParseDouble(dataItem.Data, out dnum))
                            {
                                dic[dataItem.Column.Column] = dnum;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }

                            break;
                        case "negativewords":
                            string nVal;
                            if (mHelper.TryParseCoreWords(dataItem.Data, out nVal))
                            {
                                if (dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle ||
                                    dataItem.Data == DafaultValueConfig.mUnit_Exact_Re_Nickle_EN)
                                {
                                    break;
                                }
                                // Unlike the plan version, any group value without a semicolon is
                                // stored as raw text, whatever its first character; values with a
                                // semicolon are stored in parsed form.
                                if (dataItem.Data.Contains(";") == false)
                                {
                                    dic[dataItem.Column.Column] = dataItem.Data;
                                    dic[GroupEditor.NegativeWordsCount] =
                                        mHelper.CountCoreWords(dataItem.Data);
                                }
                                else
                                {
                                    dic[dataItem.Column.Column] = nVal;
                                    dic[GroupEditor.NegativeWordsCount] = mHelper.CountCoreWords(nVal);
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "exactnegativewords":
                            string groNVal;
                            if (mHelper.TryParseCoreWords(dataItem.Data, out groNVal))
                            {
                                // A cell equal to either marker value leaves the exact negative
                                // words key out of dic; other values follow the same raw-or-parsed
                                // rule as the group negative words case above.
                                if (dataItem.Data != DafaultValueConfig.mUnit_Exact_Re_Nickle && dataItem.Data != DafaultValueConfig.mUnit_Exact_Re_Nickle_EN)
                                {
                                    if (!dataItem.Data.Contains(";"))
                                    {
                                        dic[dataItem.Column.Column] = dataItem.Data;
                                        dic[GroupEditor.ExactNegativeWordsCount] =
                                            mHelper.CountCoreWords(dataItem.Data);
                                    }
                                    else
                                    {
                                        dic[dataItem.Column.Column] = groNVal;
                                        dic[GroupEditor.ExactNegativeWordsCount] =
                                            mHelper.CountCoreWords(groNVal);
                                    }
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Writes the group columns that differ from the stored row and promotes an untouched
        /// group's tag to Update, adding a tag record that carries the group ID and parent plan ID.
        /// </summary>
        private ImportResult UpdateGroupData(Dictionary<Column, object> dic, DataReaderItem exItem,
                                ImportPackageModel package, Dictionary<Column, object> parentPlanCache,
                                ImportSelectResult resultSetting)
        {
            ImportResult rst = new ImportResult();
            rst.Result = true;
            try
            {
                // The stored and new local status texts are combined by GetLocalError before the
                // change set is computed.
                string localErrors = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(exItem[GroupEditor.LocalStatus].Value),
                    MyConvert.ToString(dic[GroupEditor.LocalStatus]));
                dic[GroupEditor.LocalStatus] = localErrors;
                AddGroupDicCached(GetModelDataByColumn(PlanEditor.PlanName, parentPlanCache),
                    GetModelDataByColumn(PlanEditor.PlanName, dic), dic);
                ParameterArray gettedparmeters = CsvImportHelper.GetUpdateParameter(dic, package, exItem,
                   resultSetting, false);
                // No changed columns means nothing is written; unlike UpdatePlanData, the combined
                // local status is not added to the change set here.
                if (gettedparmeters.Count == 0)
                {
                    return rst;
                }
                List<Command> commands = new List<Command>();

                #region 增加更新操作

                // Tag is copied from the stored row, except that a stored Add (1) is cached as
                // Update because the group already exists; an untouched group (tag zero) is
                // promoted to Update in both the row and a tag record.
                dic[GroupEditor.Tag] = (int)exItem[GroupEditor.Tag] == (int)ETagType.Add ? (int)ETagType.Update : exItem[GroupEditor.Tag];

                // A stored tag of 0 adds the Tag column to the update, so the group row and the
                // tag record below agree on Update.
                if ((int)exItem[GroupEditor.Tag] == 0)
                {
                    dic[GroupEditor.Tag] = (int)ETagType.Update;
                    gettedparmeters.Add(GroupEditor.Tag, (int)ETagType.Update);
                }

                #endregion 增加更新操作

                commands.Add(GroupEditor.Update(gettedparmeters.ToArray(),
                    GroupEditor.GroupId == (long)exItem[GroupEditor.GroupId]));

                // The stored tag is read again from exItem, which still holds 0 for an untouched
                // group, so the tag record is added only in that case.
                if ((int)exItem[GroupEditor.Tag] == 0)
                {
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter(
                        (long)exItem[GroupEditor.GroupId], 0L, (long)exItem[GroupEditor.PlanId],
                        ETagType.Update, ELocalMateriayType.Group, localErrors, "")));
                }
                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());
                return rst;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                rst.Result = false;
                rst.Message = GetErrorInfo(package.Line, ex.Message);
                return rst;
            }
        }

        /// <summary>
        /// Inserts a new group under the cached plan: missing columns get defaults, a new ID and
        /// the name hash are set, and the group row, group list row and Add tag record go out in
        /// one batch.
        /// </summary>
        private ImportResult AddGroupData(Dictionary<Column, object> fModel,
                                        long repeat, ImportPackageModel csv, Dictionary<Column, object> plan)
        {
            ImportResult rst = new ImportResult();
            rst.Result = true;
            try
            {
                // Defaults are added only for keys missing from the file's row.
                AddDefGroupNoAddDefLink(ref fModel);

                long groupID = AddMaterialID.GetAddID(mAcc, ELocalMateriayType.Group);
                fModel[GroupEditor.GroupId] = groupID;
                fModel[GroupEditor.Repeat] = repeat;
                fModel[GroupEditor.Tag] = (int)ETagType.Add;
                // Cached under the plan and group names before the insert, so keyword and idea
                // packages that follow resolve this group's new ID.
                AddGroupDicCached(MyConvert.ToString(plan[PlanEditor.PlanName]),
                    MyConvert.ToString(fModel[GroupEditor.GroupName]), fModel);
                ParameterArray parameters = CsvImportHelper.GetParameter(fModel);
                List<Command> commands = new List<Command>();
                commands.Add(GroupEditor.Insert(parameters.ToArray()));
                long planID = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                commands.Add(BGroupList.InsertCommand(groupID, planID,
                      MyConvert.ToString(fModel[GroupEditor.GroupName])));
                commands.Add(BTag.InsertTagCommand(groupID, 0L, planID, ETagType.Add, ELocalMateriayType.Group,
                    MyConvert.ToString(fModel[GroupEditor.LocalStatus]), ""));
                // The batch counts as failed when fewer rows are affected than commands were sent;
                // for example, three commands that affect two rows give the group failure message.
                if (Operation.ExecuteNonQuery(mTableIndex, commands.ToArray()) < commands.Count)
                {
                    rst.Result = false;
                    rst.Message = "推广组导入失败";
                }
                return rst;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                rst.Result = false;
                rst.Message = GetErrorInfo(csv.Line, ex.Message);
                return rst;
            }
        }

        #region Keyword

        /// <summary>
        /// Resolves the keyword's cached plan and group, converts and validates its cells, adjusts
        /// destination URLs, then inserts or updates the keyword under that group; a keyword whose
        /// parents are not cached returns success without writing.
        /// </summary>
        private ImportResult TimKeywordData(ImportPackageModel package)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Both parent names lose a leading formula-start character so they match the keys
                // cached by the plan and group conversions, which strip the same character.
                if (package.ParentPlanName.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                {
                    package.ParentPlanName = package.ParentPlanName.Remove(0, 1);
                }
                if (package.ParentGroupName.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                {
                    package.ParentGroupName = package.ParentGroupName.Remove(0, 1);
                }
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                // Returns null when either parent is missing from the caches; otherwise the
                // dictionary holds the plan ID and the group ID.
                Dictionary<Column, object> parentPlanAndGroupCache = EntityToQueryData(package.ParentPlanName, package.ParentGroupName, null, null);
                if (parentPlanAndGroupCache == null)
                {
                    return result;
                }
                long adgroupID = MyConvert.ToLong(parentPlanAndGroupCache[GroupEditor.GroupId], 0L);
                Dictionary<Column, object> dicModel = new Dictionary<Column, object>();
                result = KeywordDataToDictionary(package, out dicModel);
                if (!result.Result)
                {
                    return result;
                }
                Auth auth = AuthHelper.GetAuth(mAcc);
                // URLs are rewritten only when both destination URL keys exist, which
                // KeywordDataToDictionary ensures only when the file has both URL columns
                // selected.
                if (dicModel.ContainsKey(KeywordEditor.MobileDestinationUrl) &&
                    dicModel.ContainsKey(KeywordEditor.PcDestinationUrl))
                {
                    // With the account's data link open and ParameterOpt set to Yes, tracking
                    // parameters are merged into each URL; in every other case PcReplaceUrl only
                    // removes ww= parameters.
                    if (TrackReport.IsOpenDataLink(auth))
                    {
                        // The mobile URL gets mMPara and the PC URL gets mPCPara; see MergeURL for
                        // where they are placed in the query.
                        if (_Result.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            dicModel[KeywordEditor.MobileDestinationUrl] =
                                MergeURL(MyConvert.ToString(dicModel[KeywordEditor.MobileDestinationUrl]),
                                    DafaultValueConfig.mMPara);
                            dicModel[KeywordEditor.PcDestinationUrl] = MergeURL(
                                MyConvert.ToString(dicModel[KeywordEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            dicModel[KeywordEditor.PcDestinationUrl] =
                                PcReplaceUrl(MyConvert.ToString(dicModel[KeywordEditor.PcDestinationUrl]));
                            dicModel[KeywordEditor.MobileDestinationUrl] =
                                PcReplaceUrl(MyConvert.ToString(dicModel[KeywordEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        dicModel[KeywordEditor.PcDestinationUrl] =
                            PcReplaceUrl(MyConvert.ToString(dicModel[KeywordEditor.PcDestinationUrl]));
                        dicModel[KeywordEditor.MobileDestinationUrl] =
                            PcReplaceUrl(MyConvert.ToString(dicModel[KeywordEditor.MobileDestinationUrl]));
                    }
                }

                // Validation findings are stored in LocalStatus and do not stop the write.
                List<ValidResult> results = KeywordValid.ValidColumns(dicModel, mAcc);
                dicModel[KeywordEditor.LocalStatus] =
                    results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));
                // KeyWordCount is the byte length of the keyword under Encoding.Default, so a
                // character that takes more than one byte in that encoding counts more than once.
                dicModel[KeywordEditor.KeyWordCount] = Encoding.Default.GetByteCount(MyConvert.ToString(dicModel[KeywordEditor.Keyword]));
                // Keywords are matched by the hash of the trimmed keyword text within the parent
                // group only.
                long repeat = BTag.GetMD5Value(MyConvert.ToString(dicModel[KeywordEditor.Keyword]));
                List<SqlColumn> columns;
                if (!mQueryColumns.TryGetValue(ELocalMateriayType.Keyword, out columns))
                {
                    columns = new List<SqlColumn>();
                }
                DataReaderItem? exKeyword = BKeyword.CheckKeywordExist(mTableIndex, adgroupID, repeat, columns);
                if (exKeyword == null)
                {
                    // A keyword not found under its group is inserted only for Insert or
                    // InsertandUpdate; with Update only it is skipped and reported as success.
                    if (_Result.Setting.ImportOpt == ImportOperat.Insert ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        result = AddKeywordData(package, dicModel, repeat, parentPlanAndGroupCache, _Result);
                    }
                }
                else
                {
                    // For an existing keyword the stored ID and effect status are set before the
                    // update check.
                    dicModel[KeywordEditor.KeywordId] = exKeyword.Value[KeywordEditor.KeywordId];
                    dicModel[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.Keyword);
                    if (_Result.Setting.ImportOpt == ImportOperat.Update ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        result = UpdateKeywordData(package, dicModel, exKeyword.Value, parentPlanAndGroupCache);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Converts the package's cells into keyword column values, writing to fixed keyword
        /// columns for keyword, price and match type; a cell that fails to parse ends the
        /// conversion with an error naming the column's title.
        /// </summary>
        private ImportResult KeywordDataToDictionary(ImportPackageModel package, out Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            dic = new Dictionary<Column, object>();
            try
            {
                foreach (ImportDataModel dataItem in package.Package)
                {
                    string field = dataItem.Column.Name.ToLower();
                    switch (field)
                    {
                        case "keyword":
                            //有些特殊情况下直接传了首字符是=  给转换成*的问题
                            if (dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                            {
                                dataItem.Data = dataItem.Data.Remove(0, 1);
                            }
                            // Surrounding spaces are trimmed, and the trimmed text is both stored
                            // and hashed in TimKeywordData.
                            dic[KeywordEditor.Keyword] = dataItem.Data.Trim();
                            break;
                        case "pause":
                            EPause prPause;
                            if (mHelper.TryParsePause(dataItem.Data, out prPause))
                            {
                                dic[dataItem.Column.Column] = (int)prPause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;

                        // Price and both price guide columns each take a double parse and fail the
                        // row on bad text.
                        case "price":
                            double price;
                            if (mHelper.TryParseDouble(dataItem.Data, out price))
                            {
                                dic[KeywordEditor.Price] = price;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "mpriceguide":
                            double mPriceGuide;
                            if (mHelper.TryParseDouble(dataItem.Data, out mPriceGuide))
                            {
                                dic[KeywordEditor.MPriceGuide] = mPriceGuide;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        case "leftpriceguide":
                            double leftPriceGuide;
                            if (mHelper.TryParseDouble(dataItem.Data, out leftPriceGuide))
                            {
                                dic[KeywordEditor.LeftPriceGuide] = leftPriceGuide;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;
                        // TryParseMatchType turns the cell text into the integer match type stored
                        // on the keyword.
                        case "matchtype":
                            int intValue;
                            if (mHelper.TryParseMatchType(dataItem.Data, out intValue))
                            {
                                dic[KeywordEditor.MatchType] = intValue;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;

                        case "pcdestinationurl":
                            // The null marker becomes an empty URL; any other non-empty text goes
                            // through HttpCheck, which may rewrite it in place through its ref
                            // parameter.
                            string pcDesUrl = dataItem.Data == DafaultValueConfig.mSr_NULL_Pix ? "" : dataItem.Data;//Sr_NULL 替换为 '' 空字符
                            if (!string.IsNullOrEmpty(dataItem.Data) && pcDesUrl != DafaultValueConfig.mSr_NULL_Pix)
                            {
                                CsvImportHelper.HttpCheck(ref pcDesUrl);
                            }
                            dic[KeywordEditor.PcDestinationUrl] = pcDesUrl;
                            break;
                        case "mobiledestinationurl":
                            // The mobile URL's check runs whenever the raw cell is non-empty, so a
                            // cell holding the null marker is checked after it has become empty.
                            string mobileDesUrl = dataItem.Data == DafaultValueConfig.mSr_NULL_Pix ? "" : dataItem.Data;//Sr_NULL 替换为 '' 空字符
                            if (!string.IsNullOrEmpty(dataItem.Data))
                            {
                                CsvImportHelper.HttpCheck(ref mobileDesUrl);
                            }
                            dic[KeywordEditor.MobileDestinationUrl] = mobileDesUrl;
                            break;
                        case "miniprogramurl":
                            // Mini program URLs follow the same rule as the mobile URL above.
                            string miniProUrl = dataItem.Data == DafaultValueConfig.mSr_NULL_Pix ? "" : dataItem.Data;//Sr_NULL 替换为 '' 空字符
                            if (!string.IsNullOrEmpty(dataItem.Data))
                            {
                                CsvImportHelper.HttpCheck(ref miniProUrl);
                            }
                            dic[KeywordEditor.MiniProgramUrl] = miniProUrl;
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Writes the keyword columns that differ from the stored row and adds an Update tag
        /// record, with the parent group and plan IDs, when the keyword had no tag.
        /// </summary>
        private ImportResult UpdateKeywordData(ImportPackageModel package, Dictionary<Column, object> dic,
                                    DataReaderItem exItem, Dictionary<Column, object> parentPlanAndGroupcache)
        {
            ImportResult rst = new ImportResult();
            rst.Result = true;

            try
            {
                // The stored and new local status texts are combined by GetLocalError before the
                // change set is computed.
                string localErrors = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(exItem[KeywordEditor.LocalStatus].Value),
                    MyConvert.ToString(dic[KeywordEditor.LocalStatus]));
                List<Command> commands = new List<Command>();
                dic[KeywordEditor.LocalStatus] = localErrors;

                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(dic, package, exItem, null, false);
                // Returns before the local status is compared, so a keyword whose only change is
                // its validation state is not written; UpdatePlanData writes in that case.
                if (parameters == null || parameters.Count == 0)
                {
                    return rst;
                }
                // The combined local status joins the change set only when it differs from the
                // stored text.
                string exLocalErrors = (string)exItem[KeywordEditor.LocalStatus];
                if (!localErrors.Equals(exLocalErrors))
                {
                    parameters.Add(KeywordEditor.LocalStatus, localErrors);
                }

                #region 增加更新操作

                if (parameters == null || parameters.Count == 0)
                {
                    return rst;
                }
                commands.Add(KeywordEditor.Update(parameters.ToArray(),
                    KeywordEditor.KeywordId == (long)exItem[KeywordEditor.KeywordId]));

                // Unlike groups and ideas, the Tag column itself is not added to the keyword
                // update; only the separate tag record marks the change.
                if ((int)exItem[KeywordEditor.Tag] == 0)
                {
                    long exAdgroupID = MyConvert.ToLong(parentPlanAndGroupcache[GroupEditor.GroupId], 0L);
                    long exPlanID = MyConvert.ToLong(parentPlanAndGroupcache[PlanEditor.PlanId], 0L);
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter(
                        (long)exItem[KeywordEditor.KeywordId], exAdgroupID, exPlanID,
                        ETagType.Update, ELocalMateriayType.Keyword, localErrors, "")));
                }

                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());

                #endregion 增加更新操作

                return rst;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                rst.Result = false;
                rst.Message = GetErrorInfo(package.Line, ex.Message);
                return rst;
            }
        }

        /// <summary>
        /// Inserts a new keyword under the cached group: missing columns get defaults, a new ID,
        /// the Add tag and the hash are set, and the keyword row, keyword list row and tag record
        /// go out in one batch.
        /// </summary>
        private ImportResult AddKeywordData(ImportPackageModel package, Dictionary<Column, object> fModel,
                                    long repeat, Dictionary<Column, object> planAndGroup,
                                    ImportSelectResult resultSetting)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {

                // Defaults fill only the keys the row did not supply, including empty destination
                // URLs when the file had no URL columns.
                AddDefKeywordNoAddDefLink(ref fModel);

                List<Command> commands = new List<Command>();
                long keywordID = AddMaterialID.GetAddID(mAcc, ELocalMateriayType.Keyword);
                long exAdgroupID = MyConvert.ToLong(planAndGroup[GroupEditor.GroupId], 0L);
                long exPlanID = MyConvert.ToLong(planAndGroup[PlanEditor.PlanId], 0L);
                // Records the group for the keyword tag-repeat step that QueueImport runs after
                // the last package.
                mTagRepeatKeywords[exAdgroupID] = exAdgroupID;
                fModel[KeywordEditor.KeywordId] = keywordID;
                fModel[KeywordEditor.Tag] = (int)ETagType.Add;
                fModel[KeywordEditor.Repeat] = repeat;
                ParameterArray parameters = CsvImportHelper.GetParameter(fModel);

                // The keyword row, the keyword list entry with group and plan IDs, and an Add tag
                // record with the keyword's local status are sent as one batch; the affected row
                // count is not checked.
                commands.Add(KeywordEditor.Insert(parameters.ToArray()));
                commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(keywordID, exAdgroupID,
                    exPlanID, MyConvert.ToString(fModel[KeywordEditor.Keyword]))));
                commands.Add(Sem.Tag.Insert(BTag.GetParameter(keywordID, exAdgroupID,
                    exPlanID, ETagType.Add, ELocalMateriayType.Keyword,
                    MyConvert.ToString(fModel[KeywordEditor.LocalStatus]), "")));
                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        #endregion Keyword

        #region Idea

        /// <summary>
        /// Resolves the idea's cached plan and group, converts and validates its cells, adjusts
        /// URLs, then inserts or updates it; the result starts as failed and is replaced by the
        /// conversion result once the parents are found.
        /// </summary>
        private ImportResult TimIdeaData(ImportPackageModel package)
        {
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                // The parent group's cached Tag is requested as well, so the code below can tell a
                // group inserted in this run from one loaded from the table.
                Dictionary<Column, object> parentPlanAndGroupCache =
                    EntityToQueryData(package.ParentPlanName, package.ParentGroupName, null,
                    new List<Column>() { GroupEditor.Tag });
                if (parentPlanAndGroupCache == null)
                {
                    return result;
                }

                // The group ID comes from the cache, which holds the new ID for a group inserted
                // earlier in this run.
                long adgroupID = MyConvert.ToLong(parentPlanAndGroupCache[GroupEditor.GroupId], 0L);
                Dictionary<Column, object> dicModel = new Dictionary<Column, object>();
                result = IdeaDataToDictionary(package, out dicModel);
                if (!result.Result)
                {
                    return result;
                }
                // URL handling matches TimKeywordData: merge tracking parameters when the data
                // link is open and ParameterOpt is Yes, otherwise strip ww= parameters.
                Auth auth = AuthHelper.GetAuth(mAcc);
                if (dicModel.ContainsKey(IdeaEditor.MobileDestinationUrl) &&
                    dicModel.ContainsKey(IdeaEditor.PcDestinationUrl))
                {
                    if (TrackReport.IsOpenDataLink(auth))
                    {
                        if (_Result.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            dicModel[IdeaEditor.MobileDestinationUrl] =
                                MergeURL(MyConvert.ToString(dicModel[IdeaEditor.MobileDestinationUrl]),
                                    DafaultValueConfig.mMPara);
                            dicModel[IdeaEditor.PcDestinationUrl] = MergeURL(
                                MyConvert.ToString(dicModel[IdeaEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            dicModel[IdeaEditor.PcDestinationUrl] =
                                PcReplaceUrl(MyConvert.ToString(dicModel[IdeaEditor.PcDestinationUrl]));
                            dicModel[IdeaEditor.MobileDestinationUrl] =
                                PcReplaceUrl(MyConvert.ToString(dicModel[IdeaEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        dicModel[IdeaEditor.PcDestinationUrl] =
                            PcReplaceUrl(MyConvert.ToString(dicModel[IdeaEditor.PcDestinationUrl]));
                        dicModel[IdeaEditor.MobileDestinationUrl] =
                            PcReplaceUrl(MyConvert.ToString(dicModel[IdeaEditor.MobileDestinationUrl]));
                    }
                }

                // Validation findings are stored in LocalStatus and do not block the write.
                List<ValidResult> results = IdeaValid.ValidColumns(dicModel, mAcc);
                dicModel[IdeaEditor.LocalStatus] =
                    results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));

                // The idea is matched by the hash of title followed by description one; for
                // example, title "ab" with description "c" and title "a" with description "bc"
                // both hash the text "abc".
                long repeat =
                    BTag.GetMD5Value(MyConvert.ToString(dicModel[IdeaEditor.Title]) +
                                     MyConvert.ToString(dicModel[IdeaEditor.Description1]));

                DataReaderItem? exIdea = null;
                // When the cached parent group carries tag value 1, as AddGroupData caches for a
                // group it has just inserted, the table lookup is skipped and the idea is always
                // treated as new.
                if (
                    !(parentPlanAndGroupCache.TryGetValue(GroupEditor.Tag, out object gTag) &&
                      1 == MyConvert.ToInt(gTag, 0))
                    )
                {
                    List<SqlColumn> columns;
                    if (!mQueryColumns.TryGetValue(ELocalMateriayType.Idea, out columns))
                    {
                        columns = new List<SqlColumn>();
                    }
                    exIdea = BIdea.FindIdeaByRepeat(mTableIndex, adgroupID, repeat, columns);
                }

                // A missing idea is inserted only for Insert or InsertandUpdate; with Update only,
                // result keeps the conversion outcome and nothing is written.
                if (exIdea == null)
                {
                    if (_Result.Setting.ImportOpt == ImportOperat.Insert ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        result = AddIdeaData(package, dicModel, repeat, parentPlanAndGroupCache);
                    }
                }
                else
                {
                    // For an existing idea the stored ID and effect status are set before the
                    // update check.
                    dicModel[IdeaEditor.IdeaId] = exIdea.Value[IdeaEditor.IdeaId];
                    dicModel[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.Idea);
                    if (_Result.Setting.ImportOpt == ImportOperat.Update ||
                        _Result.Setting.ImportOpt == ImportOperat.InsertandUpdate)
                    {
                        result = UpdateIdeaData(package, dicModel, exIdea.Value, parentPlanAndGroupCache);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Converts the package's cells into idea column values; only the pause column is parsed,
        /// and a bad value there ends the conversion with an error naming the column.
        /// </summary>
        private ImportResult IdeaDataToDictionary(ImportPackageModel package, out Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            dic = new Dictionary<Column, object>();
            try
            {
                foreach (ImportDataModel dataItem in package.Package)
                {
                    string field = dataItem.Column.Name.ToLower();
                    switch (field)
                    {
                        case "title":
                        case "description1":
                            if (dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                            {
                                dataItem.Data = dataItem.Data.Remove(0, 1);
                            }
                            dic[dataItem.Column.Column] = dataItem.Data;
                            break;
                        case "description2":
                            // Description two is taken from the file only when Desc2Opt is Ignore;
                            // with any other option it is stored empty, so an update can clear a
                            // stored value.
                            if (_Result.Setting.Desc2Opt == Desc2Operat.Ignore)
                            {
                                if (dataItem.Data.StartsWith(DafaultValueConfig.mUnit_Formula_start))
                                {
                                    dataItem.Data = dataItem.Data.Remove(0, 1);
                                }

                                dic[dataItem.Column.Column] = dataItem.Data;
                            }
                            else
                            {
                                dic[dataItem.Column.Column] = "";
                            }
                            break;
                        case "pause":
                            EPause pausel;
                            if (mHelper.TryParsePause(dataItem.Data, out pausel))
                            {
                                dic[dataItem.Column.Column] = (int)pausel;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = dataItem.Column.Title + DafaultValueConfig.mCsv_Error_Message;
                                return result;
                            }
                            break;

                        // Idea URLs always pass through HttpCheck; unlike keyword URLs, the null
                        // marker is not turned into an empty string here.
                        case "pcdestinationurl":
                            string pcDesUrl = dataItem.Data;
                            CsvImportHelper.HttpCheck(ref pcDesUrl);
                            dic[dataItem.Column.Column] = pcDesUrl;
                            break;
                        case "mobiledestinationurl":
                            string mobileDesUrl = dataItem.Data;
                            CsvImportHelper.HttpCheck(ref mobileDesUrl);
                            dic[dataItem.Column.Column] = mobileDesUrl;
                            break;
                        // Qualification and image URL are copied as raw text with no check.
                        case "qualification":
                        case "imageurl":
                            dic[dataItem.Column.Column] = dataItem.Data;
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Writes the idea columns that differ from the stored row and, for an idea with no tag,
        /// sets Tag to Update and adds a tag record carrying the group and plan IDs.
        /// </summary>
        private ImportResult UpdateIdeaData(ImportPackageModel package, Dictionary<Column, object> dic,
                DataReaderItem exItem, Dictionary<Column, object> parentGroupCache)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                string localErrors = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(exItem[IdeaEditor.LocalStatus]),
                    MyConvert.ToString(dic[IdeaEditor.LocalStatus]));
                dic[IdeaEditor.LocalStatus] = localErrors;
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(dic, package, exItem, null, false);
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                List<Command> commands = new List<Command>();

                #region 增加更新操作

                // The stored tag is kept in dic; a stored 0 is replaced by Update in both dic and
                // the change set.
                dic[IdeaEditor.Tag] = exItem[IdeaEditor.Tag];
                if ((int)exItem[IdeaEditor.Tag] == 0)
                {
                    dic[IdeaEditor.Tag] = (int)ETagType.Update;
                    parameters.Add(IdeaEditor.Tag, (int)ETagType.Update);
                }

                long exGroupID = MyConvert.ToLong(parentGroupCache[GroupEditor.GroupId], 0L);
                long exPlanID = MyConvert.ToLong(parentGroupCache[PlanEditor.PlanId], 0L);
                // The update targets the stored idea ID; the tag record below is added only when
                // the stored tag was 0, matching the promotion above.
                commands.Add(IdeaEditor.Update(parameters.ToArray(),
                    IdeaEditor.IdeaId == (long)exItem[IdeaEditor.IdeaId]));
                if ((int)exItem[IdeaEditor.Tag] == 0)
                {
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)exItem[IdeaEditor.IdeaId],
                        exGroupID, exPlanID,
                        ETagType.Update, ELocalMateriayType.Idea, localErrors, "")));
                }

                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());
                #endregion 增加更新操作

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Inserts a new idea under the cached group: missing columns get defaults, a new ID and
        /// the Add tag are set, and the idea row, idea list row and tag record go out in one batch.
        /// </summary>
        private ImportResult AddIdeaData(ImportPackageModel package, Dictionary<Column, object> fModel,
                                        long repeat, Dictionary<Column, object> parentGroupCache)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                AddDefIdeaNoAddDefLink(ref fModel);
                long ideaID = AddMaterialID.GetAddID(mAcc, ELocalMateriayType.Idea);

                List<Command> commands = new List<Command>();
                fModel[IdeaEditor.IdeaId] = ideaID;
                fModel[IdeaEditor.Tag] = (int)ETagType.Add;

                ParameterArray parameters = CsvImportHelper.GetParameter(fModel);
                commands.Add(IdeaEditor.Insert(parameters.ToArray()));
                long exGroupID = MyConvert.ToLong(parentGroupCache[GroupEditor.GroupId], 0L);
                long exPlanID = MyConvert.ToLong(parentGroupCache[PlanEditor.PlanId], 0L);
                // The idea list entry stores the title and description one, an empty third text
                // and the AUDIT status.
                commands.Add(IdeaList.Insert(BIdeaList.GetParameter(ideaID, exGroupID, exPlanID,
                    MyConvert.ToString(fModel[IdeaEditor.Title]),
                    MyConvert.ToString(fModel[IdeaEditor.Description1]), "", (int)EMaterialStatus.AUDIT)));
                commands.Add(Sem.Tag.Insert(BTag.GetParameter(ideaID, exGroupID,
                    exPlanID, ETagType.Add, ELocalMateriayType.Idea,
                    MyConvert.ToString(fModel[IdeaEditor.LocalStatus]), "")));

                Operation.ExecuteNonQuery(mTableIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Result = false;
                result.Message = GetErrorInfo(package.Line, ex.Message);
                return result;
            }
        }


        #endregion Idea

        #region Other

        /// <summary>
        /// Logs one error row, with the message and account name placed before the given cells, and
        /// adds one to the error count kept in _Progress.Tag; the lock keeps both threads from
        /// losing an increment.
        /// </summary>
        private void WriteLogAndErrorCount(string msg, List<string> errorCSV)
        {
            lock (_Progress)
            {
                if (errorCSV == null)
                {
                    errorCSV = new List<string>();
                }
                errorCSV.Insert(0, msg);
                errorCSV.Insert(1, mAccName);
                _Progress.WriteLog(errorCSV.ToArray());
                // Tag holds the running error count; a missing or unreadable value restarts the
                // count at 0, so the first error stores 1.
                int tag = MyConvert.ToInt(_Progress.Tag, 0);
                Interlocked.Increment(ref tag);
                _Progress.Tag = tag;
            }
        }

        /// <summary>
        /// Adds one to the progress value under the _Progress lock, which serialises the read and
        /// write between the producer and the consumer.
        /// </summary>
        private void IncreaseProgress()
        {
            lock (_Progress)
            {
                int value = MyConvert.ToInt(_Progress.Value, 0);
                Interlocked.Increment(ref value);
                _Progress.SetValue(value);
            }
        }

        /// <summary>
        /// 队列导入处理
        /// </summary>
        /// <param name="package"></param>
        private void QueueDaataComplete(ImportPackageModel package)
        {
            // Throttles the producer: once the queue holds more than AppConfig.QueueMaxCount
            // packages, it polls every millisecond until the consumer brings the count back to the
            // limit or the run is cancelled. For example, with a limit of 1000 and 1001 queued,
            // the add waits until at most 1000 remain.
            if (mQueues != null)
            {
                if (mQueues.Count > AppConfig.QueueMaxCount)
                {
                    //队列数据过多时等待后台插入
                    while (!_Progress.IsCancel && mQueues.Count > AppConfig.QueueMaxCount)
                    {
                        Thread.Sleep(1);
                    }
                }
                // After cancellation only the null end marker is added, so a consumer blocked
                // on an empty queue wakes and exits through its own cancel check.
                if (_Progress.IsCancel && package != null)
                {
                    return;
                }

                mQueues.Add(package);
            }
        }


        /// <summary>
        /// Decides the row's type from the first non-empty key cell in the fixed order idea title,
        /// keyword, group name, plan name; for example, a row with plan, group and keyword cells
        /// but an empty title is a keyword row. Any exception while reading the row is logged and
        /// the row is treated as unrecognised.
        /// </summary>
        private ELocalMateriayType GetCsvDataType(CsvReader record)
        {
            try
            {
                ELocalMateriayType aType = ELocalMateriayType.Idea;
                if (mImportHeaders.ContainsKey(aType) &&
                    mImportHeaders[aType].ContainsKey(IdeaEditor.Title.Name))
                {
                    int index = mImportHeaders[aType][IdeaEditor.Title.Name].Index;
                    // A key column that is not mapped in the header row is passed over, so a file
                    // without title columns can never produce idea rows.
                    if (!string.IsNullOrEmpty(record.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                ELocalMateriayType bType = ELocalMateriayType.Keyword;
                if (mImportHeaders.ContainsKey(bType) &&
                    mImportHeaders[bType].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    int index = mImportHeaders[bType][KeywordEditor.Keyword.Name].Index;
                    if (!string.IsNullOrEmpty(record.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                ELocalMateriayType cType = ELocalMateriayType.Group;
                if (mImportHeaders.ContainsKey(cType) &&
                    mImportHeaders[cType].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int index = mImportHeaders[cType][GroupEditor.GroupName.Name].Index;
                    if (!string.IsNullOrEmpty(record.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                ELocalMateriayType dType = ELocalMateriayType.Plan;
                if (mImportHeaders.ContainsKey(dType) &&
                    mImportHeaders[dType].ContainsKey(PlanEditor.PlanName.Name))
                {
                    int index = mImportHeaders[dType][PlanEditor.PlanName.Name].Index;
                    if (!string.IsNullOrEmpty(record.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                // No mapped key cell is filled, so the row is unrecognised and handled by the NONE
                // branch in Import.
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }

        private string GetErrorInfo(int line, string msg)
        {
            // Formats the shared line error text with the package's row count and the failure
            // message.
            return string.Format(DafaultValueConfig.mCsv_Line_Error_Message, line, msg);
        }

        //计划---------------------

        private void AddPlanDicCached(string planName,
            Dictionary<Column, object> model)
        {
            // A null name is not cached; otherwise the entry for the name is replaced, so the last
            // stored plan values win.
            if (planName != null)
            {
                lock (mParentPlans)
                {
                    mParentPlans[planName] = model;
                }
            }
        }

        //组---------------------
        private void AddGroupDicCached(string planName, string adgroupName,
                                Dictionary<Column, object> model)
        {
            // Both names are required; the inner dictionary for a plan is created on its first
            // group.
            if (planName != null && adgroupName != null)
            {
                lock (mImportCaches)
                {
                    // The lock makes the check and the creation of the inner dictionary one step,
                    // so two groups of the same new plan cannot create separate inner
                    // dictionaries.
                    if (!mImportCaches.ContainsKey(planName))
                    {
                        mImportCaches[planName] = new ConcurrentDictionary<string, Dictionary<Column, object>>();
                    }
                    mImportCaches[planName][adgroupName] = model;
                }
            }
        }

        /// <summary>
        /// Fills group columns the row left out with fixed defaults and the effect status; supplied
        /// values are never replaced, and an exception is logged without failing the insert.
        /// </summary>
        private void AddDefGroupNoAddDefLink(ref Dictionary<Column, object> dic)
        {
            try
            {
                if (!dic.ContainsKey(GroupEditor.MaxPrice))
                {
                    dic[GroupEditor.MaxPrice] = 0;
                }
                if (!dic.ContainsKey(GroupEditor.Pause))
                {
                    dic[GroupEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(GroupEditor.PriceRatio))
                {
                    dic[GroupEditor.PriceRatio] = 0;
                }
                if (!dic.ContainsKey(GroupEditor.PcPriceRatio))
                {
                    dic[GroupEditor.PcPriceRatio] = 0;
                }
                if (!dic.ContainsKey(GroupEditor.Status))
                {
                    dic[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.AdGroup);
                }
                if (!dic.ContainsKey(GroupEditor.SegmentRecommendStatus))
                {
                    dic[GroupEditor.SegmentRecommendStatus] = 0;
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加推广组默认值出错", ex);
            }
        }

        /// <summary>
        /// Fills plan columns the row left out, including schedule and region, with fixed defaults
        /// and the effect status, leaving supplied values in place; exceptions are logged only.
        /// </summary>
        private void AddDefPlanNoAddDefLink(ref Dictionary<Column, object> dic)
        {
            try
            {
                if (!dic.ContainsKey(PlanEditor.BidPrefer))
                {
                    dic[PlanEditor.BidPrefer] = 2;
                }
                if (!dic.ContainsKey(PlanEditor.Budget))
                {
                    dic[PlanEditor.Budget] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.Pause))
                {
                    dic[PlanEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(PlanEditor.Schedule))
                {
                    dic[PlanEditor.Schedule] = DefaultSchedule;
                }
                if (!dic.ContainsKey(PlanEditor.RegionTarget))
                {
                    dic[PlanEditor.RegionTarget] = DefaultRegionTarget;
                }
                if (!dic.ContainsKey(PlanEditor.RegionType))
                {
                    dic[PlanEditor.RegionType] = 1;
                }
                if (!dic.ContainsKey(PlanEditor.PriceRatio))
                {
                    dic[PlanEditor.PriceRatio] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.PcPriceRatio))
                {
                    dic[PlanEditor.PcPriceRatio] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.AdType))
                {
                    dic[PlanEditor.AdType] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.Status))
                {
                    dic[PlanEditor.Status] = BTag.GetEffectStatus(EMaterialType.Plan);
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加计划默认值出错", ex);
            }
        }

        /// <summary>
        /// Fills keyword columns the row left out, including match type, price, both quality values
        /// and empty URLs, leaving supplied values in place; exceptions are logged only.
        /// </summary>
        private void AddDefKeywordNoAddDefLink(ref Dictionary<Column, object> dic)
        {
            try
            {
                if (!dic.ContainsKey(KeywordEditor.MatchType))
                {
                    dic[KeywordEditor.MatchType] = 1;
                }
                if (!dic.ContainsKey(KeywordEditor.Price))
                {
                    dic[KeywordEditor.Price] = 0.3;
                }
                if (!dic.ContainsKey(KeywordEditor.Pause))
                {
                    dic[KeywordEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(KeywordEditor.Status))
                {
                    dic[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.Keyword);
                }
                if (!dic.ContainsKey(KeywordEditor.MobileDestinationUrl))
                {
                    dic[KeywordEditor.MobileDestinationUrl] = string.Empty;
                }
                if (!dic.ContainsKey(KeywordEditor.PcDestinationUrl))
                {
                    dic[KeywordEditor.PcDestinationUrl] = string.Empty;
                }
                if (!dic.ContainsKey(KeywordEditor.PcQuality))
                {
                    dic[KeywordEditor.PcQuality] = 6;
                }
                if (!dic.ContainsKey(KeywordEditor.MobileQuality))
                {
                    dic[KeywordEditor.MobileQuality] = 6;
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加默认值出错", ex);
            }
        }

        /// <summary>
        /// Fills the idea's description one, pause and status when missing, leaving supplied values
        /// in place; exceptions are logged only.
        /// </summary>
        private void AddDefIdeaNoAddDefLink(ref Dictionary<Column, object> dic)
        {
            try
            {
                if (!dic.ContainsKey(IdeaEditor.Description1))
                {
                    dic[IdeaEditor.Description1] = string.Empty;
                }
                if (!dic.ContainsKey(IdeaEditor.Pause))
                {
                    dic[IdeaEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(IdeaEditor.Status))
                {
                    dic[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.Idea);
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加默认值出错", ex);
            }
        }

        //file----------------------

        private Dictionary<Column, object> GetParentPlanCached(string planName)
        {
            Dictionary<Column, object> model = null;
            // The name is normalised with HeadIsEmpty before the lookup; a null or empty result
            // returns null without touching the cache.
            string newPlanName = CsvImportHelper.HeadIsEmpty(planName);
            if (!string.IsNullOrEmpty(newPlanName))
            {
                lock (mParentPlans)
                {
                    mParentPlans.TryGetValue(newPlanName, out model);
                }
            }
            return model;
        }

        private Dictionary<Column, object> GetParentPlanAndGroupCached(string planName, string adgroupName)
        {
            Dictionary<Column, object> model = null;
            string newPlanName = CsvImportHelper.HeadIsEmpty(planName);
            string newAdgroupName = CsvImportHelper.HeadIsEmpty(adgroupName);
            // Only the group name is checked for emptiness; the plan name is normalised the same
            // way and used as the outer key.
            if (!string.IsNullOrEmpty(newAdgroupName))
            {
                lock (mImportCaches)
                {
                    if (mImportCaches.ContainsKey(newPlanName))
                    {
                        mImportCaches[newPlanName].TryGetValue(newAdgroupName,
                             out model);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Removes every ww= parameter and every empty parameter from a URL's query, keeping the
        /// others in their order, and keeps any tail that starts at the cWordSegInput marker by
        /// cutting it off first and appending it at the end. Null, empty and the null marker give
        /// an empty string.
        /// </summary>
        private static string PcReplaceUrl(string val_an)
        {
            if (val_an == null || val_an.Equals("") || val_an.Equals(DafaultValueConfig.mSr_NULL_Pix))
            {
                return string.Empty;
            }
            string str = val_an;
            string str2 = string.Empty;
            string str3 = "";
            // The tail from the first marker onward is held back so the query parsing below never
            // sees it.
            if (str.Contains(DafaultValueConfig.cWordSegInput))
            {
                int num = str.IndexOf(DafaultValueConfig.cWordSegInput);
                str2 = str.Substring(num);
                str = str.Substring(0, num);
            }
            int num2 = str.IndexOf("?");
            if (num2 == -1)
            {
                num2 = str.IndexOf("?");
            }
            if (num2 == -1)
            {
                str3 = str;
                return str3;
            }
            string text = str.Substring(num2 + 1);
            if (string.IsNullOrEmpty(text))
            {
                str3 = str;
                return str3;
            }
            string text2 = str.Substring(0, num2);
            string[] array = text.Split('&');
            string text3 = string.Empty;
            for (int i = 0; i < array.Length; i++)
            {
                if (!array[i].StartsWith("ww=") && !string.IsNullOrEmpty(array[i]))
                {
                    text3 += array[i];
                    text3 += "&";
                }
            }
            // Removes the final ampersand added after the last kept parameter.
            if (text3.Length > 0)
            {
                int num3 = text3.Length - 1;
                text3 = text3.Substring(0, num3);
            }
            if (string.IsNullOrEmpty(text3))
            {
                str3 = text2;
            }
            else
            {
                str3 = text2 + "?" + text3;
            }
            // The held-back marker tail is appended after the rebuilt query.
            if (!string.IsNullOrEmpty(str2))
            {
                str3 += str2;
            }
            return str3;
        }

        /// <summary>
        /// Adds the given parameter text to a URL's query: with no question mark it is appended
        /// after a new one, with an empty query it is appended directly, and otherwise it is placed
        /// first, followed by the existing parameters other than ww= and empty ones. Null, empty
        /// and the null marker give an empty string.
        /// </summary>
        private static string MergeURL(string val_an, string val_that)
        {
            if (val_an == null || val_an.Equals("") || val_an.Equals(DafaultValueConfig.mSr_NULL_Pix))
            {
                return "";
            }
            string text = "";
            string text2 = val_that;
            string text3 = val_an;
            string text4 = string.Empty;
            // As in PcReplaceUrl, any tail from the marker onward is cut off first and appended to
            // every returned form.
            if (val_an.Contains(DafaultValueConfig.cWordSegInput))
            {
                int num = text3.IndexOf(DafaultValueConfig.cWordSegInput);
                text4 = text3.Substring(num);
                text3 = text3.Substring(0, num);
            }
            int num2 = text3.IndexOf("?");
            if (num2 == -1)
            {
                num2 = text3.IndexOf("?");
            }
            if (num2 == -1)
            {
                text = text3 + "?" + text2;
                if (!string.IsNullOrEmpty(text4))
                {
                    text += text4;
                }
                return text;
            }
            string text5 = text3.Substring(num2 + 1);
            if (string.IsNullOrEmpty(text5))
            {
                text = text3 + text2;
                if (!string.IsNullOrEmpty(text4))
                {
                    text += text4;
                }
                return text;
            }
            // Keeps the base including the question mark, so the merged parameters follow it
            // directly.
            string text6 = text3.Substring(0, num2 + 1);
            string[] array = text5.Split('&');
            string text7 = string.Empty;
            for (int i = 0; i < array.Length; i++)
            {
                if (!array[i].StartsWith("ww=") && !string.IsNullOrEmpty(array[i]))
                {
                    text7 += array[i];
                    text7 += "&";
                }
            }
            if (text7.Length > 0)
            {
                int num3 = text7.Length - 1;
                text7 = text7.Substring(0, num3);
            }
            if (string.IsNullOrEmpty(text7))
            {
                text = text6 + text2;
                if (!string.IsNullOrEmpty(text4))
                {
                    text += text4;
                }
                return text;
            }
            text7 = text2 + "&" + text7;
            text = text6 + text7;
            if (!string.IsNullOrEmpty(text4))
            {
                text += text4;
            }
            return text;
        }

        /// <summary>
        /// Builds the parent data a keyword or idea needs from the two caches: the plan ID, the
        /// group ID, and any requested plan or group columns present in the cached values. It
        /// returns null when either parent is not cached, and callers then skip the child.
        /// </summary>
        private Dictionary<Column, object> EntityToQueryData(string planName, string adgroupName,
            List<Column> parentPlanColumns = null, List<Column> parentGroupColumns = null)
        {
            Dictionary<Column, object> datas = new Dictionary<Column, object>();
            Dictionary<Column, object> planModel = GetParentPlanCached(planName);
            if (planModel == null)
            {
                return null;
            }
            // A plan ID that is missing or unreadable becomes 0.
            datas[PlanEditor.PlanId] = MyConvert.ToLong(GetModelDataByColumn(PlanEditor.PlanId, planModel), 0L);

            // The group is looked up by plan and group name, so a group cached under another plan
            // is not found.
            Dictionary<Column, object> groupModel = GetParentPlanAndGroupCached(planName, adgroupName);
            if (groupModel == null)
            {
                return null;
            }
            datas[GroupEditor.GroupId] = MyConvert.ToLong(groupModel[GroupEditor.GroupId], 0L);

            // Requested columns absent from the cached values are left out rather than stored as
            // null, which is why TimIdeaData reads the group Tag with TryGetValue.
            if (parentPlanColumns != null)
            {
                foreach (Column column in parentPlanColumns)
                {

                    if (planModel.TryGetValue(column, out object tempData))
                    {
                        datas[column] = tempData;
                    }
                }
            }

            if (parentGroupColumns != null)
            {
                foreach (Column column in parentGroupColumns)
                {
                    if (groupModel.TryGetValue(column, out object tempData))
                    {
                        datas[column] = tempData;
                    }
                }
            }

            return datas;
        }

        /// <summary>
        /// Returns a column's value as a string, or null when the dictionary is null or lacks the
        /// column; cache keys built from it are therefore null for a missing name, and the cache
        /// methods then store nothing.
        /// </summary>
        private string GetModelDataByColumn(Column column, Dictionary<Column, object> datas)
        {
            if (datas == null)
            {
                return null;
            }
            if (datas.TryGetValue(column, out object data))
            {
                return MyConvert.ToString(data);
            }
            return null;
        }

        #endregion Other
    }
}
