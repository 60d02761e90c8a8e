/*
 * Adds keywords to a local editing store and pastes keywords copied or cut from the plans and
 * groups of one account into another account. Each operation gets a database index per account
 * from DBKeyHelper.GetTableIndex and reads source rows through ExecuteDataReader in batches of
 * 10000. For each keyword it queues insert commands for the editor table, the keyword-group link
 * table and the tag table, and passes the growing list to BTag.ExequteCommand. A final call with a
 * trailing 0 follows the loop. UpdateTagRepeat then runs on the affected group ids, and validation
 * results become a JSON local status through SerializeLocalStatus or MergeLocalStatus.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using ETag = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// 关键词类
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// 新增关键词
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aValues"></param>
        /// <param name="_aProgress"></param>
        /// <param name="id">关键词所属推广计划id</param>
        /// <param name="gid">关键词所属推广组id</param>
        /// <returns></returns>
        public static bool Add(long acc, IEnumerable<MKeyword> aValues, Progress _aProgress, out List<long> id, out List<long> gid)
        {
            // The out lists are assigned before the try, so a caller gets empty lists back when
            // the method is cancelled early or throws before filling them.
            var LocalPlanIds = new List<long>();
            var LocalGroupIds = new List<long>();
            id = new List<long>();
            gid = new List<long>();
            try
            {
                // 进度条信息
                if (_aProgress != null && _aProgress.IsCancel== true)
                {
                    // Cancelling before any work returns false, with nothing queued and both out
                    // lists empty.
                    return false;
                }

                // A single index is taken from acc, so every item in aValues is written to that
                // account's tables.
                var index = DBKeyHelper.GetTableIndex((int)KeywordType.All, acc);

                var GroupIds = new List<long>();

                var cmds = new List<Command>();
                var i = 0;
                foreach (var item in aValues)
                {
                    // A fresh local id is allocated for each item, and that id links the editor
                    // row, the list row and the tag row queued below.
                    var localid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                    GroupIds.Add(item.GroupId);

                    i++;
                    // Report advances i by reference. A false result ends the method with false,
                    // before the final ExequteCommand call and UpdateTagRepeat run.
                    if (BTag.Report(_aProgress, "正在新增关键词...", ref i) == false) return false;
                    // LocalStatus stays empty when both URLs are empty, because validation only
                    // runs when at least one of them is set.
                    string LocalStatus = "";
                    //本地校验
                    if (!string.IsNullOrEmpty(item.VisitUrl) || !string.IsNullOrEmpty(item.MobileDestinationUrl))
                    {
                        // Both URL columns are validated in one call. SerializeLocalStatus drops
                        // null results and returns an empty string when no error remains.
                        LocalStatus = SerializeLocalStatus(KeywordValid.ValidColumns(new Dictionary<Column, object>()
                        {
                            { KeywordEditor.PcDestinationUrl, item.VisitUrl },
                            { KeywordEditor.MobileDestinationUrl, item.MobileDestinationUrl}
                        }, acc));
                    }
                    //添加关键词编辑表
                    cmds.Add(KeywordEditor.Insert
                        (
                        KeywordEditor.KeywordId == localid,
                        KeywordEditor.Keyword == item.Keyword,
                        KeywordEditor.Price == item.Price,
                        KeywordEditor.PcDestinationUrl == item.VisitUrl,//访问URL
                        KeywordEditor.MatchType == (int)item.MatchType,
                        KeywordEditor.Pause == (short)item.Pause,
                        KeywordEditor.Tag == (short)ETag.新增,
                        KeywordEditor.RepeatTag == 0,
                        KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword),
                        KeywordEditor.Repeat == BTag.GetKeyRepeat(item.Keyword),
                        KeywordEditor.MobileDestinationUrl == item.MobileDestinationUrl,
                        KeywordEditor.MiniProgramUrl==item.MiniProgramUrl,
                        KeywordEditor.PcQuality == (int)Quality.Created, // 新增编辑表填进去，避免复合状态计算问题                      
                        KeywordEditor.MobileQuality == (int)Quality.Created,// 新增编辑表填进去，避免复合状态计算问题
                        KeywordEditor.KeyWordCount == System.Text.Encoding.Default.GetByteCount(item.Keyword),
                        KeywordEditor.LocalStatus == LocalStatus
                        ));

                    //添加关键词推广组对应关系表
                    LocalPlanIds.Add(item.PlanId);
                    // Each item adds three commands: the editor insert above, the group link here
                    // and the tag insert below.
                    LocalGroupIds.Add(item.GroupId);
                    cmds.Add(BKeywordList.InsertCommand(localid, item.GroupId, item.PlanId, item.Keyword));
                    cmds.Add(Tag.Insert(BTag.GetParameter(localid, item.GroupId, item.PlanId, ETagType.Add, ELocalMateriayType.Keyword, null, "")));

                    // The plan, group and group-id lists are reduced to distinct values only when
                    // this call returns true.
                    if (BTag.ExequteCommand(cmds, index) == true)
                    {
                        LocalPlanIds = LocalPlanIds.Distinct().ToList();
                        LocalGroupIds = LocalGroupIds.Distinct().ToList();
                        GroupIds = GroupIds.Distinct().ToList();
                    }

                }
                //更新状态
                BTag.ExequteCommand(cmds, index, 0);
                // The plan ids go into id and the group ids go into gid, as the parameter docs
                // describe.
                id.AddRange(LocalPlanIds);
                gid.AddRange(LocalGroupIds);
                // The repeat tags are recalculated over every group that received a keyword.
                BKeywordEditor.UpdateTagRepeat(index, GroupIds);
                return true;
            }
            catch (Exception exc)
            {
                // Any exception is logged and turned into a false result.
                CommonTool.LogHelper.Error("关键词-新增异常", exc);
                return false;
            }
        }


        /// <summary>
        /// 黏贴
        /// </summary>
        /// <param name="_Progress">进度条</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">目标账户的计划和组的信息</param>
        /// <param name="editType">剪切或黏贴</param>
        /// <param name="sourceDic">源头key账户的所有计划和推广组</param>
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            // Any editType other than Copy or Cut makes Paste do nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    Copy(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut:
                    Cut(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private static void Copy(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                // Each key is used as a source account, and its list is used as the keyword ids to
                // read from that account's index.
                foreach (var key in sourceDic.Keys)
                {
                    // Cancellation is checked once per source account, not once per row read.
                    if (_Progress != null && _Progress.IsCancel) return;
                    var _SourceIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, key);
                    var cmd = KeywordEditor.Select(mAllColumn.ToArray());
                    cmd.WhereBuilder = KeywordEditor.KeywordId == sourceDic[key].ToArray();
                    cmd.ExecuteDataReader(_SourceIndex, item =>
                    {
                        // When CopyAndCal returns true, _SourceAcc is left at its default of 0.
                        // Repeat then becomes false for a nonzero target account. When it returns
                        // false, the source key is passed, so repeat is true only if the target
                        // and source accounts match.
                        if (CopyAndCal(acc: aTargetAcc, _SourceAcc: key, item, out string LocalStatus))
                        {
                            InsertCopyKeyword(aTargetAcc, item, targetPlans, LocalStatus);
                        }
                        else
                        {
                            InsertCopyKeyword(aTargetAcc, item, targetPlans, LocalStatus, key);
                        }
                        // Returning true keeps the reader moving to the next row.
                        return true;
                    }, 10000, true);
                }

                var index = DBKeyHelper.GetTableIndex((int)KeywordType.All, aTargetAcc);
                if (_Progress != null && _Progress.IsCancel) return;
                foreach (var key in targetPlans.Keys)
                {
                    // Repeat tags are recalculated for the group list of every target plan,
                    // whether or not rows were copied into it.
                    BKeywordEditor.UpdateTagRepeat(index, targetPlans[key]);
                }
            }
            catch (Exception e)
            {
                CommonTool.LogHelper.Error("关键词-复制黏贴异常", e);
            }
        }


        /// <summary>
        /// 新增复制状态
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="item"></param>
        /// <param name="targetPlans"></param>
        /// <param name="LocalStatus"></param>
        /// <param name="_SourceAcc"></param>
        private static void InsertCopyKeyword(long acc, DataReaderItem item, Dictionary<long, List<long>> targetPlans, string LocalStatus = "", long _SourceAcc = 0)
        {
            try
            {
                // Each source row is copied into every group of every target plan. For example,
                // two plans with three groups each produce six copies, each with its own new local
                // id.
                var index = DBKeyHelper.GetTableIndex((int)KeywordType.All, acc);
                //inserTag状态
                foreach (var tPlanId in targetPlans.Keys)
                {
                    // A plan whose group list is null or empty is skipped, so no commands are
                    // queued for it.
                    if (targetPlans[tPlanId] == null || targetPlans[tPlanId].Count == 0) continue;
                    bool repeat = true;

                    // Repeat stays true only when the target account equals _SourceAcc.
                    if (acc != _SourceAcc) repeat = false;


                    var commands = new List<Command>();
                    foreach (var lGroupId in targetPlans[tPlanId])
                    {
                        var localid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Keyword);
                        commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(item, localid, LocalStatus, repeat)));
                        // The keyword text for the link row comes from the source row's
                        // KeywordList.Keyword column.
                        commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(localid, lGroupId, tPlanId, (string)item[KeywordList.Keyword])));                  
                        // The tag command takes LocalStatus and RepeatTag from the source row
                        // itself, not from the LocalStatus parameter.
                        commands.Add(BTag.InsertTagCommand(localid, lGroupId, tPlanId, ETagType.Add, ELocalMateriayType.Keyword,(string)item[KeywordEditor.LocalStatus],(string)item[KeywordEditor.RepeatTag])); // 复制黏贴的时候
                        // This call runs after each group with the commands gathered so far for
                        // the current plan.
                        BTag.ExequteCommand(commands, index);
                    }
                    // A final call with a trailing 0 runs once per plan, after all of that plan's
                    // groups have been queued.
                    BTag.ExequteCommand(commands, index, 0);
                }
            }
            catch (Exception e)
            {

                // An exception stops the remaining plans for this row and is logged, and Copy
                // moves on to the next row.
                CommonTool.LogHelper.Error("关键词-复制黏贴初始化异常", e);
            }

        }



        /// <summary>
        /// 剪切
        /// </summary>
        private static void Cut(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                // A cancel before any source account is read leaves everything untouched.
                if (_Progress != null && _Progress.IsCancel) return;
                var index = DBKeyHelper.GetTableIndex((int)KeywordType.All, aTargetAcc);
                var list = new List<SqlColumn>();
                list.AddRange(mAllColumn);
                list.AddRange(swgp053rnW);
                foreach (var key in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel) return;
                    var _SourceIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, key);
                    var cmd = BKeywordEditor.GetJoinCommand(list);
                    cmd.WhereBuilder = KeywordEditor.KeywordId == sourceDic[key].ToArray();
                    var _ParentIds = new List<long>();
                    // The progress count, parent ids and command list are reset for each source
                    // account.
                    int _Count = 0;
                    var commands = new List<Command>();
                    cmd.ExecuteDataReader(_SourceIndex, item =>
                    {
                        // A false result from Report returns false from the callback, which stops
                        // reading that source account.
                        bool _Report = BTag.Report(_Progress, "正在剪切黏贴关键词...", ref _Count);
                        if (_Report == false) return false;
                        // plaid_deleteOrect works out the local status that CutsaveEveryTime then
                        // takes for the pasted row.
                        plaid_deleteOrect(key, item, sourceDic, out string LocalStatus);
                        _ParentIds.Add((long)item[KeywordEditor.GroupId]);
                        // CutsaveEveryTime appends to the shared commands list, which is run in
                        // one call after the reader finishes.
                        CutsaveEveryTime(key, aTargetAcc, item, LocalStatus, targetPlans, commands);
                        return true;
                    }, 10000, true);

                    // The gathered commands for this source account are run against the source
                    // account's index.
                    BTag.ExequteCommand(commands, _SourceIndex, 0);
                    // Repeat tags are recalculated for the groups the cut keywords came from. The
                    // list can hold the same group id more than once.
                    BKeywordEditor.UpdateTagRepeat(_SourceIndex, _ParentIds);
                }
                //剪切处理
                foreach (var key in targetPlans.Keys)
                {
                    // After all sources are handled, the target groups get their repeat tags
                    // recalculated against the target index.
                    BKeywordEditor.UpdateTagRepeat(index, targetPlans[key]);
                }
            }
            catch (Exception e)
            {
                CommonTool.LogHelper.Error("关键词-剪切黏贴异常", e);
            }
        }

        /// <summary>
        /// 复制推广组下的关键词到新的推广组
        /// </summary>
        /// <param name="_Progress">进度条</param>
        /// <param name="aSourceAcc">源账户</param>
        /// <param name="aSourceGroupId">源推广组id</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="newPlanId">新推广计划id</param>
        /// <param name="newGroupId">新推广组id</param>
        internal static void CopyGroupKeyword(Progress _Progress, long aSourceAcc, long aSourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;
                // The source and target indexes are resolved separately, so a group can be copied
                // across accounts.
                var _SourceIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, aSourceAcc);
                var _TargetIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, aTargetAcc);
                var cmd = KeywordEditor.Select(mAllColumn.ToArray());
                cmd.InnerJoin(KeywordList, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
                // Only the keywords linked to the source group are selected, through the inner
                // join on KeywordList.
                cmd.WhereBuilder = KeywordList.GroupId == aSourceGroupId;
                var commands = new List<Command>();
                // CopyGroupKeywordItem handles each row and appends to commands, which runs once
                // against the target index afterwards.
                cmd.ExecuteDataReader(_SourceIndex, item => CopyGroupKeywordItem(item, _Progress, aTargetAcc, newPlanId, newGroupId, _TargetIndex, commands), 10000, true);
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                // A cancel after the commands have run skips only the repeat-tag update for the
                // new group.
                if (_Progress != null && _Progress.IsCancel) return;
                BKeywordEditor.UpdateTagRepeat(_TargetIndex, newGroupId);
            }
            catch (Exception e)
            {
                CommonTool.LogHelper.Error("关键词-推广组黏贴异常", e);
            }
        }

        /// <summary>
        /// 剪切推广组下的关键词到新的推广组
        /// </summary>
        /// <param name="_Progress">进度条</param>
        /// <param name="aSourceAcc">源账户</param>
        /// <param name="aSourcePlanId">源推广计划id</param>
        /// <param name="aSourceGroupId">源推广组id</param>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="newPlanId">新推广计划id</param>
        /// <param name="newGroupId">新推广组id</param>
        internal static void CutGroupKeyword(Progress _Progress, long aSourceAcc, long aSourcePlanId, long aSourceGroupId, long aTargetAcc, long newPlanId, long newGroupId)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel) return;
                var _SourceIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, aSourceAcc);
                var _TargetIndex = DBKeyHelper.GetTableIndex((int)KeywordType.All, aTargetAcc);
                var cmd = KeywordList.Select(mAllColumn.ToArray());
                cmd.InnerJoin(KeywordEditor, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
                cmd.WhereBuilder = KeywordList.GroupId == aSourceGroupId;
                var _SourceCommands = new List<Command>();
                var commands = new List<Command>();
                // CutGroupKeywordItem fills two lists, one with source-side commands and one with
                // target-side commands.
                cmd.ExecuteDataReader(_SourceIndex, item => CutGroupKeywordItem(item, _Progress, aTargetAcc, aSourcePlanId, aSourceGroupId, newPlanId, newGroupId, _SourceIndex, _TargetIndex, _SourceCommands, commands), 10000, true);
                // The target commands run before the source commands.
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                BTag.ExequteCommand(_SourceCommands, _SourceIndex, 0);
                // If cancelled here, both command lists have already run, and only the two
                // repeat-tag updates are skipped.
                if (_Progress != null && _Progress.IsCancel) return;
                BKeywordEditor.UpdateTagRepeat(_SourceIndex, aSourceGroupId);
                BKeywordEditor.UpdateTagRepeat(_TargetIndex, newGroupId);
            }
            catch (Exception e)
            {
                CommonTool.LogHelper.Error("关键词-推广组黏贴异常", e);
            }
        }

        /// <summary>
        /// 恢复推广组下的关键词
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="groupId">推广组id</param>
        /// <param name="aProgress">进度条</param>
        internal static void RestoreGroupKeyword(long acc, long groupId, Progress aProgress)
        {
            // Unlike the other operations, this method has no try/catch, so exceptions reach the
            // caller.
            var _Index = DBKeyHelper.GetTableIndex((int)KeywordType.All, acc);
            // Only the keyword id and tag are read for each keyword in the group.
            var cmd = KeywordList.Select(new SqlColumn[] { KeywordEditor.KeywordId, KeywordEditor.Tag });
            cmd.InnerJoin(KeywordEditor, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
            cmd.WhereBuilder = KeywordList.GroupId == groupId;
            // This query reads the URL columns from KeywordList, left-joined to the Keyword table.
            // It is built once and passed to every RestoreGroupKeywordItem call.
            var _SourceCommand = KeywordList.Select(_keywordUrlColumns.ToArray());
            _SourceCommand.LeftJoin(Prilarix.Data.V3.Sem.Keyword, new ColumnPair(KeywordList.KeywordId, Prilarix.Data.V3.Sem.Keyword.KeywordId));
            var commands = new List<Command>();
            var i = 0;
            // The handler advances i by reference and appends to commands, which run in one call
            // after reading.
            cmd.ExecuteDataReader(_Index, item => RestoreGroupKeywordItem(item, aProgress, _Index, _SourceCommand, commands, ref i), 10000, true);
            BTag.ExequteCommand(commands, _Index, 0);
            // Report is called once more after the commands run, with ProgressLock as the message.
            BTag.Report(aProgress, ProgressLock, ref i, 0);
            BKeywordEditor.UpdateTagRepeat(_Index, groupId);
        }

        /// <summary>
        /// 是否已修改
        /// </summary>
        private static bool IsChanged(DBIndex index, DataReaderItem item)
        {
            // Any nonzero Tag counts as changed. Only the item is read.
            if ((int)item[KeywordEditor.Tag] != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更新异常信息到要移动的数据中
        /// </summary>
        /// <param name="vr">验证结果</param>
        /// <param name="_Cache">缓存</param>
        /// <param name="ValidColumn">验证字段</param>
        private static string MergeLocalStatus(ValidResult vr, List<Common.LocalStatusModel> _Cache, string ValidColumn)
        {
            // With a validation result, the entry for ValidColumn is replaced by one holding vr's
            // error code. For example, [{A,1},{B,2}] with vr for B and code 5 becomes
            // [{A,1},{B,5}].
            if (vr != null)
            {
                if (_Cache == null)
                {
                    // A null cache becomes a new local list, so the caller gets the result only
                    // through the returned string.
                    _Cache = new List<LocalStatusModel>();
                }
                else
                {
                    // A non-null cache is the caller's list and is changed in place.
                    _Cache.RemoveAll(_ => _.ColumnName == ValidColumn);
                }
                _Cache.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = vr.ErrorCode
                });
            }
            else if (_Cache != null)
            {
                // Without a validation result, any entry for ValidColumn is removed. For example,
                // [{A,1},{B,2}] becomes [{B,2}] for column A.
                _Cache.RemoveAll(_ => _.ColumnName == ValidColumn);
            }
            // An empty or null cache gives an empty string instead of a serialized empty array.
            return _Cache == null || _Cache.Count == 0 ? "" : MyJson.SerializeObject(_Cache);
        }

        /// <summary>
        /// 更新异常信息到要移动的数据中
        /// </summary>
        /// <param name="vrs"></param>
        private static string SerializeLocalStatus(List<ValidResult> vrs)
        {
            List<Common.LocalStatusModel> _Cache = new List<LocalStatusModel>();
            // A null list of results gives an empty string.
            if (vrs == null)
            {
                return string.Empty;
            }
            foreach (var vr in vrs)
            {
                // Null results are skipped, so only columns with an actual error are stored.
                if (vr != null)
                {
                    _Cache.Add(new LocalStatusModel
                    {
                        ColumnName = vr.ColumnName,
                        ErrorCode = vr.ErrorCode
                    });
                }
            }
            return _Cache == null || _Cache.Count == 0 ? string.Empty : MyJson.SerializeObject(_Cache);
        }

        /// <summary>
        /// 获取关键词关联推广组和推广计划的查询
        /// </summary>
        /// <param name="columns">查询字段</param>
        /// <param name="acc">账户</param>
        /// <param name="list">勾选的数据</param>
        private static Command GetExJoinCommand(List<SqlColumn> columns, long acc, GetExSelectedModel list)
        {
            // Columns are copied into a new list, so appending _exJoinColumns leaves the caller's
            // list unchanged.
            var allColumns = columns.ToArray().ToList();
            allColumns.AddRange(_exJoinColumns);
            var cmd = KeywordEditor.Select(allColumns.ToArray());
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, KeywordList.GroupId));
            cmd.InnerJoin(GroupEditor, new ColumnPair(GroupEditor.GroupId, GroupList.GroupId));
            cmd.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, KeywordList.PlanId));
            cmd.InnerJoin(PlanEditor, new ColumnPair(PlanEditor.PlanId, PlanList.PlanId));
            // The selected rows are filtered by BTag.GetExWhere for this account and selection.
            cmd.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, list);
            return cmd;
        }

        /// <summary>
        /// 获取更新参数
        /// </summary>
        /// <param name="column">更新字段</param>
        /// <param name="value">更新值</param>
        /// <param name="tag">原标记</param>
        /// <param name="LocalStatus">本地校验状态</param>
        /// <param name="status">状态</param>
        private static Parameters GetUpdateParameters(Column column, object value, int tag, string LocalStatus = null, int? status = null)
        {
            var parameters = new ParameterArray();
            // The value being edited is added first, and the tag, status and local status
            // parameters follow it.
            AddColumnParameter(column, value, parameters);
            // Tag becomes 修改 only when the original tag is 0, so a row already tagged, for example
            // as 新增, keeps its tag.
            if (tag == 0)
            {
                parameters.Add(KeywordEditor.Tag, (int?)ETag.修改, false);
            }
            // Status is written only when a value is supplied.
            if (status.HasValue)
            {
                parameters.Add(KeywordEditor.Status, (int?)status.Value, false);
            }
            // LocalStatus is always written. With the default of null it clears the stored status.
            parameters.Add(KeywordEditor.LocalStatus, LocalStatus, false);
            return (Parameters)parameters;
        }

    }
}
