/*
 * Pushes, discards and copies a group's crown common key rows between the local editor tables and
 * the online service. Upload sorts the rows by local tag into add and delete requests, sends them,
 * and turns each successful result into local sync commands plus one status refresh per group.
 * Delete reverts unsent local edits, Copy moves rows into another plan's main group and marks the
 * source rows for deletion, CopyTo copies without touching the source, and CopyLast drives Copy
 * over lists of plans or groups. All methods except CopyLast queue Command objects and run them
 * through BTag.ExequteCommand, so local writes happen only when such a run is reached; progress
 * goes through BTag.Report with a running counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.SEM;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Valid;


namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 皇冠通投精选点击词
    /// </summary>
    public partial class BCrownCommonKey
    {
        /// <summary>
        /// Returns false when preparation fails or BTag.Report returns false, and true otherwise,
        /// including for an empty group. An early false return skips the command run at the end, so
        /// no local rows change, while any request already sent stays sent.
        /// </summary>
        public static bool Upload(long aGroupId, long aAccountId, Progress aProgress)
        {
            // The counter runs on across the item loop, the add-result loop and the delete-result
            // loop, so progress covers all three phases.
            int i = 0;
            aProgress.Invoke_BeginUI(ProgressTitle);
            var arate = Sem.CrownCommonKeyEditor.FindAllRateCommand(aGroupId, aAccountId, QxttIp52WCYw.vpRt3b52Ky).ExecuteDatatable(DBKeyHelper.GetTableIndex());
            // With no rows it closes the progress UI opened above and returns.
            if (arate.Count == 0)
            { aProgress.Invoke_EndUI(); return true; }
            var aList = arate.ToModelArray(QFIvVt52znf.hKIt35KWok);
            XiaoluCrownCommonKeyService xsev = new XiaoluCrownCommonKeyService();
            // Runs before any build call; on false the UI is closed and nothing is sent.
            if (!xsev.UploadPrepare(aList, aAccountId)) { aProgress.Invoke_EndUI(); return false; }

            Dictionary<long, long> updObj = new Dictionary<long, long>();
            List<Command> commands = new List<Command>();
            foreach (var item in aList)
            {
                i++; if (!BTag.Report(aProgress, ProgressTitle, ref i)) { aProgress.Invoke_EndUI(); return false; }
                // OnLine or Syncing rows with a WordId are skipped; with an empty WordId they also
                // reach the end of the loop body without any action.
                if (item.Tag == (int)ELocalTag.OnLine || item.Tag == (int)ELocalTag.Syncing)
                {
                    if (!string.IsNullOrEmpty(item.WordId)) { continue; }
                }
                else if (item.Tag == (int)ELocalTag.Add)
                {
                    // The payload is appended to AddRequest.Data, whose order is later paired with
                    // AddResults by index.
                    xsev.AddBuild(item, out XLAddBuidInfo addvalue, aAccountId);
                    xsev.AddRequest.Data.Add(addvalue);
                }
                else if (item.Tag == (int)ELocalTag.DelayDelete || item.Tag == (int)ELocalTag.Deteling)
                {
                    xsev.DeleteBuild(item, out XLDeleteBuidInfo delvalue, aAccountId);
                    // A server delete needs a numeric WordId. If it does not parse (for example an
                    // empty WordId), the row is settled locally with a sync command and a Sync
                    // tag, and no request is sent.
                    if (!long.TryParse(item.WordId, out long wordId))
                    {
                        if (_Status != null)
                            _Status.Add(item.Id, ELocalTag.Deteled, ELocalTag.OnLine, item.WordUpdateAt);
                        commands.Add(Bll.BCrownCommonKey.SyncOnlineCommand(item.Id, ELocalTag.Deteled, ELocalTag.OnLine, item.WordUpdateAt, false));
                        commands.Add(BTag.InsertTagCommand(item.Id, item.GroupId, item.PlanId, ETagType.Sync, ELocalMateriayType.CrownCommonKey, item.WordUpdateAt, item.LocalStatus, item.RepeatStatus, false));
                    }
                    else
                    {
                        xsev.DeleteRequest.Data.AddbackBuild(delvalue, wordId);
                    }
                }
                else if (item.Tag == (int)ELocalTag.Deteled)
                {
                    // Rows already tagged Deteled need no request: the tag is reset to OnLine and
                    // the tag row removed.
                    commands.Add(Bll.BCrownCommonKey.SyncOnlineCommand(item.Id, ELocalTag.Deteled, ELocalTag.OnLine, item.WordUpdateAt, false));
                    commands.Add(BTag.DeleteTagCommand(item.Id, ELocalMateriayType.CrownCommonKey, false));
                    continue;
                }
            }
            long ok, fails;
            // Sent only when something is queued; if Request returns false, no success commands
            // are queued for any add.
            if (xsev.AddRequest.Data.Count > 0 && xsev.AddRequest.Request(out ok, out fails))
            {
                // k indexes both AddResults and AddRequest.Data, so this relies on results coming
                // back in request order.
                for (int k = 0; k < xsev.AddResults.Count; k++)
                {
                    i++; if (!BTag.Report(aProgress, ProgressTitle, ref i)) { aProgress.Invoke_EndUI(); return false; }
                    // Failed entries get no command and keep their Add tag, so a later Upload
                    // includes them again.
                    if (!xsev.AddResults[k].Ok2)
                        continue;

                    if (_Status != null)
                        _Status.Add(xsev.AddRequest.Data[k].Id, ELocalTag.Syncing2OnLine, ELocalTag.OnLine, "");
                    var item = aList.Find(e => e.Id == xsev.AddRequest.Data[k].Id);
                    // Stores the WordId returned by the service on the local row.
                    commands.Add(BCrownCommonKey.SyncOnlineCommand(item.Id, (long)xsev.AddResults[k].WordId, ELocalTag.Syncing2OnLine, ELocalTag.OnLine, "", false));
                    commands.Add(BTag.InsertTagCommand(item.Id, item.GroupId, item.PlanId, ETagType.Sync, ELocalMateriayType.CrownCommonKey, "", item.LocalStatus, item.RepeatStatus, false));
                    // Keyed by group, so each group is refreshed once; if several plans share a
                    // group, the last plan id written wins.
                    updObj[item.GroupId] = item.PlanId;
                }
            }
            // Same pattern as the add phase, paired with DeleteRequest.Data by index.
            if (xsev.DeleteRequest.Data.Count > 0 && xsev.DeleteRequest.Request(out ok, out fails))
            {
                for (int k = 0; k < xsev.DeleteResults.Count; k++)
                {
                    i++; if (!BTag.Report(aProgress, ProgressTitle, ref i)) { aProgress.Invoke_EndUI(); return false; }
                    if (!xsev.DeleteResults[k].Ok2)
                        continue;

                    if (_Status != null)
                        _Status.Add(xsev.DeleteRequest.Data[k].Id, ELocalTag.DelayDeleted, ELocalTag.OnLine, "");
                    var item = aList.Find(e => e.Id == xsev.DeleteRequest.Data[k].Id);
                    commands.Add(BCrownCommonKey.SyncOnlineCommand(item.Id, ELocalTag.DelayDeleted, ELocalTag.OnLine, "", false));
                    commands.Add(BTag.InsertTagCommand(item.Id, item.GroupId, item.PlanId, ETagType.Sync, ELocalMateriayType.CrownCommonKey, "", item.LocalStatus, item.RepeatStatus, false));
                    updObj[item.GroupId] = item.PlanId;
                }
            }
            if (commands.Count > 0)
            {
                BTag.ExequteCommand(commands, DBKeyHelper.GetTableIndex(), 10000);
            }
            //  云端更新本地状态
            foreach (var item in updObj)
            {
                // Builds the current local status for one group/plan pair and hands it, with
                // _Status as it stands, to the service.
                LocalAllStatus status = LocalAllStatus.CreateCrownCommonKey(item.Key, item.Value, aAccountId, QxttIp52WCYw.vpRt3b52Ky, DBKeyHelper.GetTableIndex());
                Xiaolu.XiaoluService.UpdateLocalAllStatus(_Status, status, aAccountId);
            }
            // The UI opened at the start is closed on every return path.
            aProgress.Invoke_EndUI();
            return true;
        }
        /// <summary>
        /// Discards local edits for a group under its own progress UI. It returns true even after
        /// cancellation, because a break still falls through to the final command run.
        /// </summary>
        public static bool Delete(long GroupId, long aAccountID, Progress aProgress)
        {
            int i = 0;
            aProgress.Invoke_BeginUI(ProgressTitle);
            var _Index = DBKeyHelper.GetTableIndex();
            var dt = Sem.CrownCommonKeyEditor.FindAllRateCommand(GroupId, aAccountID, QxttIp52WCYw.vpRt3b52Ky).ExecuteDatatable(_Index);
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem item in dt)
            {
                i++;
                // On break, commands already queued are still run at the end.
                if (!BTag.Report(aProgress, ProgressTitle, ref i, 10000))
                {
                    break;
                }
                // Unchanged online rows have nothing to revert.
                if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ELocalTag.OnLine)
                    continue;
                // Rows tagged Add exist only locally, so the editor row, its advanced styles row
                // and its tag are deleted.
                if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ELocalTag.Add)
                {
                    commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, Model.ELocalMateriayType.CrownCommonKey, true));
                }
                else
                {
                    #region 还原广告
                    // Other rows are restored from the online copy: RestoreColumns is read from
                    // AdvancedStylesList joined to CrownCommonKey on Id.
                    var beforeDelete = Sem.AdvancedStylesList.Select(RestoreColumns.ToArray());
                    beforeDelete.InnerJoin(Sem.CrownCommonKey, new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownCommonKey.Id));
                    beforeDelete.WhereBuilder = Sem.AdvancedStylesList.Id == (string)item[Sem.CrownCommonKeyEditor.Id];
                    var dr = beforeDelete.ExecuteDataReader(_Index);
                    // With no reader the row is skipped entirely, including its tag removal.
                    if (dr == null) continue;
                    commands.Add(BCrownCommonKeyEditor.RestoreCommand(dr, (long)item[Sem.CrownCommonKeyEditor.Id]));
                    #endregion
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, Model.ELocalMateriayType.CrownCommonKey, true));
                }
                // The commands run once the list reaches 10000 (which empties it); the call after
                // the loop runs the rest.
                BTag.ExequteCommand(commands, _Index, 10000);
            }
            // A threshold of 0 flushes whatever is left in the list.
            BTag.ExequteCommand(commands, _Index, 0);
            aProgress.Invoke_EndUI();
            return true;
        }
        /// <summary>
        /// Moves rows: the target gets new rows in the target plan's main group, and the source
        /// rows are removed or marked for deletion. aSourcePlanId is used only in the source Delete
        /// tags. No progress UI is opened or closed here.
        /// </summary>
        public static bool Copy(long aSourceGroupId, long aSourcePlanId, long aTargetPlanId, long aSourceAccount, long aTargetAcc, Progress _Progress)
        {
            List<Command> _sourcecommands = new List<Command>();
            List<Command> _targetcommands = new List<Command>();
            var jihua = Sem.Plan.Select("*").Where(Sem.Plan.Id == aTargetPlanId).ExecuteDataItem(DBKeyHelper.GetTableIndex(aTargetAcc));
            // New rows go to the target plan's main group, not to a group picked by the caller.
            var newGroupId = (long)jihua[Data.V3.Sem.Plan.MainGroupId];
            var newPlanId = aTargetPlanId;
            var datas = Sem.CrownCommonKeyEditor.FindAllRateCommand(aSourceGroupId, aSourceAccount, QxttIp52WCYw.vpRt3b52Ky).ExecuteDatatable(DBKeyHelper.GetTableIndex(aSourceAccount));
            int i = 0;
            foreach (DataReaderItem item in datas)
            {
                // Reports every 100 rows; a break stops copying, but queued source and target
                // commands are still flushed after the loop.
                i++; if (!BTag.Report(_Progress, CopyProgressTitle, ref i, 100)) break;
                #region 
                // The new id comes from the target account's id source, requested with the Idea
                // type.
                long singleCopyId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                #region copy status
                if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ELocalTag.Add)
                {
                    // Source rows never uploaded are deleted outright.
                    _sourcecommands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    _sourcecommands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    _sourcecommands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, Model.ELocalMateriayType.CrownCommonKey, true));
                }
                else
                {
                    // Other source rows are flagged for deletion and get a Delete tag, so the
                    // source becomes a pending delete instead of being erased.
                    _sourcecommands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    _sourcecommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.CrownCommonKeyEditor.Id], aSourceGroupId, aSourcePlanId, ETagType.Delete, Model.ELocalMateriayType.CrownCommonKey, (string)item[Sem.CrownCommonKeyEditor.LocalStatus], (string)item[Sem.CrownCommonKeyEditor.RepeatStatus])));
                }
                #endregion
                #region target copy
                //新文件不能再用NET-ID
                var newtoup = Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(Common.MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(CloneItem(item, Sem.CrownCommonKeyEditor.Id, ""), aTargetAcc)));
                // The status string is ValidModel's result for a clone with a blank Id,
                // round-tripped through List<LocalStatusModel> with nulls dropped. The same string
                // goes to the new editor row and to its Add tag.
                string newtoupstring = Common.MyJson.SerializeObjectIgnoreNull(newtoup);
                //图片处理
                string picurl = item[Sem.CrownCommonKeyEditor.PicOnlineUrl].ToString();
                // Images hosted online are replaced by the local file path stored in the source
                // account. A URL with no local entry keeps its online address.
                if (picurl.StartsWith("http://eco-cread.sogoucdn.com/") || picurl.StartsWith("https://edm-image.eltarix.cn/"))
                {
                    // The lookup uses the source account's image table, where the local path was
                    // recorded.
                    var command = Sem.ImageInfoList.Select(Sem.ImageInfoList.LocalPath);
                    command.WhereBuilder = Sem.ImageInfoList.OnLineUrl == picurl;
                    picurl = command.ExecuteScalar(DBKeyHelper.GetTableIndex(aSourceAccount))?.ToString() ?? picurl;
                }
                _targetcommands.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(item, singleCopyId, newtoupstring, picurl)));
                _targetcommands.Add(Sem.AdvancedStylesList.Insert(BAdvancedStylesList.GetParameter(singleCopyId, newGroupId, newPlanId)));
                // The Add tag lets a later Upload on the target account send the row as new.
                _targetcommands.Add(Sem.Tag.Insert(BTag.GetParameter(singleCopyId, newGroupId, newPlanId, ETagType.Add, Model.ELocalMateriayType.CrownCommonKey, newtoupstring, (string)item[Sem.CrownCommonKeyEditor.RepeatStatus])));
                #endregion

                // Both lists run once they reach 10000 (which empties them); the calls after the
                // loop run the rest. The source and target writes go to different databases and
                // are not atomic together.
                BTag.ExequteCommand(_sourcecommands, DBKeyHelper.GetTableIndex(aSourceAccount), 10000);
                BTag.ExequteCommand(_targetcommands, DBKeyHelper.GetTableIndex(aTargetAcc), 10000);
                #endregion
            }
            // Threshold 0 flushes the remainder, source first, then target.
            BTag.ExequteCommand(_sourcecommands, DBKeyHelper.GetTableIndex(aSourceAccount), 0);
            BTag.ExequteCommand(_targetcommands, DBKeyHelper.GetTableIndex(aTargetAcc), 0);
            return true;
        }

        /// <summary>
        /// Copies without touching the source, into the target plan's main group. Commands
        /// are run the same way as in Copy.
        /// </summary>
        public static bool CopyTo(long aSourceGroupId, long aTargetPlanId, long aSourceAccount, long aTargetAcc, Progress _Progress)
        {
            // One list is enough, since only the target database is written.
            List<Command> commands = new List<Command>();
            var jihua = Sem.Plan.Select("*").Where(Sem.Plan.Id == aTargetPlanId).ExecuteDataItem(DBKeyHelper.GetTableIndex(aTargetAcc));
            var newGroupId = (long)jihua[Data.V3.Sem.Plan.MainGroupId];
            var newPlanId = aTargetPlanId;
            var datas = Sem.CrownCommonKeyEditor.FindAllRateCommand(aSourceGroupId, aSourceAccount, QxttIp52WCYw.vpRt3b52Ky).ExecuteDatatable(DBKeyHelper.GetTableIndex(aSourceAccount));
            int i = 0;
            foreach (DataReaderItem item in datas)
            {
                // Cancellation is checked here before BTag.Report, and the report uses
                // ProgressTitle rather than CopyProgressTitle.
                if (_Progress != null && _Progress.IsCancel) break;
                i++; if (!BTag.Report(_Progress, ProgressTitle, ref i, 100)) break;
                long singleCopyId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                //新文件不能再用NET-ID
                var newtoup = Common.MyJson.Deserialize<List<Common.LocalStatusModel>>(Common.MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(CloneItem(item, Sem.CrownCommonKeyEditor.Id, ""), aTargetAcc)));
                string newtoupstring = Common.MyJson.SerializeObjectIgnoreNull(newtoup);
                //图片处理
                string picurl = item[Sem.CrownCommonKeyEditor.PicOnlineUrl].ToString();
                if (picurl.StartsWith("http://eco-cread.sogoucdn.com/") || picurl.StartsWith("https://edm-image.eltarix.cn/"))
                {
                    var command = Sem.ImageInfoList.Select(Sem.ImageInfoList.LocalPath);
                    command.WhereBuilder = Sem.ImageInfoList.OnLineUrl == picurl;
                    // A URL with no local entry keeps its online address.
                    picurl = command.ExecuteScalar(DBKeyHelper.GetTableIndex(aSourceAccount))?.ToString() ?? picurl;
                }
                commands.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(item, singleCopyId, newtoupstring, picurl)));
                // The same three inserts as in Copy, built through the helper commands.
                commands.Add(BAdvancedStylesList.InsertCommand(singleCopyId, newGroupId, newPlanId));
                commands.Add(BTag.InsertTagCommand(singleCopyId, newGroupId, newPlanId, ETagType.Add, Model.ELocalMateriayType.CrownCommonKey, newtoupstring, (string)item[Sem.CrownCommonKeyEditor.RepeatStatus]));
                BTag.ExequteCommand(commands, DBKeyHelper.GetTableIndex(aTargetAcc), 10000);
            }
            // Threshold 0 flushes the remaining target commands.
            BTag.ExequteCommand(commands, DBKeyHelper.GetTableIndex(aTargetAcc), 0);
            return true;
        }

        /// <summary>
        /// Returns false on cancellation or when a Copy call fails, and true otherwise; a level
        /// other than Plan or Group does nothing and returns true.
        /// </summary>
        public static bool CopyLast(long aSourceAcc, long aTargetAcc, Level level, List<long> aSourceIDs, List<long> aTargetIDs, Progress _progress)
        {
            if (_progress != null && _progress.IsCancel) return false;
            if (level == Level.Plan)
            {
                // Source and target plans are paired by index, so aTargetIDs needs at least as
                // many entries as aSourceIDs.
                for (int i = 0; i < aSourceIDs.Count; i++)
                {
                    // Calls Copy with source group 0 and the source plan id.
                    if (!Copy(0, aSourceIDs[i], aTargetIDs[i], aSourceAcc, aTargetAcc, _progress))
                        return false;
                }
            }
            else if (level == Level.Group)
            {

                // Both tables are loaded once, before the loops.
                var targetPlans = Sem.Plan.Select("*").WhereInArray(Sem.Plan.Id, aTargetIDs).ExecuteDataTable(DBKeyHelper.GetTableIndex(aTargetAcc));
                var sourceGroups = Sem.Group.Select("*").WhereInArray(Sem.Group.Id, aSourceIDs).ExecuteDataTable(DBKeyHelper.GetTableIndex(aSourceAcc));
                for (int i = 0; i < aSourceIDs.Count; i++)
                {
                    if (_progress != null && _progress.IsCancel) return false;
                    // Every target plan is checked against the i-th loaded source group, which is
                    // paired with aSourceIDs[i] by position.
                    for (int k = 0; k < targetPlans.Count; k++)
                    {
                        long a = targetPlans[k].GetInt64("GroupId");
                        // Only plans whose GroupId column equals their own Id pass.
                        if (targetPlans[k].GetInt64(Sem.Plan.Id) == a)
                        {
                            if (sourceGroups[i].GetInt64("PlanId") == (long)targetPlans[k][Sem.Plan.Id])
                            {
                                // The value passed as the target plan is the plan's GroupId, which
                                // equals its Id under the check above.
                                if (!Copy(aSourceIDs[i], 0, (long)(targetPlans[k][Sem.Plan.GroupId]), aSourceAcc, aTargetAcc, _progress))
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

    }
}
