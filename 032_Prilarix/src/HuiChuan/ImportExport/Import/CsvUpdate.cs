/*
 * Applies bulk edits read from a CSV file to the local editor tables for promotion groups, plans,
 * keywords, or one of two kinds of ideas. Import picks one batch handler for the requested
 * material type and streams the file. It groups rows by account and then by object id, and passes
 * each full batch, plus the remainder, to that handler. Each handler works on up to four accounts
 * at once: it loads the stored editor rows for the batch ids, maps each row's operation label to a
 * column, validates the new value, and sends one set of update commands per account database. The
 * handlers also fill canReset with group and plan ids and set emptyName when a name is edited.
 * After the whole file is read, Import uses both to run a SetRepeat pass. The progress field must
 * be assigned before any batch runs, because every handler adds its row count to it under a lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Newtonsoft.Json;
using EKeywordmatchType = Prilarix.HuiChuan.Common.EKeywordmatchType;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Holds state for one import run. progress, emptyName and canReset live on the instance and
    /// nothing here resets emptyName or canReset, so calling Import again on the same instance
    /// starts with the values left by the previous call.
    /// </summary>
    public class CsvUpdate
    {
        /// <summary>
        /// Assigned by Import before the first batch. If Import receives a null progress, each
        /// handler's progress update throws inside its own try and is logged, so the batches are
        /// still written.
        /// </summary>
        private Progress progress;
        /// <summary>
        /// Serializes the read-modify-write of the progress value, which several batch handlers
        /// would otherwise race on.
        /// </summary>
        private readonly string obj = "ImportLock";
        /// <summary>
        /// Set to true by the group, plan and keyword column mappers whenever a name column is
        /// edited. Nothing in the shown code sets it back to false. It decides whether Import runs
        /// the SetRepeat pass after all batches.
        /// </summary>
        private bool emptyName = false;

        //批量更新计划与推广组后修改为可重置
        private ConcurrentDictionary<long, Dictionary<long, List<long>>> canReset = new ConcurrentDictionary<long, Dictionary<long, List<long>>>();

        /// <summary>
        /// Runs the whole import on the calling thread. An unsupported type returns before the file
        /// is opened or progress is stored. Every exception, including file or CSV errors, is
        /// logged and swallowed, so the caller gets no signal of failure, and batches already
        /// written stay in the database.
        /// </summary>
        public void Import(Progress aProgress, ELocalMateriayType aType, string aPath)
        {
            try
            {
                System.Diagnostics.Stopwatch watch = new Stopwatch();
                watch.Start();
                // Every batch handler takes the account to id to rows map and the number of CSV
                // rows it holds. The number is used only to advance progress.
                Action<ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>>, int> readInAction;
                switch (aType)
                {
                    case ELocalMateriayType.Group:
                        readInAction = GroupParallel;
                        break;
                    case ELocalMateriayType.Plan:
                        readInAction = PlanParallel;
                        break;
                    case ELocalMateriayType.Keyword:
                        readInAction = KeywordParallel;
                        break;
                    case ELocalMateriayType.SEMIdea:
                        readInAction = SEMIdeaParallel;
                        break;
                    case ELocalMateriayType.Idea:
                        readInAction = BigIdeaParallel;
                        break;
                    default:
                        // Other material types have no handler, so nothing is read.
                        return;
                }
                this.progress = aProgress;
                var models = new ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>>();
                int num = 0;
                //ENCODING gb2312, gbk
                Encoding encode = FileHelper.GetFileType(aPath);
                using (StreamReader sr = new StreamReader(aPath, encode))
                {
                    using (var csv = new CsvHelper.CsvReader(sr, CSVConfig.GetConfig()))
                    {
                        // CsvHelper needs a Read before ReadHeader. This consumes the header row,
                        // so the loop below starts at the first data row.
                        csv.Read();
                        csv.ReadHeader();
                        while (csv.Read())
                        {
                            // Cancellation is checked once per row and returns at once. Rows
                            // collected into the current batch are dropped, and the SetRepeat pass
                            // and the timing log are skipped. Batches already handed to a handler
                            // have been written.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            var model = new MCsvImport(csv);
                            // Rows with an empty account id, or the literal account id "s", are
                            // skipped and not counted toward the batch size.
                            if (!string.IsNullOrEmpty(model.AccId) && !model.AccId.Equals("s"))
                            {
                                if (!models.ContainsKey(model.AccId))
                                {
                                    models[model.AccId] = new Dictionary<long, List<MCsvImport>>();
                                }
                                // Rows with the same account and id are grouped together, so a
                                // handler merges all of an object's edits into one update command.
                                long id = MyConvert.ToLong(model.Id);
                                if (!models[model.AccId].ContainsKey(id))
                                {
                                    models[model.AccId][id] = new List<MCsvImport>();
                                }
                                models[model.AccId][id].Add(model);

                                // The counter is a local that only this thread touches. A flush
                                // happens once it exceeds 10000, so each full batch holds 10001
                                // rows. For example, 25000 valid rows go out as 10001, 10001 and
                                // then 4998 at the end.
                                Interlocked.Increment(ref num);
                                if (num > 10000)
                                {
                                    if (readInAction != null)
                                    {
                                        // The handler runs synchronously and finishes before
                                        // Clear, so reusing the same dictionary for the next batch
                                        // does not disturb work in progress.
                                        readInAction(models, num);
                                    }
                                    models.Clear();
                                    num = 0;
                                }
                            }
                        }
                        // Flushes the last partial batch. An empty file, or one with only skipped
                        // rows, never calls the handler.
                        if (num > 0)
                        {
                            if (readInAction != null)
                            {
                                readInAction(models, num);
                            }
                            models.Clear();
                            num = 0;
                        }
                    }
                }
                // The SetRepeat pass runs only when some batch edited a name. For Group it runs
                // once per account, for Plan once per recorded group, and for Keyword once per
                // recorded plan. The ideas types have no pass and record nothing in canReset.
                if (emptyName)
                {
                    switch (aType)
                    {
                        case ELocalMateriayType.Group:
                            // canReset keys are numeric account ids, and each one is mapped to its
                            // database with the same helper the batch handlers use.
                            Parallel.ForEach(canReset.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                BGroupEditor.SetRepeat(DBKeyHelper.GetDBIndex(acc));
                            });
                            break;
                        case ELocalMateriayType.Plan:
                            Parallel.ForEach(canReset.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                var db = DBKeyHelper.GetDBIndex(acc);
                                foreach (long GroupId in canReset[acc].Keys)
                                {
                                    BPlanEditor.SetRepeat(db, GroupId);
                                }
                            });
                            break;
                        case ELocalMateriayType.Keyword:
                            Parallel.ForEach(canReset.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                            {
                                var db = DBKeyHelper.GetDBIndex(acc);
                                foreach (long GroupId in canReset[acc].Keys)
                                {
                                    // A keyword batch adds a plan id once per keyword row, so the
                                    // same plan can appear several times in a list and SetRepeat
                                    // is called for it each time.
                                    foreach (var PlanId in canReset[acc][GroupId])
                                    {
                                        BKeywordEditor.SetRepeat(db, PlanId);
                                    }
                                }
                            });
                            break;
                    }
                }
                watch.Stop();
                // The elapsed time covers reading, every batch write and the SetRepeat pass. It is
                // logged at Error level and also printed to the console.
                AppLogger.Logger.Error($"excel 解析完毕，写入数据库用时:{watch.Elapsed}");
                Console.WriteLine($"excel 解析完毕，写入数据库用时:{watch.Elapsed}");
            }
            catch (Exception ee)
            {
                // Any exception that escapes, such as one from the reader or the SetRepeat pass,
                // ends the import at that point.
                AppLogger.Logger.Error("CsvUpateImport", ee);
            }
        }

        #region 推广组
        /// <summary>
        /// Handles one batch of group edits. Parallel.ForEach gives each account key to exactly one
        /// task, so the per-account inner dictionaries are touched by one thread only. CSV ids with
        /// no stored editor row are silently ignored. An exception in any account's task reaches
        /// the outer catch wrapped in an AggregateException, so progress is not advanced for this
        /// batch even though other accounts may already have written.
        /// </summary>
        private void GroupParallel(ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>> models, int num)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                Parallel.ForEach(models.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    long acc = MyConvert.ToLong(item);
                    DBIndex db = DBKeyHelper.GetDBIndex(acc);
                    var dic = models[item];

                    SqlColumn[] columns =
                    {
                        GroupEditor.GroupId,
                        GroupEditor.EditorTag,
                        GroupEditor.LocalStatus,
                    };
                    var command = GroupEditor.Select(columns);
                    // Restricts the query to the group ids present in this batch for this account.
                    command.WhereBuilder = GroupEditor.GroupId == dic.Keys.ToArray();
                    var reader = command.ExecuteDataReader(db);
                    var cmdList = new List<Command>();

                    // Creates the per-account entry that Import's SetRepeat pass iterates. For
                    // groups only the account key matters there.
                    if (!canReset.ContainsKey(acc))
                    {
                        canReset[acc] = new Dictionary<long, List<long>>();
                    }

                    foreach (var row in reader.Read())
                    {
                        var GroupId = (long)row[GroupEditor.GroupId];

                        // Each loaded group gets an empty list. The group-level SetRepeat pass
                        // never reads these lists.
                        if (!canReset[acc].ContainsKey(GroupId))
                        {
                            canReset[acc][GroupId] = new List<long>();
                        }

                        if (dic.TryGetValue(GroupId, out var rowList))
                        {

                            var para = new ParameterArray();
                            // Starts from the stored status. Each validation error is folded into
                            // it by GetLocalError, so a row with two bad cells carries both.
                            var resultColor = (string)row[GroupEditor.LocalStatus];
                            var modified = false;
                            foreach (MCsvImport importRow in rowList)
                            {
                                object changeValue = importRow.ChangeValue;
                                // changeValue starts as the raw text and the mapper replaces it
                                // with the typed value, for example 0 or 1 for pause, or a double
                                // for budget.
                                var column = GetGroupColumn(importRow.Operation, importRow.ChangeValue, ref changeValue);
                                if (column is not null)
                                {
                                    var errMsg = GroupValid.ValidColumn(column, changeValue);
                                    // The value is queued even when validation fails; the failure
                                    // is recorded only in LocalStatus.
                                    BTag.AddPara(column, changeValue, ref para);
                                    if (errMsg != null)
                                    {
                                        resultColor = CsvImportHelper.GetLocalError(resultColor, errMsg);
                                    }
                                    // A row is updated only when at least one of its operations
                                    // maps to a column. Rows whose labels are all unknown produce
                                    // no command.
                                    modified = true;
                                }
                            }
                            if (modified)
                            {
                                para.Add(GroupEditor.LocalStatus, resultColor);
                                // A stored EditorTag of 0 is changed to 2 and an Update tag record
                                // is inserted alongside. Rows whose tag is already nonzero keep it
                                // and get no new tag record.
                                if ((int)row[GroupEditor.EditorTag] == 0)
                                {
                                    para.Add(GroupEditor.EditorTag, 2);
                                    cmdList.Add(BTag.InsertTagCommand(BGroupEditor.GetEditorTagParameter(GroupId, ETagType.Update, resultColor, 0)));
                                }
                                cmdList.Add(GroupEditor.Update(para.ToArray(), GroupEditor.GroupId == GroupId));
                            }
                        }
                    }
                    // All commands for this account are sent in one call, after the reader has
                    // been fully iterated.
                    Operation.ExecuteNonQuery(db, cmdList.ToArray());
                });
                // Progress advances by CSV rows, not by updated objects. For example, a value of
                // 10001 plus a final batch of 4998 becomes 14999.
                lock (obj)
                {
                    int rowNumber = MyConvert.ToInt(progress.Value);
                    rowNumber += num;
                    progress.SetValue(rowNumber);
                }
            }
            catch (Exception ee)
            {
                AppLogger.Logger.Error("CsvImportHelper.GroupParallel", ee);
            }
        }

        /// <summary>
        /// Maps a column label to an editor column and converts the text. value defaults to the raw
        /// string. Pause becomes 0 only for the exact text 暂停 and 1 for anything else, including
        /// empty text. An unknown label returns null and leaves value as the raw string.
        /// </summary>
        private Column GetGroupColumn(string Operation, string strValue, ref object value)
        {
            value = strValue;
            switch (Operation)
            {
                case "单元名称":
                case "物料名称":
                    emptyName = true;
                    return GroupEditor.GroupName;
                case "状态":
                case "是否暂停":
                    value = strValue.Equals("暂停") ? 0 : 1;
                    return GroupEditor.Pause;
                case "推广组预算":
                    value = MyConvert.ToDouble(strValue);
                    return GroupEditor.Budget;
            }
            return null;
        }
        #endregion

        #region 计划
        /// <summary>
        /// Handles one batch of plan edits. It also joins PlanList to get each plan's group and
        /// records every loaded plan under that group in canReset, whether or not the plan is
        /// changed. Within a row, a conversion-method cell is rebuilt into JSON first, a target URL
        /// cell becomes a separate PlanEditorObjective command, and a first-bid cell is compared
        /// with the stored value before anything is queued.
        /// </summary>
        private void PlanParallel(ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>> models, int num)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                Parallel.ForEach(models.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    long acc = MyConvert.ToLong(item);
                    DBIndex db = DBKeyHelper.GetDBIndex(acc);
                    var dic = models[item];

                    SqlColumn[] columns =
                    {
                        PlanList.GroupId,
                        PlanEditor.PlanId,
                        PlanEditor.EditorTag,
                        PlanEditor.LocalStatus,
                        PlanEditor.ConvertInfoType,
                        PlanEditor.FirstConvertBid
                    };
                    var command = PlanEditor.Select(columns);
                    // The inner join means a plan with no PlanList row is not loaded and its CSV
                    // edits are ignored.
                    command.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                    command.WhereBuilder = PlanEditor.PlanId == dic.Keys.ToArray();
                    var reader = command.ExecuteDataReader(db);
                    var cmdList = new List<Command>();

                    if (!canReset.ContainsKey(acc))
                    {
                        canReset[acc] = new Dictionary<long, List<long>>();
                    }

                    foreach (var row in reader.Read())
                    {
                        var PlanId = (long)row[PlanEditor.PlanId];

                        var GroupId = (long)row[PlanList.GroupId];
                        if (!canReset[acc].ContainsKey(GroupId))
                        {
                            canReset[acc][GroupId] = new List<long>();
                        }
                        // Records each loaded plan once per batch, because the query returns one
                        // row per plan.
                        canReset[acc][GroupId].Add(PlanId);

                        if (dic.TryGetValue(PlanId, out var rowList))
                        { 
                            
                            var para = new ParameterArray();
                            var resultColor = (string)row[PlanEditor.LocalStatus];
                            var modified = false;
                            foreach (MCsvImport importRow in rowList)
                            {
                                object changeValue = importRow.ChangeValue;
                                var column = GetPlanColumn(importRow.Operation, importRow.ChangeValue, ref changeValue);
                                // If convertInfoChange throws, for example for an unknown
                                // conversion name or a value with too few parts, only this cell is
                                // skipped. The plan's other cells still apply.
                                if (column is not null && column.Name.Equals(PlanEditor.ConvertInfoType.Name))
                                {
                                    try
                                    {
                                        convertInfoChange(db, ref changeValue);
                                    }
                                    catch (Exception convertEx)
                                    {
                                        AppLogger.Logger.Error("PlanParallel.convertInfoChange", convertEx);
                                        continue;
                                    }
                                }
                                //目标地址修改
                                if (column is not null && column.Name.Equals(PlanEditorObjective.TargetUrl.Name))
                                {
                                    // The objective update is appended to cmdList at once, so it
                                    // is sent before this plan's PlanEditor update.
                                    TargetUrlChange(PlanId, ref cmdList, ref changeValue);
                                }
                                //单行转化出价历史数据没有值，故加此判断
                                if (column is not null && column.Name.Equals(PlanEditor.FirstConvertBid.Name))
                                {
                                    var oldValue = (string)row[PlanEditor.FirstConvertBid];
                                    // Compares the raw CSV text with the stored text. "10" against
                                    // "10" skips the cell and does not mark the row modified, but
                                    // "10.0" against "10" counts as a change.
                                    if (changeValue.Equals(oldValue))
                                        continue;

                                    // Patches the first chain's TCpa inside the stored
                                    // ConvertInfoType JSON taken from the database row, not from
                                    // any conversion-method cell in the same batch. If the stored
                                    // JSON has no chains, only FirstConvertBid itself is updated.
                                    var convertInfoType = MyJson.Deserialize<ConvertInfoType>((string)row[PlanEditor.ConvertInfoType]);
                                    if (convertInfoType != null && convertInfoType.ConvertChainTypes!=null&&convertInfoType.ConvertChainTypes.Length>0)
                                    {
                                        //使用新出价替换
                                        convertInfoType.ConvertChainTypes[0].TCpa = MyConvert.ToString(changeValue);
                                        BTag.AddPara(PlanEditor.ConvertInfoType, MyJson.SerializeObject(convertInfoType), ref para);
                                    }
                                }
                                if (column is not null)
                                {
                                    var errMsg = PlanValid.ValidColumn(column, changeValue);
                                    // The target URL lives in PlanEditorObjective and is written
                                    // by TargetUrlChange. It is still validated and still marks
                                    // the row modified, so LocalStatus and the tag are updated.
                                    if (!column.Name.Equals(PlanEditorObjective.TargetUrl.Name))
                                    {
                                        BTag.AddPara(column, changeValue, ref para);
                                    }
                                    if (errMsg != null)
                                    {
                                        resultColor = CsvImportHelper.GetLocalError(resultColor, errMsg);
                                    }
                                    modified = true;
                                }
                            }
                            if (modified)
                            {
                                para.Add(PlanEditor.LocalStatus, resultColor);
                                if ((int)row[PlanEditor.EditorTag] == 0)
                                {
                                    para.Add(PlanEditor.EditorTag, 2);
                                    // Unlike groups, the plan tag record also carries the plan's
                                    // group id from the join.
                                    cmdList.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(PlanId, GroupId, ETagType.Update, resultColor, 0)));
                                }
                                cmdList.Add(PlanEditor.Update(para.ToArray(), PlanEditor.PlanId == PlanId));
                            }
                        }
                    }
                    Operation.ExecuteNonQuery(db, cmdList.ToArray());
                });
                lock (obj)
                {
                    int rowNumber = MyConvert.ToInt(progress.Value);
                    rowNumber += num;
                    progress.SetValue(rowNumber);
                }
            }
            catch (Exception ee)
            {
                AppLogger.Logger.Error("PlanParallel", ee);
            }
        }

        /// <summary>
        /// Maps plan labels to columns. 转化方式, 建站URL and 首位出价 keep the raw text, which PlanParallel
        /// then reshapes. Unknown labels return null.
        /// </summary>
        private Column GetPlanColumn(string Operation, string strValue, ref object value)
        {
            value = strValue;
            switch (Operation)
            {
                case "计划名称":
                case "推广计划":
                    emptyName = true;
                    return PlanEditor.PlanName;
                case "状态":
                case "推广计划状态":
                    value = strValue.Equals("暂停") ? 0 : 1;
                    return PlanEditor.Pause;
                case "推广计划预算":
                    value = MyConvert.ToDouble(strValue);
                    return PlanEditor.Budget;                
                case "转化方式":
                   value =strValue;
                    return PlanEditor.ConvertInfoType;
                case "建站URL":
                    value = strValue;
                    return PlanEditorObjective.TargetUrl;
                case "首位出价":
                    value = strValue;
                    return PlanEditor.FirstConvertBid;
            }
            return null;
        }
        /// <summary>
        /// Parses "name+types+bids+modes" into ConvertInfoType. Fields 1 to 3 are split on '-' only
        /// when all three contain '-'. Fewer than four '+' parts, or a name with no matching
        /// MaterialAdConvert row, throws, and the caller skips that cell. Only the
        /// first two '-' entries are used. For example, "A+x-y_d+10-0.5+定速-智能" gives the first link
        /// x with TCpa 10, and a second link "y" with CvrRatio 0.5, because the "_d" suffix is
        /// removed.
        /// </summary>
        private void convertInfoChange(DBIndex aDB, ref Object aValue)
        {
            // A null value passes through unchanged.
            if (aValue == null)
                return;

            //转化转ConvertInfoType
            if (aValue.ToString().Contains('+'))
            {
                string[] data = aValue.ToString().Split('+');

                var infoType = new ConvertInfoType();
             

                var convertName = data[0];
                var convert= MaterialAdConvert.Select(MaterialAdConvert.ConvertChainId, MaterialAdConvert.Id, MaterialAdConvert.TrackMode);
                convert.WhereBuilder=MaterialAdConvert.Name == convertName;
                // Looks up the conversion by its exact name in this account's database and takes
                // the first match. Its track mode, chain id and id are copied into the result
                // whatever chains follow.
                var convertRow = convert.ExecuteDataReader(aDB).Read().FirstOrDefault();

                infoType.TrackMethod = (int?)convertRow[MaterialAdConvert.TrackMode];
                infoType.ConvertChainId = (long?)convertRow[MaterialAdConvert.ConvertChainId];
                infoType.ConvertId = (long?)convertRow[MaterialAdConvert.Id];

                var converTypes = new List<ConvertChainType>();
                var convertCell = data[1];
                var tCpaOrCvrRatio = data[2];
                var DeliveryTypeOrRoiDeliveryType = data[3];
                // The chain form applies only when the names, the bids and the modes all contain
                // '-'. If just one of them does, the whole cell is treated as a single chain.
                if (convertCell.Contains("-") && tCpaOrCvrRatio.Contains("-") && DeliveryTypeOrRoiDeliveryType.Contains("-"))
                {
                    string[] convertNames = convertCell.Split('-');
                    string[] tCpaOrCvrRatios = tCpaOrCvrRatio.Split('-');
                    string[] DeliveryTypeOrRoiDeliveryTypes = DeliveryTypeOrRoiDeliveryType.Split('-');

                    // In the ROI chain form, one chain entry is built. Its first bid entry becomes
                    // TCpa and its second becomes RoiTarget, and the two mode entries fill
                    // DeliveryType and RoiDeliveryType.
                    if (convertCell.Contains(ROI.Name))
                    {
                        converTypes.Add(new ConvertChainType
                        {
                            ConvertType = EnumFilterManager.GetConvertTypeByName(convertNames[0]),
                            TCpa = tCpaOrCvrRatios[0],
                            DeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryTypes[0]),
                            RoiDeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryTypes[1]),
                            RoiTarget = tCpaOrCvrRatios[1]
                        });
                    }
                    else
                    {
                        // Bids and modes are indexed by the same position as the name. A name list
                        // longer than the bid or mode list throws IndexOutOfRange, and the caller
                        // then skips the cell.
                        for (int i = 0; i < convertNames.Length; i++)
                        {
                            if (i == 0)
                            {
                                converTypes.Add(new ConvertChainType
                                {
                                    ConvertType = EnumFilterManager.GetConvertTypeByName(convertNames[i]),
                                    TCpa = tCpaOrCvrRatios[i],
                                    DeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryTypes[i]),
                                    CvrRatio = null,
                                });
                            }
                            else if (i == 1)
                            {
                                if (convertNames[i].EndsWith("_d"))
                                {
                                    converTypes.Add(new ConvertChainType
                                    {
                                        ConvertType = EnumFilterManager.GetConvertTypeByName(convertNames[i].Substring(0, convertNames[i].Length - 2)),
                                        CvrRatio = tCpaOrCvrRatios[i],
                                        DeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryTypes[i])
                                    });
                                }
                                else
                                {
                                    converTypes.Add(new ConvertChainType
                                    {
                                        ConvertType = EnumFilterManager.GetConvertTypeByName(convertNames[i]),
                                        TCpa = tCpaOrCvrRatios[i],
                                        DeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryTypes[i])
                                    });
                                }
                            }
                        }
                    }
                }
                else if (convertCell.Contains(ROI.Name))
                {
                    converTypes.Add(new ConvertChainType
                    {
                        ConvertType = (int)EPayCampType.投放类ROI,
                        RoiDeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryType),
                        RoiTarget = tCpaOrCvrRatio,

                        TCpa = null,
                        CvrRatio = null,
                        DeliveryType = null
                    });
                }
                else
                {
                    // A single ordinary entry, for example "A+x+10+智能", gives one chain of type x
                    // with TCpa "10" and the 智能 delivery mode.
                    converTypes.Add(new ConvertChainType
                    {
                        ConvertType = EnumFilterManager.GetConvertTypeByName(convertCell),
                        TCpa = tCpaOrCvrRatio,
                        DeliveryType = GetDeliveryType(DeliveryTypeOrRoiDeliveryType)
                    });
                }
                infoType.ConvertChainTypes = converTypes.ToArray();
                // Replaces the value with serialized JSON, so validation and the column update
                // both see the JSON rather than the CSV text.
                aValue = MyJson.SerializeObject(infoType);
            }
            else
            {
                // Text without '+' clears the value, so ConvertInfoType is written as null for
                // that plan.
                aValue = null;
            }
        }
        /// <summary>
        /// Turns a URL cell into an update command and appends it to the caller's list. A null
        /// value adds no command.
        /// </summary>
        private void TargetUrlChange(long aPlanId, ref List<Command> aList,ref Object aValue)
        {
            if (aValue == null)
                return;
            if (aValue.ToString().Contains(';'))
            {
                // With ';' every piece becomes a UrlType in GroupTargetUrl and the first piece
                // goes to TargetUrl. For example, "a;b" gives a two-entry JSON list and TargetUrl
                // "a". A trailing ';' adds an empty last entry.
                string[] targeturl = aValue.ToString().Split(';');
                List<UrlType> urlTypes = new List<UrlType>();
                for (int i = 0; i < targeturl.Length; i++)
                {
                    urlTypes.Add(new UrlType
                    {
                        targetUrl = targeturl[i]
                    });
                }
                var para = new ParameterArray();
                para.Add(PlanEditorObjective.GroupTargetUrl, MyJson.SerializeObject(urlTypes));
                para.Add(PlanEditorObjective.TargetUrl, targeturl[0]);

                aList.Add(PlanEditorObjective.Update(para.ToArray(), PlanEditor.PlanId == aPlanId));

            }
            else
            {
                var para = new ParameterArray();
                para.Add(PlanEditorObjective.TargetUrl, aValue.ToString());
                aList.Add(PlanEditorObjective.Update(para.ToArray(), PlanEditor.PlanId == aPlanId));
            }
        }
        #endregion

        #region 关键词
        /// <summary>
        /// Handles one batch of keyword edits. Unlike the other handlers, each account's task has
        /// its own try, so one account's failure is logged and the others and the progress update
        /// still go ahead. Groups and plans come from the KeywordList join and are recorded in
        /// canReset, with one plan entry per keyword row.
        /// </summary>
        private void KeywordParallel(ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>> models, int num)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                Parallel.ForEach(models.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    try
                    {
                        long acc = MyConvert.ToLong(item);
                        DBIndex db = DBKeyHelper.GetDBIndex(acc);
                        var dic = models[item];

                        SqlColumn[] columns =
                        {
                            KeywordList.PlanId,
                            KeywordList.GroupId,
                            KeywordEditor.KeywordId,
                            KeywordEditor.EditorTag,
                            KeywordEditor.LocalStatus
                        };
                        var command = KeywordEditor.Select(columns);
                        command.InnerJoin(KeywordList, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
                        command.WhereBuilder = KeywordEditor.KeywordId == dic.Keys.ToArray();
                        var reader = command.ExecuteDataReader(db);
                        var cmdList = new List<Command>();

                        if (!canReset.ContainsKey(acc))
                        {
                            canReset[acc] = new Dictionary<long, List<long>>();
                        }

                        foreach (var row in reader.Read())
                        {
                            var keyId = (long)row[KeywordEditor.KeywordId];

                            var GroupId = (long)row[KeywordList.GroupId];
                            var PlanId = (long)row[KeywordList.PlanId];
                            if (!canReset[acc].ContainsKey(GroupId))
                            {
                                canReset[acc][GroupId] = new List<long>();
                            }
                            // A plan id is added once for every keyword row, so a plan with many
                            // keywords appears many times in the list.
                            canReset[acc][GroupId].Add(PlanId);

                            if (dic.TryGetValue(keyId, out var rowList))
                            {
                                var para = new ParameterArray();
                                var resultColor = (string)row[KeywordEditor.LocalStatus];
                                var modified = false;
                                foreach (MCsvImport importRow in rowList)
                                {
                                    object changeValue = importRow.ChangeValue;
                                    var column = GetKeywordColumn(importRow.Operation, importRow.ChangeValue, ref changeValue);
                                    if (column is not null)
                                    {
                                        // Cells that change the keyword text are applied only when
                                        // the stored EditorTag is 1. Otherwise they are ignored
                                        // and do not mark the row modified. Every other column
                                        // always applies.
                                        if (!column.Name.Equals(KeywordEditor.Keyword.Name) || 1 == (int)row[KeywordEditor.EditorTag])//目标页面写的，不需要在输入
                                        {
                                            string budget = null;
                                            if (column.Name.Equals(KeywordEditor.Price.Name))
                                            {
                                                // For a price cell, the plan's budget is looked up
                                                // once per cell and passed to validation as text.
                                                // Other columns pass a null budget.
                                                budget = MyConvert.ToString(BPlan.GetPlanEditor(acc, PlanId, PlanEditor.Budget));
                                            }

                                            var errMsg = KeywordValid.ValidColumn(column, changeValue, acc, budget);
                                            BTag.AddPara(column, changeValue, ref para);
                                            if (errMsg != null)
                                            {
                                                resultColor = CsvImportHelper.GetLocalError(resultColor, errMsg);
                                            }
                                            modified = true;
                                        }
                                    }
                                }
                                if (modified)
                                {
                                    para.Add(KeywordEditor.LocalStatus, resultColor);
                                    if ((int)row[KeywordEditor.EditorTag] == 0)
                                    {
                                        para.Add(KeywordEditor.EditorTag, 2);
                                        // The keyword tag record carries the keyword, group and
                                        // plan ids.
                                        cmdList.Add(BTag.InsertTagCommand(BKeywordEditor.GetEditorTagParameter(keyId, GroupId, PlanId, ETagType.Update, resultColor, 0)));
                                    }
                                    cmdList.Add(KeywordEditor.Update(para.ToArray(), KeywordEditor.KeywordId == keyId));
                                }
                            }
                        }
                        // Sent only after the reader is fully consumed. An empty list still
                        // reaches ExecuteNonQuery.
                        Operation.ExecuteNonQuery(db, cmdList.ToArray());
                    }
                    catch (Exception ee)
                    {
                        AppLogger.Logger.Error("CsvImportHelper.KeywordParallel", ee);
                    }
                });
                lock (obj)
                {
                    int rowNumber = MyConvert.ToInt(progress.Value);
                    rowNumber += num;
                    progress.SetValue(rowNumber);
                }
            }
            catch (Exception ee)
            {
                AppLogger.Logger.Error("KeywordParallel", ee);
            }
        }
        /// <summary>
        /// Maps keyword labels to columns. ToLower has no effect on these Chinese labels. A match
        /// type text that matches no description falls back to 1 through ParseMatchType. The
        /// destination link keeps the raw text.
        /// </summary>
        private Column GetKeywordColumn(string Operation, string strValue, ref object value)
        {
            value = strValue;
            switch (Operation.ToLower())
            {
                case "词名称":
                case "关键词":
                    emptyName = true;
                    return KeywordEditor.Keyword;
                case "状态":
                case "是否暂停":
                    value = strValue.Equals("暂停") ? 0 : 1;
                    return KeywordEditor.Pause;
                case "推广出价":
                    value = MyConvert.ToDouble(strValue);
                    return KeywordEditor.Price;
                case "匹配方式":
                    int matchType;
                    ParseMatchType(strValue, out matchType);
                    value = matchType;
                    return KeywordEditor.MatchType;
                case "目标链接":
                    return KeywordEditor.DestinationUrl;
            }
            return null;
        }
        #endregion

        #region 创意
        #region 专业版
        /// <summary>
        /// Handles one batch of professional ideas. It records nothing in canReset and reads the
        /// group and plan ids only when a tag record has to be inserted. Any account failure
        /// escapes as an AggregateException to the outer catch, which skips the progress update for
        /// this batch.
        /// </summary>
        private void SEMIdeaParallel(ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>> models, int num)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                Parallel.ForEach(models.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    long acc = MyConvert.ToLong(item);
                    DBIndex db = DBKeyHelper.GetDBIndex(acc);
                    var dic = models[item];

                    SqlColumn[] columns =
                    {
                        IdeaList.PlanId,
                        IdeaList.GroupId,
                        SEMIdeaEditor.IdeaId,
                        SEMIdeaEditor.EditorTag,
                        SEMIdeaEditor.LocalStatus
                    };
                    var command = SEMIdeaEditor.Select(columns);
                    command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
                    // Like the other handlers, it loads only ideas that exist in both the editor
                    // table and IdeaList and silently ignores other ids.
                    command.WhereBuilder = SEMIdeaEditor.IdeaId == dic.Keys.ToArray();
                    var reader = command.ExecuteDataReader(db);
                    var cmdList = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        var keyId = (long)row[SEMIdeaEditor.IdeaId];
                        if (dic.TryGetValue(keyId, out var rowList))
                        {
                            var para = new ParameterArray();
                            var resultColor = (string)row[SEMIdeaEditor.LocalStatus];
                            var modified = false;
                            foreach (MCsvImport importRow in rowList)
                            {
                                object changeValue = importRow.ChangeValue;
                                var column = GetSEMIdeaColumn(importRow.Operation, importRow.ChangeValue, ref changeValue);
                                if (column is not null)
                                {
                                    var errMsg = SEMIdeaValid.ValidColumn(column, changeValue, acc);
                                    BTag.AddPara(column, changeValue, ref para);
                                    if (errMsg != null)
                                    {
                                        resultColor = CsvImportHelper.GetLocalError(resultColor, errMsg);
                                    }
                                    modified = true;
                                }
                            }
                            if (modified)
                            {
                                para.Add(SEMIdeaEditor.LocalStatus, resultColor);
                                if ((int)row[SEMIdeaEditor.EditorTag] == 0)
                                {
                                    para.Add(SEMIdeaEditor.EditorTag, 2);
                                    var GroupId = (long)row[IdeaList.GroupId];
                                    var PlanId = (long)row[IdeaList.PlanId];
                                    cmdList.Add(BTag.InsertTagCommand(BSEMIdeaEditor.GetEditorTagParameter(keyId, GroupId, PlanId, ETagType.Update, resultColor, 0)));
                                }
                                cmdList.Add(SEMIdeaEditor.Update(para.ToArray(), SEMIdeaEditor.IdeaId == keyId));
                            }
                        }
                    }
                    Operation.ExecuteNonQuery(db, cmdList.ToArray());
                });
                lock (obj)
                {
                    int rowNumber = MyConvert.ToInt(progress.Value);
                    rowNumber += num;
                    progress.SetValue(rowNumber);
                }
            }
            catch (Exception ee)
            {
                AppLogger.Logger.Error("SEMIdeaParallel", ee);
            }
        }

        /// <summary>
        /// Maps professional idea labels to columns, with only pause converted to 0 or 1. Other
        /// mapped labels keep their text, and unknown labels return null.
        /// </summary>
        private Column GetSEMIdeaColumn(string Operation, string strValue, ref object value)
        {
            value = strValue;
            switch (Operation.ToLower())
            {
                case "创意标题":
                case "标题":
                    return SEMIdeaEditor.Title;
                case "状态":
                    value = strValue.Equals("暂停") ? 0 : 1;
                    return SEMIdeaEditor.Pause;
                case "描述":
                    return SEMIdeaEditor.Desctext;
                case "展示URL":
                    return SEMIdeaEditor.Showurl;
                case "移动落地页":
                    return SEMIdeaEditor.Targeturl;
            }
            return null;
        }
        #endregion
        #region 大图版
        /// <summary>
        /// Handles one batch of big-picture ideas in the same way as the professional ones, but it
        /// writes to IdeaBigPicEditor. Validation and the tag parameters reuse the professional
        /// idea helpers.
        /// </summary>
        private void BigIdeaParallel(ConcurrentDictionary<string, Dictionary<long, List<MCsvImport>>> models, int num)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                Parallel.ForEach(models.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    long acc = MyConvert.ToLong(item);
                    DBIndex db = DBKeyHelper.GetDBIndex(acc);
                    var dic = models[item];

                    SqlColumn[] columns =
                    {
                        IdeaList.PlanId,
                        IdeaList.GroupId,
                        IdeaBigPicEditor.IdeaId,
                        IdeaBigPicEditor.EditorTag,
                        IdeaBigPicEditor.LocalStatus
                    };
                    var command = IdeaBigPicEditor.Select(columns);
                    command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaBigPicEditor.IdeaId));
                    command.WhereBuilder = IdeaBigPicEditor.IdeaId == dic.Keys.ToArray();
                    var reader = command.ExecuteDataReader(db);
                    var cmdList = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        var keyId = (long)row[IdeaBigPicEditor.IdeaId];
                        if (dic.TryGetValue(keyId, out var rowList))
                        {
                            var para = new ParameterArray();
                            var resultColor = (string)row[IdeaBigPicEditor.LocalStatus];
                            var modified = false;
                            foreach (MCsvImport importRow in rowList)
                            {
                                object changeValue = importRow.ChangeValue;
                                var column = GetBigIdeaColumn(importRow.Operation, importRow.ChangeValue, ref changeValue);
                                if (column is not null)
                                {
                                    var errMsg = SEMIdeaValid.ValidColumn(column, changeValue, acc);
                                    BTag.AddPara(column, changeValue, ref para);
                                    if (errMsg != null)
                                    {
                                        resultColor = CsvImportHelper.GetLocalError(resultColor, errMsg);
                                    }
                                    modified = true;
                                }
                            }
                            if (modified)
                            {
                                para.Add(IdeaBigPicEditor.LocalStatus, resultColor);
                                if ((int)row[IdeaBigPicEditor.EditorTag] == 0)
                                {
                                    para.Add(IdeaBigPicEditor.EditorTag, 2);
                                    var GroupId = (long)row[IdeaList.GroupId];
                                    var PlanId = (long)row[IdeaList.PlanId];
                                    cmdList.Add(BTag.InsertTagCommand(BSEMIdeaEditor.GetEditorTagParameter(keyId, GroupId, PlanId, ETagType.Update, resultColor, 0)));
                                }
                                cmdList.Add(IdeaBigPicEditor.Update(para.ToArray(), IdeaBigPicEditor.IdeaId == keyId));
                            }
                        }
                    }
                    Operation.ExecuteNonQuery(db, cmdList.ToArray());
                });
                lock (obj)
                {
                    int rowNumber = MyConvert.ToInt(progress.Value);
                    rowNumber += num;
                    progress.SetValue(rowNumber);
                }
            }
            catch (Exception ee)
            {
                AppLogger.Logger.Error("BigIdeaParallel", ee);
            }
        }

        /// <summary>
        /// Matches labels exactly, without lowercasing. Pause becomes 0 or 1, and the icon and
        /// monitoring URLs keep the raw text.
        /// </summary>
        private Column GetBigIdeaColumn(string Operation, string strValue, ref object value)
        {
            value = strValue;
            switch (Operation)
            {
                case "创意标题":
                case "标题":
                    return IdeaBigPicEditor.Title;
                case "状态":
                    value = strValue.Equals("暂停") ? 0 : 1;
                    return IdeaBigPicEditor.Pause;
                case "创意图标URL":
                    return IdeaBigPicEditor.Pic1Img;
                case "点击监测链接":
                    return IdeaBigPicEditor.ClickMonitorUrl;
                case "展示监测链接":
                    return IdeaBigPicEditor.ExposureMonitorUrl;
            }
            return null;
        }
        #endregion
        #endregion

        /// <summary>
        /// Scans the match type enum and returns the first value whose description equals the text
        /// exactly. For no match, an empty string or an exception the result is 1. The return value
        /// always equals the out parameter.
        /// </summary>
        internal int ParseMatchType(string strDes, out int matchType)
        {
            matchType = 1;
            try
            {
                foreach (EKeywordmatchType enmData in Enum.GetValues(typeof(EKeywordmatchType)))
                {
                    if (enmData.ToDesc().Equals(strDes))
                    {
                        matchType = (int)enmData;
                        return matchType;
                    }
                }
                return matchType;
            }
            catch (Exception eex)
            {
                AppLogger.Logger.Error(eex);
                return matchType;
            }
        }

        /// <summary>
        /// Converts one of four delivery-mode labels to its enum value by exact comparison. Any
        /// other text, including empty text or a label with spaces around it, gives null, and that
        /// null is stored in the chain.
        /// </summary>
        int? GetDeliveryType(string str)
        {
            if (str == "定速")
            {
                return (int)DeliveryType.定向提速;
            }
            else if (str == "智能")
            {
                return (int)DeliveryType.智能优选;
            }
            else if (str == "放量")
            {
                return (int)DeliveryType.扩量拓新;
            }
            else if (str == "平衡")
            {
                return (int)DeliveryType.稳定调控;
            }
            return null;
        }
    }
}
