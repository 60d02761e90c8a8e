/*
 * Applies bulk edits to the keyword rows an account has selected in the editor. It can set one
 * column to a single value, write a common string into chosen columns, clear them, or
 * regex-replace text in them. Each public method first checks for cancellation and account
 * selection, then reads the selected rows and builds update commands inside the reader callback.
 * The private Set*Param helpers decide for each row which columns change, and fold each column's
 * validation result into the row's JSON local status. Commands run only after the read ends; the
 * three word edits then refresh repeat tags for the ad groups involved, and the distinct plan and
 * group ids go back through out parameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using log4net;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll {
    public partial class BKeyword {
        // The editor's log, under the name these methods use.
        private static readonly log4net.ILog log = LogHelper.Log;
        /// <summary>
        /// Sets aColumn to aValue on every selected keyword row of the account, validating the
        /// value once and reusing that result for all rows. Returns 1 on completion. Returns 0 when
        /// the account is skipped, the task is cancelled or anything throws.
        /// </summary>
        public static int UpdataTabsEditor(long accId, Prilarix.Data.V3.Column aColumn, object aValue,
            Progress aProgress, GetExSelectedModel isExselect,
            out List<long> groupid, out List<long> planid) {
            // Callers receive empty lists on every early return and when an exception is caught
            // before the ids are copied in.
            groupid = new List<long>();
            planid = new List<long>();
            try {
                List<long> _plan = new List<long>(), _group = new List<long>();
                // The account is skipped unless it is a key of GetDic or IsExceptSelected is set;
                // && binds tighter than ||, so a cancelled progress alone also ends here. Example:
                // account 12, absent from GetDic with IsExceptSelected false, returns 0 before any
                // read.
                if (null != aProgress && aProgress.IsCancel || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected)) return 0;                  //判断是否取消任务或者账户为选中的账户账户未选中但其他账户被选中
                // Validation depends only on the column, value and account, so it is done once
                // here rather than once per row.
                var _Valid = KeywordValid.ValidColumn(aColumn, aValue, accId);
                // The same table index is used for the read and for running the commands.
                var _Index = DBKeyHelper.GetTableIndex(accId);
                if (null != aProgress && aProgress.IsCancel) return 0;
                var cmd = GetSelectCommand(new List<SqlColumn>() { aColumn }, accId, isExselect);
                var commands = new List<Command>();
                var i = 0;
                // The callback returns false only when the task is cancelled; every row it handles
                // returns true. Rows are only collected here, and no update runs while the read is
                // in progress.
                cmd.ExecuteDataReader(_Index, data => {
                    if (null != aProgress && aProgress.IsCancel) return false;
                    String Id = StrHelper.getId(data);
                    // Ids are recorded for every row read, duplicates included; they are made
                    // distinct after the read.
                    _plan.Add(data[Sem.KeywordEditor.PlanId].toLong());
                    _group.Add(data[Sem.KeywordEditor.GroupId].toLong());
                    Prilarix.Editor.SogouSEM.Common.LocalStatusModel.xType _xType;
                    // Rows that BTag.IsPaused reports as paused still receive the new value, but
                    // with xType None instead of Upd.
                    if (!BTag.IsPaused(data[Sem.KeywordEditor.LocalStatus]))
                        _xType = Common.LocalStatusModel.xType.Upd;
                    else
                        _xType = Common.LocalStatusModel.xType.None;
                    // The update is keyed by the account and the row id taken from
                    // StrHelper.getId.
                    commands.Add(Data.V3.Sem.KeywordEditor
                        .UpdateAll(BBase.StructureXType(_Valid, _xType, _Index, Id, data[Sem.KeywordEditor.LocalStatus]))
                        .ByKey(accId, Id));
                    // i is passed by reference so the per-row calls and the closing call after the
                    // read share one counter.
                    BTag.Report(aProgress, a5u079h9Pa, ref i, 10);
                    return true;
                }, 10000, true);
                // All collected commands run in one call after the read, including those gathered
                // before a cancel stopped it.
                BTag.ExequteCommand(commands, _Index, 0);//执行修改
                BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
                // Example: plan ids 5, 5, 7 from three rows come back as 5, 7; Distinct keeps
                // first-seen order.
                groupid.AddRange(_group);
                groupid = groupid.Distinct().ToList();
                planid.AddRange(_plan);
                planid = planid.Distinct().ToList();
                // A cancel that came during the read still returns 0, even though the commands
                // above have run and the id lists are filled.
                if (null != aProgress && aProgress.IsCancel) return 0;
                return 1;
            } catch (Exception ex) {
                // The failure is logged and reported as 0; this method does not undo commands that
                // already ran.
                log.Error("BKeyword.UpDate", ex);
                return 0;
            }
        }

        /// <summary>
        /// 和字段相关的
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds) {
            // Writes CommonString into each chosen column of every selected keyword row that
            // SetCommonParam accepts. It then passes the ad group ids read to UpdateTagRepeat. A
            // failure is logged and nothing is returned but the out lists.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try {
                if ((null != aProgress && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<SqlColumn> cols = SqlColumnConvert(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                // Ad group ids gathered here are passed to UpdateTagRepeat once the commands have
                // run.
                var _ParentIds = new ConcurrentBag<long>();
                var commands = new List<Command>();
                if (null != aProgress && aProgress.IsCancel) return;
                var cmd = Sem.KeywordEditor.Select(cols.ToArray());
                // The where clause from BTag.GetExWhere is built on KeywordId from the account and
                // the selection model.
                cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);//条件语句
                var i = 0;
                cmd.ExecuteDataReader(_Index, data => {
                    if (null != aProgress && aProgress.IsCancel) return false;
                    String Id = StrHelper.getId(data);
                    // The ad group id is recorded before SetCommonParam runs, so rows that get no
                    // command still have their groups passed to UpdateTagRepeat. The delete and
                    // replace edits record it only for rows that get a command.
                    _ParentIds.Add(data[Sem.KeywordEditor.AdGroupId].toLong());
                    PlanIds.Add(data[Sem.KeywordEditor.PlanId].toLong());
                    GroupIds.Add(data[Sem.KeywordEditor.GroupId].toLong());
                    var param = new ParameterArray();
                    // This builds the new column values and the local status for one row.
                    bool bResult = SetCommonParam(acc, (string)data[Sem.KeywordEditor.LocalStatus], data, wordCommonEditModel, ref param);
                    // A row with nothing to change gets no command; the read goes on (as BIdea's
                    // and BGroup's word edits do), and its plan and group ids stay recorded.
                    if (!bResult) return true;
                    commands.Add(Data.V3.Sem.KeywordEditor.UpdateAll(
                        BBase.StructureXType(param, Common.LocalStatusModel.xType.Upd, _Index, Id, data[Sem.KeywordEditor.LocalStatus]))
                        .ByKey(acc, Id));
                    BTag.Report(aProgress, a5u079h9Pa, ref i, 10);
                    return bResult;
                }, 10000, true);
                // The id lists are built from every row read, whether or not it got a command.
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
                // Called after the commands have run, with each ad group id once.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            } catch (Exception ex) {
                log.Error("BKeyword.WordEdit", ex);
            }
        }

        /// <summary>
        /// Builds the updates for one row. For each column in the edit model it calls the matching
        /// WordEditHelper check, adds the new value to param and merges that column's validation
        /// into the local status list. Returns true when at least one column changed, and then also
        /// adds LocalStatus. Unknown column names are ignored, and any exception makes the row
        /// count as unchanged.
        /// </summary>
        private static bool SetCommonParam(long acc, string sLocalStatus, DataReaderItem data, WordCommonEditModel wordCommonEditModel, ref ParameterArray param) {
            try {
                // LocalStatus is stored as JSON; each changed column passes the list through
                // ValidCommon.GetLocalStatusModel together with its column name.
                var _localStatus = MyJson.Deserialize<List<LocalStatusModel>>(sLocalStatus);
                bool bResult = false;
                for (int j = 0; j < wordCommonEditModel.Columns.Count; j++) {
                    // Names are lowercased before matching, so Keyword and KEYWORD both reach the
                    // keyword case.
                    switch (wordCommonEditModel.Columns[j].Name.ToLower()) {
                        case "keyword":
                            // The keyword is edited only on rows whose Tag is 1, unless NeedBackup
                            // is set. Example: on a row with Tag 0 and NeedBackup false the
                            // keyword is left alone, while URL columns in the same edit can still
                            // change.
                            if (1 != (int)data[Sem.KeywordEditor.Tag] && !wordCommonEditModel.NeedBackup) {
                                break;
                            }

                            // With IsSkipNull set, rows whose current keyword is null or empty
                            // keep it.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[Sem.KeywordEditor.Keyword])) {
                                break;
                            }

                            var _keyword =
                                WordEditHelper.WordEditCommon((string)data[Sem.KeywordEditor.Keyword], wordCommonEditModel.CommonString);
                            // continue inside the switch moves on to the next column of the for
                            // loop; nothing is added for this column, and bResult keeps its value.
                            if (!_keyword.Result) continue;
                            // The stored value is CommonString itself, and the helper's result
                            // only decides whether to write it. Repeat is recomputed from the same
                            // string so that it matches the new keyword.
                            param.Add(Sem.KeywordEditor.Keyword, wordCommonEditModel.CommonString, false);
                            param.Add(Sem.KeywordEditor.Repeat,
                                wordCommonEditModel.CommonString.RepeatId(), false);

                            // Keyword validation takes no account id, unlike the URL columns
                            // below.
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, wordCommonEditModel.CommonString), _localStatus, Sem.KeywordEditor.Keyword.Name);
                            bResult = true;
                            break;
                        case "pcdestinationurl":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[Sem.KeywordEditor.PcDestinationUrl])) {
                                break;
                            }
                            var _pcDestinationUrl =
                                WordEditHelper.WordEditCommonHttp(
                                    (string)data[Sem.KeywordEditor.PcDestinationUrl],
                                    wordCommonEditModel.CommonString);
                            if (!_pcDestinationUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.PcDestinationUrl, wordCommonEditModel.CommonString, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, wordCommonEditModel.CommonString, acc), _localStatus, Sem.KeywordEditor.PcDestinationUrl.Name);
                            // bResult |= true has the same effect as setting it to true.
                            bResult |= true;
                            break;
                        case "mobiledestinationurl":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[Sem.KeywordEditor.MobileDestinationUrl])) {
                                break;
                            }
                            var _mobileDestinationUrl =
                                WordEditHelper.WordEditCommonHttp(
                                    (string)data[Sem.KeywordEditor.MobileDestinationUrl],
                                    wordCommonEditModel.CommonString);
                            if (!_mobileDestinationUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, acc), _localStatus, Sem.KeywordEditor.MobileDestinationUrl.Name);
                            bResult |= true;
                            break;
                        case "miniprogramurl":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[Sem.KeywordEditor.MiniProgramUrl])) {
                                break;
                            }
                            var _miniProgramUrl =
                                WordEditHelper.WordEditCommonHttp(
                                   (string)data[Sem.KeywordEditor.MiniProgramUrl],
                                   wordCommonEditModel.CommonString);
                            if (!_miniProgramUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.MiniProgramUrl,
                                wordCommonEditModel.CommonString, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, wordCommonEditModel.CommonString, acc), _localStatus, Sem.KeywordEditor.MiniProgramUrl.Name);
                            bResult |= true;
                            break;
                        default:
                            break;
                    }
                }
                // With no changed column, param gets no LocalStatus and the caller adds no command
                // for the row.
                if (!bResult) return bResult;
                // Reassigning sLocalStatus changes only the local parameter; the new JSON reaches
                // the row through param.
                sLocalStatus = MyJson.SerializeObject(_localStatus, "");
                param.Add(Sem.KeywordEditor.LocalStatus, sLocalStatus, false);
                return bResult;
            } catch (Exception ex) {
                log.Error("BKeyword.WordEditParam", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除word
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds) {
            // Clears the chosen columns on every selected keyword row where SetDeleteParam finds
            // something to clear. It then passes the ad groups of the changed rows to
            // UpdateTagRepeat. Plan and group ids are gathered for every row read.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try {
                if ((null != aProgress && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<SqlColumn> cols = SqlColumnConvert(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var commands = new List<Command>();
                var _ParentIds = new ConcurrentBag<long>();
                if (null != aProgress && aProgress.IsCancel) return;
                var cmd = Sem.KeywordEditor.Select(cols.ToArray());
                cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);//条件语句
                var i = 0;
                cmd.ExecuteDataReader(_Index, data => {
                    if (null != aProgress && aProgress.IsCancel) return false;
                    String Id = StrHelper.getId(data);
                    PlanIds.Add(data[Sem.KeywordEditor.PlanId].toLong());
                    GroupIds.Add(data[Sem.KeywordEditor.GroupId].toLong());
                    var param = new ParameterArray();
                    // As in WordEditCommon, a row with nothing to clear gets no command.
                    bool bResult = SetDeleteParam((string)data[Sem.KeywordEditor.LocalStatus], data, wordDeleteEditModel, ref param);
                    if (!bResult) return true;
                    commands.Add(Data.V3.Sem.KeywordEditor.UpdateAll(
                            BBase.StructureXType(param, Common.LocalStatusModel.xType.Upd, _Index, Id, data[Sem.KeywordEditor.LocalStatus]))
                        .ByKey(acc, Id));
                    // Recorded only for rows that got a command, so the groups of unchanged rows
                    // are not passed to UpdateTagRepeat.
                    _ParentIds.Add(data[Sem.KeywordEditor.AdGroupId].toLong());
                    BTag.Report(aProgress, a5u079h9Pa, ref i, 10);
                    return bResult;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            } catch (Exception ex) {
                log.Error("BKeyword.WordEdit", ex);
            }
        }

        /// <summary>
        /// Builds the clearing updates for one row: each chosen column that is non-empty is set to
        /// the empty string, and its validation for that empty value is merged into the local
        /// status. Returns true if any column was cleared.
        /// </summary>
        private static bool SetDeleteParam(string sLocalStatus, DataReaderItem data, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray param) {
            try {
                var _localStatus = MyJson.Deserialize<List<LocalStatusModel>>(sLocalStatus);
                bool bResult = false;
                for (int j = 0; j < wordDeleteEditModel.Columns.Count; j++) {
                    switch (wordDeleteEditModel.Columns[j].Name.ToLower()) {
                        case "keyword":
                            // Same Tag rule as the common edit: the keyword is cleared only on Tag
                            // 1 rows or when NeedBackup is set.
                            if (1 != (int)data[Sem.KeywordEditor.Tag] && !wordDeleteEditModel.NeedBackup) {
                                break;
                            }
                            // No IsSkipNull option here; a null or empty column is always left
                            // out, since there is nothing to clear.
                            if (string.IsNullOrEmpty((string)data[Sem.KeywordEditor.Keyword])) {
                                break;
                            }

                            param.Add(Sem.KeywordEditor.Keyword, "", false);
                            // Repeat is recomputed for the empty keyword so that it stays
                            // consistent with the cleared value.
                            param.Add(Sem.KeywordEditor.Repeat, "".RepeatId(), false);
                            _localStatus = ValidCommon.GetLocalStatusModel(
                                KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, ""), _localStatus,
                                Sem.KeywordEditor.Keyword.Name);
                            bResult |= true;
                            break;
                        case "pcdestinationurl":
                            if (string.IsNullOrEmpty((string)data[Sem.KeywordEditor.PcDestinationUrl])) {
                                break;
                            }
                            param.Add(Sem.KeywordEditor.PcDestinationUrl, "", false);
                            // URL columns are validated here without the account id, unlike in the
                            // common and replace edits.
                            _localStatus = ValidCommon.GetLocalStatusModel(
                                KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, ""), _localStatus,
                                Sem.KeywordEditor.PcDestinationUrl.Name);
                            bResult |= true;
                            break;
                        case "mobiledestinationurl":
                            if (string.IsNullOrEmpty((string)data[Sem.KeywordEditor.MobileDestinationUrl])) {
                                break;
                            }
                            param.Add(Sem.KeywordEditor.MobileDestinationUrl, "", false);
                            _localStatus = ValidCommon.GetLocalStatusModel(
                                KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, ""), _localStatus,
                                Sem.KeywordEditor.MobileDestinationUrl.Name);
                            bResult |= true;
                            break;
                        case "miniprogramurl":
                            if (string.IsNullOrEmpty((string)data[Sem.KeywordEditor.MiniProgramUrl])) {
                                break;
                            }

                            param.Add(Sem.KeywordEditor.MiniProgramUrl, "", false);
                            _localStatus = ValidCommon.GetLocalStatusModel(
                                KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, ""), _localStatus,
                                Sem.KeywordEditor.MiniProgramUrl.Name);
                            bResult |= true;
                            break;
                        default:
                            break;
                    }
                }
                // Same end step as SetCommonParam: LocalStatus is written only when a column
                // changed.
                if (!bResult) return bResult;
                sLocalStatus = MyJson.SerializeObject(_localStatus, "");
                param.Add(Sem.KeywordEditor.LocalStatus, sLocalStatus, false);
                return bResult;
            } catch (Exception ex) {
                log.Error("BKeyword.WordEditParam", ex);
                return false;
            }
        }

        /// <summary>
        /// 替换word
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel, out List<long> oPlanIds, out List<long> oGroupIds) {
            // Runs a regex find-and-replace over the chosen columns of every selected keyword row
            // and writes back the rows that SetReplaceParam changes. It then passes the ad groups
            // of those rows to UpdateTagRepeat.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try {
                if ((null != aProgress && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<SqlColumn> cols = SqlColumnConvert(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt, and the same instance is
                // shared by every row and column.
                var _regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                var commands = new List<Command>();
                // A plain List holds the ad group ids here; it is added to only from the reader
                // callback.
                var _ParentIds = new List<long>();
                if (null != aProgress && aProgress.IsCancel) return;
                var cmd = Sem.KeywordEditor.Select(cols.ToArray());
                cmd.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);//条件语句
                var i = 0;
                cmd.ExecuteDataReader(_Index, data => {
                    if (null != aProgress && aProgress.IsCancel) return false;
                    String Id = StrHelper.getId(data);
                    PlanIds.Add(data[Sem.KeywordEditor.PlanId].toLong());
                    GroupIds.Add(data[Sem.KeywordEditor.GroupId].toLong());
                    var param = new ParameterArray();
                    // The prebuilt regex is passed in. As in the other edits, a false result means
                    // no command for the row.
                    bool bResult = SetReplaceParam(acc, (string)data[Sem.KeywordEditor.LocalStatus], data, wordReplaceEditModel, _regex, ref param);
                    if (!bResult) return true;
                    commands.Add(Data.V3.Sem.KeywordEditor.UpdateAll(
                        BBase.StructureXType(param, Common.LocalStatusModel.xType.Upd, _Index, Id, data[Sem.KeywordEditor.LocalStatus]))
                        .ByKey(acc, Id));
                    _ParentIds.Add(data[Sem.KeywordEditor.AdGroupId].toLong());
                    BTag.Report(aProgress, a5u079h9Pa, ref i, 10);
                    return bResult;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, a5u079h9Pa, ref i, 0);
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            } catch (Exception ex) {
                log.Error("BKeyword.WordEdit", ex);
            }
        }

        /// <summary>
        /// Replaces matches of _regex with ReplaceString in each chosen column and writes the
        /// helper's NewValue, not ReplaceString itself. Unlike the common edit there is no
        /// IsSkipNull option. Only the keyword column is held back by the Tag rule.
        /// </summary>
        private static bool SetReplaceParam(long acc, string sLocalStatus, DataReaderItem data, WordReplaceEditModel wordReplaceEditModel, Regex _regex, ref ParameterArray param) {
            try {
                var _localStatus = MyJson.Deserialize<List<LocalStatusModel>>(sLocalStatus);
                bool bResult = false;
                for (int j = 0; j < wordReplaceEditModel.Columns.Count; j++) {
                    var cname = wordReplaceEditModel.Columns[j].Name.ToLower();
                    switch (cname) {
                        case "keyword":
                            if (1 != (int)data[Sem.KeywordEditor.Tag] && !wordReplaceEditModel.NeedBackup) {
                                break;
                            }

                            // The helper's Result decides whether the column is written; NewValue
                            // is the text that gets written.
                            var _keyword =
                                WordEditHelper.WordEditReplace((string)data[Sem.KeywordEditor.Keyword],
                                    wordReplaceEditModel.ReplaceString, _regex);
                            if (!_keyword.Result) continue;
                            param.Add(Sem.KeywordEditor.Keyword, _keyword.NewValue, false);
                            param.Add(Sem.KeywordEditor.Repeat,
                                _keyword.NewValue.RepeatId(), false);
                            // Validation and Repeat both use the replaced keyword, so they match
                            // what is stored.
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, _keyword.NewValue), _localStatus, Sem.KeywordEditor.Keyword.Name);
                            bResult |= true;
                            break;
                        case "pcdestinationurl":
                            var _pcDestinationUrl =
                                WordEditHelper.WordEditReplaceHttp(
                                    (string)data[Sem.KeywordEditor.PcDestinationUrl],
                                    wordReplaceEditModel.ReplaceString, _regex);
                            // When the regex's pattern text ends with '?', the last '?' of the new
                            // URL is removed. Example: NewValue "a?b?c" has its last '?' at index
                            // 3 and becomes "a?bc". This runs before Result is checked.
                            if (_regex.ToString().EndsWith("?")) {
                                _pcDestinationUrl.NewValue = _pcDestinationUrl.NewValue.Remove(_pcDestinationUrl.NewValue.LastIndexOf('?'), 1);
                            }
                            if (!_pcDestinationUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.PcDestinationUrl, _pcDestinationUrl.NewValue, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, _pcDestinationUrl.NewValue, acc), _localStatus, Sem.KeywordEditor.PcDestinationUrl.Name);
                            bResult |= true;
                            break;
                        case "mobiledestinationurl":
                            var _mobileDestinationUrl =
                                WordEditHelper.WordEditReplaceHttp(
                                    (string)data[Sem.KeywordEditor.MobileDestinationUrl],
                                    wordReplaceEditModel.ReplaceString, _regex);
                            // Same trailing '?' step as for the PC URL, also done before Result is
                            // checked.
                            if (_regex.ToString().EndsWith("?")) {
                                _mobileDestinationUrl.NewValue = _mobileDestinationUrl.NewValue.Remove(_mobileDestinationUrl.NewValue.LastIndexOf('?'), 1);
                            }
                            if (!_mobileDestinationUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.MobileDestinationUrl,
                                _mobileDestinationUrl.NewValue, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, _mobileDestinationUrl.NewValue, acc), _localStatus, Sem.KeywordEditor.MobileDestinationUrl.Name);
                            bResult |= true;
                            break;
                        case "miniprogramurl":
                            // The mini program URL gets no trailing '?' step, unlike the PC and
                            // mobile URLs.
                            var _miniProgramUrl =
                                WordEditHelper.WordEditReplaceHttp(
                                   (string)data[Sem.KeywordEditor.MiniProgramUrl],
                                   wordReplaceEditModel.ReplaceString, _regex);
                            if (!_miniProgramUrl.Result) continue;
                            param.Add(Sem.KeywordEditor.MiniProgramUrl,
                                _miniProgramUrl.NewValue, false);
                            _localStatus = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, _miniProgramUrl.NewValue, acc), _localStatus, Sem.KeywordEditor.MiniProgramUrl.Name);
                            bResult |= true;
                            break;
                        default:
                            break;
                    }
                }
                // LocalStatus is added only when at least one column was replaced.
                if (!bResult) return bResult;
                sLocalStatus = MyJson.SerializeObject(_localStatus, "");
                param.Add(Sem.KeywordEditor.LocalStatus, sLocalStatus, false);
                return bResult;
            } catch (Exception ex) {
                // Any exception makes the whole row count as unchanged, so none of its columns are
                // updated.
                log.Error("BKeyword.WordEditReplaceParam", ex);
                return false;
            }
        }
    }
}
