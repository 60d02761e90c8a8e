/*
 * Applies batch edits to locally stored hologram ad rows keyed by idea ID: marking rows for
 * deletion, copying rows under newly allocated IDs, setting one column to a value, and three
 * word-level title edits. Each method checks Progress.IsCancel before and during its work and
 * reads the rows it needs from the database at LocalIndex. AddProgress, Edit and the word methods
 * queue Command objects through BCommandHelper, execute the queue whenever it grows past
 * AppConfig.LargeTaskCount, and execute the remainder after the loop. When more than 500000 IDs
 * are passed, the work runs in a lambda handed to PublicClass.PublicMethod, which invokes it with
 * a list named ids. AddProgress, Edit and the word methods also have a branch for 500000 IDs or
 * fewer that repeats the lambda's steps over the whole list in one pass, and every exception is
 * caught and logged with AppLogger rather than rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Text.RegularExpressions;
using Diagnostics;
using GoodsHologramAds;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoodsHologram
    {

        /// <summary>
        /// Classifies each requested idea by its EditorTag and applies one of three outcomes: rows
        /// already tagged Delete are only counted, rows tagged Add are removed from the hologram
        /// table together with their IdeaList entries and tags, and all other rows have their
        /// EditorTag set to Delete and a delete tag inserted.
        /// </summary>
        public static void DeleteProgress(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds)
        {
            try
            {
                // Checking cancellation before selecting anything means a cancelled progress
                // returns with no database reads or writes.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // LocalIndex is read once into _Index so every select, delete, update and tag call
                // in this run targets the same database.
                DBIndex _Index = LocalIndex;
                // _Count totals the rows that were already deleted, removed or re-tagged across
                // all lambda invocations.
                int _Count = 0;
                // Only EditorTag and IdeaId are selected, which is all the classification below
                // reads from each row.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.Add(SEMSeniorGoodsHologramEditor.EditorTag);
                _NeedColumn.Add(SEMSeniorGoodsHologramEditor.IdeaId);
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    // PublicMethod receives the whole list and the progress object and runs the
                    // lambda with ids; everything inside works only on that list.
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        // This inner try logs a failure together with the ids of the invocation
                        // that failed and keeps the exception from leaving the lambda.
                        try
                        {
                            // A return here ends only the current lambda invocation, not
                            // DeleteProgress itself.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            // Builds a select of the two needed columns and restricts it to rows
                            // whose IdeaId is in ids.
                            Command commData = HologramAdRepository.CreateSelectCommand(_NeedColumn);
                            commData.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();

                            // NewAddId collects rows to remove outright; NewIdeaId and tagParams
                            // grow together, one entry each for every row to be re-tagged, so
                            // tagParams[i] belongs to NewIdeaId[i].
                            List<long> NewAddId = new List<long>();
                            List<long> NewIdeaId = new List<long>();
                            List<Parameters> tagParams = new List<Parameters>();
                            // Rows are streamed from the reader; a cancellation during the read
                            // returns before any write, so the buckets of this invocation are
                            // dropped and nothing from it is stored.
                            foreach (DataReaderItem item in commData.ExecuteDataReader(_Index).Read())
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                // One progress step is reported under LocalStatusValue for every
                                // row read, whichever branch the row then takes.
                                BCommandHelper.ReportProgress(aProgress, 1, LocalStatusValue);
                                // EditorTag is read as a string and converted to int with 0 passed
                                // to MyConvert.ToInt as the default, then cast to ETagType for the
                                // comparison below.
                                ETagType etag = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[SEMSeniorGoodsHologramEditor.EditorTag], 0);
                                // A row already tagged Delete needs no write; it only raises
                                // _Count, through Interlocked since the counter is shared by the
                                // lambda.
                                if (etag == ETagType.Delete)
                                {
                                    Interlocked.Increment(ref _Count);
                                }
                                else if (etag == ETagType.Add)
                                {
                                    // Rows tagged Add are queued for physical removal instead of
                                    // being re-tagged.
                                    NewAddId.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                                }
                                else
                                {
                                    // Every tag other than Delete and Add lands here: the row's ID
                                    // is kept for the tag update, and BuildTagFilter builds tag
                                    // parameters for the Delete state from the current row.
                                    NewIdeaId.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                                    tagParams.Add((Parameters)HologramAdRepository.BuildTagFilter(item, ETagType.Delete));
                                }
                            }


                            // Cancellation between reading and writing leaves this invocation's
                            // rows untouched; the later check can still stop after the removals
                            // and before the re-tagging.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (NewAddId != null && NewAddId.Count > 0)
                            {

                                // Removal order is hologram rows by ID first, then the matching
                                // IdeaList entries, then tags of type SEMSeniorGoodsHologram, all
                                // for the same NewAddId list; the count returned by the repository
                                // is the number of hologram rows removed.
                                int count = HologramAdRepository.DeleteHologramsByIds(_Index, NewAddId);

                                // Repository counts are added to _Count under a lock on
                                // LocalStatusValue; with 2 already-deleted rows counted and 3 rows
                                // removed here, _Count grows by 5 for this invocation.
                                lock (LocalStatusValue)
                                {
                                    _Count += count;
                                }
                                //删除IdeaList
                                BSEMIdeaList.Delete(_Index, NewAddId);
                                //删除标签
                                BTag.DeleteTag(_Index, NewAddId, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
                            }
                            // Checked again so a cancellation after the removals skips the
                            // re-tagging step.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (NewIdeaId != null && NewIdeaId.Count > 0)
                            {
                                // UpdateEditorTagByIds returns the number of rows it changed, and
                                // that number is added to _Count.
                                int count = HologramAdRepository.UpdateEditorTagByIds(_Index, NewIdeaId);
                                lock (LocalStatusValue)
                                {
                                    _Count += count;
                                }
                                // A shortfall, for example 40 IDs passed and 38 rows updated, is
                                // only logged with both numbers; processing continues with the tag
                                // insert.
                                if (NewIdeaId != null && count < NewIdeaId.Count)
                                {
                                    AppLogger.Logger.Error("DeleteProgress，传入数量为：" + NewIdeaId.Count + "实际数量为：" + count);
                                }
                                // The delete tags built during the read are inserted in one call
                                // after the EditorTag update.
                                BTag.InsertTag(_Index, tagParams);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs the failure of this invocation; other invocations are not
                            // affected by this catch.
                            AppLogger.Logger.Error("传入：【" + ids + "】", ex);
                        }
                    });

                }
            }
            catch (Exception ex)
            {
                // Failures outside the lambda, including any that reach here from PublicMethod,
                // are logged and not rethrown.
                AppLogger.Logger.Error("传入：【" + IdeaIds + "】", ex);
            }
        }
        /// <summary>
        /// 可以提供给前端的方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="IdeaIds"></param>
        public static void AddProgress(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds)
        {
            try
            {

                // Copies each requested row under a freshly allocated idea ID and then calls
                // DeleteSEMSeniorGoodsHologram for the original IDs; the copy commands come from
                // BCommandHelper.IdeaDeleteAdd, which is given the new ID, the source row,
                // CreateInsertHologramAdById, InsertTagFromReader and the row's title.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = LocalIndex;
                // _SuccessCount counts the rows handed to IdeaDeleteAdd.
                int _SuccessCount = 0;
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                // IdeaId, AdgroupId and CampaignId come from IdeaList through the join built by
                // SelectWithIdeaJoin, and SEMSeniorColumns adds the hologram columns read from
                // each row.
                _NeedColumns.AddRange(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.AdgroupId, Prilarix.Data.V3.HuiChuan.IdeaList.CampaignId});
                _NeedColumns.AddRange(Prilarix.HuiChuan.Common.BCommandHelper.SEMSeniorColumns);
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    // Each invocation handles its ids end to end: select, copy, flush, SetUUID,
                    // then deletion of those original IDs.
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Command comm = HologramAdRepository.SelectWithIdeaJoin(_NeedColumns);

                        // An empty or null ids leaves the select without a filter, so every joined
                        // row is read and copied.
                        if (ids != null && ids.Count > 0)
                        {
                            comm.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                        }
                        DataReader result = comm.ExecuteDataReader(_Index);
                        // comms holds the queued commands of this invocation only; it is executed
                        // and cleared at the LargeTaskCount threshold and once more after the
                        // loop.
                        List<Command> comms = new List<Command>();
                        foreach (DataReaderItem row in result.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // GetAddID hands out one new ID per row for this account and the Idea
                            // material type, taken before the row's commands are queued.
                            long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            // The title is read from the hologram editor columns and passed to
                            // IdeaDeleteAdd separately from the row.
                            string title = (string)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                            BCommandHelper.IdeaDeleteAdd(comms, id, row, HologramAdRepository.CreateInsertHologramAdById, HologramAdRepository.InsertTagFromReader, title);
                            // Interlocked is used because _SuccessCount is captured by the lambda.
                            Interlocked.Increment(ref _SuccessCount);
                            // When the queue exceeds LargeTaskCount it is executed and cleared;
                            // ExCommand receives comms.Count / 3, so 301 queued commands pass 100
                            // after integer division.
                            if (comms.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, comms, aProgress, LocalStatusValue, comms.Count / 3);
                                comms.Clear();
                            }
                        }
                        // Executes the commands left below the threshold; with nothing left it is
                        // called with an empty list and 0.
                        BCommandHelper.ExCommand(_Index, comms, aProgress, LocalStatusValue, comms.Count / 3);
                        // SetUUID is called for the account once per pass, after all new IDs of
                        // that pass were taken.
                        AddMaterialID.SetUUID(acc);
                        // A cancellation here leaves the copies written but skips deleting the
                        // originals, so both the copies and the originals remain.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        //执行已经更新的语句
                        DeleteSEMSeniorGoodsHologram(acc, ids, null);
                    });
                }
                else
                {
                    // Same sequence over the whole IdeaIds list in one pass; a null or empty
                    // IdeaIds leaves the select unfiltered, so every joined row is copied.
                    Command comm = HologramAdRepository.SelectWithIdeaJoin(_NeedColumns);
                    if (IdeaIds != null && IdeaIds.Count > 0)
                    {
                        comm.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == IdeaIds.ToArray();
                    }
                    // This branch checks cancellation after building the select and before
                    // executing it.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DataReader result = comm.ExecuteDataReader(_Index);
                    List<Command> comms = new List<Command>();
                    foreach (DataReaderItem row in result.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // New IDs come from the same per-account counter as in the lambda branch,
                        // one per row read.
                        long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                        string title = (string)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                        BCommandHelper.IdeaDeleteAdd(comms, id, row, HologramAdRepository.CreateInsertHologramAdById, HologramAdRepository.InsertTagFromReader, title);
                        // A plain increment, as this branch does not run inside the lambda.
                        _SuccessCount++;
                        if (comms.Count > AppConfig.LargeTaskCount)
                        {
                            // Same flush rule as the lambda: execute and clear once the queue
                            // exceeds LargeTaskCount.
                            BCommandHelper.ExCommand(_Index, comms, aProgress, LocalStatusValue, comms.Count / 3);
                            comms.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(_Index, comms, aProgress, LocalStatusValue, comms.Count / 3);
                    // SetUUID runs after the final flush, once all IDs of this pass were handed
                    // out.
                    AddMaterialID.SetUUID(acc);
                    // Cancellation after the flush skips DeleteSEMSeniorGoodsHologram, leaving the
                    // originals in place next to the copies.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //执行已经更新的语句
                    DeleteSEMSeniorGoodsHologram(acc, IdeaIds, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch is logged with the passed list and not rethrown.
                AppLogger.Logger.Error("传入：" + IdeaIds, ex);
            }
        }
        /// <summary>
        /// Shared static ValidResult handed to BuildStatusJson by every Edit call when a row's
        /// local status JSON is rebuilt.
        /// </summary>
        private static ValidResult _Valid;
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="IdeaIds"></param>
        public static void Edit(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds, Column aColumn, object aValue)
        {
            try
            {
                // Sets aColumn to aValue on each requested idea: rows whose current value already
                // matches are skipped and reported under RepeatTagValue, the others get an update
                // command with a rebuilt LocalStatus JSON and are passed with their edit state to
                // BCommandHelper.IdeaEdit.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _Index = LocalIndex;
                // _SuccessCount is raised by half the queued commands at each flush.
                int _SuccessCount = 0;
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    // Each invocation reads, compares and queues only the rows of its ids and
                    // flushes its own queue.
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // SelectIdeaColumnsByIds builds the select for aColumn limited to ids;
                        // each row supplies the current value, LocalStatus, EditorTag and IdeaId.
                        DataReader data = SelectIdeaColumnsByIds(aColumn, ids).ExecuteDataReader(_Index);
                        List<Command> comms = new List<Command>();
                        foreach (DataReaderItem row in data.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // row[aColumn] is the stored value compared against aValue.
                            object value = row[aColumn];
                            // CheckValue runs only when both values are non-null; if either is
                            // null the row is updated.
                            if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                            {
                                // A repeated value reports one progress step under RepeatTagValue
                                // and queues nothing for that row.
                                BCommandHelper.ReportProgress(aProgress, 1, RepeatTagValue);
                                continue;
                            }
                            // LocalStatus holds a JSON list of LocalStatusModel entries;
                            // BuildStatusJson rebuilds the string from those models, _Valid and
                            // aColumn.Name.
                            List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorGoodsHologramEditor.LocalStatus]);
                            string newLocalStatus = BuildStatusJson(_Valid, models, aColumn.Name);
                            Command temp = SEMSeniorGoodsHologramEditor.Update();
                            // BuildUpdateParameters receives the column, the new value, the row's
                            // stored EditorTag and the new status JSON; WhereBuilder then limits
                            // the update to this row's IdeaId.
                            temp.Parameters = new Parameters[] { BuildUpdateParameters(aColumn, aValue, (int)row[SEMSeniorGoodsHologramEditor.EditorTag], newLocalStatus, null) };
                            temp.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == (string)row[IdeaList.IdeaId];
                            // A stored EditorTag of 0 is passed to IdeaEdit as 2, the value
                            // WordUpdate pairs with ETagType.Update; any other tag is passed
                            // unchanged.
                            int editTag = (int)row[SEMSeniorGoodsHologramEditor.EditorTag];
                            if (editTag == 0)
                            {
                                editTag = 2;
                            }
                            long idea = (long)row[IdeaList.IdeaId];
                            // IdeaEdit receives the update, the idea ID, the row, the edit state,
                            // the new status JSON and InsertTagFromReader, and adds its commands
                            // to comms.
                            BCommandHelper.IdeaEdit(comms, temp, idea, row, (ETagType)editTag, newLocalStatus, HologramAdRepository.InsertTagFromReader);
                            if (comms.Count > AppConfig.LargeTaskCount)
                            {
                                // At a flush, comms.Count / 2 is both the progress argument and
                                // the success increment; 1001 queued commands add 500.
                                BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 2);
                                _SuccessCount += comms.Count / 2;
                                comms.Clear();
                            }
                        }
                        // Final flush of the commands left below the threshold, counted the same
                        // way.
                        BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 2);
                        _SuccessCount += comms.Count / 2;
                    });
                }
                else
                {
                    // Single-pass branch with the same steps over all IdeaIds.
                    DataReader data = SelectIdeaColumnsByIds(aColumn, IdeaIds).ExecuteDataReader(_Index);
                    List<Command> comms = new List<Command>();
                    foreach (DataReaderItem row in data.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        object value = row[aColumn];
                        // Same skip rule as the lambda: both values non-null and CheckValue true
                        // means nothing is queued.
                        if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                        {
                            BCommandHelper.ReportProgress(aProgress, 1, RepeatTagValue);
                            continue;
                        }
                        List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorGoodsHologramEditor.LocalStatus]);
                        string newLocalStatus = BuildStatusJson(_Valid, models, aColumn.Name);
                        Command temp = SEMSeniorGoodsHologramEditor.Update();
                        temp.Parameters = new Parameters[] { BuildUpdateParameters(aColumn, aValue, (int)row[SEMSeniorGoodsHologramEditor.EditorTag], newLocalStatus, null) };
                        temp.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == (string)row[IdeaList.IdeaId];
                        // Same 0-to-2 mapping of the edit state as in the lambda branch.
                        int editTag = (int)row[SEMSeniorGoodsHologramEditor.EditorTag];
                        if (editTag == 0)
                        {
                            editTag = 2;
                        }
                        long idea = (long)row[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(comms, temp, idea, row, (ETagType)editTag, newLocalStatus, HologramAdRepository.InsertTagFromReader);
                        if (comms.Count > AppConfig.LargeTaskCount)
                        {
                            // Flush and count exactly as in the lambda branch.
                            BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 2);
                            _SuccessCount += comms.Count / 2;
                            comms.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 2);
                    _SuccessCount += comms.Count / 2;
                }
            }
            catch (Exception ex)
            {
                // Any failure in Edit is logged with the passed list and not rethrown.
                AppLogger.Logger.Error("传入：【" + IdeaIds + "】", ex);
            }
        }

        #region baak 备份

        /// <summary>
        /// 组词替换
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="IdeaIds"></param>
        /// <param name="wordCommonEditModel"></param>
        public static void WordUpdate(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds, WordCommonEditModel wordCommonEditModel)
        {
            try
            {
                // Applies a combined word edit to each requested row: ApplyWordCommonEdit fills
                // jws with the changed parameters, rows for which it returns false are skipped,
                // and the new title and LocalStatus are derived from jws. With NeedBackup the
                // changed row goes to AppendInsertCommands; without it the row is updated in place
                // through IdeaWordEdit with UpdateHologramById.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _Index = LocalIndex;
                // _ParentIds gathers the PlanId of every changed row; it is a ConcurrentBag, which
                // accepts adds from concurrent callers.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                List<SqlColumn> NeedColumn = new List<SqlColumn>();
                // BaseColumns plus BaseNeedColumn is the column set that each word method selects.
                NeedColumn.AddRange(BaseColumns);
                NeedColumn.AddRange(BaseNeedColumn);
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The lambda builds its own copy of the same column set on every
                        // invocation instead of using NeedColumn.
                        List<SqlColumn> columns = new List<SqlColumn>();
                        columns.AddRange(BaseColumns);
                        columns.AddRange(BaseNeedColumn);
                        // SelectHolograms reads those columns for the rows whose IdeaId is in ids.
                        DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray());

                        List<Command> comms = new List<Command>();
                        foreach (DataReaderItem dataItem in dataAdeq.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // jws starts empty for each row and collects only the parameters
                            // written for that row.
                            ParameterArray jws = new ParameterArray();

                            // LocalType holds the stored LocalStatus string, used both as input to
                            // the edit and as the base of the new status.
                            string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态

                            // ApplyWordCommonEdit receives acc, the status string, the row and the
                            // edit model and fills jws by reference; only rows for which it
                            // returns true go on to be queued.
                            if (ApplyWordCommonEdit(acc, LocalType, dataItem, wordCommonEditModel, ref jws))
                            {
                                // PlanId is read as long and recorded for every changed row.
                                var campaignId = (long)dataItem[IdeaList.PlanId];

                                _ParentIds.Add(campaignId);
                                //统一拼接localStatus状态
                                string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值

                                string oldUrls = "";
                                // GetParameterValue combines the stored status string with jws
                                // into the status written back.
                                string newLocalStatus = GetParameterValue(LocalType, jws);

                                // NeedBackup chooses AppendInsertCommands, which receives acc,
                                // jws, the row, the new title and the new status, over the
                                // in-place update.
                                if (wordCommonEditModel.NeedBackup)
                                {
                                    AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                                }
                                else
                                {
                                    // et starts as the stored EditorTag cast to ETagType.
                                    ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                    // For a stored tag of 0 the update also writes EditorTag 2
                                    // through jws and IdeaWordEdit is told ETagType.Update; a row
                                    // at 0 therefore ends with EditorTag 2.
                                    if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                    {
                                        jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                        et = ETagType.Update;
                                    }
                                    // The title before the edit is passed to IdeaWordEdit
                                    // alongside jws and the new status.
                                    string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];

                                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                                }
                                // Flush rule as in AddProgress, with comms.Count / 3 as the
                                // progress argument.
                                if (comms.Count > AppConfig.LargeTaskCount)
                                {
                                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                    comms.Clear();
                                }
                            }
                        }
                        // Executes what remains of this invocation's queue.
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                    });
                }
                else
                {
                    // IdeaIds.ToArray() is called unconditionally here, so a null list throws and
                    // is logged by the catch below.
                    DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, NeedColumn.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == IdeaIds.ToArray());

                    List<Command> comms = new List<Command>();
                    foreach (DataReaderItem dataItem in dataAdeq.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray jws = new ParameterArray();

                        // Same per-row sequence as the lambda branch: edit into jws, record
                        // PlanId, derive title and status, then insert or update.
                        string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态

                        if (ApplyWordCommonEdit(acc, LocalType, dataItem, wordCommonEditModel, ref jws))
                        {
                            var campaignId = (long)dataItem[IdeaList.PlanId];

                            _ParentIds.Add(campaignId);
                            //统一拼接localStatus状态
                            string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值

                            string oldUrls = "";
                            string newLocalStatus = GetParameterValue(LocalType, jws);

                            if (wordCommonEditModel.NeedBackup)
                            {
                                AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                            }
                            else
                            {
                                // Same edit-state handling as the lambda: stored tag cast to
                                // ETagType, with 0 turned into an Update carrying EditorTag 2.
                                ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                {
                                    jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                    et = ETagType.Update;
                                }
                                string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];

                                Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                            }
                            if (comms.Count > AppConfig.LargeTaskCount)
                            {
                                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                comms.Clear();
                            }
                        }
                    }
                    // Final flush of the single-pass queue.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                }
            }
            catch (Exception ex)
            {
                // Any failure in WordUpdate is logged with the passed list and not rethrown.
                AppLogger.Logger.Error("传入：【" + IdeaIds + "】", ex);
            }
        }
        /// <summary>
        /// 前缀替换
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="IdeaIds"></param>
        /// <param name="wordReplaceEditModel"></param>
        public static void WordReplace(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds, WordReplaceEditModel wordReplaceEditModel)
        {
            try
            {
                // Same row flow as WordUpdate, with ApplyWordReplace and a start-anchored Regex
                // deciding the change.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = LocalIndex;
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // The pattern is ReplaceText after ^, so a match counts only at the start of the
                // text; ReplaceText is read as regular expression syntax, not as literal text. One
                // Regex instance serves every row and every invocation.
                Regex _Regex = new Regex(@"^" + wordReplaceEditModel.ReplaceText + "");
                List<SqlColumn> NeedColumn = new List<SqlColumn>();
                NeedColumn.AddRange(BaseColumns);
                NeedColumn.AddRange(BaseNeedColumn);
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The column set is rebuilt per invocation, identical to NeedColumn.
                        List<SqlColumn> columns = new List<SqlColumn>();
                        columns.AddRange(BaseColumns);
                        columns.AddRange(BaseNeedColumn);
                        DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray());

                        List<Command> comms = new List<Command>();
                        foreach (DataReaderItem dataItem in dataAdeq.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray jws = new ParameterArray();
                            string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态

                            // ApplyWordReplace receives the shared _Regex in addition to the
                            // arguments ApplyWordCommonEdit takes in WordUpdate, and fills jws by
                            // reference.
                            if (ApplyWordReplace(acc, LocalType, dataItem, wordReplaceEditModel, _Regex, ref jws))
                            {
                                var campaignId = (long)dataItem[IdeaList.PlanId];

                                _ParentIds.Add(campaignId);
                                //统一拼接localStatus状态

                                string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值
                                string oldUrls = "";
                                // The status is read from the row again; it is the same string as
                                // LocalType.
                                string newLocalStatus = GetParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus], jws);
                                // NeedBackup chooses the insert path over the in-place update, as
                                // in WordUpdate.
                                if (wordReplaceEditModel.NeedBackup)
                                {
                                    AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                                }
                                else
                                {
                                    ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                    // A stored tag of 0 becomes an Update with EditorTag 2 written
                                    // through jws.
                                    if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                    {
                                        jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                        et = ETagType.Update;
                                    }
                                    string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];
                                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                                }
                                // Flush once the queue exceeds LargeTaskCount, passing comms.Count
                                // / 3.
                                if (comms.Count > AppConfig.LargeTaskCount)
                                {
                                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                    comms.Clear();
                                }

                            }
                        }
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                    });
                }
                else
                {
                    // As in WordUpdate, a null IdeaIds throws at ToArray() and is logged by the
                    // catch.
                    DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, NeedColumn.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == IdeaIds.ToArray());

                    List<Command> comms = new List<Command>();
                    foreach (DataReaderItem dataItem in dataAdeq.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray jws = new ParameterArray();
                        string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态

                        // Rows for which ApplyWordReplace returns false queue nothing.
                        if (ApplyWordReplace(acc, LocalType, dataItem, wordReplaceEditModel, _Regex, ref jws))
                        {
                            var campaignId = (long)dataItem[IdeaList.PlanId];

                            _ParentIds.Add(campaignId);
                            //统一拼接localStatus状态

                            string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值
                            string oldUrls = "";
                            string newLocalStatus = GetParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus], jws);
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                            }
                            else
                            {
                                // Edit state is derived from the stored tag, with 0 turned into
                                // Update plus EditorTag 2.
                                ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                {
                                    jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                    et = ETagType.Update;
                                }
                                string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];
                                Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                            }
                            if (comms.Count > AppConfig.LargeTaskCount)
                            {
                                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                comms.Clear();
                            }

                        }
                    }
                    // Final flush of the single-pass queue.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                }
            }
            catch (Exception ex)
            {
                // Any failure in WordReplace is logged with the passed list and not rethrown.
                AppLogger.Logger.Error("传入：【" + IdeaIds + "】", ex);
            }
        }

        /// <summary>
        /// 删词
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="IdeaIds"></param>
        /// <param name="wordDeleteEditModel"></param>
        public static void WordDel(long acc, Prilarix.Common.Progress aProgress, List<long> IdeaIds, WordDeleteEditModel wordDeleteEditModel)
        {
            try
            {
                // Same row flow as WordUpdate, with ApplyWordDelete, which takes no account ID,
                // deciding the change to each row.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = LocalIndex;
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                List<SqlColumn> NeedColumn = new List<SqlColumn>();
                NeedColumn.AddRange(BaseColumns);
                NeedColumn.AddRange(BaseNeedColumn);
                if (IdeaIds != null && IdeaIds.Count > 500000)
                {
                    PublicClass.PublicMethod(IdeaIds, aProgress, (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The column set is rebuilt per invocation, identical to NeedColumn.
                        List<SqlColumn> columns = new List<SqlColumn>();
                        columns.AddRange(BaseColumns);
                        columns.AddRange(BaseNeedColumn);
                        DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray());

                        List<Command> comms = new List<Command>();
                        foreach (DataReaderItem dataItem in dataAdeq.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray jws = new ParameterArray();

                            // The status string is both the input to ApplyWordDelete and the base
                            // of the new status built by GetParameterValue.
                            string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态
                            //扩展自定义修改
                            if (ApplyWordDelete(LocalType, dataItem, wordDeleteEditModel, ref jws))
                            {
                                // PlanId is recorded only for rows ApplyWordDelete changed.
                                var campaignId = (long)dataItem[IdeaList.PlanId];

                                _ParentIds.Add(campaignId);
                                //统一拼接localStatus状态
                                string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值

                                string oldUrls = "";
                                string newLocalStatus = GetParameterValue(LocalType, jws);

                                // NeedBackup chooses AppendInsertCommands; otherwise IdeaWordEdit
                                // updates the row in place.
                                if (wordDeleteEditModel.NeedBackup)
                                {
                                    AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                                }
                                else
                                {
                                    ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                    // A stored tag of 0 becomes an Update with EditorTag 2 written
                                    // through jws.
                                    if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                    {
                                        jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                        et = ETagType.Update;
                                    }
                                    string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];
                                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                                }
                                // Flush once the queue exceeds LargeTaskCount, passing comms.Count
                                // / 3.
                                if (comms.Count > AppConfig.LargeTaskCount)
                                {
                                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                    comms.Clear();
                                }
                            }
                        }
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                    });
                }
                else
                {
                    // As in the other word methods, a null IdeaIds throws at ToArray() and is
                    // logged by the catch.
                    DataReader dataAdeq = HologramAdRepository.SelectHolograms(_Index, NeedColumn.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == IdeaIds.ToArray());

                    List<Command> comms = new List<Command>();
                    foreach (DataReaderItem dataItem in dataAdeq.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray jws = new ParameterArray();

                        string LocalType = (string)dataItem[SEMSeniorGoodsHologramEditor.LocalStatus];//预备状态
                        //扩展自定义修改
                        if (ApplyWordDelete(LocalType, dataItem, wordDeleteEditModel, ref jws))
                        {
                            var campaignId = (long)dataItem[IdeaList.PlanId];

                            _ParentIds.Add(campaignId);
                            //统一拼接localStatus状态
                            string newTitle = GetColumnParameterValue((string)dataItem[SEMSeniorGoodsHologramEditor.Title], jws, IdeaList.Title);//title赋值
                            string oldUrls = "";
                            string newLocalStatus = GetParameterValue(LocalType, jws);
                            if (wordDeleteEditModel.NeedBackup)
                            {
                                AppendInsertCommands(acc, comms, jws, dataItem, newTitle, oldUrls, newLocalStatus);
                            }
                            else
                            {
                                ETagType et = (ETagType)((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag]);

                                // Same 0-to-Update mapping as the lambda branch.
                                if ((int)dataItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                                {
                                    jws.Add(SEMSeniorGoodsHologramEditor.EditorTag, 2, false);
                                    et = ETagType.Update;
                                }
                                string oldTitle = (string)dataItem[SEMSeniorGoodsHologramEditor.Title];
                                Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(comms, (long)dataItem[SEMSeniorGoodsHologramEditor.IdeaId], dataItem, jws, et, newLocalStatus, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, oldTitle);
                            }
                            if (comms.Count > AppConfig.LargeTaskCount)
                            {
                                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                                comms.Clear();
                            }
                        }
                    }
                    // Final flush of the single-pass queue.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, comms, aProgress, RepeatTagValue, comms.Count / 3);
                }
            }
            catch (Exception ex)
            {
                // Any failure in WordDel is logged with the passed list and not rethrown.
                AppLogger.Logger.Error("传入：【" + IdeaIds + "】", ex);
            }
        }
        #endregion baak 备份
    }
}
