/*
 * Runs batch operations on crown-style rows kept in per-account table sets. It restores and
 * deletes selected rows, rewrites or strips URL columns and rebuilds their validation status,
 * deletes by group, and copies or moves rows into target plans and groups. Each entry point maps
 * an account to a table index with DBKeyHelper.GetTableIndex, streams matching rows with
 * ExecuteDataReader, and for each row runs SQL at once or queues commands. BTag.ExequteCommand and
 * BTag.Report are called with 10000 or 1000 inside the loop and again with 0 once the reader ends.
 * Most methods catch exceptions, log them through log4net and return 0, false or empty output;
 * DeleteByGroupId and AddValidStatus do not catch.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        #region bll
        /// <summary>
        /// 恢复
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress)
        {
            // The out list is set before the try, so the caller gets a list on every return path,
            // including cancellation and the catch.
            oPlanIds = new List<long>();
            try
            {
                // Cancellation is checked before any database work and returns 0, the same value
                // used for failure.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // The account must be a key of the selection dictionary unless IsExceptSelected is
                // set. For example, account 5 missing from GetDic with IsExceptSelected false
                // returns 0 without a query.
                if (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                    return 0;

                // This index is passed to both the reader and ExequteCommand, so reads and tag
                // writes go to the same account's storage.
                var Index = DBKeyHelper.GetTableIndex(acc);

                var planIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // Tag is selected so the row callback can decide which rows to restore; the group
                // and plan ids feed the restore tag and the returned plan list.
                var c = BCrownStyleEditor.GetJoinSelectCommand(new List<SqlColumn>()
                    {
                        AdvancedStylesList.GroupId,
                        AdvancedStylesList.PlanId,
                        CrownStyleEditor.Id,
                        CrownStyleEditor.Tag
                    });
                c.WhereBuilder = BTag.GetExWhere(acc, CrownStyleEditor.Id, list);

                // This command's table full name is what the restore SQL receives as @TableName.
                var _SelectSourceCommand = AdvancedStylesList.Select(AseiDK83Zn.ToArray());
                _SelectSourceCommand.InnerJoin(CrownStyle, new ColumnPair(AdvancedStylesList.Id, CrownStyle.Id));

                var commands = new List<Command>();
                int i = 0;

                // The callback returns true, so every matching row is read whatever the progress
                // state.
                c.ExecuteDataReader(Index, item =>
                {

                    // Only rows whose Tag equals 4 are restored; other rows are only counted for
                    // progress.
                    if ((long)item["Tag"] == 4)
                    {
                        // 还原数据
                        SqlOperater operater = Prilarix.Data.V3.DefaultConnection.MsSqlDb.CreateOperater();
                        // The restore SQL runs at once for each row, with the row's
                        // AdvancedStylesList.Id sent under the parameter name @acc.
                        SqlCommand _command = new SqlCommand();
                        _command.CommandText = BTag.RestoreDeleteSQL;
                        _command.Parameters.Add("@acc", (long)item["AdvancedStylesList.Id"]);
                        _command.Parameters.Add("@TableName", _SelectSourceCommand._Table.FullTableName);

                        operater.Command(_command);
                        operater.ExecuteNonQuery();

                        // The Restore tag goes in its own fresh list for each row and is passed
                        // straight to ExequteCommand.
                        var command2 = new List<Command>();
                        // 添加插入标记
                        command2.Add(BTag.InsertTagCommand(
                            (long)item["AdvancedStylesList.Id"],
                            (long)item["AdvancedStylesList.PlanId"],
                            (long)item["AdvancedStylesList.GroupId"],
                            ETagType.Restore,
                            Model.ELocalMateriayType.CrownStyle));

                        BTag.ExequteCommand(command2, Index, 10000);

                        // A plan id is added once per restored row, so repeats are expected and
                        // removed at the end.
                        planIds.Add((long)item["AdvancedStylesList.PlanId"]);

                    }
                    // The counter rises for every row read, restored or not. Report receives it by
                    // ref, and its return value is not checked here.
                    i++;
                    BTag.Report(aProgress, I1XiAI6aOo, ref i, 10000);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, Index, 0);
                // The closing Report call with 0 follows the reader, so the final count is
                // reported after the last row.
                BTag.Report(aProgress, I1XiAI6aOo, ref i, 0);

                // Duplicates are dropped; for example, plan ids [7, 7, 9] become [7, 9].
                oPlanIds = planIds.Distinct().ToList();

                // 1 means the read finished. Cancellation, an account outside the selection, and
                // an exception all return 0, so the caller can't tell them apart.
                return 1;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("根据条件恢复所选皇冠样式时异常").Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // Both out lists are set before the try, so every exit, including the catch, leaves
            // them non-null.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Uses the same selection rule as Restore: the account must be selected unless
                // IsExceptSelected is set.
                if (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected)
                    return;

                var Index = DBKeyHelper.GetTableIndex(aAcc);

                // The query reads mAllColumns plus ExtraEditColumns. The callback needs Tag, Id,
                // PlanId, GroupId and RepeatStatus from this joined row.
                var _Column = new List<SqlColumn>();
                _Column.AddRange(mAllColumns);
                _Column.AddRange(ExtraEditColumns);

                if (aProgress != null && aProgress.IsCancel)
                    return;

                var c = CrownStyleEditor.Select(_Column.ToArray());
                // The inner join on Id keeps only crown styles that have an AdvancedStylesList
                // row, which supplies the plan and group ids.
                c.InnerJoin(AdvancedStylesList, new ColumnPair(CrownStyleEditor.Id, AdvancedStylesList.Id));
                c.WhereBuilder = BTag.GetExWhere(aAcc, CrownStyleEditor.Id, _model);

                int i = 0;
                var commands = new List<Command>();
                var groupIds = new List<long>();
                var planIds = new List<long>();
                c.ExecuteDataReader(Index, item =>
                {
                    // Tag is compared as the string "1", so only those rows are deleted; other
                    // rows are skipped and not counted.
                    if (item["Tag"].ToString() == "1")
                    {
                        SqlOperater oPerater = DefaultConnection.MsSqlDb.CreateOperater();

                        SqlCommand command = new SqlCommand();

                        // The move SQL runs at once for each row, with the AdvancedStylesList
                        // table name and the row's plan, group and id.
                        command.CommandText = BTag.moveFileSQL;
                        command.Parameters.Add("@TableName", AdvancedStylesList.FullTableName);
                        command.Parameters.Add("@PlanId", Convert.ToInt64((item["PlanId"])));
                        command.Parameters.Add("@GroupId", Convert.ToInt64((item["GroupId"])));
                        command.Parameters.Add("@Id", Convert.ToInt64((item["Id"])));

                        oPerater.Command(command);
                        oPerater.ExecuteNonQuery();

                        var itemAcc = (long)item[CrownStyleEditor.Id];

                        // 添加插入标记
                        commands.Add(BTag.InsertTagCommand(
                            (long)item["Id"],
                            (long)item["PlanId"],
                            (long)item["GroupId"],
                            ETagType.Delete,
                            Model.ELocalMateriayType.CrownStyle,
                            null,
                            item[CrownStyleEditor.RepeatStatus] as string));

                        // Tag commands build up in the shared list across rows and are passed with
                        // 10000 for each deleted row.
                        BTag.ExequteCommand(commands, Index, 10000);

                        groupIds.Add((long)item["AdvancedStylesList.GroupId"]);
                        planIds.Add((long)item["AdvancedStylesList.PlanId"]);

                        // Only deleted rows are counted. When Report returns false the callback
                        // returns false, which ends the reader early.
                        i++;
                        if (!BTag.Report(aProgress, I1XiAI6aOo, ref i, 1000))
                            return false;
                    }
                    return true;
                }, 10000, true);

                // After the reader stops, whether finished or ended by Report, the remaining tag
                // commands are passed with 0.
                BTag.ExequteCommand(commands, Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i, 0);

                oPlanIds = planIds.Distinct().ToList();
                // Group and plan ids are de-duplicated the same way as in Restore.
                oGroupIds = groupIds.Distinct().ToList();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("根据所选对象批量删除皇冠样式时异常").Error(ex);
            }
        }

        /// <summary>
        /// Adds a tracking parameter to each non-empty column whose name ends in "URL", except
        /// PicOnlineUrl. Changed values are queued in udpPara, validation is run again on the
        /// updated model, and the new LocalStatus JSON is queued. It returns true when at least one
        /// column changed. Only edits whose Type list contains 0 are applied, and Position picks
        /// the splitter call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool AddLocalStatus(DataReaderItem item, List<SqlColumn> columns, string aAddURL, string aText1, string aText2, string aText3, MUrlParam aURLType, long acc, ref ParameterArray udpPara)
        {
            //先验证url
            bool bc = true;
            try
            {
                // result starts false and is OR-ed with bc, which is true, for each changed
                // column; it becomes true at the first URL actually rewritten.
                bool result = false;
                //验证url

                MCrownStyle mCrownStyle = GetReaderModel(item, CrownStyleEditor.Id);
                // The model is read from the row once, and each new URL is written into it, so the
                // later validation sees all rewritten values together.
                foreach (SqlColumn sqlColumn in columns)
                {
                    if (sqlColumn.Name.EndsWith("URL") && sqlColumn.Name != CrownStyleEditor.PicOnlineUrl.Name)
                    {
                        string url = (string)item[sqlColumn.Column];
                        if (!string.IsNullOrEmpty(url))
                        {
                            ExControl.Controls.ExWordEdit.URLEditResult uRLEditResult = null;
                            //                                type		类型	是	功能：0监控url，1拓展url
                            //position		位置	是	功能：0在域名后加参数，1在url后加参数
                            if (aURLType.Type.Contains(0))
                            {
                                if (aURLType.Position == 0)
                                {
                                    uRLEditResult = TrackURLSplit.GetNewUrl(url, aAddURL);
                                }
                                else if (aURLType.Position == 1)
                                {
                                    uRLEditResult = TrackURLSplit.GetNewUrlWithPara(url, aAddURL);
                                }
                                // The first URL that cannot be edited ends the whole loop. Columns
                                // after it are left unchanged, and the result reflects only the
                                // columns updated before it. A URL whose new value equals the
                                // stored one is skipped.
                                if (!uRLEditResult.Result)
                                {
                                    result = result;
                                    break;
                                }

                                if (uRLEditResult.NewValue.Equals((string)item[sqlColumn]))
                                {
                                    result = result;
                                    continue;
                                }
                                // udpPara is passed by ref and collects column updates for the
                                // caller, which performs the actual update.
                                udpPara.Add(sqlColumn.Column, uRLEditResult.NewValue, false);

                                //刷新验证状态
                                UpdateValidModelByCooumn(mCrownStyle, sqlColumn.Column, uRLEditResult.NewValue);

                                result |= bc;
                            }
                        }

                    }
                }
                // If no column changed, no LocalStatus entry is added and false is returned.
                if (!result)
                    return result;

                // The validation result is serialized without nulls, read back as
                // List<LocalStatusModel> and serialized again. Only fields that LocalStatusModel
                // declares reach the stored status.
                string status = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(mCrownStyle, acc))));

                udpPara.Add(CrownStyleEditor.LocalStatus, status, false);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("根据本地验证状态列表新增本地状态时异常").Error(ex);
                // On an exception the method returns false, though udpPara may already hold column
                // entries added before the throw.
                return false;
            }
        }
        /// <summary>
        /// Strips tracking from every column whose name ends in "URL", except PicOnlineUrl, using
        /// GetDelNewUrl. Unlike the add path, it doesn't skip empty values and doesn't stop at a
        /// failed edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool delLocalStatus(DataReaderItem item, List<SqlColumn> columns, long acc, ref ParameterArray udpPara)
        {
            //先验证url
            bool bc = true;
            try
            {
                bool result = false;
                //验证url
                MCrownStyle mCrownStyle = GetReaderModel(item, CrownStyleEditor.Id);
                foreach (var v in columns)
                {
                    if (v.Name.EndsWith("URL") && v.Name != CrownStyleEditor.PicOnlineUrl.Name)
                    {
                        ExControl.Controls.ExWordEdit.URLEditResult uRLEditResult = TrackURLSplit.GetDelNewUrl((string)item[v.Column]);
                        // A false Result has no effect by itself. The value is still compared
                        // below and queued if it differs from the stored one.
                        if (!uRLEditResult.Result)
                        {
                            result = result; //继续；
                        }
                        // Only a value that differs from the stored one is queued and counted as a
                        // change.
                        if (uRLEditResult.NewValue.Equals((string)item[v]))
                        {
                            result = result;//继续；
                        }
                        else
                        {
                            udpPara.Add(v.Column, uRLEditResult.NewValue, false);
                            //刷新验证状态
                            UpdateValidModelByCooumn(mCrownStyle, v.Column, uRLEditResult.NewValue);
                            result |= bc;
                        }
                    }
                }
                // With no changed column, LocalStatus is left untouched and false is returned.
                if (!result)
                    return result;
                // LocalStatus is rebuilt from the whole updated model, not only from the changed
                // columns.
                string status = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(mCrownStyle, acc))));

                udpPara.Add(CrownStyleEditor.LocalStatus, status, false);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("根据移除监测跳转链接和点击监测地址字段列表移除本地状态时异常").Error(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Deletes every row of one group whose Tag is "1", using the same move SQL and Delete tag
        /// as DeleteParameter. It has no selection check, no cancellation check and no try/catch,
        /// so exceptions reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteByGroupId(long aAcc, long groupId, Progress aProgress)
        {
            var Index = DBKeyHelper.GetTableIndex(aAcc);

            var c = BCrownStyleEditor.GetJoinSelectCommand(new List<SqlColumn>()
                    {
                        AdvancedStylesList.GroupId,
                        AdvancedStylesList.PlanId,
                        CrownStyleEditor.Id,
                        CrownStyleEditor.Tag
                    });
            // The filter is the group id alone; the account only decides which table index is
            // queried.
            c.WhereBuilder = AdvancedStylesList.GroupId == groupId;

            var commands = new List<Command>();
            int i1 = 0;
            c.ExecuteDataReader(Index, item =>
            {
                if (item["Tag"].ToString() == "1")
                {
                    SqlOperater oPerater = DefaultConnection.MsSqlDb.CreateOperater();

                    SqlCommand command = new SqlCommand();

                    command.CommandText = BTag.moveFileSQL;
                    command.Parameters.Add("@TableName", AdvancedStylesList.FullTableName);
                    command.Parameters.Add("@PlanId", Convert.ToInt64((item["PlanId"])));
                    command.Parameters.Add("@GroupId", Convert.ToInt64((item["GroupId"])));
                    command.Parameters.Add("@Id", Convert.ToInt64((item["Id"])));

                    oPerater.Command(command);
                    oPerater.ExecuteNonQuery();


                    var itemAcc = (long)item[CrownStyleEditor.Id];

                    // 添加插入标记
                    commands.Add(BTag.InsertTagCommand(
                        (long)item["Id"],
                        (long)item["PlanId"],
                        (long)item["GroupId"],
                        ETagType.Delete,
                        Model.ELocalMateriayType.CrownStyle,
                        null,
                        item[CrownStyleEditor.RepeatStatus] as string));

                    BTag.ExequteCommand(commands, Index, 10000);
                }
                // Unlike DeleteParameter, every row read is counted, deleted or not, and Report's
                // return value is ignored.
                i1++;
                BTag.Report(aProgress, I1XiAI6aOo, ref i1, 10000);
                return true;
            }, 10000, true);

            // Tag commands left after the reader finishes are passed with 0, followed by a closing
            // progress report.
            BTag.ExequteCommand(commands, Index, 0);
            BTag.Report(aProgress, I1XiAI6aOo, ref i1, 0);

        }
        /// <summary>
        /// 新增后校验状态
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static List<LocalStatusModel> AddValidStatus(ValidResult validResult, List<LocalStatusModel> oldStatus, string tem)
        {
            // Replaces the entries for column tem. A non-null validResult removes the existing
            // entries for that column and appends one with its ErrorCode; a null result only
            // removes them. For example, [{A,1},{B,2}] with tem B and code 5 gives [{A,1},{B,5}],
            // and with a null result gives [{A,1}]. A null list with a null result returns null.
            var ValidColumn = tem;
            //验证通过的情况
            if (validResult != null)
            {
                if (oldStatus == null)
                {
                    // A null list is created only when there is an entry to add.
                    oldStatus = new List<LocalStatusModel>();
                }
                else
                {
                    oldStatus.RemoveAll(q => q.ColumnName == ValidColumn);
                }
                oldStatus.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = validResult.ErrorCode,
                });
            }
            //验证不通过的情况
            else if (oldStatus != null)
            {
                oldStatus.RemoveAll(q => q.ColumnName == ValidColumn);
            }
            return oldStatus;
        }

        #region 复制粘贴
        /// <summary>
        /// 复制和粘贴
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            // Only Copy and Cut do anything; any other value returns without work or logging.
            switch (editType)
            {
                case CopyCutPasteType.Copy://复制
                    CopyPaste(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut://剪切
                    CutPaste(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For each source account in sourceDic, reads the selected crown-style rows from that
        /// account's table index. Each row goes to BulkSeedCommandPaste with every target plan, so
        /// the sources stay in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyPaste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                    return;

                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);


                // sourceDic maps a source account to the ids of the crown styles selected in it.
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    var _SourceIndex = DBKeyHelper.GetTableIndex(item);

                    var c = CrownStyleEditor.Select(mAllColumns.ToArray());
                    // A new select command is built for each source account, filtered on that
                    // account's listed ids.
                    c.WhereBuilder = CrownStyleEditor.Id == sourceDic[item].ToArray();
                    int i = 0;
                    c.ExecuteDataReader(_SourceIndex, reader =>
                    {
                        BulkSeedCommandPaste(item, reader, targetPlans);
                        i++;
                        // Returning Report's result lets cancellation stop the reader; the counter
                        // is checked against 1000.
                        return BTag.Report(_Progress, I1XiAI6aOo, ref i, 1000);
                    }, 10000, true);
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("复制粘贴皇冠样式出错").Error(ex);
            }
        }
        /// <summary>
        /// Copies one source row into every group of every target plan. For each group it queues a
        /// crown-style insert under a new material id, the plan-group association and an Add tag.
        /// For example, two plans with 3 and 0 groups give 3 copies and 9 commands; the empty plan
        /// is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void BulkSeedCommandPaste(long aSourceAccount, DataReaderItem item, Dictionary<long, List<long>> targetPlans, string templeImportType = "", long ImageImportType = 0)
        {
            try
            {
                // Commands run against the table index of the source account passed in, with 10000
                // inside the group loop and 0 after it.
                var sourceIndex = DBKeyHelper.GetTableIndex(aSourceAccount);
                foreach (var key in targetPlans.Keys)
                {
                    // A fresh list for each plan means the closing call with 0 handles only that
                    // plan's leftovers.
                    var commands = new List<Command>();
                    if (targetPlans[key] == null || targetPlans[key].Count == 0)
                        continue;
                    foreach (long groupid in targetPlans[key])
                    {
                        // A new id is taken for each group, so each copy gets its own id; it is
                        // requested with the Idea material type.
                        var mid = AddMaterialID.GetAddID(aSourceAccount, Model.ELocalMateriayType.Idea);
                        string picurl = item[CrownStyleEditor.PicOnlineUrl].ToString();
                        // A picture URL starting with either listed API prefix is swapped for
                        // ImageInfoList.LocalPath, looked up by OnLineUrl under the index of
                        // ImageImportType (default 0). If no row is found, the original URL is
                        // kept.
                        if (picurl.StartsWith("https://api.weixin.qq.com") || picurl.StartsWith("http://api.weixin.qq.com"))
                        {
                            var command = ImageInfoList.Select(ImageInfoList.LocalPath);
                            command.WhereBuilder = ImageInfoList.OnLineUrl == picurl;
                            picurl = (command.ExecuteScalar(DBKeyHelper.GetTableIndex(ImageImportType)))?.ToString() ?? picurl;
                        }

                        // 插入皇冠样式
                        commands.Add(CrownStyleEditor.Insert(BCrownStyleEditor.GetEditorInsertParameter(item, mid, templeImportType, picurl)));
                        // 插入计划组创意关联
                        commands.Add(BAdvancedStylesList.InsertCommand(mid, groupid, key));

                        // RepeatStatus is cast directly here, so a non-string value throws. The
                        // catch then logs it and skips the remaining plans for this row.
                        commands.Add(BTag.InsertTagCommand(mid, groupid, key, ETagType.Add, Model.ELocalMateriayType.CrownStyle, templeImportType, (string)item[CrownStyleEditor.RepeatStatus]));

                        BTag.ExequteCommand(commands, sourceIndex, 10000);
                    }
                    BTag.ExequteCommand(commands, sourceIndex, 0);
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("复制粘贴循环悬浮样式时异常").Error(ex);
            }
        }
        /// <summary>
        /// Moves the selected rows. For each source account it queues deletes of the crown style
        /// and its association, writes a Delete tag, calls UploadBeforeBlukAdd, and passes the row
        /// to BulkSeedCommand for the target account.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CutPaste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                    return;

                var _TargetIndex = DBKeyHelper.GetTableIndex(aTargetAcc);

                // One joined select command is reused for all accounts; only its WhereBuilder is
                // replaced on each pass.
                var c = BCrownStyleEditor.GetJoinSelectCommand(mAllColumns);

                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;

                    var _SourceIndex = DBKeyHelper.GetTableIndex(item);

                    c.WhereBuilder = CrownStyleEditor.Id == sourceDic[item].ToArray();

                    var commands = new List<Command>();

                    int i = 0;
                    c.ExecuteDataReader(_SourceIndex, reader =>
                    {
                        var groupId = new List<long>();
                        // targetPlans is keyed by the source row's plan id. A missing key throws
                        // and the catch stops the whole move, and the list must be non-empty
                        // because its first group is used below.
                        groupId = targetPlans[(long)reader[AdvancedStylesList.PlanId]];

                        // Both deletes go into a list that is run only after the reader finishes.
                        // The source rows are therefore removed after BulkSeedCommand has handled
                        // every row of that account.
                        commands.Add(CrownStyleEditor.DeleteCommand((long)reader[CrownStyleEditor.Id]));

                        commands.Add(AdvancedStylesList.DeleteCommand((long)reader[AdvancedStylesList.Id]));

                        var tagCommands = new List<Command>();
                        // 添加删除标记
                        tagCommands.Add(BTag.InsertTagCommand(
                            (long)reader[AdvancedStylesList.Id],
                            (long)reader[AdvancedStylesList.PlanId],
                            (long)reader[AdvancedStylesList.GroupId],
                            ETagType.Delete,
                            Model.ELocalMateriayType.CrownStyle,
                            null,
                            reader[CrownStyleEditor.RepeatStatus] as string));

                        // The Delete tag is written for each row with 10000, separately from the
                        // deferred deletes.
                        BTag.ExequteCommand(tagCommands, _SourceIndex, 10000);

                        // Receives the source row's plan, group and id, the BlukAdding status and
                        // the first target group.
                        BTag.UploadBeforeBlukAdd(_SourceIndex, reader[AdvancedStylesList.PlanId], reader[AdvancedStylesList.GroupId], reader[AdvancedStylesList.Id], DataSegmentationStatus.BlukAdding, groupId[0], EAssociatedPlanType.CrownStrand);

                        BulkSeedCommand(aTargetAcc, reader, groupId);

                        i++;
                        // The counter is checked against 1000, and a false return from Report
                        // stops reading further rows of this account.
                        return BTag.Report(_Progress, dO0iuSrv3w, ref i, 1000);
                    }, 10000, true);

                    // The deferred deletes for this account run here, after all its rows are read,
                    // followed by a closing progress report.
                    BTag.ExequteCommand(commands, _SourceIndex, 0);
                    BTag.Report(_Progress, dO0iuSrv3w, ref i, 0);
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("剪切粘贴悬浮样式时异常").Error(ex);
            }
        }
        #endregion
    }
}
