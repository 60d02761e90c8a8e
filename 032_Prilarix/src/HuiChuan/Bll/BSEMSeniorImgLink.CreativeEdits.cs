/*
 * Runs batch edits over the image-link creatives of one account: title word insertion, URL
 * editing, deletion, and copying or moving creatives into another account. Each operation hands a
 * callback to BAccount.EnumCreativeIdAll, which supplies lists of creative ids. For each list the
 * callback reads the matching rows, builds Command objects and runs them with
 * BCommandHelper.ExCommand, flushing early once the list passes AppConfig.LargeTaskCount. The
 * EditorTag column drives the branches: 0 marks untouched rows, 1 marks rows added locally, and
 * any other value marks modified rows.
 */
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections.Concurrent;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

using Prilarix.Data.V3.Huichuan;
using SemImgLinkEditor;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorImgLink
    {
        #region  公有函数

        /// <summary>
        ///  批量修改标题
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="wordInsertEditModel"></param>
        public static void TitleEdit(Progress aProgress, long acc, WordInsertEditModel wordInsertEditModel)
        {
            // Built from the account id; every query and command in this method runs against this
            // index.
            var _Index = new DBIndex(acc);
            // Collects the plan id of every row that receives an edit, across all batches, in a
            // thread-safe bag.
            var _ParentIds = new ConcurrentBag<long>();

            // The callback runs once per batch of creative ids; everything below is scoped to that
            // batch.
            BAccount.EnumCreativeIdAll(_Index, acc, delegate (List<long> list)
            {
                // Checked before the query so a cancelled run does not read another batch.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Rebuilt per batch: key columns first, then link columns, which together give the
                // row fields read below.
                var _Columns = new List<SqlColumn>();
                _Columns.AddRange(KeyColumns);
                _Columns.AddRange(LinkColumns);

                // The IdeaId condition limits the read to the creatives in the current batch.
                var reader = ImageLinkQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray());

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // Returning here also skips the final ExCommand, so commands gathered earlier
                    // in this batch are not executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Starts empty and is filled through ref by ApplyWordInsert; when that call
                    // returns false the row produces no command.
                    var paras = new ParameterArray();
                    var localstatus = (string)item[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                    if (ApplyWordInsert(acc, localstatus, item, wordInsertEditModel, ref paras) == true)
                    {
                        var _PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                        var _GroupId = (long)item[HuiChuan.IdeaList.GroupId];

                        _ParentIds.Add(_PlanId);

                        var paras_runglishlog = GetColumnParamValue((string)item[HuiChuan.SEMSeniorImgLinkEditor.Title], paras, HuiChuan.IdeaList.Title);
                        var operation = "";

                        // Derived from the row's current local status and the new parameters, and
                        // passed to both branches below.
                        var paras_localmsg = ResolveParamValue(localstatus, paras);

                        // With backup requested, the change goes through BuildInsertCommands;
                        // otherwise the row is edited in place through IdeaWordEdit.
                        if (wordInsertEditModel.NeedBackup == true)
                        {
                            BuildInsertCommands(acc, commands, paras, item, paras_runglishlog, operation, paras_localmsg);
                        }
                        else
                        {
                            // An untouched row (tag 0) gets EditorTag 2 added to its parameters
                            // and is handed to the helper as an Update, so a row read with tag 0
                            // is written back as modified; rows with any other tag keep theirs.
                            var _EditorTag = (ETagType)(int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                            if ((int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 0)
                            {
                                paras.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag, 2);
                                _EditorTag = ETagType.Update;
                            }

                            // The row's current title, passed as the last argument to
                            // IdeaWordEdit.
                            var paras_sname = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Title];

                            BCommandHelper.IdeaWordEdit(commands, (long)item[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], item, paras, _EditorTag, paras_localmsg, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader, paras_sname);
                        }

                        // The last argument is one third of the command count, so a flush of 300
                        // commands passes 100. Clearing afterwards keeps flushed commands from
                        // running again in the final call.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecutionTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

                // Runs the remainder of the batch; with no commands left the divisor works out to
                // 0 / 3 = 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecutionTag, commands.Count / 3);
            });
        }
        #endregion

        #region URL整体编辑
        /// <summary>
        /// Cache for EditColumns; stays null until the property is first read.
        /// </summary>
        private static List<SqlColumn> _EditColumns = null;
        protected static List<SqlColumn> EditColumns
        {
            get
            {
                // Built only on first access, then reused on every later call.
                if (_EditColumns == null)
                {
                    _EditColumns = new List<SqlColumn>();
                    // Keeps only columns whose names match, ignoring case, one of twelve fields:
                    // the mobile flag, the URL fields, the click and tracking URLs, local message,
                    // local status and editor tag. The order of the list follows GetAllColumns.
                    var all = GetAllColumns();
                    foreach (var item in all)
                    {
                        if (item.Name.EqualNoCase(HuiChuan.IdeaList.IsMobile.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.MobileDest.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.IdeaList.MUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.MobileShowUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.IdeaList.TitleUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.IdeaList.RefUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.IdeaList.BackupUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.ClickUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.TrackClickUrl.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.LocalMsg.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.LocalStatus.Name) == true ||
                            item.Name.EqualNoCase(HuiChuan.SEMSeniorImgLinkEditor.EditorTag.Name) == true)
                        {
                            _EditColumns.Add(item);
                        }
                    }
                }
                return _EditColumns;
            }
        }

        /// <summary>
        /// Same batch flow as TitleEdit, but applies a URL model and builds its column list once,
        /// outside the callback.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, URLEditModel aModel)
        {
            var _Index = new DBIndex(acc);
            var _Columns = new List<SqlColumn>(KeyColumns);
            _Columns.AddRange(LinkColumns);
            // Edit columns whose names match a key column, ignoring case, are dropped so the
            // select does not name the same column twice.
            _Columns.AddRange(EditColumns.Where(c => !KeyColumns.Any(k => k.Name.EqualNoCase(c.Name))));
            var _ParentIds = new ConcurrentBag<long>();

            BAccount.EnumCreativeIdAll(_Index, acc, delegate (List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var reader = ImageLinkQueries.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var paras = new ParameterArray();
                    var localstatus = (string)item[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                    // ApplyUrlEdit fills paras through ref; a false result leaves the row
                    // untouched.
                    if (ApplyUrlEdit(acc, localstatus, item, aModel, ref paras) == true)
                    {
                        var _PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                        var _GroupId = (long)item[HuiChuan.IdeaList.GroupId];

                        _ParentIds.Add(_PlanId);

                        var paras_localmsg = ResolveParamValue(localstatus, paras);

                        // The same promotion as in TitleEdit: a tag of 0 becomes 2 and the row is
                        // treated as an Update.
                        var _EditorTag = (ETagType)(int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                        if ((int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 0)
                        {
                            paras.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag, 2);
                            _EditorTag = ETagType.Update;
                        }

                        // Unlike IdeaWordEdit, this call takes no title argument.
                        BCommandHelper.IdeaUrlEdit(commands, (long)item[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], item, paras, _EditorTag, paras_localmsg, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here the divisor is 2, so 300 commands pass 150.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecutionTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecutionTag, commands.Count / 2);
            });
        }
        #endregion

        #region 批量删除

        /// <summary>
        /// Deletes the creatives locally: rows added locally are removed, modified rows are
        /// restored from the joined idea tables, and tags are cleared for every batch.
        /// </summary>
        public static void Delete(Progress aProgress, long acc)
        {
            var _Index = new DBIndex(acc);

            // Running total of rows removed locally, summed across batches.
            int _SuccessCount = 0;

            BAccount.EnumCreativeIdAll(_Index, acc, delegate (List<long> ids)
            {
                if ((aProgress != null && aProgress.IsCancel == true))
                {
                    return;
                }

                // Only the id and tag are needed to decide how each row is handled.
                var selectcommand = HuiChuan.SEMSeniorImgLinkEditor.Select(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.EditorTag);
                // With a null or empty id list no filter is set, so the select reads every row of
                // the table.
                if (ids != null && ids.Count > 0)
                {
                    selectcommand.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray();
                }
                var reader = selectcommand.ExecuteDataReader(_Index);

                // Reads the report columns from the idea list joined to the image-link table on
                // IdeaId; used only to restore modified rows.
                var selCommand = HuiChuan.IdeaList.Select(ReportColumns.ToArray());
                selCommand.LeftJoin(HuiChuan.SEMSeniorImgLink, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorImgLink.IdeaId));

                // 区分处理
                var delIds = new List<long>();
                var updateIds = new List<long>();
                // Tag 0 rows only advance progress, tag 1 rows are queued for deletion, and every
                // other tag is queued for restore.
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    // 未删除的
                    if ((int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, StatusName);
                    }
                    // 新增的
                    else if ((int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 1)
                    {
                        delIds.Add((long)item[HuiChuan.SEMSeniorImgLinkEditor.IdeaId]);
                    }
                    // 修改过的
                    else
                    {
                        updateIds.Add((long)item[HuiChuan.SEMSeniorImgLinkEditor.IdeaId]);
                    }
                }

                if (delIds.Count > 0)
                {
                    // Returns the number of rows deleted; a result of zero or less is logged as an
                    // error, yet progress and the success total still advance by that value.
                    var xxx = ImageLinkQueries.DeleteByIdeaIds(_Index, delIds);
                    if (xxx <= 0)
                    {
                        AppLogger.Logger.Error("批量删除创意删除本地错误");
                    }

                    // Removes the same ids from the idea list as well, after the image-link rows.
                    BSEMIdeaList.Delete(_Index, delIds);

                    BCommandHelper.ReportProgress(aProgress, xxx, StatusName);
                    _SuccessCount += xxx;
                }

                // 已修改的
                if (updateIds.Count > 0)
                {
                    // Limits the joined read to the modified ids of this batch.
                    selCommand.WhereBuilder = (HuiChuan.SEMSeniorImgLink.IdeaId == updateIds.ToArray());

                    var reader2 = selCommand.ExecuteDataReader(_Index);
                    var commands = new List<Command>();
                    foreach (var item in reader2.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        // Builds an update for the row's IdeaId from the values read through the
                        // join.
                        var command = ImageLinkQueries.CreateUpdateFromReader(item, (long)item[HuiChuan.SEMSeniorImgLink.IdeaId]);

                        commands.Add(command);

                        // This ExCommand overload takes no divisor argument, unlike the edit
                        // methods.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, StatusName);
                            commands.Clear();
                        }
                    }

                    // Runs only when something is left, unlike the edit methods, which always make
                    // the final call.
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, StatusName);
                    }
                }

                // Clears the image-link tags for every id in the batch, whatever the tag value,
                // once the deletes and restores are done.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorImgLink, true, null);
            });
        }
        #endregion

        #region 批量重新推广

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="_SourceAccId"></param>
        /// <param name="_TargetAccId"></param>
        /// <param name="needDelete"></param>
        /// <param name="onAfterMove"></param>
        public static void MoveCreative( Progress _Progress, long _SourceAccId, long _TargetAccId, bool needDelete, Action<long, long> onAfterMove)
        {
            // Plan names of the target account are loaded once and shared by every batch.
            var targetPlans = BSEMPlan.GetName(_TargetAccId);
            var _SourceIndex = new DBIndex(_SourceAccId);
            var _TargetIndex = new DBIndex(_TargetAccId);

            BAccount.EnumCreativeIdAll(_SourceIndex, _SourceAccId, delegate (List<long> ids)
            {
                var selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(KeyColumns);

                // Only the key columns are read from the source account.
                var command = HuiChuan.SEMSeniorImgLinkEditor.Select(selectColumns.ToArray());
                command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray();


                var reader = command.ExecuteDataReader(_SourceIndex);
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    // Appends the copy commands for this row to the batch list.
                    BuildCopyCommands(_TargetAccId, _SourceAccId, item, targetPlans, commands, _Progress);
                }

                // The commands run against the target account's index, with one third of the count
                // as the last argument.
                BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, TitleName, commands.Count / 3);
            });
        }

        /// <summary>
        /// 复制到另外一个推广计划
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="_SourceAccId"></param>
        /// <param name="_TargetAccId"></param>
        public static void CopyCreative(Progress _Progress, long _SourceAccId, long _TargetAccId)
        {
            // Plan names of the target account, loaded once before the batches start.
            var targetPlans = BSEMPlan.GetName(_TargetAccId);
            var _SourceIndex = new DBIndex(_SourceAccId);
            var _TargetIndex = new DBIndex(_TargetAccId);

            // One select command is reused; its WhereBuilder is replaced at the start of each
            // batch.
            var _SelectCommand = HuiChuan.SEMSeniorImgLinkEditor.Select(KeyColumns.ToArray());

            // These three lists live outside the callback, so they gather ids and tag filters
            // across all batches.
            var _DeleteAddId = new List<long>();
            var _UpdateId = new List<long>();
            var _UpdateTags = new List<Parameters>();

            BAccount.EnumCreativeIdAll(_SourceIndex, _SourceAccId, delegate (List<long> ids)
            {
                _SelectCommand.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray();

                var reader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    // 新增
                    if ((int)item[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 1)
                    {
                        // Locally added rows (tag 1) are recorded here; rows with tag 0 fall into
                        // the else branch together with modified ones.
                        _DeleteAddId.Add((long)item[HuiChuan.IdeaList.IdeaId]);
                    }
                    // 修改过 
                    else
                    {
                        _UpdateId.Add((long)item[HuiChuan.IdeaList.IdeaId]);
                        // Each non-added row also records a tag filter built for a Delete.
                        _UpdateTags.Add((Parameters)ImageLinkQueries.BuildTagFilter(item, ETagType.Delete));
                    }

                    // Every row is copied, whatever its tag.
                    BuildCopyCommands(_TargetAccId, _SourceAccId, item, targetPlans, commands, _Progress);
                }

                // Runs this batch's copy commands on the target account, passing one third of the
                // count.
                BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, TitleName, commands.Count / 3);
            });
        }
        #endregion
    }
}
