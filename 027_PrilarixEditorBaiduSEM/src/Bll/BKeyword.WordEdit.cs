/*
 * Applies four kinds of bulk edit to the keyword text and the PC, mobile and mini-program URLs of
 * the keywords selected for one account: writing a fixed string, clearing, regex find-and-replace,
 * and inserting text. Each public method follows the same path. It checks for cancellation and
 * account selection, then reads the matching rows through a data reader. For each row it builds a
 * ParameterArray that starts with the Id and gains one entry per changed column, plus the
 * re-validated local status. Update commands are only collected during the read; they run together
 * afterwards, followed by a final progress report and a repeat-tag refresh for the touched
 * campaigns, and the plan ids of updated rows come back through the out parameter. The private
 * per-row helpers hold the same column logic, but take local status as JSON and fill a caller's
 * ParameterArray by reference.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        #region 模式化修改
        /// <summary>
        /// 模式化修改
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> _plan)
        {
            // _plan is assigned before the try, so callers always receive a list. It stays empty
            // when the method returns early or when an exception is logged before any plan id was
            // added.
            _plan = new List<long>();
            try
            {
                //判断选中状态
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && _model.IsExceptSelected == false))
                {
                    return;
                }

                // Collects one PlanId per row that produced an update, filled from inside the
                // reader callback and copied into _plan only after the read has ended.
                List<long> _planid = new List<long>();


                //字段集
                List<SqlColumn> columns = GetColumns(wordCommonEditModel.Columns);

                // The table index for acc is resolved once. The select, the shadow backups, the
                // batched updates and the repeat refresh all receive this same index.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                // Campaign ids of rows that receive an update, handed to UpdateTagRepeat after the
                // commands have run; the same campaign id can appear many times.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Update commands are only gathered while the reader is open and are executed in
                // one call after the read finishes, so no update is sent from inside the callback.
                List<Command> commands = new List<Command>();



                // Second cancellation check, after setup and before the query; returning here
                // still leaves _plan as an empty list.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                //修改关键词
                Command cmd = Sem.KeywordEditor.Select(columns.ToArray());
                // The where clause comes from BTag.GetExWhere with the account, the KeywordId
                // column and the selection model, so only the selected keywords of this account
                // are read.
                cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
                // Counts rows entered by the callback; it is passed by reference to BTag.Report
                // for progress.
                int i = 0;
                // Runs once per row. It returns false when cancelled at the top or when an
                // exception is caught, and true when the row was handled or skipped. The 10000
                // argument is passed straight to ExecuteDataReader.
                cmd.ExecuteDataReader(_Index, datareader =>
                {
                    try
                    {
                        //判断选中状态
                        if (aProgress != null && aProgress.IsCancel)
                            return false;
                        // The long Id is used for the shadow backup, for the update's where
                        // condition and for validating the URL columns.
                        long keywordid = (long)datareader[Sem.KeywordEditor.Id];
                        ParameterArray para = new ParameterArray();
                        // Id is always the first entry, so a Count of 1 later means no status and
                        // no column was added for this row.
                        para.Add(Sem.KeywordEditor.Id, keywordid, false);

                        // The stored status is read as an int. Only the two values tested below
                        // are remapped; any other status leaves Status out of the update entirely.
                        int status = datareader[Sem.KeywordEditor.Status];
                        //不合意默认为审核中，修改月实物类下的关键词状态会由待激活改为审核中。
                        if (status == KeywordStatus.NotPassAudit)
                        {
                            // The status entry is added before the column loop. A NotPassAudit or
                            // Pause row therefore always has more than the Id in para and gets an
                            // update command, even when every column edit below is skipped.
                            para.Add(Sem.KeywordEditor.Status, KeywordStatus.PhaseAudit, false);
                        }
                        else if (status == KeywordStatus.Pause)
                        {
                            para.Add(Sem.KeywordEditor.Status, KeywordStatus.Active, false);
                        }

                        //后台操作备份
                        BLogShadow.WriteAllLock(_Index, Sem.KeywordEditorLogShadow, Sem.KeywordEditor, LogShadowTypes.Word, EditorTypes.Editor, keywordid);

                        // The empty list is replaced at once. LocalStatus is passed through
                        // LocalStatuses.Clear and parsed by BLocalRoleHelper.GetListLocalStatus
                        // into the list that each edit below hands to
                        // ValidCommon.GetLocalStatusModel.
                        List<LocalStatusModel> localStatusModels = new List<LocalStatusModel>();
                        string lStatus = datareader[Sem.KeywordEditor.LocalStatus];
                        lStatus = LocalStatuses.Clear(lStatus);
                        localStatusModels = BLocalRoleHelper.GetListLocalStatus(lStatus);
                        // Becomes true once any column value is written; only then is the
                        // re-serialized local status added to para.
                        var isActionSave = false;

                        //模式化修改
                        for (int j = 0; j < wordCommonEditModel.Columns.Count; j++)
                        {
                            // Names are compared after ToLower, so the match ignores case. A name
                            // matching none of the four cases adds nothing and the loop moves on.
                            switch (wordCommonEditModel.Columns[j].Name.ToLower())
                            {
                                case "keyword":
                                    {
                                        #region keyword

                                        // A column is edited only when Tag reads 0 or NeedBackup
                                        // is set. Example: Tag 1 with NeedBackup false skips the
                                        // edit, Tag 1 with NeedBackup true performs it. The same
                                        // gate guards every column case in this method.
                                        if ((long)datareader[Sem.KeywordEditor.Tag] == 0 ||
                                            wordCommonEditModel.NeedBackup)
                                        {
                                            // With IsSkipNull set, a keyword that is null or empty
                                            // is left unchanged; without it, such a row still goes
                                            // on to the helper check.
                                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.Keyword]))
                                                break;

                                            // Only the Result flag of the helper's answer is used
                                            // here; the value written is CommonString itself, not
                                            // the helper's NewValue.
                                            var value =
                                                WordEditHelper.WordEditCommon((string)datareader[Sem.KeywordEditor.Keyword],
                                                    wordCommonEditModel.CommonString);
                                            if (!value.Result) break;

                                            // Repeat is recomputed from the new keyword with
                                            // BTag.GetRepeat and stored as a nullable long, so the
                                            // two columns change together.
                                            para.Add(Sem.KeywordEditor.Keyword, wordCommonEditModel.CommonString, false);
                                            para.Add(Sem.KeywordEditor.Repeat,
                                                (long?)
                                                    BTag.GetRepeat(wordCommonEditModel.CommonString), false);
                                            // The new keyword is validated with a null keyword id,
                                            // while the URL cases in this method pass keywordid.
                                            // The validation result is merged into
                                            // localStatusModels under the keyword column's name.
                                            localStatusModels =
                                                ValidCommon.GetLocalStatusModel(
                                                    KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword,
                                                        wordCommonEditModel.CommonString, null),
                                                    localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                            isActionSave = true;
                                        }


                                        // The early breaks inside the if leave the switch
                                        // directly, skipping the rest of this case, but the for
                                        // loop still continues with the next chosen column.
                                        break;

                                        #endregion keyword
                                    }
                                case "pcdestinationurl":
                                    {
                                        #region pcdestinationurl

                                        if ((long)datareader[Sem.KeywordEditor.Tag] == 0 ||
                                            wordCommonEditModel.NeedBackup)
                                        {
                                            // As for the keyword, IsSkipNull keeps an empty PC URL
                                            // empty.
                                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.PcDestinationUrl]))
                                                break;

                                            // URL columns go through WordEditCommonHttp instead of
                                            // WordEditCommon. Again only Result decides whether
                                            // CommonString is written.
                                            var value =
                                                WordEditHelper.WordEditCommonHttp((string)datareader[Sem.KeywordEditor.PcDestinationUrl],
                                                    wordCommonEditModel.CommonString);
                                            if (!value.Result) break;
                                            para.Add(Sem.KeywordEditor.PcDestinationUrl, wordCommonEditModel.CommonString, false);
                                            // URL validation receives keywordid rather than null.
                                            localStatusModels =
                                                ValidCommon.GetLocalStatusModel(
                                                    KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl,
                                                        wordCommonEditModel.CommonString, keywordid),
                                                    localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                            isActionSave = true;
                                        }
                                        break;

                                        #endregion pcdestinationurl
                                    }
                                case "mobiledestinationurl":
                                    {
                                        #region mobiledestinationurl

                                        if ((long)datareader[Sem.KeywordEditor.Tag] == 0 ||
                                            wordCommonEditModel.NeedBackup)
                                        {
                                            // Same IsSkipNull rule for the mobile URL.
                                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MobileDestinationUrl]))
                                                break;

                                            // The mobile URL gets CommonString only when
                                            // WordEditCommonHttp reports Result true for its
                                            // current value.
                                            var value =
                                                WordEditHelper.WordEditCommonHttp(
                                                    (string)datareader[Sem.KeywordEditor.MobileDestinationUrl],
                                                    wordCommonEditModel.CommonString);
                                            if (!value.Result) break;

                                            para.Add(Sem.KeywordEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, false);
                                            localStatusModels =
                                                ValidCommon.GetLocalStatusModel(
                                                    KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl,
                                                        wordCommonEditModel.CommonString, keywordid),
                                                    localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                            isActionSave = true;
                                        }

                                        break;

                                        #endregion mobiledestinationurl
                                    }
                                case "miniprogramurl":
                                    {
                                        #region miniprogramurl

                                        if ((long)datareader[Sem.KeywordEditor.Tag] == 0 ||
                                            wordCommonEditModel.NeedBackup)
                                        {
                                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MiniProgramUrl]))
                                                break;

                                            // The mini-program URL goes through the same HTTP
                                            // helper; the value stored is again CommonString.
                                            var value = WordEditHelper.WordEditCommonHttp((string)datareader[Sem.KeywordEditor.MiniProgramUrl], wordCommonEditModel.CommonString);
                                            if (!value.Result) break;

                                            para.Add(Sem.KeywordEditor.MiniProgramUrl, wordCommonEditModel.CommonString, false);
                                            // Validation result for the mini-program URL is merged
                                            // under that column's name, with keywordid passed as
                                            // for the other URLs.
                                            localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, wordCommonEditModel.CommonString, keywordid), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                            isActionSave = true;
                                        }

                                        break;

                                        #endregion miniprogramurl
                                    }
                            }
                        }

                        // LocalStatus is written back only when a column changed. A row whose only
                        // change is the status remap keeps its stored LocalStatus text.
                        if (isActionSave)
                        {
                            string str1 = localStatusModels.SerializeObject();
                            para.Add(Sem.KeywordEditor.LocalStatus, str1, false);
                        }

                        // A Count of 1 means neither a status remap nor a column change happened,
                        // so the row yields no command and adds no plan or campaign id. Example:
                        // an Active row with Tag 1 and NeedBackup false stops here.
                        if (para.Count == 1)
                            return true;



                        //判断选中状态
                        if (aProgress != null && aProgress.IsCancel)
                            return true;

                        // The update is built from para and limited to this one keyword by the Id
                        // condition added next. A row that hits the cancel check just above
                        // returns true without a command.
                        Command cmd1 = Sem.KeywordEditor.Update(para);
                        cmd1.WhereBuilder.Add(Sem.KeywordEditor.Id, keywordid);
                        // Adding to commands, _planid and _ParentIds all happen only for rows that
                        // got this far, so the three stay in step.
                        commands.Add(cmd1);

                        // PlanId is recorded once per updated row, so a plan with three updated
                        // keywords appears three times in _plan; WordEditDelete is the method that
                        // applies Distinct.
                        _planid.Add((long)datareader[Sem.KeywordEditor.PlanId]);
                        _ParentIds.Add((long)datareader[Sem.KeywordEditor.CampaignId]);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure on one row is logged and the callback returns false; no
                        // command is added for that row, and the finally block still counts it.
                        BConstValue.Log.Error(CommonString.BKeywordError, ex);
                        return false;
                    }
                    finally
                    {
                        // Incrementing in finally counts every row entered, including cancelled,
                        // skipped and failed ones, before each per-row report with argument 1.
                        i++;
                        BTag.Report(aProgress, ProgressLock, ref i, 1);
                    }
                }, 10000);


                // _plan is filled after the read ends, in the order the rows were updated.
                _plan.AddRange(_planid);

                // All gathered updates run here in one call, after every shadow backup for the
                // read rows has been written inside the callback.
                BTag.ExequteCommand(commands, _Index);

                // The closing report passes 0 where the per-row reports pass 1.
                BTag.Report(aProgress, ProgressLock, ref i, 0);

                // Repeat tags are refreshed only for the campaigns of updated rows, and only after
                // the batched updates have run.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());






            }
            catch (Exception ex)
            {
                // Any exception outside the callback, such as from the selection check, the select
                // or the batch execution, is logged and not rethrown. Example: a failure in
                // ExequteCommand still leaves _plan holding the plan ids added just before it.
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
            }

        }

        /// <summary>
        /// 模式化修改单条关键词的字段
        /// </summary>
        private static bool WordEditCommonColumns(long keywordid, string localStatus, DataReaderItem datareader, WordCommonEditModel wordCommonEditModel, ref ParameterArray para)
        {
            // Builds the column updates for one row into a caller's para. localStatus is parsed as
            // a JSON list with MyJson, each chosen column is tried, and true is returned only when
            // at least one column was added. In that case the re-serialized local status is
            // appended too.
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var isActionSave = false;

                for (int j = 0; j < wordCommonEditModel.Columns.Count; j++)
                {
                    switch (wordCommonEditModel.Columns[j].Name.ToLower())
                    {
                        case "keyword":
                            {
                                // In this helper the keyword is edited when Tag reads 1 or
                                // NeedBackup is set, with Tag read as an int. The URL cases below
                                // check no Tag at all.
                                if ((int)datareader[Sem.KeywordEditor.Tag] != 1 && !wordCommonEditModel.NeedBackup)
                                    break;

                                // IsSkipNull keeps a null or empty keyword unchanged, as in the
                                // public method.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.Keyword]))
                                    break;

                                // The helper's Result gates the edit, and CommonString, not
                                // NewValue, is what gets stored.
                                var value = WordEditHelper.WordEditCommon((string)datareader[Sem.KeywordEditor.Keyword], wordCommonEditModel.CommonString);
                                if (!value.Result) break;

                                para.Add(Sem.KeywordEditor.Keyword, wordCommonEditModel.CommonString, false);
                                // Repeat follows the new keyword text, the same as in
                                // WordEditCommon.
                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(wordCommonEditModel.CommonString), false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, wordCommonEditModel.CommonString, null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                isActionSave = true;
                                break;
                            }
                        case "pcdestinationurl":
                            {
                                // URL columns here are edited regardless of Tag; only IsSkipNull
                                // and the helper's Result can skip them.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.PcDestinationUrl]))
                                    break;

                                // Same HTTP helper and same rule as the public method: Result true
                                // writes CommonString unchanged.
                                var value = WordEditHelper.WordEditCommonHttp((string)datareader[Sem.KeywordEditor.PcDestinationUrl], wordCommonEditModel.CommonString);
                                if (!value.Result) break;

                                para.Add(Sem.KeywordEditor.PcDestinationUrl, wordCommonEditModel.CommonString, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, wordCommonEditModel.CommonString, keywordid), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "mobiledestinationurl":
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MobileDestinationUrl]))
                                    break;

                                var value = WordEditHelper.WordEditCommonHttp((string)datareader[Sem.KeywordEditor.MobileDestinationUrl], wordCommonEditModel.CommonString);
                                if (!value.Result) break;

                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, keywordid), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "miniprogramurl":
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MiniProgramUrl]))
                                    break;

                                var value = WordEditHelper.WordEditCommonHttp((string)datareader[Sem.KeywordEditor.MiniProgramUrl], wordCommonEditModel.CommonString);
                                if (!value.Result) break;

                                para.Add(Sem.KeywordEditor.MiniProgramUrl, wordCommonEditModel.CommonString, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, wordCommonEditModel.CommonString, keywordid), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                isActionSave = true;
                                break;
                            }
                    }
                }

                // When no column was added, para is returned exactly as it came in, since entries
                // are only added after each check passes.
                if (!isActionSave)
                    return false;

                // The new JSON replaces the local localStatus variable only; the caller sees it
                // through the LocalStatus entry in para.
                localStatus = MyJson.SerializeObject(localStatusModels, "");
                para.Add(Sem.KeywordEditor.LocalStatus, localStatus, false);
                return true;
            }
            catch (Exception ex)
            {
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
                // An exception is logged and reported as false, even when some entries were
                // already added to para before the failure.
                return false;
            }
        }
        #endregion




        #region 模式化删除
        /// <summary>
        /// 多模式化删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> _plan)
        {
            // Clears each chosen column to an empty string on every selected row that currently
            // has a value there. Unlike WordEditCommon, Status is never remapped, so a row gets an
            // update only when at least one column is cleared.
            _plan = new List<long>();
            try
            {
                //判断选中状态
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && _model.IsExceptSelected == false))
                {
                    return;
                }

                // Holds one PlanId per updated row; it is reduced with Distinct before being
                // copied into _plan.
                List<long> _planid = new List<long>();


                //字段集
                List<SqlColumn> columns = GetColumns(wordDeleteEditModel.Columns);

                // One table index serves the select, the shadow backups, the batch and the repeat
                // refresh.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<Command> commands = new List<Command>();
                // Campaign ids of updated rows, handed to UpdateTagRepeat once the batch has run.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                #region 批量处理
                #region 部分
                {
                    //判断选中状态
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //修改关键词
                    Command cmd = Sem.KeywordEditor.Select(columns.ToArray());
                    // Only the selected keywords of acc are read, using the same BTag.GetExWhere
                    // condition as the other edits.
                    cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
                    int i = 0;
                    // Same callback contract as WordEditCommon: false on cancel at the top or on a
                    // caught exception, true otherwise.
                    cmd.ExecuteDataReader(_Index, datareader =>
                    {
                        try
                        {
                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return false;
                            long keywordid = (long)datareader[Sem.KeywordEditor.Id];
                            ParameterArray para = new ParameterArray();
                            // Id is the first and, until a column is cleared, only entry of para.
                            para.Add(Sem.KeywordEditor.Id, keywordid, false);

                            //后台操作备份
                            BLogShadow.WriteAllLock(_Index, Sem.KeywordEditorLogShadow, Sem.KeywordEditor, LogShadowTypes.Word, EditorTypes.Editor, keywordid);

                            // The stored local status is passed through LocalStatuses.Clear and
                            // parsed into the list that each cleared column updates.
                            List<LocalStatusModel> localStatusModels = new List<LocalStatusModel>();
                            string lStatus = datareader[Sem.KeywordEditor.LocalStatus];
                            lStatus = LocalStatuses.Clear(lStatus);
                            localStatusModels = BLocalRoleHelper.GetListLocalStatus(lStatus);
                            var isActionSave = false;

                            //模式化修改
                            for (int j = 0; j < wordDeleteEditModel.Columns.Count; j++)
                            {
                                switch (wordDeleteEditModel.Columns[j].Name.ToLower())
                                {
                                    case "keyword":
                                        {
                                            // A column is cleared only when Tag reads 0 or
                                            // NeedBackup is set, the same gate for each column of
                                            // this method.
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordDeleteEditModel.NeedBackup)
                                            {
                                                // An empty value is always skipped here, with no
                                                // IsSkipNull option, so an already empty column adds
                                                // no entry.
                                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.Keyword]))
                                                    break;

                                                // The keyword becomes the empty string, and Repeat
                                                // is recomputed from it with BTag.GetRepeat("").
                                                para.Add(Sem.KeywordEditor.Keyword, "", false);
                                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(""), false);
                                                // Validation of the cleared value passes null for
                                                // the keyword id in every case of this method, the
                                                // URL cases included.
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, "", null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                    case "pcdestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordDeleteEditModel.NeedBackup)
                                            {
                                                // An empty PC URL is skipped, so it is not cleared a
                                                // second time.
                                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.PcDestinationUrl]))
                                                    break;

                                                para.Add(Sem.KeywordEditor.PcDestinationUrl, "", false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, "", null), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                                isActionSave = true;
                                            }
                                            break;
                                        }
                                    case "mobiledestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordDeleteEditModel.NeedBackup)
                                            {
                                                // Same rule for the mobile URL: only a non-empty
                                                // value is cleared.
                                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MobileDestinationUrl]))
                                                    break;

                                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, "", false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, "", null), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                    case "miniprogramurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordDeleteEditModel.NeedBackup)
                                            {
                                                // Same rule for the mini-program URL.
                                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MiniProgramUrl]))
                                                    break;

                                                para.Add(Sem.KeywordEditor.MiniProgramUrl, "", false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, "", null), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                }
                            }

                            // LocalStatus is written back only when something was cleared.
                            if (isActionSave)
                            {
                                string str1 = localStatusModels.SerializeObject();
                                para.Add(Sem.KeywordEditor.LocalStatus, str1, false);
                            }

                            // A Count of 1 here means nothing was cleared. Example: keyword and PC
                            // URL chosen, keyword "shoes", PC URL empty, Tag 0. The keyword is
                            // cleared and the URL skipped, so para holds Id, Keyword, Repeat and
                            // LocalStatus, four entries, and an update follows.
                            if (para.Count == 1)
                                return true;

                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return true;

                            // The update is limited to this keyword by the Id condition; it is
                            // only stored here and executed after the read.
                            Command cmd1 = Sem.KeywordEditor.Update(para);
                            cmd1.WhereBuilder.Add(Sem.KeywordEditor.Id, keywordid);
                            commands.Add(cmd1);


                            // Plan and campaign ids are recorded only for rows that produced a
                            // command.
                            _planid.Add((long)datareader[Sem.KeywordEditor.PlanId]);
                            _ParentIds.Add((long)datareader[Sem.KeywordEditor.CampaignId]);

                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Row failures are logged; the callback returns false and the row adds
                            // no command.
                            BConstValue.Log.Error(CommonString.BKeywordError, ex);
                            return false;
                        }
                        finally
                        {
                            // Counted in finally, so every row entered advances progress, whatever
                            // its outcome.
                            i++;
                            BTag.Report(aProgress, ProgressLock, ref i, 1);
                        }
                    }, 10000);


                    // Distinct keeps each plan id once. Example: three cleared keywords in plan 7
                    // put 7 into _plan a single time.
                    _plan.AddRange(_planid.Distinct().ToList());

                    // The batched clears run only after the read has finished.
                    BTag.ExequteCommand(commands, _Index);

                    // Closing progress report, with 0 in place of the per-row 1.
                    BTag.Report(aProgress, ProgressLock, ref i, 0);

                    // The repeat tags of the touched campaigns are refreshed after the cleared
                    // keywords, and their new Repeat values, have been written.
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());

                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions outside the callback are logged and not rethrown; _plan keeps
                // whatever was added before the failure.
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
            }

        }

        /// <summary>
        /// 模式化删除单条关键词的字段
        /// </summary>
        private static bool WordEditDeleteColumns(string localStatus, DataReaderItem datareader, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray para)
        {
            // Per-row clearing into a caller's para. localStatus JSON is parsed, each chosen
            // non-empty column is set to "" and re-validated, and true is returned only when
            // something was cleared.
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var isActionSave = false;

                for (int j = 0; j < wordDeleteEditModel.Columns.Count; j++)
                {
                    switch (wordDeleteEditModel.Columns[j].Name.ToLower())
                    {
                        case "keyword":
                            {
                                // The keyword is cleared here when Tag reads 1 or NeedBackup is
                                // set; the URL cases below clear regardless of Tag.
                                if ((int)datareader[Sem.KeywordEditor.Tag] != 1 && !wordDeleteEditModel.NeedBackup)
                                    break;

                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.Keyword]))
                                    break;

                                para.Add(Sem.KeywordEditor.Keyword, "", false);
                                // Repeat is recomputed for the empty keyword, matching the public
                                // delete.
                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(""), false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, "", null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                isActionSave = true;
                                break;
                            }
                        case "pcdestinationurl":
                            {
                                // The URL cases skip only an empty current value.
                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.PcDestinationUrl]))
                                    break;

                                para.Add(Sem.KeywordEditor.PcDestinationUrl, "", false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, "", null), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "mobiledestinationurl":
                            {
                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MobileDestinationUrl]))
                                    break;

                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, "", false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, "", null), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "miniprogramurl":
                            {
                                if (string.IsNullOrEmpty((string)datareader[Sem.KeywordEditor.MiniProgramUrl]))
                                    break;

                                para.Add(Sem.KeywordEditor.MiniProgramUrl, "", false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, "", null), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                isActionSave = true;
                                break;
                            }
                    }
                }

                // With nothing cleared, para is returned as it came in.
                if (!isActionSave)
                    return false;

                // The updated status list goes back into para as JSON; the localStatus argument
                // itself is only reassigned locally.
                localStatus = MyJson.SerializeObject(localStatusModels, "");
                para.Add(Sem.KeywordEditor.LocalStatus, localStatus, false);
                return true;
            }
            catch (Exception ex)
            {
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
                return false;
            }
        }
        #endregion


        #region 模式化查找替换

        /// <summary>
        /// 模式化查找替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel, out List<long> _plan)
        {
            // Runs a regex find-and-replace over the chosen columns of every selected row and
            // stores the replaced text. Status is not touched, and _plan receives one PlanId per
            // updated row, with duplicates kept.
            _plan = new List<long>();
            try
            {
                //判断选中状态
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && _model.IsExceptSelected == false))
                {
                    return;
                }

                // The regex below is built once from FindString and ROpt and reused for every row
                // and column.
                List<long> _planid = new List<long>();

                //字段集
                List<SqlColumn> columns = GetColumns(wordReplaceEditModel.Columns);

                //筛查
                Regex rg = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                // The same table index is used for the select, the backups, the batch and the
                // repeat refresh.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<Command> commands = new List<Command>();
                // Campaign ids of updated rows, handed to UpdateTagRepeat once the batch has run.
                List<long> _ParentIds = new List<long>();
                #region 批量处理
                #region 部分
                {
                    //判断选中状态
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //修改关键词
                    Command cmd = Sem.KeywordEditor.Select(columns.ToArray());
                    // Only the selected keywords of acc are read.
                    cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
                    int i = 0;
                    // Same callback contract as the other edits: false on cancel at the top or on
                    // a caught exception, true otherwise.
                    cmd.ExecuteDataReader(_Index, datareader =>
                    {
                        try
                        {
                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return false;
                            long keywordid = (long)datareader[Sem.KeywordEditor.Id];
                            ParameterArray para = new ParameterArray();
                            // Id is the first entry, so a Count of 1 later means nothing was
                            // replaced.
                            para.Add(Sem.KeywordEditor.Id, keywordid, false);

                            //后台操作备份
                            BLogShadow.WriteAllLock(_Index, Sem.KeywordEditorLogShadow, Sem.KeywordEditor, LogShadowTypes.Word, EditorTypes.Editor, keywordid);

                            // The stored local status is parsed into the list that each replaced
                            // column updates.
                            List<LocalStatusModel> localStatusModels = new List<LocalStatusModel>();
                            string lStatus = datareader[Sem.KeywordEditor.LocalStatus];
                            lStatus = LocalStatuses.Clear(lStatus);
                            localStatusModels = BLocalRoleHelper.GetListLocalStatus(lStatus);
                            var isActionSave = false;

                            //模式化修改
                            for (int j = 0; j < wordReplaceEditModel.Columns.Count; j++)
                            {
                                switch (wordReplaceEditModel.Columns[j].Name.ToLower())
                                {
                                    case "keyword":
                                        {
                                            // Replacement happens only when Tag reads 0 or
                                            // NeedBackup is set, for each column of this method.
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordReplaceEditModel.NeedBackup)
                                            {
                                                // WordEditReplace returns both Result and NewValue;
                                                // unlike the fixed-value edit, the replaced text
                                                // NewValue is what gets stored.
                                                var value = WordEditHelper.WordEditReplace(
                                                    (string)datareader[Sem.KeywordEditor.Keyword],
                                                    wordReplaceEditModel.ReplaceString, rg);
                                                // A false Result leaves this column out of para.
                                                // There is no IsSkipNull check in this method.
                                                if (!value.Result)
                                                    break;

                                                para.Add(Sem.KeywordEditor.Keyword, value.NewValue, false);
                                                // Repeat is recomputed from the replaced keyword,
                                                // not from the old one.
                                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(value.NewValue), false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, value.NewValue, null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                    case "pcdestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordReplaceEditModel.NeedBackup)
                                            {
                                                // URL columns use WordEditReplaceHttp with the same
                                                // regex and replacement string.
                                                var value = WordEditHelper.WordEditReplaceHttp(
                                                    (string)datareader[Sem.KeywordEditor.PcDestinationUrl],
                                                    wordReplaceEditModel.ReplaceString, rg);
                                                // When the pattern text ends in "[?]", the last '?'
                                                // of the result is removed. For example, "a?b?c"
                                                // becomes "a?bc". If the result holds no '?',
                                                // it is left as it is.
                                                if (rg.ToString().EndsWith(@"[?]") && value.NewValue.LastIndexOf('?') >= 0)
                                                {
                                                    value.NewValue = value.NewValue.Remove(value.NewValue.LastIndexOf('?'), 1);
                                                }
                                                // The '?' trimming runs before this check, so its
                                                // effect is stored only when Result is true.
                                                if (!value.Result)
                                                    break;

                                                para.Add(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, false);
                                                // URL validation uses the replaced value and
                                                // keywordid.
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                                isActionSave = true;
                                            }
                                            break;
                                        }
                                    case "mobiledestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordReplaceEditModel.NeedBackup)
                                            {
                                                // The mobile URL uses the same HTTP replace helper
                                                // and the same regex.
                                                var value = WordEditHelper.WordEditReplaceHttp((string)datareader[Sem.KeywordEditor.MobileDestinationUrl],
                                                    wordReplaceEditModel.ReplaceString, rg);
                                                // The mobile URL gets the same trailing "[?]"
                                                // trimming as the PC URL, with the same guard for a
                                                // result that holds no '?'.
                                                if (rg.ToString().EndsWith(@"[?]") && value.NewValue.LastIndexOf('?') >= 0)
                                                {
                                                    value.NewValue = value.NewValue.Remove(value.NewValue.LastIndexOf('?'), 1);
                                                }
                                                if (!value.Result)
                                                    break;

                                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                    case "miniprogramurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordReplaceEditModel.NeedBackup)
                                            {
                                                // The mini-program URL has no "[?]" step, so the
                                                // helper's NewValue is stored as returned.
                                                var value = WordEditHelper.WordEditReplaceHttp((string)datareader[Sem.KeywordEditor.MiniProgramUrl],
                                                    wordReplaceEditModel.ReplaceString, rg);
                                                if (!value.Result)
                                                    break;

                                                para.Add(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                }
                            }

                            // LocalStatus is written back only when some column was replaced.
                            if (isActionSave)
                            {
                                string str1 = localStatusModels.SerializeObject();
                                para.Add(Sem.KeywordEditor.LocalStatus, str1, false);
                            }

                            // A Count of 1 means no column was replaced, so the row adds no
                            // command and no ids.
                            if (para.Count == 1)
                                return true;

                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return true;

                            // The update is limited to this keyword and executed only after the
                            // read.
                            Command cmd1 = Sem.KeywordEditor.Update(para);
                            cmd1.WhereBuilder.Add(Sem.KeywordEditor.Id, keywordid);
                            commands.Add(cmd1);


                            // _planid is copied into _plan without Distinct, so a plan appears
                            // once per updated keyword.
                            _planid.Add((long)datareader[Sem.KeywordEditor.PlanId]);
                            _ParentIds.Add((long)datareader[Sem.KeywordEditor.CampaignId]);

                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Row failures are logged, and the callback returns false for that
                            // row.
                            BConstValue.Log.Error(CommonString.BKeywordError, ex);
                            return false;
                        }
                        finally
                        {
                            // Counted in finally, so every row entered advances progress.
                            i++;
                            BTag.Report(aProgress, ProgressLock, ref i, 1);
                        }
                    }, 10000);

                    // _plan is filled after the read, in update order.
                    _plan.AddRange(_planid);

                    // The batched replacements run in one call after the read.
                    BTag.ExequteCommand(commands, _Index);

                    // Closing progress report with 0.
                    BTag.Report(aProgress, ProgressLock, ref i, 0);

                    // Repeat tags of the touched campaigns are refreshed after the replaced
                    // keywords have been written.
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());


                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions outside the callback are logged and not rethrown.
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
            }

        }

        /// <summary>
        /// 模式化查找替换单条关键词的字段
        /// </summary>
        private static bool WordEditReplaceColumns(long keywordid, string localStatus, DataReaderItem datareader, WordReplaceEditModel wordReplaceEditModel, Regex rg, ref ParameterArray para)
        {
            // Per-row replace into a caller's para, with the regex supplied by the caller.
            // localStatus JSON is parsed, each chosen column is replaced and re-validated, and
            // true is returned only when at least one column changed.
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var isActionSave = false;

                for (int j = 0; j < wordReplaceEditModel.Columns.Count; j++)
                {
                    switch (wordReplaceEditModel.Columns[j].Name.ToLower())
                    {
                        case "keyword":
                            {
                                // The keyword is replaced here when Tag reads 1 or NeedBackup is
                                // set; the URL cases below check no Tag.
                                if ((int)datareader[Sem.KeywordEditor.Tag] != 1 && !wordReplaceEditModel.NeedBackup)
                                    break;

                                WordEditResult value = WordEditHelper.WordEditReplace((string)datareader[Sem.KeywordEditor.Keyword], wordReplaceEditModel.ReplaceString, rg);
                                if (!value.Result)
                                    break;

                                para.Add(Sem.KeywordEditor.Keyword, value.NewValue, false);
                                // Repeat follows the replaced keyword text.
                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(value.NewValue), false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, value.NewValue, null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                isActionSave = true;
                                break;
                            }
                        case "pcdestinationurl":
                            {
                                WordEditResult value = WordEditHelper.WordEditReplaceHttp((string)datareader[Sem.KeywordEditor.PcDestinationUrl], wordReplaceEditModel.ReplaceString, rg);
                                if (rg.ToString().EndsWith(@"[?]"))
                                {
                                    value.NewValue = value.NewValue.Remove(value.NewValue.LastIndexOf('?'), 1);
                                }
                                if (!value.Result)
                                    break;

                                para.Add(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "mobiledestinationurl":
                            {
                                WordEditResult value = WordEditHelper.WordEditReplaceHttp((string)datareader[Sem.KeywordEditor.MobileDestinationUrl], wordReplaceEditModel.ReplaceString, rg);
                                if (rg.ToString().EndsWith(@"[?]"))
                                {
                                    value.NewValue = value.NewValue.Remove(value.NewValue.LastIndexOf('?'), 1);
                                }
                                if (!value.Result)
                                    break;

                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                isActionSave = true;
                                break;
                            }
                        case "miniprogramurl":
                            {
                                // The mini-program URL is stored as the helper returns it, without
                                // the "[?]" step.
                                WordEditResult value = WordEditHelper.WordEditReplaceHttp((string)datareader[Sem.KeywordEditor.MiniProgramUrl], wordReplaceEditModel.ReplaceString, rg);
                                if (!value.Result)
                                    break;

                                para.Add(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                isActionSave = true;
                                break;
                            }
                    }
                }

                // With no replacement, para is returned as it came in.
                if (!isActionSave)
                    return false;

                // The re-validated status list is appended to para as JSON.
                localStatus = MyJson.SerializeObject(localStatusModels, "");
                para.Add(Sem.KeywordEditor.LocalStatus, localStatus, false);
                return true;
            }
            catch (Exception ex)
            {
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
                return false;
            }
        }



        #endregion


        #region 模式化前后插入

        /// <summary>
        /// 模式化插入
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> _plan)
        {
            // Inserts InsertString, placed according to InsertRegex, into the chosen columns of
            // every selected row. Unlike the other edits there is no Result check and no
            // empty-value skip: every row that passes the Tag gate has each chosen column written
            // with the helper's NewValue.
            _plan = new List<long>();
            try
            {
                //判断选中状态
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(acc) && _model.IsExceptSelected == false))
                {
                    return;
                }

                // Holds one PlanId per updated row; it is copied into _plan without Distinct.
                List<long> planid = new List<long>();

                //字段集
                List<SqlColumn> columns = GetColumns(wordInsertEditModel.Columns);

                // One table index serves the select, backups, batch and repeat refresh.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<Command> commands = new List<Command>();
                // Campaign ids of updated rows, handed to UpdateTagRepeat after the batch.
                List<long> _ParentIds = new List<long>();
                #region 批量处理
                #region 部分
                {
                    //判断选中状态
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //修改关键词
                    Command cmd = Sem.KeywordEditor.Select(columns.ToArray());
                    // Only the selected keywords of acc are read.
                    cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
                    int i = 0;
                    // Same callback contract: false on cancel at the top or on a caught exception,
                    // true otherwise.
                    cmd.ExecuteDataReader(_Index, datareader =>
                    {
                        try
                        {
                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return false;
                            long keywordid = (long)datareader[Sem.KeywordEditor.Id];
                            ParameterArray para = new ParameterArray();
                            // Id is the first entry of para.
                            para.Add(Sem.KeywordEditor.Id, keywordid, false);

                            //后台操作备份
                            BLogShadow.WriteAllLock(_Index, Sem.KeywordEditorLogShadow, Sem.KeywordEditor, LogShadowTypes.Word, EditorTypes.Editor, keywordid);

                            // The stored local status is parsed into the list that each edited
                            // column updates.
                            List<LocalStatusModel> localStatusModels = new List<LocalStatusModel>();
                            string lStatus = datareader[Sem.KeywordEditor.LocalStatus];
                            lStatus = LocalStatuses.Clear(lStatus);
                            localStatusModels = BLocalRoleHelper.GetListLocalStatus(lStatus);
                            var isActionSave = false;

                            //模式化修改
                            for (int j = 0; j < wordInsertEditModel.Columns.Count; j++)
                            {
                                switch (wordInsertEditModel.Columns[j].Name.ToLower())
                                {
                                    case "keyword":
                                        {
                                            // Insertion happens only when Tag reads 0 or
                                            // NeedBackup is set, for each column of this method.
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordInsertEditModel.NeedBackup)
                                            {
                                                // NewValue is stored without checking Result, so a
                                                // value the helper left unchanged is still written
                                                // back and re-validated.
                                                var value = WordEditHelper.WordEditInsert((string)datareader[Sem.KeywordEditor.Keyword],
                                                    wordInsertEditModel.InsertString, wordInsertEditModel.InsertRegex);
                                                para.Add(Sem.KeywordEditor.Keyword, value.NewValue, false);
                                                // Repeat is recomputed from the keyword after
                                                // insertion.
                                                para.Add(Sem.KeywordEditor.Repeat, (long?)BTag.GetRepeat(value.NewValue), false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, value.NewValue, null), localStatusModels, Sem.KeywordEditor.Keyword.Name);
                                                isActionSave = true;
                                            }


                                            break;
                                        }
                                    case "pcdestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordInsertEditModel.NeedBackup)
                                            {
                                                // URL columns use WordEditInsertHttp with the same
                                                // insert string and regex.
                                                var value = WordEditHelper.WordEditInsertHttp((string)datareader[Sem.KeywordEditor.PcDestinationUrl],
                                                    wordInsertEditModel.InsertString, wordInsertEditModel.InsertRegex);
                                                para.Add(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, false);
                                                // URL validation uses the new value and keywordid.
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.PcDestinationUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                    case "mobiledestinationurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordInsertEditModel.NeedBackup)
                                            {
                                                // The mobile URL is always rewritten with the
                                                // helper's NewValue once the gate passes.
                                                var value = WordEditHelper.WordEditInsertHttp(
                                                    (string)datareader[Sem.KeywordEditor.MobileDestinationUrl], wordInsertEditModel.InsertString,
                                                    wordInsertEditModel.InsertRegex);
                                                para.Add(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MobileDestinationUrl.Name);
                                                isActionSave = true;
                                            }
                                            break;
                                        }
                                    case "miniprogramurl":
                                        {
                                            if ((long)datareader[Sem.KeywordEditor.Tag] == 0 || wordInsertEditModel.NeedBackup)
                                            {
                                                // The mini-program URL follows the same
                                                // unconditional write as the other URLs.
                                                var value = WordEditHelper.WordEditInsertHttp(
                                                        (string)datareader[Sem.KeywordEditor.MiniProgramUrl], wordInsertEditModel.InsertString,
                                                        wordInsertEditModel.InsertRegex);
                                                para.Add(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, false);
                                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, value.NewValue, keywordid), localStatusModels, Sem.KeywordEditor.MiniProgramUrl.Name);
                                                isActionSave = true;
                                            }

                                            break;
                                        }
                                }
                            }

                            // Since every gated column sets isActionSave, LocalStatus is written
                            // whenever any chosen column passed the gate.
                            if (isActionSave)
                            {
                                string str1 = localStatusModels.SerializeObject();
                                para.Add(Sem.KeywordEditor.LocalStatus, str1, false);
                            }

                            // For this method, Count stays 1 only when every chosen column failed
                            // the Tag gate or no chosen name matched a case. Example: Tag 1 with
                            // NeedBackup false produces no update.
                            if (para.Count == 1)
                                return true;

                            //判断选中状态
                            if (aProgress != null && aProgress.IsCancel)
                                return true;

                            // The update is limited to this keyword and executed only after the
                            // read.
                            Command cmd1 = Sem.KeywordEditor.Update(para);
                            cmd1.WhereBuilder.Add(Sem.KeywordEditor.Id, keywordid);
                            commands.Add(cmd1);


                            // Plan and campaign ids are recorded only for rows that produced a
                            // command.
                            planid.Add((long)datareader[Sem.KeywordEditor.PlanId]);
                            _ParentIds.Add((long)datareader[Sem.KeywordEditor.CampaignId]);

                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Row failures are logged, and the callback returns false.
                            BConstValue.Log.Error(CommonString.BKeywordError, ex);
                            return false;
                        }
                        finally
                        {
                            // Counted in finally, so every row entered advances progress.
                            i++;
                            BTag.Report(aProgress, ProgressLock, ref i, 1);
                        }
                    }, 10000);

                    // _plan is filled after the read, with one entry per updated keyword.
                    _plan.AddRange(planid);

                    // The batched insertions run in one call after the read.
                    BTag.ExequteCommand(commands, _Index);

                    // Closing progress report with 0.
                    BTag.Report(aProgress, ProgressLock, ref i, 0);

                    // Repeat tags of the touched campaigns are refreshed after the updated
                    // keywords have been written.
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());


                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions outside the callback are logged and not rethrown; _plan keeps any ids
                // added before the failure.
                BConstValue.Log.Error(CommonString.BKeywordError, ex);
            }

        }
        #endregion
    }
}
