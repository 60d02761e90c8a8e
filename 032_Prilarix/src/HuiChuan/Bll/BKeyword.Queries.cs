/*
 * Reads keyword data from per-account database tables and rewrites keyword rows and URL strings.
 * Every database call first picks the database from the account id through DBKeyHelper.GetDBIndex,
 * builds a select command, sets its WhereBuilder and runs it as a scalar or a reader. The batch
 * editors stream the selected rows through a callback, build one update command per row and then
 * pass the whole list, with the progress object, to BCommandHelper.ExCommand. Update parameters
 * come from BuildUpdateParameters, and the local status JSON comes from merging a validation
 * result into the row's stored status list. The URL helpers return a URLEditResult that either
 * carries a replacement value with a prefix added or the input with a parameter suffix appended.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using static Diagnostics.AppLogger;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BKeyword
    {
        /// <summary>
        /// 查询词报表
        /// </summary>
        public static DataReader GetKeywordReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // A null or empty key list returns an empty DataReader without opening a database.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return new DataReader();
            }
            // Both dates become integer day keys, and the range test is inclusive at both ends, so
            // a one-day range needs beginDate and endDate on the same day.
            int beginInt = beginDate.GetDay();
            int endInt = endDate.GetDay();
            // The long ids are copied into Value items so the key set can be passed as one array
            // to the KeywordId comparison below.
            List<Value> keys = new List<Value>();
            foreach (var item in searchKey.keys)
                keys.Add(item);
            var cmd = HuiChuan.KeywordList
                .Select(columns);
            // Because this is an inner join, a keyword with no report row inside the day range
            // yields no rows.
            cmd.InnerJoin(HuiChuan.KeywordReport, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordReport.KeywordId));
            cmd.WhereBuilder = KeywordList.KeywordId == keys.ToArray()
                    & KeywordReport.Day >= beginInt & KeywordReport.Day <= endInt;
            // The database comes from searchKey.accId, so the keys are matched only inside that
            // account's database.
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }
        /// <summary>
        /// 获取名下单个词的某个字段
        /// </summary>
        /// <param name="accId">用户</param>
        /// <param name="KeywordId">词Id</param>
        /// <param name="column">查询列</param>
        public static object GetKeyword(int plat, long accId, long KeywordId, Column column)
        {
            // An account id of 0 returns null before any database is chosen.
            if (accId == 0)
            {
                return null;
            }
            var DbIndex = DBKeyHelper.GetDBIndex(accId);
            var cmd = HuiChuan.Keyword
                .Select(column);
            cmd.WhereBuilder = HuiChuan.Keyword.KeywordId == KeywordId;
            object result = cmd.ExecuteScalar(DbIndex);
            // A DBNull result becomes null, so the caller sees a null column value and a null
            // result the same way.
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// 获取一条词
        /// </summary>
        /// <param name="aAccId">账户id</param>
        /// <param name="aKeywordId">词ID</param>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aKeywordId)
        {
            var index = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = HuiChuan.KeywordEditor
                .Select();
            cmd.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == aKeywordId;
            var result = cmd
                .ExecuteDataReader(index)
                .Read();
            // Only the first row from the reader is returned; a null Read result gives null.
            if (result != null)
            {
                return result.ToList().First();
            }
            return null;
        }
        /// <summary>
        /// 查询计划下的词
        /// </summary>
        public static DataReader SelectByPlan(long aAccId, long aPlanID, params SqlColumn[] aColumn)
        {
            var cmd = HuiChuan.KeywordEditor
                .Select(aColumn);
            // The plan filter is placed on KeywordList.PlanId while the select is built on
            // KeywordEditor.
            cmd.WhereBuilder = HuiChuan.KeywordList.PlanId == aPlanID;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccId));
        }
        /// <summary>
        /// 更新我方数据库中的词本地状态（操作选中词）
        /// </summary>
        /// <param name="accId">账户Id</param>
        /// <param name="aId">选中关键词Id</param>
        /// <param name="aColumn">选中列</param>
        /// <param name="aValue">新值</param>
        /// <param name="aProgress">进度</param>
        /// <param name="aPlanIds">计划ids</param>
        /// <param name="aGroupIds">单元ids</param>
        /// <returns>成功数量</returns>
        public static int UpdataEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, out List<long> aPlanIds, out List<long> aGroupIds)
        {
            // The out lists are assigned before anything else so every return path, including
            // cancel and the catch, leaves them assigned; the ids collected below are copied
            // into them once the batch has run.
            aPlanIds = new List<long>();
            aGroupIds = new List<long>();
            try
            {

                // A cancel raised before any work returns 0 with both out lists still empty.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The validation result is merged into the local status of each updated row.
                ValidResult _Valid = KeywordValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int _SuccessCount = 0;
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                ConcurrentBag<long> _GroupIds = new ConcurrentBag<long>();
                ConcurrentBag<long> _PlanIds = new ConcurrentBag<long>();
                // Besides the edited column, the callback needs the editor tag, the three ids and
                // the stored local status of each row.
                var columns = new List<SqlColumn>
                {
                    aColumn,
                    KeywordEditor.EditorTag,
                    KeywordList.GroupId,
                    KeywordList.KeywordId,
                    KeywordList.PlanId,
                    KeywordEditor.LocalStatus,
                };
                var cmd = HuiChuan.KeywordEditor
                    .Select(columns.ToArray());
                // The where clause is built from the selection model for this account, matched on
                // KeywordEditor.KeywordId.
                cmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, KeywordEditor.KeywordId, aId);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                {
                    // Rows stream in pages of 10000; the callback's return value is taken to
                    // control further reading, and every row returns true so all selected rows
                    // are read unless cancelled.
                    cmd.ExecuteDataReader(_Index, (item) =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return false;
                        }
                        // The stored status list for the row is deserialized and merged for this
                        // column: with a validation result, entries for the column are replaced by
                        // one entry carrying its ErrorCode; without one, they are removed.
                        string _LocalStatus = ValidateColumnJson(_Valid, MyJson.Deserialize<List<LocalStatusModel>>((string)item[KeywordEditor.LocalStatus]), aColumn.Name);
                        int editorTag = (int)item[KeywordEditor.EditorTag];
                        // A stored tag of 0 is passed on as Success; BuildUpdateParameters writes
                        // EditorTag 2 only when it receives 0, and any other stored tag is passed
                        // through unchanged.
                        var parameters = BuildUpdateParameters(aColumn, aValue, editorTag == 0 ? (int)EEditorTagStatu.Success : editorTag, _LocalStatus);
                        var tempCmd = HuiChuan.KeywordEditor
                        .Update(parameters, null);
                        // Each update is restricted to the keyword id of the row it was built
                        // from.
                        tempCmd.WhereBuilder = KeywordEditor.KeywordId == item[KeywordEditor.KeywordId];
                        _Commands.Add(tempCmd);
                        _GroupIds.Add((long)item[KeywordList.GroupId]);
                        _PlanIds.Add((long)item[KeywordList.PlanId]);
                        progressCount += 1;
                        return true;
                    }, 10000, true);
                    // The commands run only after reading ends, and progressCount is passed as the
                    // total so progress matches the number of commands.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    // Distinct drops repeats, so rows from plans 5, 5, 5 and 7 give the two ids 5
                    // and 7, in no fixed order.
                    aPlanIds = _PlanIds.Distinct().ToList();
                    aGroupIds = _GroupIds.Distinct().ToList();
                }
                // A cancel during execution returns 0 even if part of the batch has already run.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Editing the Keyword column also rewrites each row's Repeat hash, which is why
                // UpdateTagRepeat is invoked for this column.
                if (aColumn.Name.Equals(KeywordEditor.Keyword.Name))
                {
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
                }
                // The success count is the number of rows updated in the batch.
                _SuccessCount = progressCount;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception is logged and gives 0; the out lists keep whatever they held when
                // it was thrown.
                Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
        /// <summary>
        /// 本系=高级替换词
        /// </summary>
        public static List<KeyValueItem> SeniorReplaceName(Progress aProgress, long aAccId, GetExSelectedModel aIds, WordReplaceSeniorModel aEditModel)
        {
            try
            {
                var _Index = DBKeyHelper.GetDBIndex(aAccId);
                List<long> _ParentIDs = new List<long>();
                // ToArray().ToList() makes a new list, so adding the id and status columns leaves
                // aEditModel.Columns unchanged.
                var columns = aEditModel.Columns.ToArray().ToList();
                columns.Add(KeywordList.PlanId);
                columns.Add(KeywordList.GroupId);
                columns.Add(KeywordEditor.KeywordId);
                columns.Add(KeywordEditor.LocalStatus);
                columns.Add(KeywordEditor.EditorTag);
                var cmd = HuiChuan.KeywordEditor
                    .Select(columns.ToArray());
                cmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccId, KeywordEditor.KeywordId, aIds);
                List<Command> _UpdateCommands = new List<Command>();
                int progressCount = 0;
                {
                    cmd.ExecuteDataReader(_Index, (item) =>
                    {
                        // Only rows whose EditorTag is 0 get an update with the model's shared
                        // parameters; other rows are skipped, but reading continues because the
                        // callback still returns true.
                        if ((int)item[KeywordEditor.EditorTag] == 0)
                        {
                            var tempCmd = HuiChuan.KeywordEditor
                            .Update(aEditModel.Parameters, null);
                            tempCmd.WhereBuilder = KeywordEditor.KeywordId == item[KeywordEditor.KeywordId];
                            _UpdateCommands.Add(tempCmd);
                            progressCount += 1;
                        }
                        return true;
                    }, 10000, true);
                    // The collected updates run as one batch under RepeatStateText, with the
                    // number of updated rows as the progress total.
                    BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, RepeatStateText, progressCount);
                }
                if (_ParentIDs.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(_Index, _ParentIDs.Distinct().ToList());
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(StringResources.StringLookup.GetMessage(143986), ex);
                return null;
            }
        }
        /// <summary>
        /// Returns true exactly when the row's EditorTag is 0.
        /// </summary>
        private static bool HasNoEditorTag(DBIndex DbIndex, DataReaderItem n)
        {
            if ((int)n[KeywordEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;

        }
        #region enity逻辑
        private static string ValidateUrlJson(long a, MKeyword b)
        {
            try
            {

                // An empty VisitUrl is filled in on the passed model itself with the first mobile
                // allowed domain of the account.
                if (string.IsNullOrEmpty(b.VisitUrl))
                {
                    // An empty domain list makes this indexing throw, and the catch turns that
                    // into an empty string.
                    b.VisitUrl = AllowDomainFactory.GetMobileAllowDomain(a)[0];
                }
                var localTags = new List<LocalStatusModel>();
                // A non-null result from ValidColumn is recorded as an error entry for the
                // DestinationUrl column.
                var validDestinationUrl = KeywordValid.ValidColumn(HuiChuan.KeywordEditor.DestinationUrl, b.VisitUrl, a);
                if (validDestinationUrl != null)
                {
                    localTags = UpdateValidationStatus(validDestinationUrl, localTags, HuiChuan.KeywordEditor.DestinationUrl.Name);
                }



                if (localTags != null)
                {
                    return MyJson.SerializeObject(localTags);
                }
                return "";
            }
            catch (Exception ex)
            {
                Logger.Error(StringResources.StringLookup.GetMessage(124672), ex);
                return "";
            }
        }
        private static string ValidatePriceJson(long a, MKeyword b)
        {
            try
            {

                var localTags = new List<LocalStatusModel>();
                // The keyword's plan budget is read from PlanEditor and passed as text, or as null
                // when the scalar is null, to the price check, which is called here without an
                // account id.
                var budgetCmd = HuiChuan.PlanEditor
                        .Select(HuiChuan.PlanEditor.Budget);
                budgetCmd.WhereBuilder = HuiChuan.PlanEditor.PlanId == (Value)b.PlanId;
                var budget = budgetCmd.ExecuteScalar(DBKeyHelper.GetDBIndex(a));
                var validPrice = KeywordValid.ValidColumn(HuiChuan.KeywordEditor.Price, b.Price, null, budget?.ToString());
                if (validPrice != null)
                {
                    localTags = UpdateValidationStatus(validPrice, localTags, HuiChuan.KeywordEditor.Price.Name);
                }
                if (localTags != null)
                {
                    return MyJson.SerializeObject(localTags);
                }
                return "";
            }
            catch (Exception ex)
            {
                Logger.Error(StringResources.StringLookup.GetMessage(124672), ex);
                return "";
            }
        }
        /// <summary>
        /// Replaces or removes the entry for column e; for example, with b holding Price:1 and
        /// Keyword:3, e Price and ErrorCode 5 the result is Keyword:3 then Price:5, and with a null
        /// result it is Keyword:3 alone, while a null result on a null list returns null.
        /// </summary>
        private static List<LocalStatusModel> UpdateValidationStatus(ValidResult a, List<LocalStatusModel> b, string e)
        {
            if (a != null)
            {
                if (b == null)
                {
                    b = new List<LocalStatusModel>();
                }
                else
                {
                    b.RemoveAll(n => n.ColumnName == e);
                }
                b.Add(new LocalStatusModel
                {
                    ColumnName = e,
                    ErrorCode = a.ErrorCode
                });
            }
            else if (b != null)
            {
                b.RemoveAll(n => n.ColumnName == e);
            }
            return b;
        }
        private static string ValidateKeywordJson(long a, MKeyword b)
        {
            try
            {

                if (string.IsNullOrEmpty(b.VisitUrl))
                {
                    b.VisitUrl = AllowDomainFactory.GetMobileAllowDomain(a)[0];
                }
                var localTags = new List<LocalStatusModel>();
                // The keyword text and the price are checked in turn, and each error is merged
                // into the same list, so one result can hold entries for both columns.
                var validKeyword = KeywordValid.ValidColumn(HuiChuan.KeywordEditor.Keyword, b.Keyword, a);
                if (validKeyword != null)
                {
                    localTags = UpdateValidationStatus(validKeyword, localTags, HuiChuan.KeywordEditor.Keyword.Name);
                }
                var validPrice = KeywordValid.ValidColumn(HuiChuan.KeywordEditor.Price, b.Price, a);
                if (validPrice != null)
                {
                    localTags = UpdateValidationStatus(validPrice, localTags, HuiChuan.KeywordEditor.Price.Name);
                }
                var validDestinationUrl = KeywordValid.ValidColumn(HuiChuan.KeywordEditor.DestinationUrl, b.VisitUrl, a);


                if (localTags != null)
                {
                    return MyJson.SerializeObject(localTags);
                }
                return "";
            }
            catch (Exception ex)
            {
                Logger.Error(StringResources.StringLookup.GetMessage(124672), ex);
                return "";
            }
        }
        #endregion
        #region 核心代码
        #region 变更词数据库
        /// <summary>
        /// 变更词数据状态
        /// </summary>
        private static string ValidateColumnJson(ValidResult a, List<LocalStatusModel> b, string e)
        {
            
            {                       
                // Applies the same replace-or-remove merge as UpdateValidationStatus, then
                // serializes the list.
                if (a != null)
                {
                    if (b == null)
                    {
                        b = new List<LocalStatusModel>();
                    }
                    else
                    {
                        b.RemoveAll(n => n.ColumnName == e);
                    }
                    b.Add(new LocalStatusModel
                    {
                        ColumnName = e,
                        ErrorCode = a.ErrorCode
                    });
                }
                else if (b != null)
                {
                    b.RemoveAll(n => n.ColumnName == e);
                }
            }
            // A null or empty list is stored as an empty string rather than as a serialized empty
            // list.
            if (b == null || b.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(b, "");
        }
        /// <summary>
        /// 搜索词
        /// </summary>
        private static Command BuildKeywordSelectCommand(Column a, List<long> b)
        {
            // The select always carries the editor tag, the three ids and the local status along
            // with the requested column.
            var cmd = HuiChuan.KeywordList
                 .Select(a, KeywordEditor.EditorTag,
                    KeywordList.GroupId,
                    KeywordList.KeywordId,
                    KeywordList.PlanId,
                    KeywordEditor.LocalStatus);
            // With a null or empty id list no where clause is set, so the command covers every row
            // of the table.
            if (b != null && b.Count > 0)
            {
                cmd.WhereBuilder = KeywordList.KeywordId == b.ToArray();
            }
            return cmd;
        }
        /// <summary>
        /// 搜索数据集
        /// </summary>
        private static Command BuildJoinedKeywordCommand(List<SqlColumn> a, List<long> b)
        {
            var classa = new List<SqlColumn> {
                        KeywordEditor.EditorTag,
                        KeywordList.GroupId,
                        KeywordList.KeywordId,
                        KeywordList.PlanId,
                        KeywordEditor.LocalStatus};

            // The standard columns are appended to the caller's list itself, so that list grows
            // with every call.
            a.AddRange(classa);
            var cmd = HuiChuan.KeywordList
                .Select(a.ToArray());
            // All three joins are inner joins, so a keyword is dropped when its editor row, group
            // editor row or plan editor row is missing.
            cmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.KeywordEditor, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
            cmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.GroupEditor, new ColumnPair(KeywordList.GroupId, GroupEditor.GroupId));
            cmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.PlanEditor, new ColumnPair(KeywordList.PlanId, PlanEditor.PlanId));
            if (b != null && b.Count > 0)
            {
                cmd.WhereBuilder = KeywordList.KeywordId == b.ToArray();
            }
            return cmd;
        }
        #endregion 变更词数据库
        #region 通用
        /// <summary>
        /// 获取数据库参数
        /// </summary>
        private static Parameters BuildUpdateParameters(Column a, object b, int e, string i = null)
        {
            var cp = new ParameterArray();
            // BTag.GetParameter adds the parameter for the edited column and its new value.
            BTag.GetParameter(a, b, ref cp, true);
            if (a.Name.Equals(HuiChuan.KeywordEditor.Keyword.Name))
            {
                // A new keyword text also changes the Repeat tag computed from it and the stored
                // KeywordLength, so both are written along with the text.
                var md5 = BTag.ComputeRepeatTag(b.ToString());
                cp.Add(HuiChuan.KeywordEditor.Repeat, md5, false);
                cp.Add(HuiChuan.KeywordEditor.KeywordLength, BTag.GetLength(b.ToString()), false);
            }
            // A tag of 0 means the row had no editor tag yet, so it is set to 2.
            if (e == 0)
            {
                cp.Add(HuiChuan.KeywordEditor.EditorTag, 2, false);
            }
            // LocalStatus is written on every update, including null when no status string is
            // given.
            cp.Add(HuiChuan.KeywordEditor.LocalStatus, i , false);
            return cp;
        }
        /// <summary>
        /// 构建修改词命令
        /// </summary>
        private static Command BuildEditorJoinCommand(List<long> a, List<SqlColumn> b)
        {
            if (b == null)
            {
                b = new List<SqlColumn>();
            }
            var cmd = HuiChuan.KeywordEditor
           .Select();
            // The joins reach the keyword, group and plan list tables; rows without a match in any
            // of them are left out.
            cmd.InnerJoin(KeywordList, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, KeywordList.GroupId));
            cmd.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, KeywordList.PlanId));
            // As in the other builders, an empty or null id list leaves the command unfiltered.
            if (a != null && a.Count > 0)
            {
                cmd.WhereBuilder = KeywordEditor.KeywordId == a.ToArray();
            }
            return cmd;
        }
        #endregion
        #endregion 核心代码
        #region Ex-url
        public static URLEditResult URLEditHttp(string aInput, MConditionTemplate aModel)
        {
            try
            {
                URLEditResult _EditModel = new URLEditResult();
                // Options other than the two handled ones return the new, empty URLEditResult
                // unchanged.
                switch (aModel.URLModel.URLOpt)
                {
                    case EURLEditOpt.替换:
                        _EditModel = NormalizeUrlPrefix(aInput,aModel.URLModel.Str);
                        break;
                    case EURLEditOpt.添加后缀:
                        _EditModel = AppendUrlParameter(aInput, aModel);
                        break;
                }

                return _EditModel;
            }
            catch (Exception ex)
            {
                // Any exception is logged and null is returned instead of a result.
                Logger.Error(ex);
                return null;
            }
        }
        #region 
        private static URLEditResult NormalizeUrlPrefix(string a ,string b)
        {
            try
            {
                // oldDomain records which of the two looked-up prefixes the input starts with; if
                // it matches both, the second check wins.
                var oldDomain = "";
                if (a.StartsWith(StringResources.StringLookup.GetMessage(4372)))
                {
                    oldDomain = StringResources.StringLookup.GetMessage(4372);
                }
                if (a.StartsWith(StringResources.StringLookup.GetMessage(4390)))
                {
                    oldDomain = StringResources.StringLookup.GetMessage(4390);
                }
                URLEditResult _EditModel = new URLEditResult();
                // The new value is the template string b; no part of the input except its prefix
                // carries into the result.
                _EditModel.NewValue = b;

                _EditModel.Result = true;

                // Only a non-empty b with neither prefix is changed: for an input that begins with
                // the second prefix, the result is that prefix followed by b, and for an input
                // with no prefix the first prefix is used.
                if (!string.IsNullOrEmpty(_EditModel.NewValue)
                    && !_EditModel.NewValue.StartsWith(StringResources.StringLookup.GetMessage(4372))
                    && !_EditModel.NewValue.StartsWith(StringResources.StringLookup.GetMessage(4390)))
                {
                    if (!string.IsNullOrEmpty(oldDomain))
                    {
                        _EditModel.NewValue = oldDomain + _EditModel.NewValue;


                    }
                    else
                    {
                        _EditModel.NewValue = StringResources.StringLookup.GetMessage(4372) + _EditModel.NewValue;

                    }
                }
                // Result is true on every path that does not throw, including when b is empty.
                return _EditModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }


        }
        private static URLEditResult AppendUrlParameter(string a, MConditionTemplate b)
        {
            try
            {

                URLEditResult result = new URLEditResult();
                // The separator depends on whether the input already contains the first looked-up
                // string: if it does not, that string goes between the input and the template
                // text; if it does, the second looked-up string is used instead.
                if (!a.Contains(StringResources.StringLookup.GetMessage(9854)))
                {
                    
                    a = a + StringResources.StringLookup.GetMessage(9854) + b.URLModel.Str;
                }
                else
                {

                    a = a + StringResources.StringLookup.GetMessage(27186) + b.URLModel.Str;
                }

                result.NewValue = a;
                result.Result = true;
                return result;
            }
            catch (Exception ex)
            {
                // A failure, such as a null input making Contains throw, is logged and gives null.
                Logger.Error(StringResources.StringLookup.GetMessage(144024), ex);
                return null;
            }
        }
        #endregion
        #endregion
    }
}
