using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Applies one column value to every selected idea row of one account and queues a single
        /// update per row. Returns 1 when the pass finishes, and 0 when it was cancelled, the
        /// account is not part of the selection, or an exception escaped.
        /// </summary>
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupids, out List<long> planids)
        {
            groupids = new List<long>();
            planids = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                // An account outside the selection dictionary is processed only when the selection
                // is an "all except selected" selection.
                if (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected) { return 0; }
                bool _Valid;
                // Validated once with the account id before any row is read; when this is false,
                // rows get no new value, local status or tag, and only the pause status below can
                // be written.
                _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                int _Index = DBKeyHelper.GetTableIndex(accId);
                if (aProgress != null && aProgress.IsCancel) return 0;//取消

                // The tag, id, local status and repeat tag are always read so that each row can
                // rebuild its local status and tag, whatever column is being edited.
                List<SqlColumn> _Columns = new List<SqlColumn>() { IdeaEditor.Tag,
                                                                    IdeaEditor.IdeaId,
                                                                    IdeaEditor.LocalStatus,
                                                                    IdeaEditor.RepeatTag };
                _Columns.AddRange(l1W0SMu5jA);
                _Columns.Add(aColumn);
                Command _Command = GetExCommand(_Columns, accId, isExselect);
                List<Command> commands = new List<Command>();
                var _planIds = new List<long>();
                var _groupIds = new List<long>();
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                int _comcount = 0;
                // Stays null unless the edited column is Pause; it is then computed once here and
                // applied to every row.
                int? _Status = null;
                if (aColumn.Name.Equals(IdeaEditor.Pause.Name))
                {
                    // A pause value of 0, or one that does not convert, maps to status 300; any
                    // other value maps to 301.
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = 300;
                    }
                    else
                    {
                        _Status = 301;
                    }
                }
                // Rows are streamed in reads of 10000; returning false from the callback stops the
                // read, so a cancel takes effect between rows.
                _Command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    try
                    {
                        Tag _Tag = EnumTag.GetKeywordTagObject(Convert.ToInt64(item[IdeaEditor.Tag]));
                        string _LocalStatus = Convert.ToString(item[IdeaEditor.LocalStatus]);
                        var _Parameters = new ParameterArray();
                        if (_Valid)
                        {
                            _Parameters.Add(aColumn.Name, aValue);
                            // The stored local status is JSON; the list may be null, which the
                            // null check in the clear branch allows for.
                            var list = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                            // This validation has no account id, unlike the check above, so the
                            // per-row message comes only from the value itself.
                            var _ValidMessage = IdeaValid.ValidColumn(aColumn, aValue, null);
                            // A null value clears the column, so its validation entry is removed
                            // instead of being recorded again.
                            if (aValue != null)
                            {
                                list = ValidCommon.GetLocalStatusModel(_ValidMessage, list, aColumn.Name);
                            }
                            else
                            {
                                if (list != null)
                                {
                                    list.RemoveAll(m => m.Name == aColumn.Name);
                                }
                            }

                            var strstatus = MyJson.SerializeObject(list, "");
                            // For the Status column, local status is written only when
                            // IsDelLocStatus allows it with the column's MaxLength; every other
                            // column always rewrites it.
                            if (aColumn.Name.ToLower().Equals(IdeaEditor.Status.Name.ToLower()))
                            {
                                var isdel = ValidCommon.IsDelLocStatus(list, (int)IdeaEditor.Status.MaxLength);
                                if (isdel)
                                {
                                    _Parameters.Add(IdeaEditor.LocalStatus, strstatus, false);
                                }
                            }
                            else
                            {
                                _Parameters.Add(IdeaEditor.LocalStatus, strstatus, false);
                            }

                            // The row keeps its existing keyword tag and gains the EnumEditor and
                            // BEditor flags, which mark it as changed by the batch editor.
                            var _factTag = EnumTag.GetKeywordTag(_Tag);
                            if (_factTag != Tag.None)
                            {
                                _factTag = _factTag | Tag.EnumEditor | Tag.BEditor;
                            }
                            else
                            {
                                _factTag |= Tag.EnumEditor | Tag.BEditor;
                            }
                            _Parameters.Add(IdeaEditor.Tag, (long)_factTag, false);
                        }
                        if (aColumn.Name.Equals(IdeaEditor.Pause.Name))
                        {
                            _Parameters.Add(IdeaEditor.Status, _Status);
                        }
                        // Every row read is counted as a parent, even when no update is built for
                        // it.
                        ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                        if (_Parameters.Count > 0)
                        {
                            commands.Add((_Command as UpdateCommand).BuildCommand(_Parameters));
                        }
                        // Progress is reported per row through the shared counter; the final call
                        // after the commands run flushes the remainder.
                        BTag.Report(aProgress, e870D233Ms, ref _comcount);
                    }
                    catch (Exception ex)
                    {
                        // A failing row is logged and skipped, and the read continues with the
                        // next row.
                        LogHelper.logger.Error("批量更新Idea出错2", ex);
                    }
                    return true;
                }, 10000, true);
                // All updates run only after the whole read finishes, so rows read before a cancel
                // are still saved.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref _comcount, 0);

                groupids.AddRange(_groupIds);
                groupids = groupids.Distinct().ToList();
                planids.AddRange(_planIds);
                planids = planids.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量更新Idea出错", ex);
                return 0;
            }
        }

        /// <summary>
        /// Builds a tag list from the stored JSON list and the edit model. Mode 0 adds tags,
        /// removes duplicates and drops any tag at or below 0. Mode 1 removes one occurrence of
        /// each given tag. Mode 2 replaces the list. Mode 3 and any unknown mode return the list {
        /// 0 }.
        /// </summary>
        static List<int> GetTabs(object obj, TabEditModel tabModel)
        {
            // A null or unreadable stored value becomes an empty list, so the modes always start
            // from a list.
            List<int> TabensNew = MyJson.Deserialize<List<int>>(obj, new List<int>());//原始标签
            List<int> TabAdd = tabModel.Tabs;//需要添加或使用的标签
            List<int> _Tabs = new List<int>() { 0 };//修改标签后的标签
            if (TabensNew == null) { TabensNew = new List<int>(); }
            int _B = tabModel.EditMode;
            switch (_B)
            {
                case 0://增加标签
                    TabensNew.AddRange(TabAdd);
                    _Tabs = TabensNew.Distinct().ToList();
                    _Tabs.RemoveAll(m => m <= 0);
                    break;
                case 1://去除标签
                    foreach (var item in TabAdd)
                    {
                        TabensNew.Remove(item);
                    }
                    _Tabs = TabensNew;
                    break;
                case 2://覆盖标签
                    _Tabs = TabAdd;
                    break;
                case 3://移除标签
                    break;
            }
            return _Tabs;
        }

        /// <summary>
        /// 通用批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are always assigned first, so callers get empty lists on every early
            // return or error.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordCommonEditModel.Columns);

                int _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                // Only the columns the model names are selected; the same select command later
                // builds the per-row update.
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long ideaId = Convert.ToInt64(item[IdeaEditor.IdeaId]);
                    string localstatus = Convert.ToString(item[IdeaEditor.LocalStatus]);
                    var parameterArray = new ParameterArray();
                    bool ibool = false;
                    // Returns false when no column changed, so the row is skipped with no update
                    // and no parent id.
                    ibool = IBLDataInCommon(ideaId, localstatus, item, wordCommonEditModel, ref parameterArray);
                    if (!ibool)
                    {
                        return true;
                    }
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        // A null update command is skipped, not added.
                        var _com = (command as SelectCommand).BuildUpdateCommand(parameterArray);
                        if (_com != null)
                        {
                            commands.Add(_com);
                        }

                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }

        }

        //创意编辑时公用方法 
        private static bool IBLDataInCommon(long kid, string i, DataReaderItem o, WordCommonEditModel wordCommonEditModel, ref ParameterArray parameterArray)
        {
            bool bStaus = true;
            try
            {
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(i);
                bool val = false;
                for (int k = 0; k < wordCommonEditModel.Columns.Count; k++)
                {
                    var _Name = wordCommonEditModel.Columns[k].Name.ToLower();
                    Column item;
                    bool isUrl = false;
                    // Only title, the two descriptions and the three URLs are editable here; URL
                    // columns use the HTTP-aware comparison and are validated with the idea id.
                    if (_Name == IdeaEditor.Title.Name.ToLower())
                    {
                        item = IdeaEditor.Title;
                    }
                    else if (_Name == IdeaEditor.Description1.Name.ToLower())
                    {
                        item = IdeaEditor.Description1;
                    }
                    else if (_Name == IdeaEditor.Description2.Name.ToLower())
                    {
                        item = IdeaEditor.Description2;
                    }
                    else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.PcDestinationUrl;
                        isUrl = true;
                    }
                    else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MobileDestinationUrl;
                        isUrl = true;
                    }
                    else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MiniProgramUrl;
                        isUrl = true;
                    }
                    else
                    {
                        continue;
                    }

                    string _OldValue = Convert.ToString(o[item]);
                    // With IsSkipNull set, empty fields stay empty, so the new text is added only
                    // where text already exists.
                    if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(_OldValue))
                    {
                        continue;
                    }
                    // The helper is asynchronous; Result blocks on it per column and per row.
                    bool _Changed = isUrl
                        ? WordEditHelper.WordEditCommonHttp(_OldValue, wordCommonEditModel.CommonString).Result
                        : WordEditHelper.WordEditCommon(_OldValue, wordCommonEditModel.CommonString).Result;
                    if (!_Changed)
                    {
                        continue;
                    }
                    parameterArray.Add(item, wordCommonEditModel.CommonString, false);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(item, wordCommonEditModel.CommonString, isUrl ? kid : (long?)null), _LocalStatus, item.Name);
                    val = val || bStaus;
                }
                // Local status is rewritten only when a column changed, so rows with no change
                // keep their stored status.
                if (!val)
                {
                    return val;
                }
                var _LocalStatusString = MyJson.SerializeObject(_LocalStatus, "");
                parameterArray.Add(IdeaEditor.LocalStatus, _LocalStatusString, false);
                return val;
            }
            catch (Exception ex)
            {
                // Any error makes the row count as unchanged, so no partial update is queued for
                // it.
                LogHelper.logger.Error("创意编辑 —— 写入公用Index编辑方式程序异常", ex);
                return false;
            }
        }


        /// <summary>
        /// 删除批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // Clears the chosen text and URL columns on every selected row that has a value in
            // them.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordDeleteEditModel.Columns);

                int _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    var parameterArray = new ParameterArray();
                    bool ibool = false;
                    var _LocalStatue = Convert.ToString(item[IdeaEditor.LocalStatus]);

                    ibool = IBLDataInDelete(_LocalStatue, item, wordDeleteEditModel, ref parameterArray);
                    if (!ibool)
                    {
                        return true;
                    }
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        commands.Add((command as SelectCommand).BuildUpdateCommand(parameterArray));
                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }

        }

        //创意 删除编辑
        private static bool IBLDataInDelete(string jsonstr, DataReaderItem i, WordDeleteEditModel o, ref ParameterArray s)
        {
            bool bStaus = true;
            try
            {
                List<LocalStatusModel> _LocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>(jsonstr);
                bool val = false;
                for (int k = 0; k < o.Columns.Count; k++)
                {
                    var _Name = o.Columns[k].Name.ToLower();
                    Column item;
                    if (_Name == IdeaEditor.Title.Name.ToLower())
                    {
                        item = IdeaEditor.Title;
                    }
                    else if (_Name == IdeaEditor.Description1.Name.ToLower())
                    {
                        item = IdeaEditor.Description1;
                    }
                    else if (_Name == IdeaEditor.Description2.Name.ToLower())
                    {
                        item = IdeaEditor.Description2;
                    }
                    else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.PcDestinationUrl;
                    }
                    else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MobileDestinationUrl;
                    }
                    else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MiniProgramUrl;
                    }
                    else
                    {
                        continue;
                    }

                    // A column that is already empty is not cleared again, so its local status
                    // stays as it was.
                    if (string.IsNullOrEmpty(Convert.ToString(i[item])))//原值本身是空的
                    {
                        continue;
                    }

                    s.Add(item, "", false);
                    _LocalStatusList = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(item, "", null), _LocalStatusList, item.Name);
                    val = val || bStaus;
                }

                if (!val)
                {
                    return val;
                }
                var _LocalStatusString = MyJson.SerializeObject(_LocalStatusList, "");
                s.Add(IdeaEditor.LocalStatus, _LocalStatusString, false);
                return val;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("创意编辑 —— 写入公用Index编辑方式程序异常", ex);
                return false;
            }
        }




        /// <summary>
        /// 查找替换批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordReplaceEditModel.Columns);
                // Built once before reading, so every row and column share the same pattern and
                // options.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                int _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    var parameterArray = new ParameterArray();
                    bool ibool = false;

                    var _LocalStatus = Convert.ToString(item[IdeaEditor.LocalStatus]);

                    List<LocalStatusModel> _LocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);

                    // IBLDataInReplace sets ibool when any column yields a change; names outside
                    // the six known columns are ignored.
                    for (int k = 0; k < wordReplaceEditModel.Columns.Count; k++)
                    {
                        var _Name = wordReplaceEditModel.Columns[k].Name.ToLower();
                        if (_Name == IdeaEditor.Title.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Title, _Regex);
                        }
                        else if (_Name == IdeaEditor.Description1.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Description1, _Regex);
                        }
                        else if (_Name == IdeaEditor.Description2.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Description2, _Regex);
                        }
                        else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.PcDestinationUrl, _Regex);
                        }
                        else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.MobileDestinationUrl, _Regex);
                        }
                        else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.MiniProgramUrl, _Regex);
                        }

                    }
                    // Rows with no match get no update, and their local status is left untouched.
                    if (!ibool)
                    {
                        return true;
                    }
                    // The local status list read from the row is serialized again without change,
                    // since IBLDataInReplace does not receive it.
                    var _LocalStatusString = MyJson.SerializeObject(_LocalStatusList, "");

                    parameterArray.Add(IdeaEditor.LocalStatus, _LocalStatusString);
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        commands.Add((command as SelectCommand).BuildUpdateCommand(parameterArray));
                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }
        }
    }
}
