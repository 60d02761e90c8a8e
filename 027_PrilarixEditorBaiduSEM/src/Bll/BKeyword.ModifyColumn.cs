/*
 * Applies batch edits to the keyword rows held by the preview's keyword editor and queues the
 * matching database and tag commands. Each public ModifyColumn overload loads the editor data and
 * then walks the rows through one Read callback. The callback reports progress, filters and
 * prepares each row through GetNewColumn or a matching CheckSomeOneColumn overload, and adds an
 * update command and a tag command to a shared list. That list goes to BTag.ExequteCommand
 * together with a DBIndex. In the backup path, UpdateBackUpCommand replaces the row with a new one
 * and runs its own command list at once. The helpers at the end rewrite the LocalStatus JSON and
 * carry the new keyword text into it.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.v3.Common;
using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Sets the column aColumn to aValue on the loaded keyword rows. Rows whose current value
        /// already matches are skipped, so no command is queued for them. A request to edit the
        /// SEMParameter column is refused before any state is touched. Once the read has run, the
        /// method returns true, whatever happened to the rows.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress, Column aColumn, object aValue)
        {
            // The check on SEMParameter comes before the progress reset, so a refused call leaves
            // the progress bar as it was.
            if (aColumn.Name.Equals(SEMKeyword.SEMParameter)) return false;
            aProgress.ProgressMinium = 0;
            aProgress.ProgressValue = 0;
            //更新队列
            List<Command> commands = new List<Command>();
            //修改标记
            int i = 0;
            // Only the Tag branch of the switch fills this bag. It holds the group id of each
            // tagged row whose value differs from the request.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限
            DBIndex _Index = DBIndex.CreateInstance();
            // The editor's data is prepared with ParaKeyword before Read walks it. This overload
            // and the next one use GetInfoNoTag, while the other overloads use GetInfo.
            BPreview.Instance.GetInst.KeywordEditor.GetInfoNoTag(ParaKeyword);
            List<long> _plan = new List<long>();
            List<long> _group = new List<long>();
            int? _Status = null;
            // The callback returns true for every row it finishes or skips on purpose. It returns
            // false only when BTag.Report returns false, which is how the walk over the rows is
            // ended early.
            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                // The counter i is passed by reference and the reporting interval is 10000, so
                // BTag.Report can both read and change the running count. The text it shows is the
                // class's Text.
                if (!BTag.Report(aProgress, Text, ref i, 10000)) return false;
                object value1 = item[aColumn];
                object value2 = aValue;
                // The comparison switch runs only when both the stored value and the requested
                // value are non-null. If either one is null, the row goes straight to command
                // building, and the unchanged aValue is written.
                if (value1 != null && aValue != null)
                {
                    string key = aColumn.Name;
                    switch (key)
                    {
                        case SEMKeyword.Keyword:
                        case SEMKeyword.Keyword_pc:
                            // A non-empty keyword that contains neither "+" nor MatchWide.专.Value
                            // gets a leading "+". For example, "shoes" is written as "+shoes", but
                            // "+shoes" is left as it is.
                            if (!string.IsNullOrEmpty(value2.ToString()) && !value2.ToString().Contains("+") && !value2.ToString().Contains(MatchWide.专.Value))
                                value2 = "+" + (value2 == null ? null : value2.ToString());
                            // The equality test uses the original aValue, not the prefixed value2.
                            // So "shoes" requested against a stored "shoes" is skipped, even
                            // though "+shoes" would have been written.
                            if (BTag.CheckPara(aColumn, value1, aValue))
                                return true;
                            break;
                        case SEMKeyword.Tag:
                            // Only rows whose Tag is 1 take part in a tag edit, and every other
                            // row is skipped. A tagged row whose value differs records its group
                            // id in _ParentIds before the command is built.
                            if (1 == (int)item[KeywordEditor.Tag])
                            {
                                if (BTag.CheckPara(aColumn, value1, aValue))
                                    return true;
                                else
                                    _ParentIds.Add((long)item[KeywordList.GroupId]);
                            }
                            else
                                return true;
                            break;
                        case SEMKeyword.Price:
                            // Both sides are parsed as doubles, with 0 as the fallback, so
                            // non-numeric text compares as 0. The requested values -1 and -2 are
                            // treated as markers that pick a price from a guide column on the row.
                            double price = MyConvert.ToDouble(value1, 0);
                            double pages = MyConvert.ToDouble(aValue, 0);
                            // A marker is refused when its guide column is empty. For example, a
                            // request of -1 on a row with no LeftPriceGuide is skipped.
                            if (string.IsNullOrEmpty((string)item[KeywordEditor.LeftPriceGuide]) && pages == -1)
                                return true;
                            else if (string.IsNullOrEmpty((string)item[KeywordEditor.MPriceGuide]) && pages == -2)
                                return true;
                            // A price that is already equal to the request is skipped. This also
                            // covers a stored value of -1 when the request is -1, which happens
                            // before any guide lookup.
                            if (price == pages)
                                return true;
                            // The marker is replaced with the row's own guide value. For example,
                            // a request of -1 on a row whose LeftPriceGuide is "3.5" writes "3.5",
                            // and -2 takes MPriceGuide instead.
                            if (pages == -1)
                                value2 = item[KeywordEditor.LeftPriceGuide];
                            if (pages == -2)
                                value2 = item[KeywordEditor.MPriceGuide];
                            break;
                        default:
                            if (BTag.CheckPara(aColumn, value1, aValue))
                                return true;
                            break;
                    }
                }
                // LocalStatus holds a JSON list of per-column status entries. It is read fresh for
                // each row, because GetEditorColumn changes the entry for this column.
                List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>((string)item[KeywordEditor.LocalStatus]);
                // parameter is the whole re-serialized status list, or null when the row has no
                // entry for this column. It is used both as the tag command's status text and as
                // the new LocalStatus value.
                string parameter = GetEditorColumn(_Valid, statusModel, aColumn.Name);
                // IndexHas looks for the row's plan or group in the DBIndex. When neither is
                // found, the plan and group ids are recorded and the tag command is built with
                // ETagType.增加 instead of the row's stored tag.
                bool isExist = IndexHas(_Index, item);
                int tag = (int)item[KeywordEditor.Tag];
                if (!isExist)
                {
                    _plan.Add((long)item[KeywordList.PlanId]);
                    _group.Add((long)item[KeywordList.GroupId]);
                    tag = (int)ETagType.增加;
                }
                // The tag command carries the keyword, plan and group ids, the chosen tag, the
                // status JSON and 0 as the last argument.
                commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                    (long)item[KeywordList.PlanId], (long)item[KeywordList.GroupId],
                    (ETagType)tag,
                    parameter, 0)
                    ));
                // GetNewColumn receives the row's stored Tag, not the local tag adjusted above.
                // Only a row whose stored tag is ETagType.无 has ETagType.增加 written into the
                // update.
                commands.Add(KeywordEditor.Update(GetNewColumn(aColumn, value2, (int)item[KeywordEditor.Tag], parameter, _Status),
                    KeywordEditor.KeywordId == (string)item[KeywordList.KeywordId]));
                // The accumulated command list and the index are handed over on every row, with
                // the same 10000 used for reporting. When the call returns true, the recorded plan
                // and group ids are deduplicated.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _group = _group.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Edits a list-valued tab column for one account. aValue is either a TabEditModel or a
        /// dictionary from account id to TabEditModel. The edit mode of the model decides how its
        /// Tabs combine with the row's stored list.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress, Column aColumn, object aValue, long accId)
        {
            if (aColumn.Name.Equals(SEMKeyword.SEMParameter)) return false;
            aProgress.ProgressMinium = 0;
            aProgress.ProgressValue = 0;
            //更新队列
            List<Command> commands = new List<Command>();
            //修改标记
            int i = 0;
            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限
            DBIndex _Index = DBIndex.CreateInstance();
            BPreview.Instance.GetInst.KeywordEditor.GetInfoNoTag(ParaKeyword);
            List<long> _plan = new List<long>();
            List<long> _group = new List<long>();
            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000)) return false;
                object value1 = item[aColumn];
                object value2 = aValue;
                // With a dictionary, only the entry for accId is used. If accId is absent, the
                // callback returns false on the first row, the same value a failed progress report
                // returns.
                if (aValue is Dictionary<long, TabEditModel> dic)
                {
                    if (!dic.ContainsKey(accId))
                        return false;
                    value2 = dic[accId];
                }
                if (value1 != null && aValue != null)
                {
                    // The model is copied before use, so the per-row changes below never touch the
                    // caller's object.
                    TabEditModel aTabEditModel = (value2 as TabEditModel).Copy();
                    List<int> oldTags = MyJson.Deserialize<List<int>>(value1, new List<int>());
                    List<int> newTags = aTabEditModel.Tabs;
                    // For example, take a stored list [1,2] and new Tabs [2,3]. Mode 0 gives
                    // [1,2,3], and 0 is dropped if it is present. Mode 1 removes the new Tabs and
                    // gives [1]. Mode 2 gives [2,3], and mode 3 keeps [1,2]. Any other mode gives
                    // [0].
                    switch (aTabEditModel.EditMode)
                    {
                        case 0:
                            List<int> insetTabs = oldTags.ToArray().ToList();
                            insetTabs.AddRange(newTags);
                            insetTabs = insetTabs.Distinct().ToList();
                            if (insetTabs.Contains(0)) insetTabs.Remove(0);
                            value2 = insetTabs;
                            break;
                        case 1:
                            foreach (var tab in newTags) oldTags.Remove(tab);
                            value2 = oldTags;
                            break;
                        case 2:
                            value2 = newTags;
                            break;
                        case 3:
                            value2 = oldTags;
                            break;
                        default:
                            value2 = new List<int>() { 0 };
                            break;
                    }
                    // The stored JSON is parsed again for the comparison, because mode 1 and mode
                    // 3 work on oldTags itself. As a result, mode 3 always matches the stored list
                    // and is skipped, and mode 1 is skipped when none of the Tabs were present.
                    if (value2 is List<int> sameTags && MyJson.Deserialize<List<int>>(value1, new List<int>()).SequenceEqual(sameTags))
                        return true;
                }
                List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>((string)item[KeywordEditor.LocalStatus]);
                string parameter = GetEditorColumn(_Valid, statusModel, aColumn.Name);
                bool isExist = IndexHas(_Index, item);
                int tag = (int)item[KeywordEditor.Tag];
                if (!isExist)
                {
                    tag = (int)ETagType.增加;
                    _plan.Add((long)item[KeywordList.PlanId]);
                    _group.Add((long)item[KeywordList.GroupId]);
                }
                commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                    (long)item[KeywordList.PlanId], (long)item[KeywordList.GroupId],
                    (ETagType)tag,
                    parameter, 0)
                    ));
                // Unlike the first overload, no status value argument is passed, so GetNewColumn
                // uses its default of null.
                commands.Add(KeywordEditor.Update(GetNewColumn(aColumn, value2, (int)item[KeywordEditor.Tag], parameter),
                    KeywordEditor.KeywordId == (string)item[KeywordList.KeywordId]));
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _group = _group.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Changes the match type of each selected keyword according to wordCommonEditModel. The
        /// CheckSomeOneColumn overload for WordCommonEditModel rewrites the keyword text and fills
        /// the parameters. A row it rejects is skipped without a command.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress,
           WordCommonEditModel wordCommonEditModel, long acc)
        {
            //更新队列
            List<Command> commands = new List<Command>();

            //修改标记
            int i = 0;

            List<long> _planid = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DBIndex _Index = DBIndex.CreateInstance();

            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);

            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                string status = (string)item[KeywordEditor.LocalStatus];
                // parameters starts empty for each row and comes back filled only when the check
                // returns true. Keyword, MatchType, LocalStatus and the _BackUpContent entry are
                // used by the update below.
                if (!CheckSomeOneColumn(
                   acc, status, item, wordCommonEditModel,
                    ref parameters))
                    return true;
                long planid = (long)item[KeywordList.PlanId];
                long groupid = (long)item[KeywordList.GroupId];
                _planid.Add(planid);
                _ParentIds.Add(groupid);

                // keyword is the new keyword text if the check set one, or else the stored
                // keyword.
                string keyword = NewEditorParameter((string)item[KeywordEditor.Keyword], parameters);
                // The status text for the tag command is read from the row's
                // PlanEditor.LocalStatus column. Any occurrence of the Keyword column's MaxValue
                // text in it is replaced with the new keyword.
                string keywordstatus = ReplaceEditorParameter((string)item[PlanEditor.LocalStatus], parameters);

                // With NeedBackup, the row is replaced through UpdateBackUpCommand, which runs its
                // own commands immediately. Nothing is added to the shared list for this row in
                // that case.
                if (wordCommonEditModel.NeedBackup)
                {
                    UpdateBackUpCommand(_Index, parameters,
                        (long)item[KeywordEditor.KeywordId], keyword, keywordstatus,
                        planid, groupid);
                }
                else
                {
                    int tag = (int)item[KeywordEditor.Tag];
                    // A row that is still ETagType.无 gets Tag set to ETagType.增加 in the update,
                    // and the tag command gets the same value. A row with any other tag keeps it.
                    if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                    {
                        parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                        tag = (int)ETagType.增加;
                    }
                    commands.Add(BKeywordEditor.UpdateCommand(
                        KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                    commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                        planid, groupid,
                        (ETagType)tag, keywordstatus, 0)));
                }
                // This call still happens on backup rows, where nothing new was queued. It passes
                // whatever the list holds at that point.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _planid = _planid.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Marks keywords as deleted by the model wordDeleteEditModel. The follow-up steps match
        /// the match-type overload: a backup replacement or an update with a tag command. The
        /// delete check takes no account id.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress, WordDeleteEditModel wordDeleteEditModel)
        {
            //更新队列
            List<Command> commands = new List<Command>();

            //修改标记
            int i = 0;

            List<long> _planid = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词 未删除的层权限
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DBIndex _Index = DBIndex.CreateInstance();

            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);

            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                // The delete check only refuses rows that _IsTake claims. Every other row has its
                // keyword suffixed and is processed.
                if (!CheckSomeOneColumn(((string)item[KeywordEditor.LocalStatus]), item, wordDeleteEditModel,
                    ref parameters))
                    return true;

                long planid = (long)item[KeywordList.PlanId];
                long groupid = (long)item[KeywordList.GroupId];
                _planid.Add(planid);
                _ParentIds.Add(groupid);
                string keyword = NewEditorParameter((string)item[KeywordEditor.Keyword], parameters);
                string keywordstatus = ReplaceEditorParameter((string)item[PlanEditor.LocalStatus], parameters);

                if (wordDeleteEditModel.NeedBackup)
                {
                    UpdateBackUpCommand(_Index, parameters,
                        (long)item[KeywordEditor.KeywordId], keyword, keywordstatus,
                        planid, groupid);
                }
                else
                {
                    int tag = (int)item[KeywordEditor.Tag];
                    if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                    {
                        parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                        tag = (int)ETagType.增加;
                    }
                    commands.Add(BKeywordEditor.UpdateCommand(
                        KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                    commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                        planid, groupid,
                        (ETagType)tag, keywordstatus, 0)));
                }
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _planid = _planid.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Replaces text in keywords using the pattern in WordFrom and the replacement in WordTo.
        /// The range and selection rules are applied by the regex overload of CheckSomeOneColumn.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress,
           WordReplaceEditModel wordReplaceEditModel, long acc)
        {
            // The pattern is compiled once before the read, and every row reuses the same Regex.
            // An invalid pattern throws ArgumentException here, before any row is read.
            Regex _Regex = new Regex(@wordReplaceEditModel.WordFrom);

            List<Command> commands = new List<Command>();
            //修改标记
            int i = 0;

            List<long> _planid = new List<long>();
            List<long> _ParentIds = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限

            DBIndex _Index = DBIndex.CreateInstance();

            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);

            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                string status = (string)item[KeywordEditor.LocalStatus];
                if (!CheckSomeOneColumn(
                   acc, status, item, wordReplaceEditModel, _Regex,
                    ref parameters))
                    return true;
                long planid = (long)item[KeywordList.PlanId];
                long groupid = (long)item[KeywordList.GroupId];
                _planid.Add(planid);
                _ParentIds.Add(groupid);

                string keyword = NewEditorParameter((string)item[KeywordEditor.Keyword], parameters);
                string keywordstatus = ReplaceEditorParameter((string)item[PlanEditor.LocalStatus], parameters);

                if (wordReplaceEditModel.NeedBackup)
                {
                    UpdateBackUpCommand(_Index, parameters,
                        (long)item[KeywordEditor.KeywordId], keyword, keywordstatus,
                        planid, groupid);
                }
                else
                {
                    int tag = (int)item[KeywordEditor.Tag];
                    if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                    {
                        parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                        tag = (int)ETagType.增加;
                    }
                    commands.Add(BKeywordEditor.UpdateCommand(
                        KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                    commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                        planid, groupid,
                        (ETagType)tag, keywordstatus, 0)));
                }
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _planid = _planid.Distinct().ToList();
                    _ParentIds = _ParentIds.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Inserts WordForInsert into each selected keyword, at the front, at a character position
        /// or at the end. The follow-up steps match the other word edits.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress,
            WordInsertEditModel wordInsertEditModel, long acc)
        {
            List<Command> commands = new List<Command>();

            //修改标记
            int i = 0;

            List<long> planid = new List<long>();
            List<long> _ParentIds = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限

            DBIndex _Index = DBIndex.CreateInstance();

            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);

            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                string status = (string)item[KeywordEditor.LocalStatus];
 // Rows outside the selection, or that do not match a 包含 range, are skipped here. A middle insert
 // past the keyword's length is also skipped.
 if (!CheckSomeOneColumn(
                   acc, status, item, wordInsertEditModel,
                    ref parameters))
                    return true;

               long _planid = (long)item[KeywordList.PlanId];
                long groupid = (long)item[KeywordList.GroupId];
                planid.Add(_planid);
                _ParentIds.Add(groupid);

                string keyword = NewEditorParameter((string)item[KeywordEditor.Keyword], parameters);
                string keywordstatus = ReplaceEditorParameter((string)item[PlanEditor.LocalStatus], parameters);

                if (wordInsertEditModel.NeedBackup)
                {
                    UpdateBackUpCommand(_Index, parameters,
                        (long)item[KeywordEditor.KeywordId], keyword, keywordstatus,
                        _planid, groupid);
                }
                else
                {
                    int tag = (int)item[KeywordEditor.Tag];
                    if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                    {
                        parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                        tag = (int)ETagType.增加;
                    }
                    commands.Add(BKeywordEditor.UpdateCommand(
                        KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                    commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                        _planid, groupid,
                        (ETagType)tag, keywordstatus, 0)));
                }
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planid = planid.Distinct().ToList();
                    _ParentIds = _ParentIds.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Batch-edits keyword bids according to itemPrice. The price check fills the parameters
        /// and also collects the repeat text used in the tag insert. This overload has no backup
        /// path.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress,
         MEditPriceItem itemPrice)
        {
            List<Command> commands = new List<Command>();

            //修改标记
            int i = 0;

            List<long> planID = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限

            DBIndex _Index = DBIndex.CreateInstance();
            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);
            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                // Progress for this overload shows PriceText instead of Text.
                if (!BTag.Report(aProgress, PriceText, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                string status = (string)item[KeywordEditor.LocalStatus];
                // statusDesc is reset for each row. The price check may append this row's keyword
                // id and a comma, such as "123,". For an unrestricted range it stays empty.
                string statusDesc = string.Empty;
                if (!CheckSomeOneColumn(item, itemPrice, status,
                    ref parameters, ref statusDesc))
                    return true;
                long planID_ = (long)item[KeywordList.PlanId];
                long groupID = (long)item[KeywordList.GroupId];
                planID.Add(planID_);
                int tag = (int)item[KeywordEditor.Tag];
                if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                {
                    parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                    tag = (int)ETagType.增加;
                }
                commands.Add(BKeywordEditor.UpdateCommand(
                    KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                // The tag row is written with Tag.Insert instead of BTag.TagCommand. It uses
                // statusDesc as its status and passes the row's RepeatTag as the last argument,
                // where the other overloads pass 0.
                commands.Add(Tag.Insert(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                    planID_, groupID,
                    (ETagType)tag,
                    statusDesc,
                    (long)item[KeywordEditor.RepeatTag]
                    )));
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planID = planID.Distinct().ToList();
                }
                return true;
            });
            return true;
        }
        /// <summary>
        /// Changes each keyword's AlertInfoId list according to aModel for account acc. Any row
        /// whose list actually changes gets an update and a tag command.
        /// </summary>
        public static bool ModifyColumn(Progress aProgress, long acc,
            URLEditModel aModel)
        {
            List<Command> commands = new List<Command>();
            //修改标记
            int i = 0;
            List<long> planID = new List<long>();
            List<long> _ParentIds = new List<long>();

            //获取验证类
            ValidResult _Valid = ValidResult.CreateInstance();
            //删除关键词组 未删除的层权限

            DBIndex _Index = DBIndex.CreateInstance();

            BPreview.Instance.GetInst.KeywordEditor.GetInfo(ParaKeyword);

            BPreview.Instance.GetInst.KeywordEditor.Read(item =>
            {
                i++;
                if (!BTag.Report(aProgress, Text, ref i, 10000))
                    return false;
                ParameterArray parameters = new ParameterArray();
                string status = (string)item[KeywordEditor.LocalStatus];
                if (!CheckSomeOneColumn(acc,
                  status, item, aModel,
                    ref parameters))
                    return true;
                long planid = (long)item[KeywordList.PlanId];
                long grupid = (long)item[KeywordList.GroupId];
                planID.Add(planid);
                _ParentIds.Add(grupid);

                string keyword = NewEditorParameter((string)item[KeywordEditor.Keyword], parameters);
                // The status passed on here is the status string already read from
                // KeywordEditor.LocalStatus. The word-edit overloads read PlanEditor.LocalStatus
                // instead.
                string keywordstatus = ReplaceEditorParameter(status, parameters);
                int tag = (int)item[KeywordEditor.Tag];
                if ((int)item[KeywordEditor.Tag] == (int)ETagType.无)
                {
                    parameters.Add(KeywordEditor.Tag, (int)ETagType.增加, false);
                    tag = (int)ETagType.增加;
                }
                commands.Add(BKeywordEditor.UpdateCommand(
                    KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[KeywordEditor.KeywordId],
                    planid, grupid,
                    (ETagType)tag, keywordstatus, 0)));

                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planID = planID.Distinct().ToList();
                    _ParentIds = _ParentIds.Distinct().ToList();
                }
                return true;
            });
            return true;
        }

        /// <summary>
        /// Prepares a delete edit by appending "(删词)" to the keyword. For example, "shoes" becomes
        /// "shoes(删词)". Any earlier Keyword status entry is replaced with one that stores the new
        /// text and the original keyword.
        /// </summary>
        public static bool CheckSomeOneColumn(string status,
                 DataReaderItem item, WordDeleteEditModel info,
              ref ParameterArray backup)
        {
            if (_IsTake(item))
                return false;
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(SEMKeyword.Keyword)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(SEMKeyword.Keyword)));
            // Removing the old Keyword entry first keeps at most one Keyword entry in the list. A
            // null or unparsable status starts a new empty list.
            statusModel.Add(new LocalStatusModel(nameof(SEMKeyword.Keyword), string.Format("{0}(删词)", ((string)item[KeywordEditor.Keyword])),
                ((string)item[KeywordEditor.Keyword])));

            // _BackUpContent gets the suffixed text as well, alongside the Keyword and LocalStatus
            // values the update writes.
            backup.Add(_BackUpContent, ((string)item[KeywordEditor.Keyword]) + string.Format("(删词)"));
            backup.Add(KeywordEditor.Keyword, string.Format("{0}(删词)", ((string)item[KeywordEditor.Keyword])), false);

            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
            return true;
        }
        /// <summary>
        /// Prepares a replace edit without a pattern. It appends "(词替换)" to the keyword and records
        /// a single Keyword status entry, in the same way as the delete check.
        /// </summary>
        public static bool CheckSomeOneColumn(string status,
                       DataReaderItem item, WordReplaceEditModel info,
                          ref ParameterArray backup)
        {
            if (_IsTake(item))
                return false;
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(Keyword)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(Keyword)));
            statusModel.Add(new LocalStatusModel(nameof(Keyword), string.Format("{0}(词替换)", ((string)item[KeywordEditor.Keyword])),
                ((string)item[KeywordEditor.Keyword])));
            backup.Add(_BackUpContent, ((string)item[KeywordEditor.Keyword]) + string.Format("(词替换)"));
            backup.Add(KeywordEditor.Keyword, string.Format("{0}(词替换)", ((string)item[KeywordEditor.Keyword])), false);
            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
            return true;
        }
        /// <summary>
        /// Prepares an insert edit. It returns true only when the row passes the selection and
        /// range tests, and then Keyword, LocalStatus and _BackUpContent are filled.
        /// </summary>
        public static bool CheckSomeOneColumn(
                  long acc, string status,
                   DataReaderItem item, WordInsertEditModel info,
                     ref ParameterArray backup)
        {
            if (_IsTake(item))
                return false;
            string sKeyword = (string)item[KeywordEditor.Keyword];
            // With a real account (acc other than -1) and the 选择ID range, the row must be listed
            // in ItemDic under that same account. Otherwise it is refused.
            if (acc != -1 && info.Range == ECheckRange.选择ID)
            {
                var dic = info.ItemDic;
                var id = (long)item[KeywordEditor.KeywordId];
                if (!dic.ContainsKey(id) || dic[id] != acc)
                    return false;
            }
            // Only the 包含 range tests the keyword against WordFrom. Every other range accepts
            // every row that reaches this point.
            bool CheckStat = (info.Range == ECheckRange.包含) ?
                MyRegex.IsMatch(info.WordFrom, sKeyword) : true;
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(SEMKeyword.Keyword)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(SEMKeyword.Keyword)));
            if (CheckStat)
            {
                string statusDesc = null;
                string sKeyword1 = sKeyword;
                // For an InsertMode not listed here, statusDesc stays null and the keyword is
                // written back unchanged.
                switch (info.InsertMode)
                {
                    case EInsertMode.前方:
                        statusDesc = string.Format("(前方插入-{0}){1}", info.WordForInsert, sKeyword);
                        // For example, "shoes" with "red " in front gives "red shoes". The status
                        // text records the inserted word and the old keyword.
                        sKeyword1 = info.WordForInsert + sKeyword;
                        break;
                    case EInsertMode.中间:
                        statusDesc = string.Format("(中间插入{0}位置-{1}){2}", info.InsertPosition, info.WordForInsert, sKeyword);
                        // The position counts characters from the start. For example, "abc" at 1
                        // with "x" gives "axbc". A position past the length rejects the row.
                        if (info.InsertPosition > sKeyword1.Length)
                            return false;
                        sKeyword1 = sKeyword1.Insert(info.InsertPosition, info.WordForInsert);
                        break;
                    case EInsertMode.后方:
                        statusDesc = string.Format("(后方插入-{0}){1}", info.WordForInsert, sKeyword);
                        sKeyword1 = sKeyword + info.WordForInsert;
                        break;
                }
                // The third argument false matches the other Keyword additions in this file. The
                // status entry keeps the original keyword as its last value.
                backup.Add(KeywordEditor.Keyword, sKeyword1, false);
                statusModel.Add(new LocalStatusModel(nameof(Keyword), statusDesc ,
                    (string)item[KeywordEditor.Keyword]));

                backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
                backup.Add(_BackUpContent, sKeyword + statusDesc);
                return true;
            }
            // A keyword that fails the 包含 test is refused, and the caller skips the row.
            return false;
        }
        /// <summary>
        /// Prepares a bid edit from the phone price and the batch settings. It appends the keyword
        /// id and a comma to RepeatKeyword in the increase and decrease branches. It returns false
        /// to skip the row.
        /// </summary>
        public static bool CheckSomeOneColumn(
        DataReaderItem item, MEditPriceItem info, string status,
            ref ParameterArray backup, ref string RepeatKeyword)
        {
            if (_IsTake(item))
                return false;
            string sKeyword = (string)item[KeywordEditor.Keyword];
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(Price)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(Price)));
            // The bid is edited only when the phone price is empty, the range is unrestricted, or
            // the phone price parses to 0. The parse is reached only when the first two tests
            // fail, and text that is not a number counts as 0.
            if (string.IsNullOrEmpty((string)item[KeywordList.PhonePrice]) || info.Range == EIncHPCRage.无限制 || MyConvert.ToDouble((string)item[KeywordList.PhonePrice], 0) == 0)
            {
                // The switch uses the phone price text as a key. A null phone price matches no
                // case and falls to the default branch.
                switch ((string)item[KeywordList.PhonePrice])
                {
                    case MPricingGuide.M首页顶部:
                        // For the M首页顶部 guide, a BatchMPrice of zero refuses the row whatever the
                        // range is.
                        if (info.BatchMPrice == new DBMoney(0))
                            return false;
                        switch (info.Range)
                        {
                            case EIncHPCRage.增加:
                                // In the M首页顶部 branch, both increase and decrease write
                                // BatchMPrice directly as the new price, and IncHPC records the
                                // direction.
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.增加, false);
                                backup.Add(KeywordEditor.Price, info.BatchMPrice, false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}增价{1}){2}",
                                   (string)item[KeywordList.PhonePrice],
                                    info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            case EIncHPCRage.减少:
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.减少, false);
                                backup.Add(KeywordEditor.Price, info.BatchMPrice, false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}增价{1}){2}",
                                    (string)item[KeywordList.PhonePrice],
                                   info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            case EIncHPCRage.无限制:
                                if (info.BatchMPrice == new DBMoney(0))
                                    return false;
                                backup.Add(KeywordEditor.Price, info.BatchMPrice, false);
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}){1}",
                                    (string)item[KeywordList.PhonePrice],
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            default:
                                return false;
                        }
                        break;
                    default:
                        switch (info.Range)
                        {
                            case EIncHPCRage.增加:
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.增加, false);
                                // Fixed steps add or subtract BatchPrice from the stored price.
                                // For example, 2.00 with a step of 0.5 gives 2.50 for 增加 and 1.50
                                // for 减少.
                                backup.Add(KeywordEditor.Price, (decimal)item[KeywordList.Price] + info.BatchPrice, false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}增价{1}){2}",
                                   (string)item[KeywordList.PhonePrice],
                                    info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            case EIncHPCRage.减少:
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.减少, false);
                                backup.Add(KeywordEditor.Price, (decimal)item[KeywordList.Price] - info.BatchPrice, false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}增价{1}){2}",
                                    (string)item[KeywordList.PhonePrice],
                                   info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            case EIncHPCRage.百分比增加:
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.百分比增加, false);
                                // Percentages scale the stored price. For example, 2.00 with
                                // BatchPrice 10 gives 2.00 × 1.10 = 2.20 for an increase, and 2.00
                                // × 0.90 = 1.80 for a decrease.
                                backup.Add(KeywordEditor.Price, ((decimal)item[KeywordList.Price] * (1 + ((decimal)info.BatchPrice) / 100)), false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}百分比增加{1}){2}",
                                    (string)item[KeywordList.PhonePrice],
                                   info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            case EIncHPCRage.百分比减少:
                                backup.Add(KeywordEditor.IncHPC, EIncHPCRage.百分比减少, false);
                                backup.Add(KeywordEditor.Price, ((decimal)item[KeywordList.Price] * (1 - ((decimal)info.BatchPrice) / 100)), false);
                                RepeatKeyword += MyConvert.ToString((long)item[KeywordList.KeywordId]) + ",";
                                statusModel.Add(new LocalStatusModel(nameof(Price), string.Format("(手机出价-{0}百分比减少{1}){2}",
                                    (string)item[KeywordList.PhonePrice],
                                   info.BatchPrice,
                                    (decimal)item[KeywordList.Price]),
                                    ((decimal)item[KeywordList.Price]).ToString()));
                                break;
                            // Any other range, including 无限制 outside the M首页顶部 branch, refuses the
                            // row.
                            default:
                                return false;
                        }
                        break;
                }
            }
            else
            {
                // A row whose phone price is a non-zero number under a restricted range gets a
                // failure note in _BackUpContent and is refused. Since the caller skips refused
                // rows, that note does not reach a command here.
                backup.Add(_BackUpContent, (string)item[KeywordEditor.Keyword] + string.Format("(手机出价失败){0}元-(手机排价)", ((string)item[KeywordList.PhonePrice])));
                return false;
            }
            // The summary uses the price stored before the edit, not the new one. The LocalStatus
            // written below carries the single Price entry added in the branch.
            string htmlStatus = string.Format("(手机出价-{0}){1}", (string)item[KeywordEditor.PhonePrice], ((decimal)item[KeywordList.Price]).ToString());
            backup.Add(_BackUpContent, (string)item[KeywordEditor.Keyword] + htmlStatus);
            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
            return true;
        }
        /// <summary>
        /// Prepares an AlertInfoId edit. The row's stored id list is changed as the model asks. The
        /// row is accepted only if at least one id is added or removed, or if the 模板_爆红后降首升尾 case
        /// runs on a list of two or more.
        /// </summary>
        public static bool CheckSomeOneColumn(
          long acc, string status,
           DataReaderItem item, URLEditModel info,
             ref ParameterArray backup)
        {
            if (_IsTake(item))
                return false;
            string model = info.Model;
            var list = info.Modelist;
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(s => s.Column == nameof(AlertInfoId)))
                statusModel.Remove(statusModel.FirstOrDefault(s => s.Column == nameof(AlertInfoId)));
            bool statusmodel = false;
            // The stored ids are read as a JSON list of ints, and a missing value gives an empty
            // list.
            List<int> i = MyJson.Deserialize<List<int>>(item[KeywordList.AlertInfoId], new List<int>());
            switch (model)
            {
                // Batch add appends each requested id that is not already present. An empty or
                // null request list refuses the row.
                case URLEditor_MEditPrice.模型_批量增加:
                    if (list != null && list.Count > 0)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (i.Contains(list[j]))
                                continue;
                            i.Add(list[j]);
                            statusmodel = true;
                        }
                    }
                    else return false;
                    break;
                // Batch delete removes each requested id that is present. If the request list is
                // empty or null, nothing changes, so the row is refused below.
                case URLEditor_MEditPrice.模型_批量删除:
                    if (list != null && list.Count > 0)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (!i.Contains(list[j]))
                                continue;
                            i.Remove(list[j]);
                            statusmodel = true;
                        }
                    }
                    break;
                // Overwrite makes the stored list equal to the requested set. For example, stored
                // [1,2,5] with a request of [2,3] first becomes [1,2,5,3] and then [2,3]. The
                // decrement j-- keeps the loop from skipping the element that shifts into a
                // removed slot.
                case URLEditor_MEditPrice.模型_覆盖:
                    if (list != null && list.Count > 0)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (i.Contains(list[j]))
                                continue;
                            i.Add(list[j]);
                            statusmodel = true;
                        }
                        for (int j = 0; j < i.Count; j++)
                        {
                            if (list.Contains(i[j]))
                                continue;
                            i.RemoveAt(j);
                            j--;
                            statusmodel = true;
                        }
                    }
                    else
                    {
                        // An empty request clears the list. This counts as a change only if there
                        // were ids to clear.
                        if (i.Count > 0)
                            statusmodel = true;
                        i.Clear();
                    }
                    break;
                // The first id is raised by one and the last lowered by one. For example, [4,7,9]
                // becomes [5,7,8]. With a single id both steps hit the same slot and cancel out,
                // so a count of one is treated as no change.
                case URLEditor_MEditPrice.模板_爆红后降首升尾:
                    if (i.Count == 0)
                        return false;
                    i[0] = i[0] + 1;
                    i[i.Count - 1] = i[i.Count - 1] - 1;
                    statusmodel = i.Count > 1;
                    break;
                default:
                    return false;
            }
            // Rows with no effective change are refused, so the caller never writes an unchanged
            // list.
            if (statusmodel == false)
                return false;
            backup.Add(KeywordEditor.AlertInfoId, MyJson.Serialize(i));
            // The status entry records the model name and the requested ids joined by commas, or
            // an empty string when there is no list.
            statusModel.Add(new LocalStatusModel(nameof(AlertInfoId), model, list == null ? string.Empty : string.Join(",", list)));
            backup.Add(_BackUpContent, (string)item[KeywordEditor.Keyword] + string.Format("URL {0}", model));
            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
            return true;
        }


        /// <summary>
        /// Builds a tag command that marks a keyword as added, with ETagType.增加, the status text
        /// "新增关键词" and 0 as the last argument.
        /// </summary>
        public static Command TagCommand(long planId, long groupId, long keywordId)
        {
            return BTag.TagCommand(BKeywordEditor.GetEditorTagParameter(keywordId, planId, groupId, ETagType.增加, "新增关键词", 0));
        }
        /// <summary>
        /// Builds the update for a single-column edit. When the stored tag is ETagType.无, the
        /// update also sets Tag to ETagType.增加, except for the IsLocal column. LocalStatus is
        /// always written with status.
        /// </summary>
        private static Parameter GetNewColumn(Column column, object value1, int tag, string status, int? statusValue = null)
        {
            if (tag == (int)ETagType.无)
            {
                if (column.Name.Equals(SEMKeyword.IsLocal))
                {
                    return new Parameter(KeywordEditor.LocalStatus, status, false).Append(KeywordEditor.IsLocal, value1);
                }
                else if (column.Name.Equals(SEMKeyword.Status))
                {
                    // A Status edit on an untouched row writes the status, the new tag and the
                    // value in that order. An IsLocal edit on the same row leaves the tag as it
                    // is.
                    return new Parameter(KeywordEditor.LocalStatus, status, false).Append(KeywordEditor.Tag, (int)ETagType.增加).Append(KeywordEditor.Status, value1);
                }
                return new Parameter(KeywordEditor.Tag, (int)ETagType.增加, false).Append(column.Name, value1).Append(KeywordEditor.LocalStatus, status, false);
            }
            else
            {
                if (column.Name.Equals(SEMKeyword.IsLocal))
                {
                    return new Parameter(KeywordEditor.LocalStatus, status, false).Append(KeywordEditor.IsLocal, value1);
                }
                else if (column.Name.Equals(SEMKeyword.Status))
                {
                    return new Parameter(KeywordEditor.LocalStatus, status, false).Append(KeywordEditor.Status, value1);
                }
                // On a row that already has a tag, only the column and the status are written, and
                // the tag is kept.
                return new Parameter(column.Name, value1).Append(KeywordEditor.LocalStatus, status, false);
            }
        }

        /// <summary>
        /// A row is claimed when its Tag is 计划删除, 计划新增 or 计划修改, or when its Tag is 0 and its
        /// ParentTag is 5, 6, 7, 8 or 9. Every CheckSomeOneColumn overload refuses such a row
        /// before reading anything else.
        /// </summary>
        public static bool _IsTake(DataReaderItem item) => ((int)item[KeywordEditor.Tag]) == (int)ETagType.计划删除 ||
            ((int)item[KeywordEditor.Tag]) == (int)ETagType.计划新增 ||
                ((int)item[KeywordEditor.Tag]) == (int)ETagType.计划删除 ||
            ((int)item[KeywordEditor.Tag]) == (int)ETagType.计划修改 ||
            (((int)item[KeywordEditor.Tag]) == 0 && ((int)item[KeywordEditor.ParentTag]).IntIn(5, 8, 9, 6, 7));
        /// <summary>
        /// The plan id is looked up as a Plan node first, then the group id as a Group node. A hit
        /// on either one counts as present.
        /// </summary>
        private static bool IndexHas(DBIndex index, DataReaderItem item)
        {
            if (index.Seearch(((long)item[KeywordList.PlanId]).ToString(), ((int)ENodeType.Plan)) != null)
                return true;
            if (index.Seearch(((long)item[KeywordList.GroupId]).ToString(), ((int)ENodeType.Group)) != null)
                return true;
            return false;
        }
        /// <summary>
        /// Finds the first status entry for columnName, skipping SEMParameter entries. It rewrites
        /// that entry's ChargeName with the result of _Valid.GetValid and returns the whole list as
        /// JSON. It returns null when the list is null or has no entry for the column.
        /// </summary>
        public static string GetEditorColumn(ValidResult _Valid, List<LocalStatusModel> properties, string columnName)
        {
            if (properties != null)
            {
                foreach (LocalStatusModel Property in properties)
                {
                    string column = Property.Column;
                    if (column == Keyword.SEMParameter)
                        continue;
                    if (!string.Equals(column, columnName))
                        continue;
                    // The entry's current ChargeName is turned into a project position by GetIndex
                    // before GetValid replaces it.
                    int count = GetIndex(Property.ChargeName);
                    Property.ChargeName = (string)_Valid.GetValid(columnName, column, Property.NowValue, Property.OriginalValue, count);
                    return MyJson.Serialize(properties);
                }
            }
            return null;
        }
        /// <summary>
        /// Prepares a match-type change. The keyword's quote and bracket marks are rewritten to fit
        /// the requested type, and the Keyword, MatchType, LocalStatus and _BackUpContent
        /// parameters are set.
        /// </summary>
        public static bool CheckSomeOneColumn(
            long acc, string status, DataReaderItem item,
            WordCommonEditModel info, ref ParameterArray backup)
        {
            if (_IsTake(item))
                return false;
            string sKeyword = (string)item[KeywordEditor.Keyword];
            int match = info.MatchType;

            string Keyword_;
            // For example, for a stored [shoes]: Exact keeps [shoes], Wide and Order strip quotes
            // and brackets to give shoes, and Prase wraps the stored text in quotes. An unknown
            // type refuses the row.
            switch (match)
            {
                case (int)EMatchType.Exact:
                    Keyword_ = sKeyword;
                    break;
                case (int)EMatchType.Wide:
                    Keyword_ = sKeyword.Replace("\"", "").Replace("[", "").Replace("]", "");
                    break;
                case (int)EMatchType.Order:
                    Keyword_ = sKeyword.Replace("\"", "").Replace("[", "").Replace("]", "");
                    break;
                case (int)EMatchType.Prase:
                    Keyword_ = "\"" + sKeyword + "\"";
                    break;
                default:
                    return false;
            }
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(Keyword)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(Keyword)));
            // Any earlier Keyword entry is replaced with a single entry that records the new
            // keyword text.
            statusModel.Add(new LocalStatusModel(nameof(Keyword), "转词状态", Keyword_));
            backup.Add(KeywordEditor.Keyword, Keyword_);
            backup.Add(KeywordEditor.MatchType, match);
            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));
            // The same MatchType value is read here as an EModelMatchType to choose the backup
            // label. A value with no label refuses the row, even though the parameters above are
            // already set.
            switch ((EModelMatchType)info.MatchType)
            {
                case EModelMatchType.修改匹配模式精确:
                    backup.Add(_BackUpContent, Keyword_ + string.Format("(修改匹配模式精确)"));
                    break;
                case EModelMatchType.修改匹配模式短语:
                    backup.Add(_BackUpContent, Keyword_ + string.Format("(修改匹配模式广泛)"));
                    break;
                case EModelMatchType.修改匹配模式广泛:
                    backup.Add(_BackUpContent, Keyword_ + string.Format("(修改匹配模式广泛)"));
                    break;
                case EModelMatchType.修改匹配模式顺包:
                    backup.Add(_BackUpContent, Keyword_ + string.Format("(修改匹配模式顺包)"));
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Prepares a regex replace. A row is refused when the pattern test its range calls for
        /// fails, or when WordBack is false. Otherwise the replaced keyword, the status and the
        /// backup note are set.
        /// </summary>
        public static bool CheckSomeOneColumn(
              long acc, string status, DataReaderItem item,
               WordReplaceEditModel info, Regex regex, ref ParameterArray backup
               )
        {
            if (_IsTake(item))
                return false;
            List<LocalStatusModel> statusModel = MyJson.Deserialize<List<LocalStatusModel>>(status);
            if (statusModel == null)
            {
                statusModel = new List<LocalStatusModel>();
            }
            else if (statusModel.Exists(i => i.Column == nameof(Keyword)))
                statusModel.Remove(statusModel.FirstOrDefault(i => i.Column == nameof(Keyword)));
            string sKeyword = (string)item[KeywordEditor.Keyword];
            // The match is tested once on the stored keyword. Each range branch then decides what
            // a miss means.
            bool CheckStatus = regex.IsMatch(sKeyword);
            switch (info.Range)
            {
                case ECheckRange.选择:
                    if (CheckStatus)
                    {
                        backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                        // If WordBack is false, the row is refused even after the new Keyword was
                        // added. Since the caller skips refused rows, nothing is written for it.
                        if (info.WordBack)
                            statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                (string)item[KeywordEditor.Keyword]));
                        else
                            return false;
                    }
                    else
                        return false;
                    break;
                case ECheckRange.包含:
                    if (CheckStatus)
                    {
                        backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                        if (info.WordBack)
                            statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                (string)item[KeywordEditor.Keyword]));
                        else
                            return false;
                    }
                    else
                    {
                        // When the regex misses, WordFrom is split on both '|' and '%' into plain
                        // substrings. For example, "foo|bar" gives "foo" and "bar", so a keyword
                        // containing "bar" still passes. Empty pieces are ignored.
                        string html = @info.WordFrom;
                        string[] html_words = html.Replace("|", "%").Split('%');
                        bool state = false;
                        for (int i = 0; i < html_words.Length; i++)
                        {
                            string pattern = html_words[i];
                            if (pattern != "")
                            {
                                if (sKeyword.Contains(pattern))
                                {
                                    state = true;
                                    break;
                                }
                            }
                        }
                        if (state)
                        {
                            backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                            if (info.WordBack)
                                statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                    (string)item[KeywordEditor.Keyword]));
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    break;
                case ECheckRange.全词类:
                    if (CheckStatus)
                    {
                        backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                        if (info.WordBack)
                            statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                (string)item[KeywordEditor.Keyword]));
                        else
                            return false;
                    }
                    else
                    {
                        // When the regex misses, each listed punctuation character and every space
                        // is stripped from the keyword before the replace. For example, "a-b c"
                        // becomes "abc". The stripped text is also what the status entry shows.
                        char[] cs = "()[]*+-！!|~`;;:\"’'“”?？><.:：——=#/￥%。，^&「」【】、\\,$@!！".ToCharArray();
                        List<char> expCharList = cs.ToList();
                        for (int i = 0; i < expCharList.Count; i++)
                        {
                            sKeyword = sKeyword.Replace(expCharList[i].ToString(), "");
                        }
                        sKeyword = sKeyword.Replace(" ", "");

                        backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                        if (info.WordBack)
                            statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                (string)item[KeywordEditor.Keyword]));
                        else
                            return false;
                    }
                    break;
                // The selection range requires the keyword id to be in ItemDic under the account
                // acc, and the regex must also match.
                case ECheckRange.选择ID:
                    var dic = info.ItemDic;
                    var id = (long)item[KeywordEditor.KeywordId];
                    if (dic.ContainsKey(id) && dic[id] == acc)
                    {
                        if (CheckStatus)
                        {
                            backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                            if (info.WordBack)
                                statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                    (string)item[KeywordEditor.Keyword]));
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                    break;
                // For an unlisted range, a miss adds no Keyword or status entry. The method still
                // returns true with only the backup note and the unchanged status.
                default:
                    if (CheckStatus)
                    {
                        backup.Add(KeywordEditor.Keyword, regex.Replace(sKeyword, info.WordTo));
                        if (info.WordBack)
                            statusModel.Add(new LocalStatusModel(nameof(Keyword), String.Format("{0}(词替换)", sKeyword),
                                (string)item[KeywordEditor.Keyword]));
                        else
                            return false;
                    }
                    break;
            }
            // The backup note always uses the stored keyword, even in branches that stripped
            // punctuation from sKeyword.
            backup.Add(_BackUpContent, (string)item[KeywordEditor.Keyword] + String.Format("(词替换)"));
            backup.Add(KeywordEditor.LocalStatus, MyJson.Serialize(statusModel));

            return true;
        }

        /// <summary>
        /// Returns the position of the first project whose ShowNickName equals value. It returns 0
        /// when no project matches, which is the same result as a match on the first project.
        /// </summary>
        private static int GetIndex(string value)
        {
            var engine = BTag.ViewEngine;
            for (var i = 0; i < engine.Projects.Count; i += 1)
            {
                if (string.Equals(engine.Projects[i].ShowNickName, value))
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Replaces a keyword row with a new one. It inserts the edited keyword with Tag 0, then
        /// takes the old row out through GetOldOne, DeleteTag and DeleteOld. Next it tags the old
        /// id with ETagType.删除 and updates both tree paths for the new record. The commands run
        /// immediately, apart from the shared batch.
        /// </summary>
        private static void UpdateBackUpCommand(DBIndex _Index,
            ParameterArray para, long keywordId,
            string keyword, string keywordstatus, long planid, long groupid)
        {
            var list = new List<Command>();
            // Tag 0 is added to the row's own parameters before the insert, so the new row starts
            // untagged. The ETagType.增加 that the non-backup path sets is never used here.
            para.Add(KeywordEditor.Tag, 0, false);
            // The insert returns a tuple whose first item is the command. The new row's RecordID
            // is read from that command's parameters further down, so the insert must be built
            // before the tree updates.
            var r_id = BKeywordEditor.Insert(keyword, planid, groupid, para);
            list.Add(r_id.Item1);
            list.Add(BKeywordEditor.GetOldOne(groupid, keywordId));
            list.Add(BKeywordEditor.DeleteTag(new Parameter(KeywordEditor.Tag, ETagType.增加), keywordId));
            list.Add(BKeywordEditor.DeleteOld(keywordId));
            list.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter(keywordId, planid, groupid, ETagType.删除, keywordstatus, 0)));
            //刷新树路径
            long keywordIdNew = (long)r_id.Item1.Parameters.FirstOrDefault(i => i.Column.Name.Equals(nameof(SEMKeyword.RecordID))).Value;
            // The tree path is updated for both the QuanKuan and the ShuCai views, using the new
            // record id and the plan id.
            list.Add(BTreeInfo.UpdateTreeCommand(keywordIdNew, planid, ETreeType.QuanKuan));
            list.Add(BTreeInfo.UpdateTreeCommand(keywordIdNew, planid, ETreeType.ShuCai));
            // If the commands fail, a message window shows the index's Response. No result is
            // returned to the caller.
            if (!BTag.ExequteCommand(list, _Index))
            {
                MessageWindow.Show("修正路径测试", _Index.Response);
            }
        }
        /// <summary>
        /// Returns the keyword that the check placed in the parameters, or the stored value when
        /// none was set. For example, a replace that set "red shoes" returns "red shoes".
        /// </summary>
        private static string NewEditorParameter(string value, ParameterArray para)
        {
            if (para.Contains(KeywordEditor.Keyword))
            {
                return (string)para[KeywordEditor.Keyword];
            }
            return value;
        }
        /// <summary>
        /// Carries a keyword change into a status string. The Keyword parameter's column MaxValue
        /// text is replaced with the new keyword, and a null status stays null.
        /// </summary>
        private static string ReplaceEditorParameter(string value, ParameterArray para)
        {
            if (para.Contains(KeywordEditor.Keyword))
            {
                Parameter parameter = para.Find(p => p.Column.Name.Equals(nameof(KeywordEditor.Keyword))); ;
                if (value != null)
                {
                    // For example, if MaxValue prints as "old" and the new keyword is "new", the
                    // status "x old y" becomes "x new y".
                    value = value.Replace(parameter.Column.MaxValue.ToString(),
                        (string)parameter.Value);
                }
                return value;
            }
            return value;
        }
    }

}
