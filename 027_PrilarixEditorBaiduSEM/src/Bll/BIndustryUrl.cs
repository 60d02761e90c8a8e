/*
 * Keeps a per-account local working copy of Baidu industry URL records and applies edits,
 * deletions, restores, copies and moves to it. Each public or internal method resolves the
 * account's table index, reads rows from IndustryUrlEditor (often joined with IndustryUrlList for
 * group and plan ids), then writes editor rows, list rows and BTag change tags together. A row's
 * tag decides the write path: locally added rows are physically removed, rows with no pending
 * change get an Update or Delete tag, and already-tagged rows have their tag updated. Batch
 * methods split ids into chunks processed by Parallel.ForEach, honour a shared Progress for
 * counting and cancel, and then call UpdateTagRepeat on the touched groups. Validation results are
 * kept as a JSON list of LocalStatusModel in the LocalStatus column, merged by CommonValid or
 * ValidCommon.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using WebSite = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Holds no instance state; every member is static, and the column lists below are shared
    /// read-only across the parallel loops.
    /// </summary>
    public class BIndustryUrl
    {
        #region 参数

        /// <summary>
        /// Has no entries, so any lookup by display name in this dictionary finds nothing.
        /// </summary>
        public static readonly Dictionary<string, Column> DisplaySelfColumn = new Dictionary<string, Column>()
        {

        };

        /// <summary>
        /// Maps grid display names to SQL columns drawn from the editor, account, plan, group and
        /// keyword report statistics tables, so a query using all of them needs joins to each of
        /// those tables.
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
                     {DisplayName.重复词,Sem.IndustryUrlEditor.RepeatTag},
                    {DisplayName.验证,Sem.IndustryUrlEditor.LocalStatus},    {DisplayName.标记,Sem.IndustryUrlEditor.Tag},
                     {DisplayName.账户ID,Sem.Account.AccountId},
                     {DisplayName.账户名称,Sem.Account.AccountName},
                    {DisplayName.计划ID,Sem.PlanEditor.PlanId},
                    {DisplayName.计划名称,Sem.PlanEditor.PlanName},
                    {DisplayName.单元ID,Sem.GroupEditor.GroupId},
                    {DisplayName.单元名称,Sem.GroupEditor.GroupName},
                    {DisplayName.暂停,Sem.IndustryUrlEditor.Pause},
                    {DisplayName.物料状态,Sem.IndustryUrlEditor.Status},
                    {DisplayName.URLID,Sem.IndustryUrlEditor.UrlInfoId},
                    {DisplayName.URL价格,Sem.IndustryUrlEditor.UrlPrice},
                    {DisplayName.网址,Sem.IndustryUrlEditor.Url},
                    {DisplayName.行业浏览页,Sem.IndustryUrlEditor.IndustryTarGetUrl},
                    {DisplayName.移动页,Sem.IndustryUrlEditor.MobileTarGetUrl},
                    {DisplayName.展现,Sem.KeywordReportConvertStatis.Display},
                    {DisplayName.点击,Sem.KeywordReportConvertStatis.Click},
                    {DisplayName.花费,Sem.KeywordReportConvertStatis.Cost},
                    {DisplayName.点击率,Sem.KeywordReportConvertStatis.CTR},
                    {DisplayName.平均点击价格,Sem.KeywordReportConvertStatis.CPC},
                    {DisplayName.转化KeyCount,Sem.KeywordReportConvertStatis.Conv},
                    {DisplayName.转化消耗,Sem.KeywordReportConvertStatis.ConvCost},
                    {DisplayName.电话号码,Sem.KeywordReportConvertStatis.Dialogue},
                    {DisplayName.电话号码消耗,Sem.KeywordReportConvertStatis.DialogueCost},
                    {DisplayName.询盘KeyCount,Sem.KeywordReportConvertStatis.Guest},
                    {DisplayName.询盘消耗,Sem.KeywordReportConvertStatis.GuestCost},
                    {DisplayName.弹窗KeyCount,Sem.KeywordReportConvertStatis.Fleave},
                    {DisplayName.弹窗消耗,Sem.KeywordReportConvertStatis.FleaveCost},
                    {DisplayName.转化率,Sem.KeywordReportConvertStatis.ITR},
                     {DisplayName.询盘率,Sem.KeywordReportConvertStatis.WSR},
                     {DisplayName.弹窗率,Sem.KeywordReportConvertStatis.CAR}
        };

        /// <summary>
        /// Editor columns read whenever an industry URL row is duplicated (delete-and-readd, group
        /// moves, paste, account copies) and then passed to the insert helpers; the tag-writing
        /// code in those paths also reads Tag, LocalStatus and RepeatTag from here.
        /// </summary>
        private static List<SqlColumn> KeyEditColumn = new List<SqlColumn>()
        {

            Sem.IndustryUrlEditor.Url,
            Sem.IndustryUrlEditor.UrlInfoId,
            Sem.IndustryUrlEditor.UrlPrice,

            Sem.IndustryUrlEditor.IndustryTarGetUrl,
            Sem.IndustryUrlEditor.MobileTarGetUrl,

            Sem.IndustryUrlEditor.Status,
            Sem.IndustryUrlEditor.Pause,
            Sem.IndustryUrlEditor.RepeatTag,
            Sem.IndustryUrlEditor.LocalStatus,
            Sem.IndustryUrlEditor.Repeat,
            Sem.IndustryUrlEditor.Tag,
        };

        /// <summary>
        /// Column set behind GetSelectCommand, used by UpdataEditor, Addper and Deleteper; it
        /// carries the list table's group and plan ids because those methods write tags that need
        /// them.
        /// </summary>
        private static List<SqlColumn> ValidColumn = new List<SqlColumn>()
        {
              Sem.IndustryUrlEditor.Url,
            Sem.IndustryUrlEditor.UrlInfoId,
            Sem.IndustryUrlEditor.UrlPrice,

            Sem.IndustryUrlEditor.IndustryTarGetUrl,
            Sem.IndustryUrlEditor.MobileTarGetUrl,

            Sem.IndustryUrlEditor.Status,
            Sem.IndustryUrlEditor.Pause,
            Sem.IndustryUrlEditor.RepeatTag,
            Sem.IndustryUrlEditor.LocalStatus,
            Sem.IndustryUrlEditor.Repeat,
            Sem.IndustryUrlList.GroupId,
            Sem.IndustryUrlList.PlanId,

            Sem.IndustryUrlEditor.Tag,
        };
        /// <summary>
        /// Columns of the IndustryUrl table, not the editor table, read through a left join from
        /// IndustryUrlList during restores; these rows are what BIndustryUrlEditor.Restore writes
        /// back.
        /// </summary>
        private static List<SqlColumn> UploadColumn = new List<SqlColumn>()
        {
             Sem.IndustryUrl.Url,
            Sem.IndustryUrl.UrlPrice,

            Sem.IndustryUrl.IndustryTarGetUrl,
            Sem.IndustryUrl.MobileTargetUrl,

            Sem.IndustryUrl.Pause,
            Sem.IndustryUrl.Repeat,
            Sem.IndustryUrl.Status
        };

        /// <summary>
        /// Group and plan ids from the list table, appended to editor column sets when a method
        /// must know where a row sits to write tags or refresh repeat flags.
        /// </summary>
        private static List<SqlColumn> pPlanGroupStatus = new List<SqlColumn>()
        {
            Sem.IndustryUrlList.GroupId,
            Sem.IndustryUrlList.PlanId
        };

        /// <summary>
        /// Fixes the column order of Copy's tab-separated output, which comes after the account
        /// name on each line.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            Sem.GroupList.GroupId,
            Sem.GroupEditor.GroupName,

            Sem.IndustryUrlList.UrlInfoId,

            Sem.IndustryUrlEditor.Url,
            Sem.IndustryUrlEditor.Pause,
            Sem.IndustryUrlEditor.UrlPrice,

            Sem.IndustryUrlEditor.IndustryTarGetUrl,
            Sem.IndustryUrlEditor.MobileTarGetUrl

        };

        /// <summary>
        /// Base column set for UrlEdit (through GetColumnList) and EditPrice; it carries the tag,
        /// status, repeat and id values the tag-writing steps read back from each row.
        /// </summary>
        private static List<SqlColumn> DeleteIndustryColumn = new List<SqlColumn>()
        {
            Sem.IndustryUrlEditor.Tag,
            Sem.IndustryUrlEditor.Url,
            Sem.IndustryUrlList.PlanId,
            Sem.IndustryUrlList.GroupId,
            Sem.IndustryUrlEditor.LocalStatus,
            Sem.IndustryUrlEditor.RepeatTag,
            Sem.IndustryUrlEditor.IndustryTarGetUrl,
            Sem.IndustryUrlEditor.MobileTarGetUrl,
            Sem.IndustryUrlEditor.UrlPrice,
            Sem.IndustryUrlEditor.UrlInfoId
        };

        /// <summary>
        /// These strings are used as lock objects around the read-increment-write of a shared
        /// Progress value; UpdataEditor and UrlEdit both lock on Lock300.
        /// </summary>
        private static string Lock100 = "BIndustryUrl.Lock100";
        private static string Lock200 = "删除重建行业网址错误。";
        private static string Lock300 = "BIndustryUrl.Lock300";
        private static string Lock400 = "BIndustryUrl.Lock400";
        #endregion 参数



        /// <summary>
        /// Undoes pending local changes for the given URL ids and returns how many rows count as
        /// restored, including rows that had nothing to undo.
        /// </summary>
        public static int RestoreIndustryUrl(long acc, List<long> list)
        {
            // All queries in this method go to the tables selected for this account.
            var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);
            // Ids are split into chunks sized by AppConfig.TaskCount, and each chunk runs as one
            // parallel body.
            var GoalList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

            // Updated only through Interlocked because several chunk bodies run at once.
            int _SuccessCount = 0;

            // Collects the group of every changed row so repeat flags can be refreshed once after
            // all chunks; duplicates are allowed and passed on as they are.
            var _ParentIds = new ConcurrentBag<long>();

            Parallel.ForEach(GoalList, (ids) =>
            {
                // The join gives each editor row its list group id along with its id and tag.
                var cmd = BIndustryUrlEditor.GetJoinCommand(new List<SqlColumn>() { Sem.IndustryUrlList.GroupId, Sem.IndustryUrlEditor.UrlInfoId, Sem.IndustryUrlEditor.Tag });
                // The id filter is added only when the input list has entries.
                if (list != null && list.Count > 0)
                {
                    cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == ids.ToArray();
                }
                cmd.GetSqlText(_Index);
                var reader = cmd.ExecuteDataReader(_Index);
                // This select reads the stored values from the IndustryUrl table; it is built once
                // per chunk and given a new WHERE clause for each row, and being local to the
                // lambda keeps threads from sharing it.
                var selectCmd = Sem.IndustryUrlList.Select(UploadColumn.ToArray());
                selectCmd.LeftJoin(Sem.IndustryUrl, new ColumnPair[] { new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrl.UrlInfoId) });
                foreach (var item in reader.Read())
                {
                    // Rows with no pending change have nothing to undo, so they count as restored
                    // and keep their group out of the refresh.
                    if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.NoTreated)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }

                    // The group is recorded before branching, so both removed and restored rows
                    // trigger a repeat refresh.
                    _ParentIds.Add((long)item[Sem.IndustryUrlList.GroupId]);

                    // A row tagged Add has no stored counterpart, so undoing it means deleting its
                    // editor and list rows outright.
                    if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.Add)
                    {
                        BIndustryUrlEditor.Delete(_Index, new List<long>() { (long)item[Sem.IndustryUrlEditor.UrlInfoId] });
                        BIndustryUrlList.Delete(_Index, new List<long>() { (long)item[Sem.IndustryUrlList.UrlInfoId] });
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        // Other tagged rows are reset from the IndustryUrl table, matched by the
                        // same id.
                        selectCmd.WhereBuilder = Sem.IndustryUrl.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId];
                        selectCmd.GetSqlText(_Index);
                        var web = selectCmd.ExecuteDataReader(_Index);
                        // With no reader the row is skipped, so its tag is left in place.
                        if (web == null)
                        {
                            continue;
                        }
                        // Only a Restore that affects at least one row is counted.
                        if (BIndustryUrlEditor.Restore(_Index, web, (long)item[Sem.IndustryUrlEditor.UrlInfoId]) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }

                    // The tag is removed for both deleted and restored rows, whether or not
                    // Restore reported a change.
                    BTag.DeleteTag(_Index, new List<long>() { (long)item[Sem.IndustryUrlEditor.UrlInfoId] }, ELocalMateriayType.IndustryUrl);
                }
            });

            // Runs after Parallel.ForEach returns, so every chunk's groups are present in the bag.
            BIndustryUrlEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());

            return _SuccessCount;
        }

        /// <summary>
        /// Returns the first editor row whose UrlInfoId equals the given id, or null when the
        /// reader is null or yields no rows.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aKeywordId)
        {
            var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aAccId);
            var _Cmd = Sem.IndustryUrlEditor.Select();
            _Cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == aKeywordId;
            var _DataReader = _Cmd.ExecuteDataReader(_Index).Read();
            if (_DataReader == null)
                return null;
            var _Items = _DataReader.ToList();
            if (_Items.Count == 0)
                return null;
            return _Items[0];
        }

        /// <summary>
        /// Deletes the given URL ids from the local copy and returns how many rows count as
        /// deleted; on cancel before the end it returns 0, and on an outer exception it returns the
        /// count reached so far.
        /// </summary>
        public static int DeleteIndustryUrl(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _Count;

                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);

                // Tag, id, status and repeat tag, plus the group and plan ids, are the values each
                // deletion path and the tag parameters need.
                var _NeedColumn = new List<SqlColumn> { Sem.IndustryUrlEditor.Tag, Sem.IndustryUrlEditor.UrlInfoId, Sem.IndustryUrlEditor.LocalStatus, Sem.IndustryUrlEditor.RepeatTag };
                _NeedColumn.AddRange(pPlanGroupStatus);

                var GoalList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _GroupIds = new ConcurrentBag<long>();
                Parallel.ForEach(GoalList, (ids) =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The join select supplies list group ids alongside the editor values.
                        var cmd = BIndustryUrlEditor.GetJoinSelectCommand(_NeedColumn);
                        cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == ids.ToArray();
                        // Per chunk, _Delete holds ids to remove physically, _ToDelete holds ids
                        // to mark as deleted, and _UList holds the Delete tag parameters for the
                        // marked ids.
                        var _Delete = new List<long>();
                        var _ToDelete = new List<long>();
                        var _UList = new List<Parameters>();
                        cmd.GetSqlText(_Index);
                        foreach (var item in cmd.ExecuteDataReader(_Index).Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                    return;
                                // Reading, incrementing and writing Progress.Value happens under
                                // one lock so concurrent chunks do not overwrite each other's
                                // steps.
                                lock (Lock100)
                                {
                                    var iv = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref iv);
                                    aProgress.SetValue(iv);
                                }
                            }
                            // Every row's group is collected, including rows already pending
                            // deletion.
                            _GroupIds.Add((long)item[Sem.IndustryUrlList.GroupId]);
                            // The tag is read as text and parsed; anything that does not parse
                            // becomes 0 before the cast.
                            var _Tag = (ETagType)MyConvert.ToInt((string)item[Sem.IndustryUrlEditor.Tag], 0);
                            // A row already tagged Delete counts as deleted without any write.
                            if (_Tag == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                                continue;
                            }
                            else if (_Tag == ETagType.Add)
                            {
                                // A row tagged Add exists only locally, so it joins the physical
                                // delete list.
                                _Delete.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                                continue;
                            }
                            // Any other row is kept but marked, and a Delete tag parameter is
                            // built from its current values.
                            _ToDelete.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                            _UList.Add(BIndustryUrlEditor.GetEditorTagParameter(item, ETagType.Delete));
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Physical removal runs for the editor rows, then the list rows, then
                        // their tags; the count comes from the editor delete.
                        if (_Delete != null && _Delete.Count > 0)
                        {
                            var _Value = BIndustryUrlEditor.Delete(_Index, _Delete);

                            lock (Lock100)
                            {
                                _Count += _Value;
                            }
                            BIndustryUrlList.Delete(_Index, _Delete);
                            BTag.DeleteTag(_Index, _Delete, ELocalMateriayType.IndustryUrl);
                        }
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Marked rows are flagged in the editor table and then receive Delete tags
                        // in one batch insert.
                        if (_ToDelete != null && _ToDelete.Count > 0)
                        {
                            var _Value = BIndustryUrlEditor.UpdateToDelete(_Index, _ToDelete);
                            lock (Lock100)
                            {
                                _Count += _Value;
                            }
                            // An error is logged when fewer rows were flagged than requested, but
                            // the tags are still inserted for the whole list.
                            if (_ToDelete != null && _Value < _ToDelete.Count)
                            {
                                MyLog.Log.Error("删除行业网址错误。");
                            }
                            BTag.InsertTag(_Index, _UList.ToArray());
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in one chunk is logged and ends only that chunk; other
                        // chunks keep running and their counts stand.
                        MyLog.Log.Error("删除行业网址错误。", ex);
                    }
                });
                // After a cancel the method reports 0 and skips the repeat refresh, even though
                // some chunks may already have written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                BIndustryUrlEditor.UpdateTagRepeat(_Index, _GroupIds.ToList());

                return _Count;
            }
            catch(Exception ex)
            {
                MyLog.Log.Error("删除行业网址错误。", ex);
                return _Count;
            }
        }

        /// <summary>
        /// Replaces each given URL with a fresh copy under a new id in the same group and plan,
        /// then deletes the originals; returns the number of copies whose editor insert affected
        /// rows.
        /// </summary>
        public static int DeleteReAddIndustryUrl(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _SuccessCount = 0;

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                DBIndex _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Editable columns plus group and plan ids give the insert helpers and the tag
                    // everything needed to rebuild the row.
                    var _EditColumn = new List<SqlColumn>();
                    _EditColumn.AddRange(KeyEditColumn);
                    _EditColumn.AddRange(pPlanGroupStatus);

                    var cmd = BIndustryUrlEditor.GetJoinCommand(_EditColumn);
                    if (list != null && list.Count > 0)
                    {
                        cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == ids.ToArray();
                    }

                    cmd.GetSqlText(_Index);

                    var reader = cmd.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            lock (Lock200)
                            {
                                var iv = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref iv);
                                aProgress.SetValue(iv);
                            }
                        }

                        // Each copy draws a new id from AddMaterialID for this account.
                        var NewUrlInfoId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                        // The copy is written with the original's values under the new id.
                        int Count = Sem.IndustryUrlEditor.Insert(BIndustryUrlEditor.GetInsertParameter(item, NewUrlInfoId)).ExecuteNonQuery(_Index);
                        if (Count > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // The copy gets an Add tag in the original's group and plan, carrying over
                        // its local status and repeat tag; the tag is written even when the editor
                        // insert affected no rows.
                        BTag.InsertTag(_Index, NewUrlInfoId, (long)item[Sem.IndustryUrlList.GroupId], (long)item[Sem.IndustryUrlList.PlanId], ETagType.Add, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                            (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                        if (Count <= 0)
                        {
                            MyLog.Log.Error("标签插入行业网址错误。");
                        }

                        // The list row links the new id to the original's group and plan.
                        BIndustryUrlList.Insert(_Index, item, NewUrlInfoId);

                    }
                    // SetUUID runs once per chunk after all of that chunk's new ids have been
                    // drawn.
                    AddMaterialID.SetUUID(acc);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Originals are deleted only after their copies exist; DeleteIndustryUrl is
                    // called without the Progress, so this step is not cancellable and does not
                    // move the progress value.
                    DeleteIndustryUrl(acc, ids);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("删除重建行业网址错误。", ex);
                return _SuccessCount;
            }

        }


        /// <summary>
        /// Moves every URL of one group into another group by copying each row under a new id with
        /// an Add tag and then deleting the originals.
        /// </summary>
        internal static void MoveToGroup(Int64 Acc, Int64 caopyGroupId, Int64 PasteGroupId, Int64 PlanId)
        {
            DBIndex dBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, Acc);
            // Ids come from the list table, so only URLs linked to the source group are moved.
            var cmd = Sem.IndustryUrlList.Select(new SqlColumn[] { Sem.IndustryUrlList.UrlInfoId });
            cmd.WhereBuilder = Sem.IndustryUrlList.GroupId == caopyGroupId;
            var reader = cmd.ExecuteDataReader(dBIndex);
            List<Int64> deleteUrlInfoId = new List<Int64>();
            foreach (var item in reader.Read())
            {
                deleteUrlInfoId.Add((Int64)item[Sem.IndustryUrlList.UrlInfoId]);
            }
            // Editor values of those ids are read for copying.
            var cmd1 = Sem.IndustryUrlEditor.Select(KeyEditColumn.ToArray());
            cmd1.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == deleteUrlInfoId.ToArray();
            var readerCopy = cmd1.ExecuteDataReader(dBIndex);
            foreach (var item in readerCopy.Read())
            {
                var NewUrlInfoId = AddMaterialID.GetAddID(Acc, ELocalMateriayType.Keyword);
                // Insert failures are logged and the loop continues, so a failed row can still
                // receive a tag and list row.
                int Count = BIndustryUrlEditor.Insert(dBIndex, item, NewUrlInfoId);
                if (Count <= 0)
                {
                    MyLog.Log.Error($"还原网址{item[Sem.IndustryUrlEditor.Url]} 错误。");
                }
                // The Add tag places the copy in the paste group and the given plan, keeping the
                // original's local status and repeat tag.
                BTag.InsertTag(dBIndex, NewUrlInfoId, PasteGroupId, PlanId, ETagType.Add, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                    (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                if (Count <= 0)
                {
                    MyLog.Log.Error($"标签插入行业网址错误。");
                }
                if (BIndustryUrlList.Insert(dBIndex, NewUrlInfoId, PasteGroupId, PlanId) <= 0)
                {
                    MyLog.Log.Error($"还原网址{item[Sem.IndustryUrlEditor.Url]} 错误。");
                }
            }
            // The original ids are deleted after all copies are written, through the same path as
            // a user delete.
            DeleteIndustryUrl(Acc, deleteUrlInfoId);
        }
        /// <summary>
        /// Does the same move as MoveToGroup but checks the Progress for cancel, calls SetUUID
        /// after drawing ids, and logs instead of throwing; a cancel during copying leaves the
        /// copies already made and skips deleting the originals.
        /// </summary>
        internal static void MoveToGroupWithProgress(Int64 Acc, Int64 caopyGroupId, Int64 PasteGroupId, Int64 PlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex dBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, Acc);
                var cmd = Sem.IndustryUrlList.Select(new SqlColumn[] { Sem.IndustryUrlList.UrlInfoId });
                cmd.WhereBuilder = Sem.IndustryUrlList.GroupId == caopyGroupId;
                var reader = cmd.ExecuteDataReader(dBIndex);
                List<Int64> deleteUrlInfoId = new List<Int64>();
                foreach (var item in reader.Read())
                {
                    deleteUrlInfoId.Add((Int64)item[Sem.IndustryUrlList.UrlInfoId]);
                }
                var cmd1 = Sem.IndustryUrlEditor.Select(KeyEditColumn.ToArray());
                cmd1.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == deleteUrlInfoId.ToArray();

                cmd1.GetSqlText(dBIndex);
                var readerCopy = cmd1.ExecuteDataReader(dBIndex);
                foreach (var item in readerCopy.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var NewUrlInfoId = AddMaterialID.GetAddID(Acc, ELocalMateriayType.Keyword);
                    int Count = BIndustryUrlEditor.Insert(dBIndex, item, NewUrlInfoId);
                    if (Count <= 0)
                    {
                        MyLog.Log.Error($"还原网址{item[Sem.IndustryUrlEditor.Url]} 错误。");
                    }
                    BTag.InsertTag(dBIndex, NewUrlInfoId, PasteGroupId, PlanId, ETagType.Add, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                        (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                    if (Count <= 0)
                    {
                        MyLog.Log.Error($"标签插入行业网址错误。");
                    }
                    if (BIndustryUrlList.Insert(dBIndex, NewUrlInfoId, PasteGroupId, PlanId) <= 0)
                    {
                        MyLog.Log.Error($"还原网址{item[Sem.KeywordEditor.Keyword]} 错误。");
                    }
                }
                AddMaterialID.SetUUID(Acc);
                // A cancel after copying leaves both copies and originals in place.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DeleteIndustryUrl(Acc, deleteUrlInfoId);
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业URL错误。", ex);
            }
        }

        /// <summary>
        /// Builds clipboard text for the given URL ids: one line per row, starting with the account
        /// name and followed by the mCopyColumn values, all separated by tabs.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list)
        {
            try
            {
                StringBuilder _Value = new StringBuilder();
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);

                var cmd = Sem.IndustryUrlEditor.Select(mCopyColumn.ToArray());
                cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == list.ToArray();
                var reader = cmd.ExecuteDataReader(_Index);

                // The account name is matched by parsing each account's Aid; when no account
                // matches, the name is null and StringBuilder appends nothing, so the line starts
                // with a tab.
                var accname = AppConfig.AccountList.Find((a) => Prilarix.Common.MyConvert.ToLong(a.Aid, 0) == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    // The line break goes before each row, so the text starts with a line break
                    // and has no header line.
                    _Value.AppendLine();
                    _Value.Append(accname); _Value.Append("\t");
                    foreach (var dc in mCopyColumn)
                    {
                        // Every value is followed by a tab, so each line ends with a trailing tab.
                        _Value.Append(GetCopyValue(dc, item));
                        _Value.Append("\t");
                    }

                }
                return _Value;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业网址错误", ex);
                // On any exception the caller receives null rather than partial text.
                return null;
            }
        }

        /// <summary>
        /// Formats one cell for Copy by switching on the lower-cased column name; the pause value
        /// is turned into its description text, and any other value uses ToString.
        /// </summary>
        static string GetCopyValue(SqlColumn dColumn, DataReaderItem item)
        {
            switch (dColumn.Name.ToLower())
            {
                case "pause":
                    {
                        return QuaveNor.CommonTypeManager.GetPauseDesc(item[dColumn.Name]);
                    }
                case "unitprice":
                    return MyConvert.ToDouble((string)item[dColumn.Name], 0).ToString("F2");
                default:
                    break;
            }
            return item[dColumn.Name].ToString();
        }


        /// <summary>
        /// Sends a paste to one of the two paste routines according to editType; any other edit
        /// type does nothing.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CutPaste(aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut:
                    CopyPaste(aTargetAcc, targetPlans, sourceDic);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the given source URLs into every target group listed under each target plan and
        /// validates them against the target account; source rows are not changed.
        /// </summary>
        static void CutPaste(long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                foreach (var sacc in sourceDic.Keys)
                {
                    // Each source account is read through its own table index.
                    var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, sacc);
                    var cmd = Sem.IndustryUrlEditor
                        .Select(KeyEditColumn.ToArray());
                    cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == sourceDic[sacc].ToArray();
                    var reader = cmd.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        string validColumn = (string)item[Sem.IndustryUrlEditor.LocalStatus];
                        // The row is validated against the target account; a null result leaves
                        // the stored status unchanged.
                        List<ValidResult> vr = IndustryUrlValid.ValidModel(item, aTargetAcc);
                        if (vr != null)
                        {

                            foreach (var r in vr)
                            {
                                // validColumn starts from the row's own stored status and is
                                // carried over from the previous result. Validation entries
                                // therefore build up across the results of one row.
                                List<LocalStatusModel> vm = MyJson.Deserialize<List<LocalStatusModel>>(validColumn);
                                validColumn = CommonValid(r, vm, r.ColumnName);
                            }
                        }
                        // The row is copied with the merged status into every target group.
                        CutAddTo(aTargetAcc, item, targetPlans, validColumn);
                    }
                }
                // Repeat flags are refreshed in the target account once all source rows have been
                // written.
                var value = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aTargetAcc);

                foreach (var plan in targetPlans.Keys)
                {
                    BIndustryUrlEditor.UpdateTagRepeat(value, targetPlans[plan]);
                }
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业网址结构修正错误。", ex);
            }
        }

        /// <summary>
        /// Writes one copy of item into each group under each target plan, each with a new id, a
        /// list row and an Add tag that carries validColumn. For example, with targetPlans {10: [1,
        /// 2], 11: [3]} one source row becomes three copies.
        /// </summary>
        static void CutAddTo(long aTargetAcc, DataReaderItem item,
            Dictionary<long, List<long>> targetPlans, string validColumn)
        {
            try
            {
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aTargetAcc);
                foreach (var plan in targetPlans.Keys)
                {
                    // Plans with a null or empty group list are skipped.
                    if (targetPlans[plan] == null || targetPlans[plan].Count == 0)
                    {
                        continue;
                    }
                    foreach (var group in targetPlans[plan])
                    {
                        // A new id is drawn for every copy, so no two targets share an id.
                        var URLID = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Keyword);
                        BIndustryUrlEditor.Insert(_Index, item, URLID, validColumn);
                        BIndustryUrlList.Insert(_Index, URLID, group, plan);
                        BTag.InsertTag(_Index, URLID, group, plan, ETagType.Add, ELocalMateriayType.IndustryUrl, validColumn,
                          (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining copies of this row only; copies already written
                // stay.
                MyLog.Log.Error("复制行业网址管理结构修正添加错误。", ex);
            }
        }

        /// <summary>
        /// Copies the source URLs into the target groups and removes them from their source
        /// accounts, with deletions batched per source account after its rows are copied.
        /// </summary>
        static void CopyPaste(long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                // _Index is the target account's tables; SourceIndex below is each source
                // account's.
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aTargetAcc);
                var joinColumn = new List<SqlColumn>();
                joinColumn.AddRange(KeyEditColumn);
                joinColumn.AddRange(pPlanGroupStatus);

                foreach (var sacc in sourceDic.Keys)
                {
                    var SourceIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, sacc);

                    // The join adds group and plan ids so source groups can be refreshed and tags
                    // built.
                    var cmd = BIndustryUrlEditor.GetJoinCommand(joinColumn);
                    cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == sourceDic[sacc].ToArray();

                    var reader = cmd.ExecuteDataReader(SourceIndex);

                    // deleteEditor collects rows to remove outright, deleteTaging and updateEditor
                    // collect rows to mark deleted with their tag parameters, and deleteList
                    // collects source groups for the refresh.
                    var deleteEditor = new List<long>();
                    var deleteTaging = new List<long>();
                    var updateEditor = new List<Parameters>();
                    var deleteList = new List<long>();
                    string validColumn = string.Empty;

                    foreach (var item in reader.Read())
                    {
                        List<ValidResult> vr = IndustryUrlValid.ValidModel(item, aTargetAcc);
                        if (vr != null)
                        {
                            foreach (var r in vr)
                            {

                                // Each validation result starts from the row's stored status, so
                                // validColumn holds the merge made for the last result.
                                List<LocalStatusModel> vm = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.IndustryUrlEditor.LocalStatus]);
                                validColumn = CommonValid(r, vm, r.ColumnName);
                            }
                        }
                        // The source group of every row is recorded for the repeat refresh at the
                        // end.
                        deleteList.Add((long)item[Sem.IndustryUrlList.GroupId]);
                        // A row whose tag is 1 is queued for physical removal; any other row is
                        // queued to be marked deleted with a Delete tag.
                        if (1 == (int)item[Sem.IndustryUrlEditor.Tag])
                        {
                            deleteEditor.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                        }
                        else
                        {
                            deleteTaging.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                            updateEditor.Add(BIndustryUrlEditor.GetTagParameter(item, ETagType.Delete));
                        }
                        // The copy into the target is written before any change to the source,
                        // because the source changes are applied only after the loop.
                        CutAddTo(aTargetAcc, item, targetPlans, validColumn);
                    }
                    // Marked rows are flagged and then given their Delete tags in one batch.
                    if (deleteTaging.Count > 0)
                    {
                        BIndustryUrlEditor.UpdateToDelete(SourceIndex, deleteTaging);
                        BTag.InsertTag(SourceIndex, updateEditor);
                    }
                    if (deleteEditor.Count > 0)
                    {
                        BIndustryUrlEditor.Delete(SourceIndex, deleteEditor);
                        BTag.DeleteTag(SourceIndex, deleteEditor, ELocalMateriayType.IndustryUrl);
                    }
                    // Source groups are refreshed once per source account, after its deletions.
                    BIndustryUrlEditor.UpdateTagRepeat(SourceIndex, deleteList);
                }
                // Target groups are refreshed once after every source account has been handled.
                foreach (var plan in targetPlans.Keys)
                {
                    BIndustryUrlEditor.UpdateTagRepeat(_Index, targetPlans[plan]);
                }
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业网址结构修正错误。", ex);
            }
        }


        /// <summary>
        /// Copies every URL of one group into a group of another account, each under a new id drawn
        /// for that account, with a list row and an Add tag; the source account is not changed.
        /// </summary>
        internal static void CopyGroupToAccount(Int64 Acc, Int64 caopyGroupId, Int64 toAccid, Int64 PlanId, Int64 PasteGroupId)
        {
            try
            {
                DBIndex dBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, Acc);
                DBIndex oDBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, toAccid);
                // The list table is joined to the editor table so the group filter selects the
                // editor values to copy.
                var cmd = Sem.IndustryUrlList.Select(KeyEditColumn.ToArray());
                cmd.InnerJoin(Sem.IndustryUrlEditor, new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrlEditor.UrlInfoId));
                cmd.WhereBuilder = Sem.IndustryUrlList.GroupId == caopyGroupId;
                var reader = cmd.ExecuteDataReader(dBIndex);
                foreach (var item in reader.Read())
                {
                    long newid = AddMaterialID.GetAddID(toAccid, ELocalMateriayType.Keyword);
                    BIndustryUrlEditor.Insert(oDBIndex, item, newid);
                    BIndustryUrlList.Insert(oDBIndex, newid, PasteGroupId, PlanId);
                    BTag.InsertTag(oDBIndex, newid, PasteGroupId, PlanId, ETagType.Add, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                        (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                }
                // Only the paste group is refreshed, since the source is untouched.
                BIndustryUrlEditor.UpdateTagRepeat(oDBIndex, PasteGroupId);

            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业网址管理错误。", ex);
            }
        }

        /// <summary>
        /// Moves every URL of one group into a group of another account: the copies are inserted in
        /// bulk into the target, then the source rows are removed or marked deleted.
        /// </summary>
        internal static void MoveGroupToAccount(Int64 Acc, Int64 PlanId, Int64 caopyGroupId, Int64 tAcc, Int64 PasteGroupId, Int64 toPlanid)
        {
            try
            {
                DBIndex dBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, Acc);
                DBIndex oDBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, tAcc);
                var cmd = Sem.IndustryUrlList.Select(KeyEditColumn.ToArray());
                cmd.InnerJoin(Sem.IndustryUrlEditor, new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrlEditor.UrlInfoId));
                cmd.WhereBuilder = Sem.IndustryUrlList.GroupId == caopyGroupId;
                var reader = cmd.ExecuteDataReader(dBIndex);
                // The first three lists build the target's editor, list and tag inserts; _OTPara
                // holds the Delete tags for the source rows that are kept but marked.
                List<Parameters> _URLPara = new List<Parameters>();
                List<Parameters> _ISPara = new List<Parameters>();
                List<Parameters> _TPara = new List<Parameters>();
                List<Parameters> _OTPara = new List<Parameters>();
                List<long> ReferenceIds = new List<long>();
                List<long> _ToDelete = new List<long>();
                foreach (var item in reader.Read())
                {
                    // A target id is drawn for every row, including rows that will be removed from
                    // the source.
                    var newid = AddMaterialID.GetAddID(tAcc, ELocalMateriayType.Keyword);
                    // A row tagged Add exists only locally in the source, so it is removed
                    // outright there.
                    if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.Add)
                    {
                        _ToDelete.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                    }
                    else
                    {
                        // Any other source row is marked deleted, and its Delete tag keeps the
                        // source group and plan.
                        ReferenceIds.Add((long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                        _OTPara.Add(BTag.GetParameter((long)item[Sem.IndustryUrlEditor.UrlInfoId], caopyGroupId, PlanId, ETagType.Delete, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                            (string)item[Sem.IndustryUrlEditor.RepeatTag]));
                    }
                    _URLPara.Add(BIndustryUrlEditor.GetInsertParameter(item, newid));
                    _ISPara.Add(BIndustryUrlList.GetInsertPara(newid, PasteGroupId, toPlanid));
                    _TPara.Add(BTag.GetParameter(newid, PasteGroupId, toPlanid,
                        ETagType.Add, ELocalMateriayType.IndustryUrl, (string)item[Sem.IndustryUrlEditor.LocalStatus],
                        (string)item[Sem.IndustryUrlEditor.RepeatTag]));
                }
                // The three bulk inserts run before any change to the source; if one throws, the
                // catch skips the source changes.
                Sem.IndustryUrlEditor.Insert(_URLPara.ToArray()).ExecuteNonQuery(oDBIndex);
                Sem.IndustryUrlList.Insert(_ISPara.ToArray()).ExecuteNonQuery(oDBIndex);
                Sem.Tag.Insert(_TPara.ToArray()).ExecuteNonQuery(oDBIndex);
                if (ReferenceIds.Count > 0)
                {
                    BIndustryUrlEditor.UpdateToDelete(dBIndex, ReferenceIds);
                    BTag.InsertTag(dBIndex, _OTPara);
                }
                if (_ToDelete.Count > 0)
                {
                    BIndustryUrlEditor.Delete(dBIndex, _ToDelete);
                    BTag.DeleteTag(dBIndex, _ToDelete, ELocalMateriayType.IndustryUrl);

                }
                // Both groups are refreshed because each gained or lost rows.
                BIndustryUrlEditor.UpdateTagRepeat(dBIndex, caopyGroupId);
                BIndustryUrlEditor.UpdateTagRepeat(oDBIndex, PasteGroupId);
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("复制行业网址管理错误。", ex);
            }
        }

        /// <summary>
        /// Sets one column to one value for the given URL ids and returns how many rows count as
        /// done, including rows skipped because nothing would change; returns 0 on cancel or
        /// exception.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue,
            Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // Validation runs once, because every row receives the same value.
                var _Valid = IndustryUrlValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, accId);
                var list = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;
                var _ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(list, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // GetSelectCommand filters by this chunk's ids and returns tag, status and
                    // group/plan columns.
                    var cmd = GetSelectCommand(ids);
                    cmd.GetSqlText(_Index);
                    var reader = cmd.ExecuteDataReader(_Index);
                    // One update command per chunk is reused, with new parameters and WHERE clause
                    // set for each row.
                    var editcmd = Sem.IndustryUrlEditor.Update();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            lock (Lock300)
                            {
                                var iv = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref iv);
                                aProgress.SetValue(iv);
                            }
                        }
                        // _Indexv is the row's current value in the edited column.
                        var _Indexv = item[aColumn].Value;
                        var _Valuev = aValue;
                        // The unchanged-value shortcut applies only when both the current and the
                        // new value are non-null.
                        if (_Indexv != null && aValue != null)
                        {
                            if (Sem.IndustryUrlEditor.UrlInfoId.Name.Equals(aColumn.Name)
                                || Sem.IndustryUrlEditor.Status.Name.Equals(aColumn.Name)
                                || Sem.IndustryUrlEditor.Url.Name.Equals(aColumn.Name))
                            {
                                // Id, status and URL are compared as text.
                                if (_Indexv.ToString().Equals(_Valuev.ToString()))
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (Sem.IndustryUrlEditor.UrlPrice.Name.Equals(aColumn.Name))
                            {
                                // Price is compared numerically, so a stored 1.50 and a new "1.5"
                                // count as equal and the row is counted without a write.
                                if (MyConvert.ToDouble(_Indexv, 0) == MyConvert.ToDouble(aValue, 0))
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (Sem.IndustryUrlEditor.Pause.Name.Equals(aColumn.Name))
                            {
                                // Pause is compared as short, so "1" and 1 are equal.
                                short _Indexv1 = MyConvert.ToShort(_Indexv, 0);
                                short _Valuev1 = MyConvert.ToShort(aValue, 0);
                                if (_Indexv1 == _Valuev1)
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                        }
                        // A URL edit on a row whose tag is not 1 is counted and skipped without a
                        // write.
                        if (1 != (int)item[Sem.IndustryUrlEditor.Tag] && Sem.IndustryUrlEditor.Url.Name.Equals(aColumn.Name))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        // A pause edit on a row whose tag is 1 is counted and skipped without a
                        // write.
                        if (1 == (int)item[Sem.IndustryUrlEditor.Tag] && Sem.IndustryUrlEditor.Pause.Name.Equals(aColumn.Name))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        // Only URL edits change duplicate detection, so only their groups are
                        // refreshed.
                        if (Sem.IndustryUrlEditor.Url.Name.Equals(aColumn.Name))
                        {
                            _ParentIds.Add((long)item[Sem.IndustryUrlList.GroupId]);
                        }
                        // The stored status is merged with this column's validation result; a null
                        // result removes the column's entry.
                        List<LocalStatusModel> vm = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.IndustryUrlEditor.LocalStatus]);
                        string validColumn = CommonValid(_Valid, vm, aColumn.Name);
                        editcmd.Parameters = new[] { GetParameter(aColumn, _Valuev, (int)item[Sem.IndustryUrlEditor.Tag], validColumn) };
                        editcmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId];
                        editcmd.GetSqlText(_Index);
                        // Only updates that affect a row are counted.
                        var rowReader = editcmd.ExecuteNonQuery(_Index);
                        if (rowReader > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        // A row without a pending change gets a new Update tag; a tagged row has
                        // its existing tag updated with the new status.
                        if (!HasEditTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], (long)item[Sem.IndustryUrlList.GroupId], (long)item[Sem.IndustryUrlList.PlanId], ETagType.Update, ELocalMateriayType.IndustryUrl, validColumn, (string)item[Sem.IndustryUrlEditor.RepeatTag]);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], ELocalMateriayType.IndustryUrl, (int)item[Sem.IndustryUrlEditor.Tag], validColumn, (long)item[Sem.IndustryUrlEditor.RepeatTag]);
                        }
                    }
                });

                // A cancel reports 0 and skips the refresh, even if some rows were already
                // written.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                BIndustryUrlEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("更新来往编辑器行业网址内容发生错误。", ex);
                return 0;
            }
        }

        /// <summary>
        /// Builds the update parameters for one row: the edited column, a Tag of Update when the
        /// row had no pending change, and the merged LocalStatus.
        /// </summary>
        private static Parameters GetParameter(Column aColumn, object aValue, int aTag, string aValidColumn = null)
        {
            var para = new ParameterArray();
            SetParameter(aColumn, aValue, para);
            if (aTag == (int)ETagType.NoTreated)
            {
                para.Add(Sem.IndustryUrlEditor.Tag, (int)ETagType.Update);
            }
            para.Add(Sem.IndustryUrlEditor.LocalStatus, aValidColumn);

            return para;
        }
        /// <summary>
        /// Adds the typed value for the edited column; a column not handled below adds nothing, so
        /// only the tag and status would be written.
        /// </summary>
        private static void SetParameter(Column aColumn, Object aValue, ParameterArray aParameter)
        {
            if (Sem.IndustryUrlEditor.UrlInfoId.Name.Equals(aColumn.Name) || Sem.IndustryUrlEditor.Status.Name.Equals(aColumn.Name))
            {
                var _Value = aValue.ToString();
                aParameter.Add(aColumn, _Value, true);
            }
            else if (Sem.IndustryUrlEditor.Url.Name.Equals(aColumn.Name))
            {
                var _Value = aValue.ToString();
                aParameter.Add(aColumn, _Value, true);
                // A URL change also rewrites the Repeat value derived from the new URL by
                // BTag.GetRepert.
                aParameter.Add(Sem.IndustryUrlEditor.Repeat, BTag.GetRepert(_Value));
            }
            else if (Sem.IndustryUrlEditor.UrlPrice.Name.Equals(aColumn.Name))
            {
                var _Value = MyConvert.ToDouble(aValue, 0);
                aParameter.Add(aColumn, _Value, true);
            }
            else if (Sem.IndustryUrlEditor.Pause.Name.Equals(aColumn.Name))
            {
                var _Value = MyConvert.ToInt(aValue, 0);
                aParameter.Add(aColumn, _Value, true);
            }
        }

        /// <summary>
        /// Applies the find-and-replace rules in aModel to the URL columns of the given ids; only
        /// rows where something changes are written.
        /// </summary>
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The select columns are the DeleteIndustryColumn set plus the model's columns not
                // already in it by name.
                var ItemVersionList = GetColumnList(aModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);
                var list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once.
                Parallel.ForEach(list, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (id) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (var item in BIndustryUrlEditor.Selecte(_Index, ItemVersionList.ToArray(),
                        Sem.IndustryUrlEditor.UrlInfoId == id.ToArray()).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            lock (Lock300)
                            {
                                var iv = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref iv);
                                aProgress.SetValue(iv);
                            }
                        }
                        var para = new ParameterArray();
                        string validColumn = (string)item[Sem.IndustryUrlEditor.LocalStatus];
                        // GetSetValue fills para only when at least one column changes; otherwise
                        // the row is skipped and keeps its tag.
                        if (!GetSetValue(acc, validColumn, item, aModel, ref para))
                        {
                            continue;
                        }
                        var _PlanId = (long)item[Sem.IndustryUrlList.PlanId];
                        var _GroupId = (long)item[Sem.IndustryUrlList.GroupId];
                        _ParentIds.Add(_GroupId);
                        // The merged status GetSetValue placed in para is read back here, because
                        // validColumn still holds the stored value.
                        var localStatus = GetLocalStatus(para, validColumn);

                        // A row without a pending change is marked Update in the editor table
                        // along with the new values.
                        if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.NoTreated)
                        {
                            para.Add(Sem.IndustryUrlEditor.Tag, (int)ETagType.Update);
                        }

                        BIndustryUrlEditor.Update(_Index, Sem.IndustryUrlEditor.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId],
                            new Parameters[] { para });
                        // A new Update tag receives the stored status; an existing tag is updated
                        // with the merged status.
                        if (!HasEditTag(_Index, item))
                        {
                            BTag.InsertTag(_Index,
                                BIndustryUrlEditor.GetEditorTagParameter((long)item[Sem.IndustryUrlEditor.UrlInfoId],
                                _PlanId, _GroupId, ETagType.Update, validColumn,
                                (long)item[Sem.IndustryUrlEditor.RepeatTag]));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], ELocalMateriayType.IndustryUrl,
                                (int)item[Sem.IndustryUrlEditor.Tag], localStatus, (long)item[Sem.IndustryUrlEditor.RepeatTag]);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("关键词批量替换内容发生错误。", ex);
            }
        }
        /// <summary>
        /// Runs the model's URL rules on the selected columns and adds each changed value and the
        /// merged validation status to para; returns true when at least one column changed.
        /// </summary>
        private static bool GetSetValue(long acc, string validColumn, DataReaderItem item, Prilarix.ExControl.URLEditModel aModel
            , ref ParameterArray para)
        {
            bool hasEdit = false;
            try
            {
                // _vm collects validation entries across all edited columns of this row.
                var _vm = MyJson.Deserialize<List<LocalStatusModel>>(validColumn);

                foreach (var column in aModel.Columns)
                {
                    // Columns are matched by lower-cased name; any other column is skipped.
                    switch (column.Column.Name.ToLower())
                    {
                        case "industrytargeturl":
                            {
                                // With IsSkipNull set, an empty value is left alone.
                                if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.IndustryUrlEditor.IndustryTarGetUrl]))
                                {
                                    continue;
                                }
                                // The industry page and URL columns use URLEditHttp, while the
                                // mobile page uses URLEdit.
                                var _Value = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)item[Sem.IndustryUrlEditor.IndustryTarGetUrl], aModel);
                                // A value is written only when the helper reports success and the
                                // result differs from the stored text.
                                if (_Value.Result && !_Value.NewValue.Equals((string)item[Sem.IndustryUrlEditor.IndustryTarGetUrl]))
                                {
                                    hasEdit |= true;
                                    para.Add(Sem.IndustryUrlEditor.IndustryTarGetUrl, _Value.NewValue);
                                    // The new value's validation result replaces this column's
                                    // entry in _vm.
                                    _vm = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IndustryUrlEditor.IndustryTarGetUrl, _Value.NewValue, acc),
                                        _vm, Sem.IndustryUrlEditor.IndustryTarGetUrl.Name);
                                }

                                break;
                            }
                        case "mobiletargeturl":
                            {
                                if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.IndustryUrlEditor.MobileTarGetUrl]))
                                {
                                    continue;
                                }
                                var _Value = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string)item[Sem.IndustryUrlEditor.MobileTarGetUrl], aModel);
                                if (_Value.Result && !_Value.NewValue.Equals((string)item[Sem.IndustryUrlEditor.MobileTarGetUrl]))
                                {
                                    hasEdit |= true;
                                    para.Add(Sem.IndustryUrlEditor.MobileTarGetUrl, _Value.NewValue);
                                    _vm = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IndustryUrlEditor.MobileTarGetUrl, _Value.NewValue, acc),
                                        _vm, Sem.IndustryUrlEditor.MobileTarGetUrl.Name);
                                }
                                break;
                            }
                        case "url":
                            {
                                if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.IndustryUrlEditor.Url]))
                                {
                                    continue;
                                }

                                var _Value = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)item[Sem.IndustryUrlEditor.Url], aModel);
                                if (_Value.Result && !_Value.NewValue.Equals((string)item[Sem.IndustryUrlEditor.Url]))
                                {
                                    hasEdit |= true;
                                    para.Add(Sem.IndustryUrlEditor.Url, _Value.NewValue);
                                    _vm = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IndustryUrlEditor.Url, _Value.NewValue, acc),
                                        _vm, Sem.IndustryUrlEditor.Url.Name);
                                }

                            }
                            break;
                        default:
                            {
                                continue;
                            }
                    }
                }
                // With no change, para stays empty and no status is added.
                if (!hasEdit)
                {
                    return hasEdit;
                }
                // Assigning the by-value validColumn does not reach the caller; the merged status
                // leaves this method only through para.
                validColumn = MyJson.SerializeObject(_vm);
                para.Add(Sem.IndustryUrlEditor.LocalStatus, validColumn);
                return hasEdit;
            }
            catch (Exception ex)
            {
                // An exception logs and returns false, so the row is skipped.
                MyLog.Log.Error("获取替换器发生错误。", ex);
                return false;
            }
        }
        /// <summary>
        /// Returns the LocalStatus value held in para when there is one, otherwise the given
        /// status, and turns null, "NULL" or "null" into an empty string.
        /// </summary>
        private static string GetLocalStatus(ParameterArray para, string validColumn)
        {
            var array = para.ToArray();

            var p1 = array.Find((e) => e.Column.Name.Equals(Sem.IndustryUrlEditor.LocalStatus.Name));
            if (p1 != null)
            {
                // Single quotes at either end of the stored parameter value are trimmed.
                validColumn = p1.Values[0].ToString().Trim('\'');
            }
            if (validColumn == null || validColumn.Equals("NULL") || validColumn.Equals("null"))
            {
                validColumn = string.Empty;
            }

            return validColumn;
        }
        /// <summary>
        /// Starts from DeleteIndustryColumn and appends each requested column whose name is not yet
        /// present. For example, a request of [Url, Pause] keeps Url once and appends Pause.
        /// </summary>
        private static List<SqlColumn> GetColumnList(List<SqlColumn> aColumns)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(DeleteIndustryColumn);
            foreach (SqlColumn item in aColumns)
            {
                var need = _Columns.Find(i => i.Name.Equals(item.Name));
                if (need == null)
                {
                    _Columns.Add(item);
                }
            }
            // Distinct here compares column objects, after the name check has already removed name
            // duplicates.
            return _Columns.ToList().Distinct().ToList();
        }
        /// <summary>
        /// Recomputes the price of the given URLs with the rules in itemPrice and writes only the
        /// rows whose price changes, along with their tags.
        /// </summary>
        public static void EditPrice(Prilarix.Common.Progress aProgress, long acc, List<long> list, Prilarix.ExControl.MEditPriceItem itemPrice)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);
                var list1 = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // UrlPrice is added to the base set so the current price is always read.
                var _SelectColumns = new List<SqlColumn>() { Sem.IndustryUrlEditor.UrlPrice }; _SelectColumns.AddRange(DeleteIndustryColumn);


                Parallel.ForEach(list1, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (id) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (var item in BIndustryUrlEditor.Selecte(_Index, _SelectColumns.ToArray(),
                        Sem.IndustryUrlEditor.UrlInfoId == id.ToArray()).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            lock (Lock400)
                            {
                                var iv = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref iv);
                                aProgress.SetValue(iv);
                            }
                        }
                        var paramArr = new ParameterArray();
                        string column = (string)item[Sem.IndustryUrlEditor.LocalStatus];
                        // GetValidEditPrice adds the new price and status to paramArr, or returns
                        // false when the price would not change.
                        if (!GetValidEditPrice(item, itemPrice, column, ref paramArr))
                        {
                            continue;
                        }
                        var _PlanId = (long)item[Sem.IndustryUrlList.PlanId];
                        var _GroupId = (long)item[Sem.IndustryUrlList.GroupId];


                        // A row without a pending change is marked Update.
                        if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.NoTreated)
                        {
                            paramArr.Add(Sem.IndustryUrlEditor.Tag, (int)ETagType.Update);
                        }

                        BIndustryUrlEditor.Update(_Index, Sem.IndustryUrlEditor.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId], new Parameters[] { paramArr });

                        // A new Update tag is built with the stored status in column; an existing
                        // tag is updated with that same value.
                        if (!HasEditTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, BIndustryUrlEditor.GetEditorTagParameter((long)item[Sem.IndustryUrlEditor.UrlInfoId],
                                _PlanId, _GroupId, ETagType.Update, column, (long)item[Sem.IndustryUrlEditor.RepeatTag]));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], ELocalMateriayType.IndustryUrl,
                                (int)item[Sem.IndustryUrlEditor.Tag], column, (long)item[Sem.IndustryUrlEditor.RepeatTag]);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("关键词批量替换内容发生错误。", ex);
            }
        }

        /// <summary>
        /// Computes the new price from the stored one and adds it, with the merged validation
        /// status, to paramArr; returns false when the price stays the same or on error.
        /// </summary>
        private static bool GetValidEditPrice(DataReaderItem item, Prilarix.ExControl.MEditPriceItem itemPrice, string column, ref ParameterArray paramArr)
        {
            try
            {
                // The cast requires the column to arrive as a double.
                var _UrlPrice = (double)item[Sem.IndustryUrlEditor.UrlPrice];
                var _UrlPrice2 = itemPrice.GetConvertPrice(_UrlPrice, 2);//获取修改价格

                // Negative results are raised to 0; for example, 2.00 converted to -0.5 is written
                // as 0.
                if (_UrlPrice2 < 0) _UrlPrice2 = 0;
                // An unchanged price means no write and no tag.
                if (_UrlPrice == _UrlPrice2)
                {
                    return false;
                }
                var _Column = MyJson.Deserialize<List<LocalStatusModel>>(column);
                // The updated status reaches the database only through paramArr; the caller's
                // column string is unchanged.
                column = ValidCommon.GetLocalStatus(KeywordValid.ValidColumn(Sem.IndustryUrlEditor.UrlPrice, _UrlPrice2), _Column, Sem.IndustryUrlEditor.UrlPrice.Name);

                paramArr.Add(Sem.IndustryUrlEditor.UrlPrice, _UrlPrice2);
                paramArr.Add(Sem.IndustryUrlEditor.LocalStatus, column);
                return true;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量获取来往编辑器关键词内容发生错误。", ex);
                return false;
            }
        }
        /// <summary>
        /// Adds the marker query parameter to both page URLs of the rows named by the keys and
        /// updates their tags; returns the total affected rows.
        /// </summary>
        public static int Addper(List<Data.V3.SearchKey> _Keys)
        {
            int _RowCount = 0;
            // The account comes from the first key, so an empty list throws and all keys are taken
            // to belong to that account.
            var aAccId = _Keys[0].DBIndex.ID;
            List<long> key = new List<long>();
            foreach (var item in _Keys)
            {
                // Each key's second component is used as the URL id.
                key.Add((long)item.Key[1]);
            }
            var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aAccId);
            var _Cmd = GetSelectCommand(key);
            _Cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == key.ToArray();
            var _DataReader = _Cmd.ExecuteDataReader(_Index).Read();

            foreach (var item in _DataReader)
            {

                string targewif = "";
                string targeapp = "";
                // An empty URL stays empty instead of getting the marker.
                if (item[Sem.IndustryUrlEditor.MobileTarGetUrl].ToString().Equals(""))
                {
                    targeapp = "";
                }
                else
                {
                    targeapp = isQueryString(2, (string)item[Sem.IndustryUrlEditor.MobileTarGetUrl]);
                }
                if (item[Sem.IndustryUrlEditor.IndustryTarGetUrl].ToString().Equals(""))
                {
                    targewif = "";
                }
                else
                {
                    targewif = isQueryString(1, (string)item[Sem.IndustryUrlEditor.IndustryTarGetUrl]);
                }
                // A tag of 1 is kept; any other tag is written as 2.
                int tagvalue = 2;
                if ((int)item[Sem.IndustryUrlEditor.Tag] == 1)
                {
                    tagvalue = 1;
                }
                var _EditCmd = Sem.IndustryUrlEditor.Update(Sem.IndustryUrlEditor.MobileTarGetUrl == targeapp,
                    Sem.IndustryUrlEditor.IndustryTarGetUrl == targewif, Sem.IndustryUrlEditor.Tag == tagvalue);
                _EditCmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId];
                _RowCount += _EditCmd.ExecuteNonQuery(_Index);

                // A tag of 0 gets a new Update tag; any other tag is updated in place.
                if ((int)item[Sem.IndustryUrlEditor.Tag] == 0)
                {
                    BTag.InsertTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], (long)item[Sem.IndustryUrlList.GroupId],
                        (long)item[Sem.IndustryUrlList.PlanId],
                        ETagType.Update, ELocalMateriayType.IndustryUrl);
                }
                else
                {
                    BTag.UpdateTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], ELocalMateriayType.IndustryUrl, (int)item[Sem.IndustryUrlEditor.Tag],
                        (string)item[Sem.IndustryUrlEditor.LocalStatus], (long)item[Sem.IndustryUrlEditor.RepeatTag]);
                }
            }
            return _RowCount;
        }

        /// <summary>
        /// Removes the marker query parameter from both page URLs of the rows named by the keys and
        /// updates their tags; returns the total affected rows.
        /// </summary>
        public static int Deleteper(List<Data.V3.SearchKey> _Keys)
        {
            int _RowCount = 0;
            var aAccId = _Keys[0].DBIndex.ID;
            List<long> key = new List<long>();
            foreach (var item in _Keys)
            {
                key.Add((long)item.Key[1]);
            }
            var _Index = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, aAccId);
            var _Cmd = GetSelectCommand(key);
            _Cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == key.ToArray();
            var _DataReader = _Cmd.ExecuteDataReader(_Index).Read();

            foreach (var item in _DataReader)
            {
                // There is no empty check here; a URL with no query comes back unchanged.
                string targewif = isQueryString((string)item[Sem.IndustryUrlEditor.IndustryTarGetUrl]);
                string targeapp = isQueryString((string)item[Sem.IndustryUrlEditor.MobileTarGetUrl]);
                int tagvalue = 2;
                if ((int)item[Sem.IndustryUrlEditor.Tag] == 1)
                {
                    tagvalue = 1;
                }
                var _EditCmd = Sem.IndustryUrlEditor.Update(Sem.IndustryUrlEditor.IndustryTarGetUrl == targewif,
                    Sem.IndustryUrlEditor.MobileTarGetUrl == targeapp, Sem.IndustryUrlEditor.Tag == tagvalue);
                _EditCmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId];
                _RowCount += _EditCmd.ExecuteNonQuery(_Index);

                if ((int)item[Sem.IdeaEditor.Tag] == 0)
                {
                    BTag.InsertTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], (long)item[Sem.IndustryUrlList.GroupId], (long)item[Sem.IndustryUrlList.PlanId],
                        ETagType.Update, ELocalMateriayType.IndustryUrl);
                }
                else
                {
                    BTag.UpdateTag(_Index, (long)item[Sem.IndustryUrlEditor.UrlInfoId], ELocalMateriayType.IndustryUrl, (int)item[Sem.IndustryUrlEditor.Tag],
                        (string)item[Sem.IndustryUrlEditor.LocalStatus], (long)item[Sem.IndustryUrlEditor.RepeatTag]);
                }
            }
            return _RowCount;
        }

        private static string isQueryString(int whifapp, string aUrl)
        {
            // The literal text "NULL" gives an empty string.
            if (aUrl.Equals("NULL"))
            {
                return "";
            }
            string cs = "";
            string add = "tpmiss=wi";
            string adds = string.Empty;
            switch (whifapp)
            {
                case 1:
                    adds = string.Format(add, 1);
                    break;

                case 2:
                    adds = string.Format(add, 2);
                    break;
            }
            string fullpath = aUrl;
            string Fullstring = string.Empty;
            // The fragment is cut off first and appended again at the end, so query changes never
            // land inside it.
            if (aUrl.Contains("#"))
            {
                int xindex = fullpath.IndexOf("#");
                Fullstring = fullpath.Substring(xindex);
                fullpath = fullpath.Substring(0, xindex);
            }

            // An encoded "%3f" is accepted as the query separator when no "?" is found, and
            // sepLength records how many characters it takes.
            int dIndex = fullpath.IndexOf("?");
            int sepLength = 1;
            if (dIndex == -1)
            {
                dIndex = fullpath.IndexOf("%3f");
                sepLength = 3;
            }
            if (dIndex == -1)
            {
                cs = fullpath + "?" + adds;
                if (!string.IsNullOrEmpty(Fullstring))
                {
                    cs = cs + Fullstring;
                }
                return cs;
            }
            string css = fullpath.Substring(dIndex + sepLength);
            if (string.IsNullOrEmpty(css))
            {
                cs = fullpath + adds;
                if (!string.IsNullOrEmpty(Fullstring))
                {
                    cs = cs + Fullstring;
                }
                return cs;
            }
            string re = fullpath.Substring(0, dIndex + sepLength);
            string[] arr = css.Split('&');
            string sb = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                // Existing marker parameters and empty pieces from doubled "&" are dropped.
                if (!arr[i].StartsWith("tpmiss=wi") && !string.IsNullOrEmpty(arr[i]))
                {
                    sb += arr[i];
                    sb += "&";
                }
            }
            if (sb.Length > 0)
            {
                int Count = sb.Length - 1;
                sb = sb.Substring(0, Count);
            }
            if (string.IsNullOrEmpty(sb))
            {
                cs = re + adds;
                if (!string.IsNullOrEmpty(Fullstring))
                {
                    cs = cs + Fullstring;
                }
                return cs;
            }
            // The marker goes first, followed by the remaining parameters in their original order.
            sb = adds + "&" + sb;
            cs = re + sb;
            if (!string.IsNullOrEmpty(Fullstring))
            {
                cs = cs + Fullstring;
            }
            return cs;
        }

        private static string isQueryString(string aUrl)
        {
            string fullpath = aUrl;
            string Fullstring = string.Empty;
            string cs = "";
            if (aUrl.Contains("#"))
            {
                int xindex = fullpath.IndexOf("#");
                Fullstring = fullpath.Substring(xindex);
                fullpath = fullpath.Substring(0, xindex);
            }

            int dIndex = fullpath.IndexOf("?");
            if (dIndex == -1)
            {
                dIndex = fullpath.IndexOf("%3f");
            }

            if (dIndex == -1)
            {
                cs = fullpath;
                return cs;
            }
            string css = fullpath.Substring(dIndex + 1);
            if (string.IsNullOrEmpty(css))
            {
                cs = fullpath;
                return cs;
            }
            string re = fullpath.Substring(0, dIndex);
            string[] arr = css.Split('&');
            string sb = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!arr[i].StartsWith("tpmiss=wi") && !string.IsNullOrEmpty(arr[i]))
                {
                    sb += arr[i];
                    sb += "&";
                }
            }
            if (sb.Length > 0)
            {
                int Count = sb.Length - 1;
                sb = sb.Substring(0, Count);
            }
            // When no parameters remain, no "?" is written back.
            if (string.IsNullOrEmpty(sb))
            {
                cs = re;
            }
            else
            {
                cs = re + "?" + sb;
            }
            if (!string.IsNullOrEmpty(Fullstring))
            {
                cs = cs + Fullstring;
            }
            return cs;
        }

        /// <summary>
        /// Inserts manually entered URLs as new local rows with Add tags and returns true only when
        /// every item produced a tag; an empty input returns true.
        /// </summary>
        public static bool Add(long acc, IEnumerable<MIndustryUrl> aValues)
        {
            try
            {
                int Count = 0;
                DBIndex dBIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);

                // One duplicate-check command is reused, with its WHERE clause replaced for each
                // item.
                var cmd = Sem.IndustryUrlEditor.Select(Sem.IndustryUrlEditor.Url)
                    .InnerJoin(Sem.IndustryUrlList, new ColumnPair(Sem.IndustryUrlEditor.UrlInfoId, Sem.IndustryUrlList.UrlInfoId));
                var belongGroups = new List<long>();
                foreach (var item in aValues)
                {
                    #region 获取对应的URLID
                    var _UrlInfo = AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                    #endregion

                    // A URL counts as a repeat when the same text already exists in the same
                    // group.
                    cmd.WhereBuilder = Sem.IndustryUrlEditor.Url == item.Url;
                    cmd.WhereBuilder.And(Sem.IndustryUrlList.GroupId == item.GroupId);
                    belongGroups.Add(item.GroupId);
                    cmd.GetSqlText(dBIndex);
                    var repeatValue = cmd.ExecuteScalar(dBIndex);
                    int _Repeat = 0;
                    // Any non-null scalar marks the new row with the Repeat status code.
                    if (repeatValue != null)
                    {
                        _Repeat = (int)ELocalValidStatusCode.Repeat;
                    }

                    #region 准备插入的数据
                    // The editor insert and the list insert count as success when they do not
                    // return a negative value; only a positive tag insert adds to Count.
                    if (Sem.IndustryUrlEditor.Insert(
                        Sem.IndustryUrlEditor.UrlInfoId == _UrlInfo,
                        Sem.IndustryUrlEditor.Url == item.Url,
                        Sem.IndustryUrlEditor.UrlPrice == item.UrlPrice,
                        Sem.IndustryUrlEditor.IndustryTarGetUrl == item.IndustryTargetUrl,
                        Sem.IndustryUrlEditor.MobileTarGetUrl == item.MobileTargetUrl,
                        Sem.IndustryUrlEditor.Pause == (short)item.Pause,
                        Sem.IndustryUrlEditor.Tag == (short)ETagType.Add,
                        Sem.IndustryUrlEditor.Status == (short)item.Pause,
                        Sem.IndustryUrlEditor.RepeatTag == _Repeat,
                        Sem.IndustryUrlEditor.Repeat == BTag.GetRepert(item.Url)
                    ).ExecuteNonQuery(dBIndex) >= 0)
                    {

                        if (BIndustryUrlList.Insert(dBIndex, _UrlInfo, item.GroupId, item.PlanId) >= 0)
                        {
                            if (BTag.InsertTag(dBIndex, _UrlInfo, item.GroupId, item.PlanId,
                                ETagType.Add, ELocalMateriayType.IndustryUrl) > 0)
                                Interlocked.Increment(ref Count);
                        }
                    }
                    #endregion
                }
                return Count == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("手动添加行业网址错误。", ex);
                return false;
            }
        }

        /// <summary>
        /// Selects the ValidColumn set from the editor table, filtered to the given ids; with a
        /// null or empty list no filter is added, so every row is selected.
        /// </summary>
        private static Command GetSelectCommand(List<long> list)
        {
            var _Cmd = Sem.IndustryUrlEditor.Select(ValidColumn.ToArray());
            if (list != null && list.Count > 0)
            {
                _Cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == list.ToArray();
            }

            return _Cmd;
        }

        /// <summary>
        /// Replaces the entry for one column in the status list with vr's error code, or removes it
        /// when vr is null, and returns the list as JSON or "" when empty. For example,
        /// [{Url,e1},{Price,e2}] with a Url result e3 becomes [{Price,e2},{Url,e3}].
        /// </summary>
        private static string CommonValid(ValidResult vr, List<LocalStatusModel> vm, string ValidColumn)
        {
            if (vr != null)
            {
                if (vm == null)
                {
                    vm = new List<LocalStatusModel>();
                }
                else
                {
                    vm.RemoveAll(e => e.ColumnName == ValidColumn);
                }

                vm.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = vr.ErrorCode });
            }
            else if (vm != null)
            {
                vm.RemoveAll(e => e.ColumnName == ValidColumn);
            }
            if (vm == null || vm.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(vm);
        }

        /// <summary>
        /// Decides from the row's tag alone, with no query: false only for a row with no pending
        /// change.
        /// </summary>
        private static bool HasEditTag(DBIndex _Index, DataReaderItem item)
        {
            if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.NoTreated)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Undoes pending local changes for every URL in one group; unlike RestoreIndustryUrl, a
        /// tag is deleted only when its removal or restore affected rows.
        /// </summary>
        internal static void RestoreByGroup(long acc, long selectGroupId)
        {
            var aIndex = DBKeyHelper.GetTableIndex((int)WebSite.BaiDu, acc);
            // The inner join limits the rows to editor rows linked to the selected group.
            var cmd = Sem.IndustryUrlList.Select(new SqlColumn[] { Sem.IndustryUrlEditor.UrlInfoId, Sem.IndustryUrlEditor.Tag });
            cmd.InnerJoin(Sem.IndustryUrlEditor, new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrlEditor.UrlInfoId));
            cmd.WhereBuilder = Sem.IndustryUrlList.GroupId == selectGroupId;
            var reader = cmd.ExecuteDataReader(aIndex);
            // This command reads the stored IndustryUrl values and gets a new WHERE clause for
            // each restored row.
            var SelationEditorcmd = Sem.IndustryUrlList.Select(UploadColumn.ToArray());

            SelationEditorcmd.LeftJoin(Sem.IndustryUrl, new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrl.UrlInfoId));

            foreach (var item in reader.Read())
            {
                if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.NoTreated)
                {
                    continue;
                }
                int SCount = 0;
                // A row tagged Add is removed from the editor and list tables; SCount counts only
                // the editor delete.
                if ((int)item[Sem.IndustryUrlEditor.Tag] == (int)ETagType.Add)
                {
                    SCount = BIndustryUrlEditor.Delete(aIndex, new List<long>() { (long)item[Sem.IndustryUrlEditor.UrlInfoId] });
                    BIndustryUrlList.Delete(aIndex, new List<long>() { (long)item[Sem.IndustryUrlEditor.UrlInfoId] });
                }
                else
                {
                    SelationEditorcmd.WhereBuilder = Sem.IndustryUrlList.UrlInfoId == (string)item[Sem.IndustryUrlEditor.UrlInfoId];
                    SelationEditorcmd.GetSqlText(aIndex);
                    var Webreader = SelationEditorcmd.ExecuteDataReader(aIndex);
                    // With no reader the row is skipped and its tag is kept.
                    if (Webreader == null)
                    {
                        continue;
                    }
                    SCount = BIndustryUrlEditor.Restore(aIndex, Webreader, (long)item[Sem.IndustryUrlEditor.UrlInfoId]);
                }
                if (SCount > 0)
                {
                    BTag.DeleteTag(aIndex, new List<long>() { (long)item[Sem.IndustryUrlEditor.UrlInfoId] }, ELocalMateriayType.IndustryUrl);
                }
            }
            // The group's repeat flags are refreshed once after all its rows are handled.
            BIndustryUrlEditor.UpdateTagRepeat(aIndex, selectGroupId);
        }
    }
}
