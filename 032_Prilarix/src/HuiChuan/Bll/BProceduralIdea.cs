/*
 * Applies bulk edits to procedural creatives that are stored per account in the
 * ProceduralIdeaEditor table, keyed by plan id and joined to PlanList for the group id. Each edit
 * reads the affected rows in the pieces that ListSplitHelper.SplitByCount returns for
 * AppConfig.TaskCount, then compares or rebuilds one column. For each changed row it recomputes
 * the LocalStatus error list, moves EditorTag from Normal to Update and queues a tag command,
 * handing the list to BTag.ExequteCommand after each row and again with 0 after the chunk. Deletes
 * remove rows tagged Add but only mark other rows Delete, and restores undo both by deleting Add
 * rows or by building RestoreCommand from the ProceduralIdea row. Copy, cut, paste, move and
 * replicate re-insert rows under other plans or accounts, converting image paths when the accounts
 * differ, and the methods that run queries log exceptions instead of rethrowing them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ali;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll.Base;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using StringResources;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 程序化创意 - 业务逻辑
    /// </summary>
    public class BProceduralIdea
    {

        /// <summary>
        /// Columns read from ProceduralIdeaEditor when a whole creative is re-added, pasted, moved
        /// or replicated: PlanId, EditorTag and LocalStatus plus every content, count, link and
        /// flag column. DeleteReAddIdea, CopyRestore, CopyPast, CopyPlanIdeas, MovePlanIdeas and
        /// ReplicateIdea select with it, and CopyRestoreOne and the move and copy loops index the
        /// resulting rows by these columns directly, so a column removed here is no longer in those
        /// rows.
        /// </summary>
        static List<SqlColumn> Columns = new List<SqlColumn> {
                Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId,
                Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Titles,
                Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent,
                Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Pics,
                Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent,
                Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount,
                Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePics,
                Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent,
                Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Videos, 
                Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent,
                Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Pause,
                Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus,
                Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Label,
                Data.V3.HuiChuan.ProceduralIdeaEditor.Industry,
                Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource,
                Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl,
                Data.V3.HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl,
        };
        /// <summary>
        /// The same content columns taken from the ProceduralIdea table, without EditorTag and
        /// LocalStatus. RestoreIdeaOld, RestoreIdea and DeletePlanIdeas select them for a plan id
        /// and pass the row to BProceduralIdeaEditor.RestoreCommand, so the row given to
        /// RestoreCommand holds the ProceduralIdea values.
        /// </summary>
        static List<SqlColumn> format = new List<SqlColumn> {
                Data.V3.HuiChuan.ProceduralIdea.PlanId,
                Data.V3.HuiChuan.ProceduralIdea.Titles,
                Data.V3.HuiChuan.ProceduralIdea.TitleContent,
                Data.V3.HuiChuan.ProceduralIdea.TitlesCount,
                Data.V3.HuiChuan.ProceduralIdea.Pics,
                Data.V3.HuiChuan.ProceduralIdea.PicContent,
                Data.V3.HuiChuan.ProceduralIdea.PicsCount,
                Data.V3.HuiChuan.ProceduralIdea.ThreePics,
                Data.V3.HuiChuan.ProceduralIdea.ThreePicContent,
                Data.V3.HuiChuan.ProceduralIdea.ThreePicsCount,
                Data.V3.HuiChuan.ProceduralIdea.Videos,
                Data.V3.HuiChuan.ProceduralIdea.VideoContent,
                Data.V3.HuiChuan.ProceduralIdea.VideosCount,
                Data.V3.HuiChuan.ProceduralIdea.Pause,
                Data.V3.HuiChuan.ProceduralIdea.LogoId,
                Data.V3.HuiChuan.ProceduralIdea.Label,
                Data.V3.HuiChuan.ProceduralIdea.Industry,
                Data.V3.HuiChuan.ProceduralIdea.CommonSource,
                Data.V3.HuiChuan.ProceduralIdea.ClickMonitorUrl,
                Data.V3.HuiChuan.ProceduralIdea.ExposureMonitorUrl,
        };
        /// <summary>
        /// Appended to a PlanList join by DeleteIdea and DeleteReAddIdea so that each row read also
        /// carries the group id of its plan.
        /// </summary>
        static List<SqlColumn> groupColumns = new List<SqlColumn> {
                Data.V3.HuiChuan.PlanList.GroupId,
                };

        /// <summary>
        /// The order of this list is the order of the fields in each line that Copy builds, after
        /// the leading account name. GroupId and PlanName come from the joined PlanList and
        /// PlanEditor tables, and the rest come from ProceduralIdeaEditor. GetPropertyValueForIdea
        /// turns Pause and EditorTag into descriptions and prints the others with ToString.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn> {
            Data.V3.HuiChuan.PlanList.GroupId,
            Data.V3.HuiChuan.PlanEditor.PlanName,
            Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Titles,
            Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent,
            Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Pics,
            Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent,
            Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount,
            Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePics,
            Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent,
            Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Videos,
            Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent,
            Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Pause,
            Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus,
            Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Label,
            Data.V3.HuiChuan.ProceduralIdeaEditor.Industry,
            Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource,
            Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl,
            Data.V3.HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl,
        };

        /// <summary>
        /// These keys are read from the message table once, when the class is first used. objlock
        /// and pctLock serve as lock objects. updateAllReportKey, updateAllDelRestoeKey and
        /// pasteReportKey are the keys given to BTag.Report for edits and deletes, for restores,
        /// and for pastes.
        /// </summary>
        static string objlock = StringResources.StringLookup.GetMessage(120136);
        static string updateAllReportKey = StringResources.StringLookup.GetMessage(120632);
        static string updateAllDelRestoeKey = StringResources.StringLookup.GetMessage(120314);
        static string pctLock = StringResources.StringLookup.GetMessage(120654);
        static string pasteReportKey = StringResources.StringLookup.GetMessage(120674);

        public static SqlColumn[] SelectedColumn { get; set; }

        /// <summary>
        /// Maps display labels to the column shown under each label; every key except the literal
        /// Pause comes from StringLookup. The dictionary initializer adds the keys one by one when
        /// the type is initialised, so two lookups returning the same text would throw a
        /// duplicate-key exception there.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { StringResources.StringLookup.GetMessage(113752), Data.V3.HuiChuan.Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Data.V3.HuiChuan.Account.AccountName },
            { StringResources.StringLookup.GetMessage(120696), Data.V3.HuiChuan.GroupEditor.GroupId },
            { StringResources.StringLookup.GetMessage(3866), Data.V3.HuiChuan.GroupEditor.GroupName },
            { StringResources.StringLookup.GetMessage(4594), Data.V3.HuiChuan.PlanEditor.PlanName },
            { StringResources.StringLookup.GetMessage(113800), Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId },
            { StringResources.StringLookup.GetMessage(4180), Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl },
            { StringResources.StringLookup.GetMessage(120714), Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId },
            { StringResources.StringLookup.GetMessage(4152), Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource },
            { "Pause", Data.V3.HuiChuan.ProceduralIdeaEditor.Pause },
            { StringResources.StringLookup.GetMessage(25712), Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag },
            { StringResources.StringLookup.GetMessage(120730), Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount },
            { StringResources.StringLookup.GetMessage(4270), Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount },
            { StringResources.StringLookup.GetMessage(4302), Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount },
            { StringResources.StringLookup.GetMessage(4022), Data.V3.HuiChuan.ProceduralIdeaEditor.Titles },
            { StringResources.StringLookup.GetMessage(120752), Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount },
            { StringResources.StringLookup.GetMessage(4038), Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent },
            { StringResources.StringLookup.GetMessage(4066), Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent },
            { StringResources.StringLookup.GetMessage(4090), Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent },
            { StringResources.StringLookup.GetMessage(4124), Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent },
            { StringResources.StringLookup.GetMessage(26284), Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus },
        };

        /// <summary>
        /// Inserts one new creative with EditorTag Add for every plan id in aParent and tags it,
        /// passing the dictionary key to BTag.InsertTag in the parent (group) position. Column
        /// values come from aColumnDic, and the account logo is added to every insert when
        /// BIdea.GetIdeaLogo returns one. Returns true when every successful insert also got a tag:
        /// two groups with 3 and 2 plans give 5 inserts, and one failed tag gives 4 against 5, so
        /// the result is false. An empty aParent returns true. A false Report or an exception
        /// returns false and leaves the rows already written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long acc, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress aProgress)
        {
            try
            {
                int aMatchCount = 0;
                // Validation runs once on aColumnDic, and the same LocalStatus text goes into
                // every insert and every tag, since all plans receive identical content.
                string aLocalStatus = ProceduralIdeaValid.SerializeValidationErrors(aColumnDic);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(acc);
                int aAddCount = 0, pct = 0;
                ParameterArray parameterArray = GetParameterArray(aColumnDic);
                // The logo is added to the shared array, so each plan's insert carries the same
                // LogoId.
                ImageFileInfo logo = BIdea.GetIdeaLogo(acc);
                if (logo != null)
                {
                    parameterArray.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId, logo.Id);
                }
                foreach (var item in aParent.Keys)
                {
                    foreach (var planId in aParent[item])
                    {
                        // A false result from BTag.Report ends the method with false; rows and
                        // tags inserted for earlier plans stay in the database.
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return false;
                        }
                        // A fresh list is copied from parameterArray for each plan, so the PlanId,
                        // EditorTag and LocalStatus parameters added below do not pile up in the
                        // shared array.
                        var paramters = new List<Parameter>();
                        foreach (var p in parameterArray.ToArray())
                        {
                            paramters.Add(p);
                        }
                        // An empty list means aColumnDic produced no parameters and no logo was
                        // found; that plan is then skipped and counts neither as added nor as
                        // matched.
                        if (paramters != null && paramters.Count != 0)
                        {
                            paramters.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == planId);
                            paramters.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag == (short)ETagType.Add);
                            paramters.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus == aLocalStatus);

                            // An insert result of zero still counts as added because the test is
                            // >= 0; only a negative result skips the tag and the count.
                            if (Data.V3.HuiChuan.ProceduralIdeaEditor.Insert(paramters.ToArray()).ExecuteNonQuery(dbIndex) >= 0)
                            {
                                if (BTag.InsertTag(dbIndex, planId, planId, item, ETagType.Add, ELocalMateriayType.ProceduralIdea, aLocalStatus) > 0)
                                {
                                    Interlocked.Increment(ref aMatchCount);
                                }
                                aAddCount++;
                            }
                        }
                    }
                }

                return aMatchCount == aAddCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea AddNew Exception", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the shared parameter set for AddNew by passing each entry's underlying Column and
        /// value to BTag.GetParameter, which fills the array handed in by ref. An empty dictionary
        /// yields an empty array, which makes AddNew skip every plan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray GetParameterArray(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref parameterArray);
            }
            return parameterArray;
        }

        /// <summary>
        /// Deletes the creatives of the given plans, choosing the action from each row's EditorTag.
        /// A row already tagged Delete is only counted. A row tagged Add is removed from the editor
        /// table together with its tags. Any other row is switched to Delete through UpdateToDelete
        /// and gets a new Delete tag row. Example: a chunk with Delete, Add and Update rows returns
        /// 1 + 1 + 1 = 3 when Delete and UpdateToDelete each report one row. An exception returns
        /// the count reached so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                // This first cancel check returns count, which is still 0; the checks inside the
                // loop return 0 even when earlier chunks have already deleted rows.
                if (aProgress != null && aProgress.IsCancel) { return count; }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                // Only the columns needed to classify a row and to build a Delete tag from it are
                // read, plus GroupId from groupColumns.
                var column = new List<SqlColumn> { Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag, Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus };
                column.AddRange(groupColumns);
                var divist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                int pct = 0;
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    Command command = BProceduralIdeaEditor.GetJoinCommand(column);
                    command.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == item.ToArray();
                    List<long> deleteList = new List<long>();
                    List<long> updateDelete = new List<long>();
                    var tags = new List<Parameters>();
                    foreach (var p in command.ExecuteDataReader(index).Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return 0;
                        }
                        // Three branches cover Delete, Add and everything else, so Normal and
                        // Update rows both end up in updateDelete.
                        var tag = (ETagType)p[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag].ToInt();
                        if (tag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            deleteList.Add((long)p[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                        }
                        else
                        {
                            updateDelete.Add((long)p[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                            tags.Add(BProceduralIdeaEditor.GetTagParameter(p, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    // Rows tagged Add are removed and their tags dropped through BTag.DeleteTag;
                    // the amount added to count is what Delete reports, not the length of the
                    // list.
                    if (deleteList != null && deleteList.Count > 0)
                    {
                        int c = BProceduralIdeaEditor.Delete(index, deleteList);
                        lock (objlock)
                        {
                            count += c;
                        }

                        BTag.DeleteTag(index, deleteList, ELocalMateriayType.ProceduralIdea, true);
                    }

                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    if (updateDelete != null && updateDelete.Count > 0)
                    {
                        // UpdateToDelete returns how many rows it changed. A smaller number than
                        // requested is only logged, and the Delete tags collected in tags are
                        // inserted for every row in the list regardless.
                        int del = BProceduralIdeaEditor.UpdateToDelete(index, updateDelete);
                        lock (objlock)
                        {
                            count += del;
                        }
                        if (updateDelete != null && del < updateDelete.Count)
                        {
                            AppLogger.Logger.Error("更新创意成删除数据与标志位不符");
                        }

                        BTag.InsertTag(index, tags);
                    }
                }
                return count;
            }
            catch (Exception ex)
            {
                // An exception returns the rows counted before it, so a partial run reports a
                // partial count.
                AppLogger.Logger.Error("BProceduralIdea DeleteIdea Exception", ex); return count;
            }
        }


        /// <summary>
        /// For each row of the given plans whose EditorTag is not 1, queues an insert of the row's
        /// own values under its plan id and LocalStatus, and an Add tag command under its group
        /// carrying a fixed message from StringLookup. Rows whose EditorTag is 1 are left alone. A
        /// false Report or a cancel returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            int count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return count; }
                var divist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(acc);
                var columns = new List<SqlColumn>();
                columns.AddRange(Columns);
                columns.AddRange(groupColumns);
                int pct = 0;
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    // Columns plus GroupId, so GetInsertParameter receives the full content and
                    // InsertTagCommand receives the group.
                    var cmd = BProceduralIdeaEditor.GetJoinCommand(columns);
                    // A null or empty chunk leaves the command without a PlanId filter.
                    if (item != null && item.Count > 0)
                    {
                        cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == item.ToArray();
                    }
                    var reader = cmd.ExecuteDataReader(dbIndex);
                    // One command list per chunk: each qualifying row appends two commands and
                    // passes the growing list to BTag.ExequteCommand, and after the rows the same
                    // list is passed once more with a final argument of 0.
                    List<Command> commands = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return 0;
                        }
                        if (1 != (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag])
                        {
                            commands.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.Insert(BProceduralIdeaEditor.GetInsertParameter(row, (long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus], null)));
                            commands.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Add, ELocalMateriayType.ProceduralIdea, (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)));
                            BTag.ExequteCommand(commands, dbIndex);
                        }
                    }
                    // This Report call with 0 has its result ignored and comes before the last
                    // ExequteCommand of the chunk.
                    BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
                    BTag.ExequteCommand(commands, dbIndex, 0);
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                }
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea DeleteReAddIdea Exception", ex); return count;
            }
        }

        /// <summary>
        /// Sets one plain column aColumn to aValue on the creatives of the given plans. Rows whose
        /// current value matches according to BTag.CheckValue are counted and left untouched. The
        /// other rows get the new value, a LocalStatus recomputed from
        /// ProceduralIdeaValid.ValidColumn and a tag command. A null current value or a null aValue
        /// never counts as a match, so such rows are rewritten. Returns the number of rows that
        /// already matched, or 0 on cancel or exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int aMatchCount = 0, pct = 0;
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    // GetSelectCommand reads aColumn with GroupId, PlanId, LocalStatus, EditorTag
                    // and LogoId, so the row here holds no content or count columns.
                    var cmd = GetSelectCommand(aColumn, item);
                    var reader = cmd.ExecuteDataReader(dbIndex);
                    List<Command> cmds = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return 0;
                        }
                        object dValue = row[aColumn];

                        if (dValue != null && aValue != null && BTag.CheckValue(aColumn, dValue, aValue))
                        {
                            Interlocked.Increment(ref aMatchCount);
                        }
                        else
                        {
                            // The stored LocalStatus is a JSON list of per-column errors.
                            // UpdateLocalStatus replaces this column's entry with the new
                            // validation result, or drops the entry when validation returns null.
                            var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                            var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidColumn(aColumn, aValue), oldStatus, aColumn.Name);
                            var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                            // The four-argument GetUpdateParameter writes aValue and the new
                            // LocalStatus and, only for a Normal row, sets EditorTag to Update;
                            // rows tagged Add, Update or Delete keep their tag.
                            updateCommand.Parameters = new Parameters[] { GetUpdateParameter(aColumn, aValue, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                            updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                            cmds.Add(updateCommand);

                            // NeedInsertTag is true for rows whose EditorTag is not Normal, and
                            // those rows get UpdateTagCommand with their current tag. A Normal row
                            // gets an Update tag through InsertTagCommand instead. The same
                            // pattern is used by every media and title edit below.
                            if (!NeedInsertTag(dbIndex, row))
                            {
                                cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                            }
                            else
                            {
                                cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                            }
                            BTag.ExequteCommand(cmds, dbIndex);
                        }
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                // Progress is reported with 0 once after all chunks, whereas DeleteReAddIdea does
                // it for each chunk.
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return aMatchCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataEditor Exception", ex); return 0;
            }
        }


        /// <summary>
        /// Replaces the single-picture list in PicContent with the paths resolved from the given
        /// materials. aValue must be a List&lt;MProceduralMaterial&gt;; any other type returns at
        /// once. Rows whose stored list already holds the same paths are skipped. The other rows
        /// are written with PicsCount set to the new count and validated against their own
        /// ThreePicsCount and VideosCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdataPics(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var value = aValue as List<MProceduralMaterial>;
                if (value == null)
                {
                    return;
                }
                // Resolved once outside the loops because every row gets the same list. Materials
                // that GetPicPath cannot resolve are dropped, so aNewValue.Count can be smaller
                // than value.Count.
                var aNewValue = GetPicPath(accId, value);
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int pct = 0;
                // Here a single command list is shared by all chunks of the call, whereas
                // UpdataEditor creates one per chunk.
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // PicContent is in the result when aColumn is Pics, through
                    // GetDetailTagColumn, or when aColumn is PicContent itself. ThreePicsCount and
                    // VideosCount are always in the result.
                    var command = GetJoinCommand(aColumn, item);

                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }
                        // An unreadable PicContent value is given an empty list as the fallback
                        // argument, and any non-empty new list then differs from it.
                        var pics = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent], new List<string>());
                        // Join pairs each stored path with equal new paths, so order does not
                        // matter. Stored [a, b] against new [b, a] gives 2 pairs for 2 entries,
                        // and the row is skipped. Stored [a, b] against new [a, c] gives 1 pair,
                        // and the row is rewritten.
                        if (pics.Count == aNewValue.Count && pics.Join(aNewValue, x => x, y => y, (x, y) => x).Count() == pics.Count)
                        {
                            continue;
                        }
                        var rValue = MyJson.SerializeObject(aNewValue);
                        var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                        // Validation gets the new picture count together with the row's current
                        // three-picture and video counts. The status is filed under aColumn.Name,
                        // and UpdateLocalStatus clears all three media entries only when that name
                        // is one of the content columns.
                        var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidModel(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent, rValue, aNewValue.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount], (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount]), oldStatus, aColumn.Name);
                        var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                        // The six-argument GetUpdateParameter writes rValue into PicContent and
                        // the new count into PicsCount, the count column that GetDetailColumn
                        // finds for PicContent.
                        updateCommand.Parameters = new Parameters[] { GetUpdateParameter(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent, rValue, rValue, aNewValue.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                        updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                        cmds.Add(updateCommand);
                        if (!NeedInsertTag(dbIndex, row))
                        {
                            cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                        }
                        else
                        {
                            cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                        }
                        BTag.ExequteCommand(cmds, dbIndex);
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }

        /// <summary>
        /// Sets the text inside the shared CommonSource component of each creative. The column
        /// holds a ComponentType whose content is itself a Procedural_Titles JSON string, and only
        /// c_text is replaced. A row is skipped when both layers parse and c_text already equals
        /// aValue. A missing layer is created, the component with fixed operateType and styleType
        /// values, so rows that had no component get one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateCommonSource(long accId, Column aColumn, List<long> aId, string aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int pct = 0;
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = GetJoinCommand(aColumn, item);

                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }
                        var commonSource = MyJson.Deserialize<ComponentType>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource]);
                        // commonSource?.content passes null when the column did not parse, so a
                        // missing component always ends in the rebuild branch.
                        var content = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(commonSource?.content);
                        if (commonSource == null || content == null || !aValue.Equals(content.c_text))
                        {
                            if (commonSource == null)
                            {
                                commonSource = new ComponentType
                                {
                                    operateType = 1,
                                    styleType = 105084
                                };
                            }
                            if (content == null)
                            {
                                content = new ProceduralIdeaModel.Procedural_Titles();
                            }
                            // Other fields of a parsed component and of its content are kept; only
                            // c_text changes, and both layers are serialized again, the inner one
                            // first.
                            content.c_text = aValue;
                            commonSource.content = MyJson.SerializeObject(content);
                            var json = MyJson.SerializeObject(commonSource);
                            var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                            // Validation and the update receive the whole component JSON, not just
                            // aValue.
                            var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidColumn(aColumn, json), oldStatus, aColumn.Name);
                            var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                            updateCommand.Parameters = new Parameters[] { GetUpdateParameter(aColumn, json, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                            updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                            cmds.Add(updateCommand);
                            if (!NeedInsertTag(dbIndex, row))
                            {
                                cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                            }
                            else
                            {
                                cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                            }
                            BTag.ExequteCommand(cmds, dbIndex);
                        }
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }

        /// <summary>
        /// Turns picture materials into the path strings stored in PicContent or in a
        /// ThreePicContent group. The branches are tried in order: a material of this account whose
        /// path begins with one of two fixed CDN prefixes keeps its path; a material with no
        /// account or no id keeps its path; a material of this account gets its online path from
        /// BImage; a material of another account gets its local path. An empty lookup result drops
        /// the material. Example: accId 5 and a material with AccId 5, a local path and Id 12 reach
        /// the third branch and yield GetImageOnlinePathById(5, 12).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> GetPicPath(long accId, List<MProceduralMaterial> materials)
        {
            var oldPath = new List<string>();
            foreach (var item in materials)
            {
                // The lower-casing is only used for the prefix test; the original path is stored.
                // A null AccId fails the equality, so such a material moves on to the next test.
                if (item.AccId == accId && (item.Path.ToLower().StartsWith("http://cdn.media.example/") || item.Path.ToLower().StartsWith("https://cdn.media.example/")))
                {
                    oldPath.Add(item.Path);
                }
                else if (item.AccId == null || item.AccId == 0 || string.IsNullOrEmpty(item.Id))
                {
                    oldPath.Add(item.Path);//对于线上机制不上传文件直接显示

                }
                else if (item.AccId == accId)
                {
                    var newPath = BImage.GetImageOnlinePathById(item.AccId.Value, item.Id.ToLong());
                    if (!string.IsNullOrEmpty(newPath))
                    {
                        oldPath.Add(newPath);
                    }
                }
                else
                {
                    // A material owned by another account is looked up by its owner's id, not by
                    // accId.
                    var newPath = BImage.GetImageLocalPathById(item.AccId.Value, item.Id.ToLong());
                    if (!string.IsNullOrEmpty(newPath))
                    {
                        oldPath.Add(newPath);
                    }
                }
            }
            return oldPath;
        }


        /// <summary>
        /// Replaces VideoContent with Procedural_VideoEditor entries built once from the given
        /// materials. aValue must be a List&lt;MProceduralMaterial&gt;. Unlike the picture edit
        /// there is no unchanged check: each row read is rewritten, validated with the new video
        /// count and the row's ThreePicsCount and PicsCount, and tagged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdataVideos(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var value = aValue as List<MProceduralMaterial>;
                if (value == null)
                {
                    return;
                }
                var model = new List<ProceduralIdeaModel.Procedural_VideoEditor>();
                foreach (var item in value)
                {
                    var editor = new ProceduralIdeaModel.Procedural_VideoEditor
                    {
                        AccId = item.AccId.GetValueOrDefault(),
                        PicUrl = item.VideoThrum,
                        VideoId = item.Id,
                        VideoStyle = ((int)item.Style).ToString(),
                        VideoPicUrl = item.Pic2,
                    };
                    if (!string.IsNullOrEmpty(item.Path) && (item.Path.StartsWith("http://") || item.Path.StartsWith("https://")))
                    {
                        editor.VideoOnlineUrl = item.Path;
                    }
                    else
                    {
                        editor.VideoUrl = item.Path;
                    }
                    model.Add(editor);
                }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int pct = 0;
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = GetJoinCommand(aColumn, item);

                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }
                        var rValue = MyJson.SerializeObject(model);
                        var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                        // The model count takes the place of the video count, and ThreePicsCount
                        // and PicsCount come from the row; the argument order differs from the
                        // picture and three-picture edits.
                        var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidModel(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent, rValue, model.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount], (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount]), oldStatus, aColumn.Name);
                        var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                        updateCommand.Parameters = new Parameters[] { GetUpdateParameter(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent, rValue, rValue, model.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                        updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                        cmds.Add(updateCommand);
                        if (!NeedInsertTag(dbIndex, row))
                        {
                            cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                        }
                        else
                        {
                            cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                        }
                        BTag.ExequteCommand(cmds, dbIndex);
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }

        /// <summary>
        /// Replaces ThreePicContent with one path list per MThreeProcedural, built from Pic1, Pic2
        /// and Pic3 through GetPicPath. The stored value is a JSON list of lists, and
        /// ThreePicsCount becomes the number of groups. Each row read is rewritten without
        /// comparing its old value, and it is validated against its own PicsCount and VideosCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdataThreePics(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var value = aValue as List<MThreeProcedural>;
                if (value == null)
                {
                    return;
                }
                var aNewValue = new List<List<string>>();
                foreach (var item in value)
                {
                    // A picture that GetPicPath cannot resolve is dropped, so a group can hold
                    // fewer than three paths and still count as one: two resolved pictures give a
                    // two-entry list and add 1 to the count.
                    var val = GetPicPath(accId, new List<MProceduralMaterial> { item.Pic1, item.Pic2, item.Pic3 });
                    aNewValue.Add(val);
                }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int pct = 0;
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = GetJoinCommand(aColumn, item);

                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }
                        var rValue = MyJson.SerializeObject(aNewValue);
                        var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                        var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidModel(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent, rValue, aNewValue.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount], (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount]), oldStatus, aColumn.Name);
                        var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                        updateCommand.Parameters = new Parameters[] { GetUpdateParameter(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent, rValue, rValue, aNewValue.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                        updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                        cmds.Add(updateCommand);
                        if (!NeedInsertTag(dbIndex, row))
                        {
                            cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                        }
                        else
                        {
                            cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                        }
                        BTag.ExequteCommand(cmds, dbIndex);
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }

        /// <summary>
        /// Writes a titles list into _Column for the creatives of the given plans, and compares it
        /// against each row's stored TitleContent. The row gets either the whole list or its next
        /// slice from GetTitles. A row whose stored titles have the same count and contain no title
        /// absent from the new slice is skipped. Cancel and exceptions return without a value,
        /// leaving writes from earlier rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdataMaterial(long accId, Column _Column, List<long> aId, List<string> titles, int? aMatchCount, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // count is how many titles GetTitles reads per row. It is the full list length unless a
                // per-row match count is given. index is shared across every row and every chunk,
                // so the order in which rows are read determines which titles each row gets.
                int pct = 0, index = 0, count = aMatchCount == null ? titles.Count : aMatchCount.Value;
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = GetJoinCommand(_Column, item);
                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }
                        var _title = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent], new List<string>());
                        // With 5 titles and aMatchCount 2, the rows get [t0, t1], then [t2, t3],
                        // then [t4], then empty lists in read order. An empty slice is written
                        // over stored titles, but skipped against an empty stored list.
                        var _newTitle = GetTitles(titles, aMatchCount, count, ref index);
                        if (_title.Count == _newTitle.Count)
                        {
                            // Except compares as sets, so equal-size lists in another order count
                            // as unchanged: stored [a, b] and new [b, a] skip the row.
                            var diff = _title.Except(_newTitle).ToList();
                            if (diff == null || diff.Count == 0)
                            {
                                continue;
                            }
                        }
                        var rValue = MyJson.SerializeObject(_newTitle);
                        var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                        var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidColumn(_Column, rValue), oldStatus, _Column.Name);
                        var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                        // When _Column is Titles or TitleContent, GetDetailColumn adds TitlesCount
                        // with the slice size; for any other column no count is written.
                        updateCommand.Parameters = new Parameters[] { GetUpdateParameter(_Column, rValue, rValue, _newTitle.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                        updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                        cmds.Add(updateCommand);
                        if (!NeedInsertTag(dbIndex, row))
                        {
                            cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                        }
                        else
                        {
                            cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                        }
                        BTag.ExequteCommand(cmds, dbIndex);
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }

        /// <summary>
        /// Sets only the first entry of TitleContent to the given text and keeps the rest. A row
        /// whose first title already equals it is left alone. Example: stored [x, y] with titles z
        /// becomes [z, y] and the count stays 2; an empty or unreadable stored list becomes [z]
        /// with count 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateSingleTitles(long accId, Column _Column, List<long> aId, string titles, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                var divist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int pct = 0;
                List<Command> cmds = new List<Command>();
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = GetJoinCommand(_Column, item);
                    var reader = command.ExecuteDataReader(dbIndex);
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllReportKey, ref pct, 10000))
                        {
                            return;
                        }

                        var allTitles = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent], new List<string>());

                        if (allTitles == null || allTitles.Count <= 0 || !titles.Equals(allTitles[0]))
                        {
                            if (allTitles == null)
                            {
                                allTitles = new List<string>();
                            }
                            if (allTitles.Count > 0)
                            {
                                allTitles[0] = titles;
                            }
                            else
                            {
                                allTitles.Add(titles);
                            }
                            var rValue = MyJson.SerializeObject(allTitles);
                            var oldStatus = ((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                            var localStatus = UpdateLocalStatus(ProceduralIdeaValid.ValidColumn(_Column, MyJson.SerializeObject(allTitles)), oldStatus, _Column.Name);
                            var updateCommand = Data.V3.HuiChuan.ProceduralIdeaEditor.Update();
                            updateCommand.Parameters = new Parameters[] { GetUpdateParameter(_Column, rValue, rValue, allTitles.Count, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus) };
                            updateCommand.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                            cmds.Add(updateCommand);
                            if (!NeedInsertTag(dbIndex, row))
                            {
                                cmds.Add(BTag.InsertTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], (long)row[Data.V3.HuiChuan.PlanList.PlanId], (long)row[Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, ELocalMateriayType.ProceduralIdea, localStatus));
                            }
                            else
                            {
                                cmds.Add(BTag.UpdateTagCommand((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], ELocalMateriayType.ProceduralIdea, (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag], localStatus));
                            }
                            BTag.ExequteCommand(cmds, dbIndex);
                        }
                    }
                    BTag.ExequteCommand(cmds, dbIndex, 0);
                }
                BTag.Report(aProgress, updateAllReportKey, ref pct, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea UpdataPics Exception", ex);
            }
        }


        /// <summary>
        /// Cuts out the titles for one row. Up to count items are taken, starting at titles[index]
        /// and stopping at the end of the list. When aMatchCount is null, count is titles.Count and index never moves,
        /// so every row receives the whole list. When aMatchCount has a value, index advances by
        /// that amount after each call. Example: 6 titles, aMatchCount 2, index 0: the first row
        /// gets titles[0] and titles[1], and index becomes 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> GetTitles(List<string> titles, int? aMatchCount, int count, ref int index)
        {
            List<string> result = new List<string>();
            // The clamp to titles.Count applies only when aMatchCount has a value. Example: with 5
            // titles and aMatchCount 2, index 4 gives end 5 and one title, and index 6 gives end
            // 5, so the loop does not run and the row gets an empty list.
            int end = aMatchCount.HasValue ? Math.Min(index + count, titles.Count) : count;
            for (int k = index; k < end;k++ ) {
                result.Add(titles[k]);
            }
            if (aMatchCount.HasValue)
            {
                index = index + aMatchCount.Value;
            }
            return result;
        }


        /// <summary>
        /// Reverts pending edits one creative at a time. Rows with EditorTag 0 are counted and left
        /// alone. Rows tagged Add get a delete command, and any other row gets a RestoreCommand
        /// built from its ProceduralIdea values. Both kinds then get a command that removes their
        /// tags. Returns the number of rows at 0, or 0 on cancel or a false Report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return count; }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                var divist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                int pct = 0;
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    // Only PlanId and EditorTag are read, and the inner join with PlanList keeps
                    // only creatives whose plan has a PlanList row.
                    var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId
                        , Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag);
                    cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId));
                    if (item != null && item.Count > 0)
                    {
                        cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == item.ToArray();
                    }
                    var reader = cmd.ExecuteDataReader(index);
                    List<Command> commands = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllDelRestoeKey, ref pct, 10000))
                        {
                            return 0;
                        }
                        if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] == 0)
                        {
                            Interlocked.Increment(ref count);
                        }
                        else
                        {
                            if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] == (int)ETagType.Add)
                            {
                                commands.Add(BProceduralIdeaEditor.DeleteCommand(new List<long> { (long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId] }));
                            }
                            else
                            {
                                // A second query per row reads the format columns from PlanList
                                // left-joined to ProceduralIdea and filtered on
                                // ProceduralIdea.PlanId. When it finds no row the loop continues,
                                // so that creative gets neither a restore nor a tag removal.
                                var cmdSelect = Data.V3.HuiChuan.PlanList.Select(format.ToArray());
                                cmdSelect.LeftJoin(Data.V3.HuiChuan.ProceduralIdea, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdea.PlanId));
                                cmdSelect.WhereBuilder = Data.V3.HuiChuan.ProceduralIdea.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                                var reader2 = cmdSelect.ExecuteDataReader(index);
                                if (reader2 == null || reader2.Count == 0)
                                {
                                    continue;
                                }
                                var _r = reader2.Read().FirstOrDefault();
                                commands.Add(BProceduralIdeaEditor.RestoreCommand(_r, (long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId])); ;
                            }
                            // Add rows and restored rows both get the tag-removal command, and the
                            // list is handed to ExequteCommand after each such row.
                            commands.Add(BTag.DeleteTagCommand(new List<long> { (long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId] }, ELocalMateriayType.ProceduralIdea, true));
                            BTag.ExequteCommand(commands, index);
                        }
                    }
                    BTag.ExequteCommand(commands, index, 0);
                }
                BTag.Report(aProgress, updateAllDelRestoeKey, ref pct, 0);//最后强制提示不够的部分
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea RestoreIdea Exception", ex); return count;
            }
        }


        /// <summary>
        /// Reads one creative by plan id with every editor column plus its GroupId. Returns null
        /// when nothing is found or on any exception; when several rows come back, the first one
        /// read is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            try
            {
                DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
                var columns = new List<SqlColumn>();
                columns.AddRange(Data.V3.HuiChuan.ProceduralIdeaEditor.GetSqlColumns().ToList());
                columns.Add(Data.V3.HuiChuan.PlanList.GroupId);
                var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(columns.ToArray());
                cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
                cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == aIdeaId;
                var reader = cmd.ExecuteDataReader(index);
                if (reader == null || reader.Count == 0)
                {
                    return null;
                }
                return reader.Read().First();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea GetSelectedItem Exception", ex); return null;
            }
        }

        /// <summary>
        /// Batch form of RestoreIdeaOld. Within each chunk, Normal rows stay as they are, Add rows
        /// are removed in one Delete call, and all other rows are restored from ProceduralIdea with
        /// a single query for the whole list. A failed delete is only logged. A cancel or a false
        /// Report returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return count; }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                var divist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                int pct = 0;
                foreach (var item in divist)
                {
                    if (aProgress != null && aProgress.IsCancel) { return 0; }
                    var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId
                        , Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag);
                    cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId));
                    if (item != null && item.Count > 0)
                    {
                        cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == item.ToArray();
                    }
                    var reader = cmd.ExecuteDataReader(index);
                    List<long> deleteList = new List<long>();
                    List<long> restoreList = new List<long>();
                    foreach (var row in reader.Read())
                    {
                        Interlocked.Increment(ref pct);
                        if (!BTag.Report(aProgress, updateAllDelRestoeKey, ref pct, 10000))
                        {
                            return 0;
                        }
                        var tag = (int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag];
                        if (tag != (int)ETagType.Normal)
                        {
                            if (tag == (int)ETagType.Add)
                            {
                                deleteList.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                            }
                            else
                            {
                                restoreList.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                            }
                        }
                    }
                    BTag.Report(aProgress, updateAllDelRestoeKey, ref pct, 0);//最后强制提示不够的部分
                    if (deleteList.Count > 0)
                    {
                        int aMatchCount = BProceduralIdeaEditor.Delete(index, deleteList);
                        if (aMatchCount <= 0)
                        {
                            AppLogger.Logger.Error("创意删除操作还原失败");
                        }
                    }
                    if (restoreList.Count > 0)
                    {
                        var cmdSelect = Data.V3.HuiChuan.PlanList.Select(format.ToArray());
                        cmdSelect.LeftJoin(Data.V3.HuiChuan.ProceduralIdea, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdea.PlanId));
                        // Restore rows are matched on ProceduralIdea.PlanId, and ids without a
                        // ProceduralIdea row produce no command.
                        cmdSelect.WhereBuilder = Data.V3.HuiChuan.ProceduralIdea.PlanId == restoreList.ToArray();
                        var reader2 = cmdSelect.ExecuteDataReader(index);
                        List<Command> commands = new List<Command>();
                        foreach (var row in reader2.Read())
                        {
                            // Cancel here returns 0 before the final ExequteCommand of the chunk
                            // and before the chunk's tags are removed.
                            if (aProgress != null && aProgress.IsCancel) { return 0; }
                            commands.Add(BProceduralIdeaEditor.RestoreCommand(row, (long)row[Data.V3.HuiChuan.ProceduralIdea.PlanId]));
                            BTag.ExequteCommand(commands, index);
                        }
                        BTag.ExequteCommand(commands, index, 0);
                    }
                    // DeleteTag receives the whole chunk, so the tags of the Normal rows in it and
                    // of ids without a restore row are removed as well.
                    BTag.DeleteTag(index, item, ELocalMateriayType.ProceduralIdea, true);
                }
                BTag.Report(aProgress, updateAllDelRestoeKey, ref pct, 0);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea RestoreIdea Exception", ex); return count;
            }
        }

        /// <summary>
        /// Builds tab-separated text for the given creatives. For each row it adds a line break,
        /// the account name from AppConfig.AccountList and a tab, then every mCopyColumn value
        /// followed by a tab. Example: one row gives a line break, then name, tab, GroupId, tab,
        /// PlanName, tab and so on, ending with a tab. The list is queried whole without chunking.
        /// Cancel returns null rather than the partial text, and an exception returns the text
        /// built so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            var result = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return result; }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(mCopyColumn.ToArray());
                cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
                cmd.InnerJoin(Data.V3.HuiChuan.PlanEditor, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.PlanEditor.PlanId));
                cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == list.ToArray();
                var reader = cmd.ExecuteDataReader(index);
                // The ?. operator gives a null name when the account is missing from AccountList.
                // Appending a null string adds nothing, so such lines start with the tab.
                string accountName = AppConfig.AccountList.Find(a => a.Aid == acc)?.AName;

                foreach (var row in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) { return null; }
                        // The progress value is read, increased by one and written back inside
                        // pctLock, so the three steps run as one unit with respect to other
                        // holders of that lock.
                        lock (pctLock)
                        {
                            var pct = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref pct);
                            aProgress.SetValue(pct);
                        }
                    }
                    result.AppendLine();
                    result.Append(accountName);
                    result.Append("\t");
                    foreach (var item in mCopyColumn)
                    {
                        result.Append(GetPropertyValueForIdea(item, row));
                        result.Append("\t");
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea Copy Exception", ex); return result;
            }
        }

        /// <summary>
        /// Formats one copied field by column name. Pause goes through
        /// CommonTypeManager.GetPauseDesc. EditorTag is read as text, parsed with a fallback of 0,
        /// cast to ETagType and described with ToDesc. Every other column is printed with ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetPropertyValueForIdea(SqlColumn item, DataReaderItem model)
        {
            switch (item.Name)
            {
                case "Pause":
                    return CommonTypeManager.GetPauseDesc(model[item.Name]);
                case "EditorTag":
                    return ((ETagType)MyConvert.ToInt((string)model[item.Name], 0)).ToDesc();
                default:
                    return model[item.Name].ToString();
            }
        }

        /// <summary>
        /// Copy pastes the sources under the target plans and leaves them in place. Cut pastes them
        /// too and then deletes or marks them Delete in their source database. Any other edit type
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyRestore(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CopyPast(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// Copies each source creative under every target plan. sourceDic maps a source account to
        /// its plan ids. Rows are read from that account's database in chunks, CopyRestoreOne
        /// queues the pasted rows and Add tags, and the target database receives the final
        /// ExequteCommand of each chunk. The sources are not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyRestore(long targetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // index is the target database; database, set for each source account, is only
                // read from.
                DBIndex index = DBKeyHelper.GetDBIndex(targetAcc);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    DBIndex database = DBKeyHelper.GetDBIndex(item);
                    foreach (var parent in ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount))
                    {
                        var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Columns.ToArray());
                        cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
                        cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == parent.ToArray();
                        var reader = cmd.ExecuteDataReader(database);
                        List<Command> cmds = new List<Command>();
                        foreach (var row in reader.Read())
                        {

                            // The target account goes first and the source account second,
                            // matching CopyRestoreOne's dbIndex and dbTarget parameters.
                            CopyRestoreOne(targetAcc, item, row, targetPlans, cmds, aProgress);
                        }
                        BTag.ExequteCommand(cmds, index, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea CopyRestore Exception", ex);
            }
        }

        /// <summary>
        /// Cut and paste: pastes each row as CopyRestore does, then changes the sources in their
        /// own database. Rows tagged Add are deleted with their tags, and other rows are set to
        /// EditorTag Delete and get Delete tag rows from GetTagParameter. One join command is
        /// reused for every source account with only its filter replaced, and each account's id
        /// list is queried whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyPast(long targetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex index = DBKeyHelper.GetDBIndex(targetAcc);
                var cmd = BProceduralIdeaEditor.GetJoinCommand(Columns);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    DBIndex database = DBKeyHelper.GetDBIndex(item);
                    cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == sourceDic[item].ToArray();
                    var reader = cmd.ExecuteDataReader(database);
                    List<long> deleteIds = new List<long>();
                    List<long> updateDelIds = new List<long>();
                    List<Parameters> insertTags = new List<Parameters>();
                    List<Command> cmds = new List<Command>();
                    foreach (var row in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] == (int)ETagType.Add)
                        {
                            deleteIds.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                        }
                        else
                        {
                            updateDelIds.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                            insertTags.Add(BProceduralIdeaEditor.GetTagParameter(row, ETagType.Delete));
                        }
                        CopyRestoreOne(targetAcc, item, row, targetPlans, cmds, aProgress);
                    }
                    // The pastes run on the target database before the sources are touched, so an
                    // exception while pasting skips the source changes for this account and for
                    // every account after it.
                    BTag.ExequteCommand(cmds, index, 0);
                    if (updateDelIds.Count > 0)
                    {
                        // EditorTag is set to Delete with a direct update here, not through
                        // UpdateToDelete as in DeleteIdea, and the Delete tags follow in a single
                        // insert.
                        var cmdUpdateToDelete = Data.V3.HuiChuan.ProceduralIdeaEditor.Update(Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag == (int)ETagType.Delete);
                        cmdUpdateToDelete.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == updateDelIds.ToArray();
                        cmdUpdateToDelete.ExecuteNonQuery(database);
                        Data.V3.HuiChuan.Tag.Insert(insertTags.ToArray()).ExecuteNonQuery(database); ;
                    }
                    if (deleteIds.Count > 0)
                    {
                        BProceduralIdeaEditor.Delete(database, deleteIds);
                        BTag.DeleteTag(database, deleteIds, ELocalMateriayType.ProceduralIdea, true);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea CopyPast Exception", ex);
            }
        }


        /// <summary>
        /// Queues into the caller's commands one paste and one Add tag for every plan in
        /// targetPlans (group id to plan ids), all built from one source row. dbIndex receives the
        /// target account and dbTarget the source account. When they differ, every PicContent path
        /// and every path in each ThreePicContent group goes through BTag.ConvertImagePath. In that
        /// case each target plan also takes its logo from BIdeaPubEdit.SelectLogoId instead of the
        /// row's LogoId. LocalStatus is computed once from the collected values and shared by all
        /// targets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyRestoreOne(long dbIndex, long dbTarget, DataReaderItem row, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            Dictionary<SqlColumn, Object> data = new Dictionary<SqlColumn, object>();
            var pics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent].ToString();
            var threepics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent].ToString();
            if (dbIndex != dbTarget)//本地素材库账号下的ID是一样的
            {

                // A null picture list leaves newPils empty, so an unreadable source value becomes
                // an empty JSON list in the target; the same holds for the three-picture groups.
                var Pic1 = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent]);
                var threePics = MyJson.Deserialize<List<List<string>>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent]);
                List<string> newPils = new List<string>();
                if (Pic1 != null)
                {
                    foreach (var item in Pic1)
                    {
                        var pic = BTag.ConvertImagePath(dbIndex, dbTarget, item);
                        newPils.Add(pic);
                    }
                }
                List<List<string>> newThreePics = new List<List<string>>();

                if (threePics != null && threePics.Any())
                {
                    foreach (var item in threePics)
                    {
                        var newList = new List<string>();
                        foreach (var str in item)
                        {
                            var threepicitem = BTag.ConvertImagePath(dbIndex, dbTarget, str);
                            newList.Add(threepicitem);
                        }
                        newThreePics.Add(newList);
                    }

                }

                pics = MyJson.SerializeObject(newPils);
                threepics = MyJson.SerializeObject(newThreePics);
            }
            // These values go to PasteCommand as data and to SerializeValidationErrors;
            // TitlesCount is included, but TitleContent is not.
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl, row[Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.Industry, row[Data.V3.HuiChuan.ProceduralIdeaEditor.Industry]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.Label, row[Data.V3.HuiChuan.ProceduralIdeaEditor.Label]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount, row[Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent, pics);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount, row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent, threepics);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount, row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent, row[Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent]);
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount, row[Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount]);
            var commonSource = MyJson.Deserialize<ComponentType>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource]);
            // The id is cleared and operateType is forced to 1, so the pasted shared text is
            // treated as new content rather than a reference to the source's component. A null
            // CommonSource in the source row is copied as it is.
            if (commonSource != null)
            {
                commonSource.id = null;
                commonSource.operateType = 1;
            }
            data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource, commonSource == null ? row[Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource] : (object)MyJson.SerializeObject(commonSource));
            var localStatus = ProceduralIdeaValid.SerializeValidationErrors(data);

            try
            {
                // count restarts at zero for every source row, so BTag.Report sees only the
                // progress through this row's targets.
                DBIndex index = DBKeyHelper.GetDBIndex(dbIndex);
                int count = 0;
                foreach (var item in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    if (targetPlans[item] != null && targetPlans[item].Count != 0)
                    {
                        foreach (var target in targetPlans[item])
                        {
                            Interlocked.Increment(ref count);
                            if (!BTag.Report(aProgress, pasteReportKey, ref count, 10000))
                            {
                                return;
                            }
                            // When source and target accounts match, the row's own LogoId is used
                            // as is.
                            long? _Logo = (long?)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId];
                            if (dbTarget != dbIndex)
                            {
                                _Logo = BIdeaPubEdit.SelectLogoId(dbIndex, target);
                            }
                            // PasteCommand receives the original row plus data, whose picture
                            // contents may hold converted paths and whose CommonSource has its id
                            // cleared.
                            commands.Add(BProceduralIdeaEditor.PasteCommand(row, target, _Logo, localStatus, data));
                            commands.Add(BTag.InsertTagCommand(target, target, item, ETagType.Add, ELocalMateriayType.ProceduralIdea, localStatus, StringResources.StringLookup.GetMessage(25322)));
                            BTag.ExequteCommand(commands, index);
                        }
                    }
                }
                BTag.ExequteCommand(commands, index, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea CutOne Exception", ex);
            }
        }

        /// <summary>
        /// True only when the row's EditorTag is not Normal. Callers then update the existing tag
        /// with UpdateTagCommand, and for a Normal row they insert an Update tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NeedInsertTag(DBIndex index, DataReaderItem row)
        {
            if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] != (int)ETagType.Normal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maintains the per-column error list that LocalStatus stores as JSON. With a validation
        /// result, the old entry for column is replaced by one carrying result.ErrorCode; with
        /// null, the entry is only removed. VideoContent, PicContent and ThreePicContent share one
        /// slot, so editing any of them clears the entries of all three first. An empty list comes
        /// back as an empty string. Example: old [PicContent:e1, Titles:e2], column VideoContent
        /// and result e3 give [Titles:e2, VideoContent:e3].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpdateLocalStatus(ValidResult result, List<LocalStatusModel> oldList, string column)
        {
            if (result != null)
            {
                // A null old list starts empty, with nothing to remove.
                if (oldList == null)
                {
                    oldList = new List<LocalStatusModel>();
                }
                else if (column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent.Name)
                    || column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent.Name)
                    || column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent.Name))
                {
                    var needValidColumns = new List<string>
                    {
                        Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent.Name,
                        Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent.Name,
                        Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent.Name
                    };
                    oldList.RemoveAll(localColumn => needValidColumns.Contains(localColumn.ColumnName));
                }
                else
                {
                    oldList.RemoveAll(localColumn => localColumn.ColumnName == column);
                }
                oldList.Add(new LocalStatusModel
                {
                    ColumnName = column,
                    ErrorCode = result.ErrorCode
                });
            }
            else if (oldList != null)
            {
                if (column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent.Name)
                    || column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent.Name)
                    || column.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent.Name))
                {
                    var needValidColumns = new List<string>
                    {
                        Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent.Name,
                        Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent.Name,
                        Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent.Name
                    };
                    oldList.RemoveAll(localColumn => needValidColumns.Contains(localColumn.ColumnName));
                }
                else
                {
                    oldList.RemoveAll(localColumn => localColumn.ColumnName == column);
                }
            }
            if (oldList == null || oldList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(oldList);
        }

        /// <summary>
        /// Select used by UpdataEditor: aColumn plus GroupId, PlanId, LocalStatus, EditorTag and
        /// LogoId, joined with PlanList and filtered on PlanList.PlanId. A null or empty id list
        /// adds no filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetSelectCommand(Column aColumn, List<long> aId)
        {
            var command = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(aColumn, Data.V3.HuiChuan.PlanList.GroupId, Data.V3.HuiChuan.PlanList.PlanId
                , Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus, Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag, Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId);
            command.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId));
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = Data.V3.HuiChuan.PlanList.PlanId == aId.ToArray();
            }
            return command;
        }

        /// <summary>
        /// Select used by the media and title edits. It reads the three count columns, GroupId,
        /// PlanId, LocalStatus, EditorTag and LogoId, plus aColumn, its count column from
        /// GetDetailColumn and its content column from GetDetailTagColumn. Example: aColumn Pics
        /// adds Pics, PicsCount again and PicContent. The counts are always read because the media
        /// edits pass the other counts to ValidModel. A null or empty id list adds no PlanId
        /// filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetJoinCommand(Column aColumn, List<long> aId)
        {
            var column = GetDetailColumn(aColumn);
            var detailColumn = GetDetailTagColumn(aColumn);
            var columnlist = new List<SqlColumn> { Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount, Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount, Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount, Data.V3.HuiChuan.PlanList.GroupId, Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus, Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag, Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId };
            columnlist.Add(aColumn);
            if (column != null)
                columnlist.Add(column);
            if (detailColumn != null)
                columnlist.Add(detailColumn);
            var command = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(columnlist.ToArray());
            command.InnerJoin(Data.V3.HuiChuan.ProceduralIdeaEditor, Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));

            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == aId.ToArray();
            }
            return command;
        }

        /// <summary>
        /// Maps a summary column by Name to the column holding its JSON content: Titles to
        /// TitleContent, Pics to PicContent, ThreePics to ThreePicContent and Videos to
        /// VideoContent. Any other column, including the content columns themselves, gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SqlColumn GetDetailTagColumn(Column aColumn)
        {
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Titles.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Pics.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePics.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Videos.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent;
            return null;
        }

        /// <summary>
        /// Parameters for an update without a count: the value through BTag.AddPara, EditorTag
        /// moved from Normal to Update, and LocalStatus. Rows tagged Add or Delete keep their tag,
        /// so a pending add is still an add after it is edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters GetUpdateParameter(Column aColumn, object aValue, int aEditorTag, string localStatus = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            BTag.AddPara(aColumn, aValue, ref parameterArray);
            if (aEditorTag == (int)ETagType.Normal)
            {
                parameterArray.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag, (int)ETagType.Update);
            }
            parameterArray.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus, localStatus);
            return parameterArray;
        }

        /// <summary>
        /// Same as the four-argument form, with aValue as the written value and, in addition, the
        /// count column that GetDetailColumn finds for aColumn, set to count. Example: PicContent
        /// with three paths writes PicContent, PicsCount 3, and EditorTag Update if the row was
        /// Normal. A column without a count pair gets no count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters GetUpdateParameter(Column aColumn, object value, object aValue, int count, int editorTag, string localStatus = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            BTag.AddPara(aColumn, aValue, ref parameterArray);
            var detailCount = GetDetailColumn(aColumn);
            if (detailCount != null)
            {
                BTag.AddPara(detailCount.Column, count, ref parameterArray);
            }
            if (editorTag == (int)ETagType.Normal)
            {
                parameterArray.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag, (int)ETagType.Update);
            }
            parameterArray.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus, localStatus);
            return parameterArray;
        }

        /// <summary>
        /// Maps a summary or content column by Name to its count column: Titles or TitleContent to
        /// TitlesCount, and likewise for Pics, ThreePics and Videos. Anything else gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SqlColumn GetDetailColumn(Column aColumn)
        {
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Titles.Name)
                || aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.TitlesCount;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Pics.Name)
                || aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePics.Name)
                || aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount;
            if (aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.Videos.Name)
                || aColumn.Name.Equals(Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent.Name))
                return Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount;
            return null;
        }

        /// <summary>
        /// Reverts the editor rows stored under one plan id. Normal rows are skipped. Add rows are
        /// collected for deletion, and other rows get a RestoreCommand from the ProceduralIdea row
        /// with the same plan id. Every non-Normal id is also collected for tag removal. The delete
        /// list and the tag list are flushed whenever they grow past AppConfig.TaskCount, and once
        /// more at the end. Cancel and exceptions return without undoing earlier flushes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long accId, long planId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId
                        , Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag);
                cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == planId;
                var reader = cmd.ExecuteDataReader(index);
                List<long> deleteIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<long> restoreids = new List<long>();
                foreach (var row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] != (int)ETagType.Normal)
                    {
                        restoreids.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                        if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] == (int)ETagType.Add)
                        {
                            deleteIds.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                        }
                        else
                        {
                            // This reads ProceduralIdea directly, without the PlanList join of
                            // RestoreIdeaOld. A missing row continues the loop, but the id is
                            // already in restoreids, so its tags are still removed.
                            var cmdSelect = Data.V3.HuiChuan.ProceduralIdea.Select(format.ToArray());
                            cmdSelect.WhereBuilder = Data.V3.HuiChuan.ProceduralIdea.PlanId == (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId];
                            var reader2 = cmdSelect.ExecuteDataReader(index);
                            if (reader2 == null || reader2.Count == 0)
                            {
                                continue;
                            }
                            var _r = reader2.Read().FirstOrDefault();
                            commands.Add(BProceduralIdeaEditor.RestoreCommand(_r, (long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId])); ;
                        }
                        // A mid-loop flush deletes the Add rows from both BProceduralIdeaEditor
                        // and BSEMIdeaList before clearing the list.
                        if (deleteIds.Count > AppConfig.TaskCount)
                        {
                            BProceduralIdeaEditor.Delete(index, deleteIds);
                            BSEMIdeaList.Delete(index, deleteIds);
                            deleteIds.Clear();
                        }
                        BTag.ExequteCommand(commands, index);
                        if (restoreids.Count > AppConfig.TaskCount)
                        {
                            BTag.DeleteTag(index, restoreids, ELocalMateriayType.ProceduralIdea, true);
                            restoreids.Clear();
                        }
                    }
                }
                // Remaining Add rows are deleted before the final ExequteCommand, and the
                // remaining tags are removed after it.
                if (deleteIds.Count > 0)
                {
                    BProceduralIdeaEditor.Delete(index, deleteIds);
                }
                BTag.ExequteCommand(commands, index, 0);
                if (restoreids.Count > 0)
                {
                    BTag.DeleteTag(index, restoreids, ELocalMateriayType.ProceduralIdea, true);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea RestoreIdea Exception", ex);
            }
        }

        /// <summary>
        /// Copies each creative under sourcePlanId in the source account to targetPlanId in the
        /// target account, with an Add tag under targetGroupId. GetInsertParameter takes the values
        /// from the source row with null in the position where DeleteReAddIdea passes LocalStatus.
        /// Only PicContent and ThreePicContent are overridden, converted through
        /// BTag.ConvertImagePath when the accounts differ. The source is not changed, and no
        /// progress or cancel is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyPlanIdeas(long sourceAcc, long sourcePlanId, long targetAcc, long targetPlanId, long targetGroupId)
        {
            try
            {
                DBIndex index = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex database = DBKeyHelper.GetDBIndex(targetAcc);
                var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Columns.ToArray());
                cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
                cmd.WhereBuilder = Data.V3.HuiChuan.PlanList.PlanId == sourcePlanId;
                var reader = cmd.ExecuteDataReader(index);
                List<Command> cmds = new List<Command>();
                foreach (var row in reader.Read())
                {
                    Dictionary<SqlColumn, Object> data = new Dictionary<SqlColumn, object>();
                    var pics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent].ToString();
                    var threepics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent].ToString();
                    if (targetAcc != sourceAcc)//本地素材库账号下的ID是一样的
                    {

                        var Pic1 = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent]);
                        var threePics = MyJson.Deserialize<List<List<string>>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent]);
                        List<string> newPils = new List<string>();
                        if (Pic1 != null)
                        {
                            foreach (var item in Pic1)
                            {
                                // The target account goes first and the source account second, the
                                // same order CopyRestoreOne uses.
                                var pic = BTag.ConvertImagePath(targetAcc, sourceAcc, item);
                                newPils.Add(pic);
                            }
                        }
                        List<List<string>> newThreePics = new List<List<string>>();

                        if (threePics != null && threePics.Any())
                        {
                            foreach (var item in threePics)
                            {
                                var newList = new List<string>();
                                foreach (var str in item)
                                {
                                    var threepicitem = BTag.ConvertImagePath(targetAcc, sourceAcc, str);
                                    newList.Add(threepicitem);
                                }
                                newThreePics.Add(newList);
                            }

                        }

                        pics = MyJson.SerializeObject(newPils);
                        threepics = MyJson.SerializeObject(newThreePics);
                    }
                    data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent, pics);
                    data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent, threepics);
                    cmds.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.Insert(BProceduralIdeaEditor.GetInsertParameter(row, targetPlanId, null, data)));
                    cmds.Add(BTag.InsertTagCommand(targetPlanId, targetPlanId, targetGroupId, ETagType.Add, ELocalMateriayType.ProceduralIdea, (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)));
                    BTag.ExequteCommand(cmds, database);
                }
                BTag.ExequteCommand(cmds, database, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea RestoreIdea Exception", ex);
            }
        }

        /// <summary>
        /// Moves the creatives of sourcePlanId to targetPlanId, possibly across accounts. All rows
        /// are collected first. The target then gets one bulk insert of creatives and one bulk
        /// insert of Add tags under targetParentId. In the source, rows tagged Add are deleted with
        /// their tags, and the others are set to Delete and get Delete tags under sourceParentId.
        /// No progress or cancel is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MovePlanIdeas(long sourceAcc, long sourcePlanId, long sourceParentId, long targetAcc, long targetPlanId, long targetParentId)
        {
            try
            {
                DBIndex index = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex database = DBKeyHelper.GetDBIndex(targetAcc);
                var cmd = Data.V3.HuiChuan.ProceduralIdeaEditor.Select(Columns.ToArray());
                cmd.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
                cmd.WhereBuilder = Data.V3.HuiChuan.PlanList.PlanId == sourcePlanId;
                var reader = cmd.ExecuteDataReader(index);
                List<Parameters> inserts = new List<Parameters>();
                List<Parameters> updates = new List<Parameters>();
                List<Parameters> deletes = new List<Parameters>();
                List<long> updatesToDelete = new List<long>();
                List<long> deleteOldIdeas = new List<long>();
                foreach (var row in reader.Read())
                {
                    if ((int)row[Data.V3.HuiChuan.ProceduralIdeaEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteOldIdeas.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                    }
                    else
                    {
                        updatesToDelete.Add((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId]);
                        deletes.Add(BTag.GetParameter((long)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId], sourceParentId, sourcePlanId, ETagType.Delete, ELocalMateriayType.ProceduralIdea, (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)));
                    }
                    Dictionary<SqlColumn, Object> data = new Dictionary<SqlColumn, object>();
                    var pics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent].ToString();
                    var threepics = row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent].ToString();
                    if (targetAcc != sourceAcc)//本地素材库账号下的ID是一样的
                    {

                        var Pic1 = MyJson.Deserialize<List<string>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent]);
                        var threePics = MyJson.Deserialize<List<List<string>>>((string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent]);
                        List<string> newPils = new List<string>();
                        if (Pic1 != null)
                        {
                            foreach (var item in Pic1)
                            {
                                var pic = BTag.ConvertImagePath(targetAcc, sourceAcc, item);
                                newPils.Add(pic);
                            }
                        }
                        List<List<string>> newThreePics = new List<List<string>>();

                        if (threePics != null && threePics.Any())
                        {
                            foreach (var item in threePics)
                            {
                                var newList = new List<string>();
                                foreach (var str in item)
                                {
                                    var threepicitem = BTag.ConvertImagePath(targetAcc, sourceAcc, str);
                                    newList.Add(threepicitem);
                                }
                                newThreePics.Add(newList);
                            }

                        }

                        pics = MyJson.SerializeObject(newPils);
                        threepics = MyJson.SerializeObject(newThreePics);
                    }
                    data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent, pics);
                    data.Add(Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent, threepics);
                    inserts.Add(BProceduralIdeaEditor.GetInsertParameter(row, targetPlanId, null, data));
                    updates.Add(BTag.GetParameter(targetPlanId, targetParentId, targetPlanId, ETagType.Add, ELocalMateriayType.ProceduralIdea, (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)));
                }
                // The target inserts run before any change to the source, so an exception here
                // leaves the source rows and tags untouched.
                Data.V3.HuiChuan.ProceduralIdeaEditor.Insert(inserts.ToArray()).ExecuteNonQuery(database);
                Data.V3.HuiChuan.Tag.Insert(updates.ToArray()).ExecuteNonQuery(database);
                if (updatesToDelete.Count > 0)
                {

                    BProceduralIdeaEditor.UpdateToDelete(index, updatesToDelete);
                    Data.V3.HuiChuan.Tag.Insert(deletes.ToArray()).ExecuteNonQuery(index);
                }
                if (deleteOldIdeas.Count > 0)
                {
                    BProceduralIdeaEditor.Delete(index, deleteOldIdeas);
                    BTag.DeleteTag(index, deleteOldIdeas, ELocalMateriayType.ProceduralIdea, true);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea RestoreIdea Exception", ex);
            }
        }

        /// <summary>
        /// Duplicates the creatives read for sourcePlanId under targetPlanId with an Add tag,
        /// and then deletes sourcePlanId through DeleteIdea. A cancel skips the deletion only when
        /// no row was copied yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReplicateIdea(long accId, long sourcePlanId, long groupId, long targetPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                // Reads the full creative with Columns through
                // BProceduralIdeaEditor.GetJoinCommand, filtered to sourcePlanId, in the same
                // account database that receives the copy.
                var cmd = BProceduralIdeaEditor.GetJoinCommand(Columns);
                cmd.WhereBuilder = Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == sourcePlanId;
                var reader = cmd.ExecuteDataReader(index);
                bool copied = false;
                foreach (var row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    copied = true;
                    // A failed copy or Add tag keeps the source.
                    if (BProceduralIdeaEditor.Past(index, row, targetPlanId, "") <= 0)
                    {
                        return;
                    }
                    if (BTag.InsertTag(index, targetPlanId, targetPlanId, groupId, ETagType.Add, ELocalMateriayType.ProceduralIdea, (string)row[Data.V3.HuiChuan.ProceduralIdeaEditor.LocalStatus]) <= 0)
                    {
                        AppLogger.Logger.Error("BProceduralIdea CopyPasteReportOne BTag.InsertTag 添加标志失败");
                        return;
                    }
                }
                if (aProgress != null && aProgress.IsCancel && !copied)
                {
                    return;
                }
                // DeleteIdea is called without a progress object, so its cancel checks do not
                // apply. It then deletes, counts or marks the source row as its EditorTag
                // requires.
                DeleteIdea(accId, new List<long> { sourcePlanId });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BProceduralIdea CopyPasteReportOne Exception", ex);
            }
        }
    }
}
