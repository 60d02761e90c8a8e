/*
 * Applies batch edits to the group rows of one account. It can set one column to one value, or
 * set, clear, regex-replace or append to the group name and the PC and mobile final URLs. Each
 * public method gets the account's table index from DBKeyHelper and streams the selected rows
 * through a reader callback, queuing one update Command per changed row. Only after the reader
 * finishes are the commands run through BTag.ExequteCommand, and then the touched plan ids go to
 * BGroupEditor.UpdateTagRepeat. The private content helpers decide per row which columns change,
 * fill the row's ParameterArray and rewrite its LocalStatus JSON from fresh validation results.
 * Progress.IsCancel is checked before each stage and on every row, and exceptions are logged and
 * swallowed.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
// The check result GroupValid.ValidColumn returns, under the name this file gives it.
using ErrorEntity = Prilarix.Editor.BaiduSEM.Common.ValidResult;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// 更新推广单元
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <param name="isExselect"></param>
        /// <param name="planid"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, Prilarix.Data.V3.Column aColumn,
            object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> planid)
        {
            try
            {
                // planid is assigned before the first early return, so the out parameter is set on
                // every path; the catch assigns it again.
                planid = new List<long>();
                // _plan gets one plan id per queued update, duplicates included, and is only
                // de-duplicated into planid after the commands have run.
                List<long> _plan = new List<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                ErrorEntity _Valid = GroupValid.ValidColumn(aColumn, aValue, null, null, accId);
                // Table index 0 for this account; the select, the queued updates and the tag
                // repeat refresh all use this same index.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);
                int _SuccessCount = 0;
                // _PlanIds receives the same ids as _plan and is the collection handed to
                // UpdateTagRepeat at the end.
                ConcurrentBag<long> _PlanIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // aColumn is passed into the selected columns so that each row's stored value can
                // be read and compared with aValue in the callback.
                Command _Command = _GetGroupSelectCommand(new List<SqlColumn> { aColumn }, accId, isExselect);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                List<Command> commands = new List<Command>();
                // _Status is given a value here only when the edited column is Pause: a new value
                // converting to 0 gives 200, and 1 gives 201.
                int? _Status = null;
                if (aColumn.Name.Equals(GroupEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = 200;
                    }
                    else
                    {
                        _Status = 201;
                    }
                }
                // i is the progress counter that BTag.Report takes by reference; a progress
                // message is sent whenever it is a multiple of 500.
                int i = 0;
                // Returning false from this callback stops the read and returning true moves to
                // the next row; updates are only queued here and run after the reader ends.
                _Command.ExecuteDataReader(_Index, _DataReaderItem =>
                {
                    if (i % 500 == 0)
                    {
                        BTag.Report(aProgress, @"正在更新数据：", ref i, 0);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long _GroupId = MyConvert.ToLong(_DataReaderItem[GroupEditor.GroupId], 0);
                    long _PlanId = MyConvert.ToLong(_DataReaderItem[GroupEditor.PlanId], 0);
                    int _BackStatus = MyConvert.ToInt(_DataReaderItem[GroupEditor.Status], 0);
                    long _Accid = MyConvert.ToLong(_DataReaderItem[GroupEditor.AccId], 0);
                    short _Pause = MyConvert.ToShort(_DataReaderItem[GroupEditor.Pause], 0);
                    Command _UpdateCommand;

                    var _oldValue = _DataReaderItem[aColumn];
                    // A row whose stored value already equals the new one is skipped entirely,
                    // with null new values compared as an empty string: it gets no change record
                    // and no update, and it is not counted.
                    if (string.Equals(_oldValue.ToString() ?? "", aValue?.ToString() ?? ""))
                    {
                        return true;
                    }

                    // The update is keyed by the group id under "Id"; Status may be added to the
                    // same parameters further down.
                    ParameterArray _Parameters = new ParameterArray
                    {
                        { "Id", _GroupId },
                        { aColumn.Name, aValue }
                    };
                    // For Pause, the change record stores a status number as the new value instead
                    // of aValue; only parsed values 1 and 0 write a record, and any other number
                    // writes none.
                    if (aColumn.Name.Equals(GroupEditor.Pause.Name))
                    {
                        if (short.TryParse(aValue + "", out short _pause))
                        {
                            switch (_pause)
                            {
                                case 1:
                                    {
                                        // Pausing writes a record only when the row is currently
                                        // unpaused; un-pausing below writes one whatever the
                                        // stored flag is.
                                        if (_Pause == 0)
                                        {
                                            BChangeRecord.GroupAdd(_Accid, _GroupId, aColumn.ChineseName, _Pause,
                                            200, EnumData.ChangeSourceEnum.搜索客户端, false);
                                        }
                                    }; break;
                                case 0:
                                    {
                                        // When un-pausing, the recorded status is 201 if any of
                                        // the four URL columns is null, and 200 otherwise.
                                        if (_DataReaderItem.IsDBNull(GroupEditor.PcUrl) || _DataReaderItem.IsDBNull(GroupEditor.PcFinalUrl) || _DataReaderItem.IsDBNull(GroupEditor.MobileUrl) || _DataReaderItem.IsDBNull(GroupEditor.MobileFinalUrl))
                                        {
                                            BChangeRecord.GroupAdd(_Accid, _GroupId, aColumn.ChineseName, _Pause,
                                            201, EnumData.ChangeSourceEnum.搜索客户端, false);
                                        }
                                        else
                                        {
                                            BChangeRecord.GroupAdd(_Accid, _GroupId, aColumn.ChineseName, _Pause,
                                            200, EnumData.ChangeSourceEnum.搜索客户端, false);
                                        }
                                    }; break;
                            }
                        }
                    }
                    else
                    {
                        // Every other column records the stored value and the new value unchanged.
                        BChangeRecord.GroupAdd(_Accid, _GroupId, aColumn.ChineseName, _DataReaderItem[aColumn], aValue,
                            EnumData.ChangeSourceEnum.搜索客户端, false);
                    }

                    if (aColumn.Name == GroupEditor.CpmMax.Name)
                    {
                        //移动端资源
                        var stuffingState = _DataReaderItem.IsDBNull(GroupEditor.StuffingState) ? 0 : MyConvert.ToLong(_DataReaderItem[GroupEditor.StuffingState]);
                        // _Status is a variable outside the callback, so whatever one row assigns
                        // to it is what the next row's null check and fallback see.
                        if (_Status != null)
                        {
                            int _Wait = ((int)EnumData.GroupStatusEnum.待提交);
                            // A row that is waiting to be submitted, or whose status lies from 100
                            // to 199, keeps its stored status unchanged.
                            if (_BackStatus == _Wait || (_BackStatus >= 100 && _BackStatus < 200))
                            {
                                _Status = _BackStatus;
                            }
                            else
                            {
                                // When ModifyMaxStatus returns true, the wait status used below
                                // becomes 审核中 instead of 待提交.
                                if (BStuffing.ModifyMaxStatus(_Accid, _PlanId, _GroupId, aValue?.ToString() ?? "", stuffingState, MyConvert.ToInt(aValue + "", 0), (int)EnumData.UnitPcEnum.搜索推广))
                                {
                                    _Wait = ((int)EnumData.GroupStatusEnum.审核中);   //状态修改为审核中
                                }
                                // The status is chosen in this order. If EditModification reports
                                // 是 for the plan, or the new value converts to 1, the wait status
                                // is used. Otherwise 0 gives 暂停推广 and any other number gives 有效;
                                // for example a value of 5 with EditModification not 是 gives 有效.
                                _Status = (BCategory.EditModification(_Accid, _PlanId) == EnumData.Editstatus.是 || MyConvert.ToInt(aValue + "", 0) == 1)
                                ? _Wait
                                : MyConvert.ToInt(aValue + "", 0) == 0
                                ? ((int)EnumData.GroupStatusEnum.暂停推广)
                                : ((int)EnumData.GroupStatusEnum.有效);

                            }

                            // Status goes into the same update as the edited column, so both are
                            // written together.
                            _Parameters.Add(GroupEditor.Status.Name, _Status);
                        }
                    }

                    _UpdateCommand = GroupEditor.Update(_Parameters);

                    commands.Add(_UpdateCommand);
                    // _SuccessCount counts updates queued in this callback; it is counted before
                    // any command is executed.
                    _SuccessCount++;

                    _plan.Add(_PlanId);
                    _PlanIds.Add(_PlanId);

                    return true;
                }, 10000);
                // All queued updates run in one call here, after the reader has finished.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, TfAj54JJAy, ref i, 0);

                planid.AddRange(_plan);
                // planid is rebuilt as a de-duplicated copy, so each plan appears once for the
                // caller.
                planid = planid.Distinct().ToList();
                // A cancel noticed at this point skips the tag repeat refresh and returns 0, even
                // though the commands have already been executed above.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Plan ids are de-duplicated before the tag repeat refresh so each plan is
                // refreshed once.
                BGroupEditor.UpdateTagRepeat(_Index, _PlanIds.Distinct().ToList());
                return _SuccessCount;
            }
            catch (Exception _Exception)
            {
                // On an exception the error is logged, planid is replaced with an empty list and 0
                // is returned, so the caller sees no touched plans.
                LogHelper.Error(MyResource.BGroup_RequestPrivatedomainTrafficAsync_推广组价格修改异常信息_, _Exception);
                planid = new List<long>();
                return 0;
            }
        }
        #region 自定义格式组名批量编辑逻辑

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账号Id</param>
        /// <param name="_model">查询条件</param>
        /// <param name="wordCommonEditModel">要修改的点名称及通用内容</param>
        /// <param name="_planid">返回推广计划集合</param>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model,
            WordCommonEditModel wordCommonEditModel, out List<long> _planid)
        {
            // _planid is set before the try, so it is assigned even when an exception is caught.
            _planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The callback also reads GroupId, PlanId, LocalStatus, GroupName and Repeat from
                // each row, so the select built from these columns has to supply them.
                List<SqlColumn> _Columns = _GetColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<Command> commands = new List<Command>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command _Command = GroupEditor.Select(_Columns.ToArray());
                // The where clause from BTag.GetExWhere limits the rows to this account and the
                // selection described by _model, keyed on GroupId.
                _Command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                _Command.ExecuteDataReader(_Index, _DataReaderItem =>
                {
                    if (i % 500 == 0)
                    {
                        BTag.Report(aProgress, @"正在更新数据：", ref i, 0);
                    }
                    //每读一条更新进度
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    // The helper fills _Parameters and returns true only when at least one
                    // requested column changed; other rows get no update, no change record and no
                    // plan id.
                    if (GroupEditor_CommonContent(_DataReaderItem[GroupEditor.LocalStatus] + "", _DataReaderItem, wordCommonEditModel, ref _Parameters, acc))
                    {
                        long _GroupId = MyConvert.ToLong(_DataReaderItem[GroupEditor.GroupId], 0);
                        long _PlanId = MyConvert.ToLong(_DataReaderItem[GroupEditor.PlanId], 0);
                        _Parameters.Add("Id", _GroupId);

                        // The change record is always written against the group name with
                        // CommonString as the new value, whichever of the columns were changed.
                        BChangeRecord.GroupAdd(acc, _GroupId, GroupEditor.GroupName.ChineseName, _DataReaderItem[GroupEditor.GroupName],
                            wordCommonEditModel.CommonString, EnumData.ChangeSourceEnum.搜索客户端, false);

                        // Repeat starts from the stored value, with null read as 0, and goes up by
                        // one when the stored name differs from CommonString; for example stored
                        // 3, name "A" and CommonString "B" gives 4.
                        long _Repeat = _DataReaderItem.IsDBNull(GroupEditor.Repeat) ? 0 : MyConvert.ToLong(_DataReaderItem[GroupEditor.Repeat]);
                        if (_DataReaderItem[GroupEditor.GroupName] + "" != wordCommonEditModel.CommonString)
                        {
                            _Repeat++;
                        }
                        _Parameters.Add(GroupEditor.Repeat, _Repeat);

                        commands.Add(GroupEditor.Update(_Parameters));

                        _ParentIds.Add(_PlanId);
                    }
                    
                    return true;
                }, 10000);
                // The out list is filled with distinct plan ids before the commands run, so it
                // already holds them if ExequteCommand throws into the catch.
                _planid.AddRange(_ParentIds.ToList().Distinct());
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, TfAj54JJAy, ref i, 0);

                // UpdateTagRepeat receives the bag's contents with any duplicate plan ids left in.
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
            }
            catch (Exception _Exception)
            {
                // Exceptions are logged and not rethrown; the caller gets whatever _planid held at
                // that point.
                LogHelper.Error(MyResource.BGroup_EditorGroupName_推广组名批量替换异常信息_, _Exception);
            }
        }
        /// <summary>
        /// 批量编辑通用内容
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_DataReaderItem"></param>
        /// <param name="_WordCommonEditModel"></param>
        /// <param name="_Parameters"></param>
        /// <param name="accountId"></param>
        /// <returns>编辑是否成功 </returns>
        private static bool GroupEditor_CommonContent(string _Value, DataReaderItem _DataReaderItem, WordCommonEditModel _WordCommonEditModel, ref ParameterArray _Parameters, long accountId)
        {
            // _Result is never changed, so each `_Success || _Result` below sets _Success to true.
            bool _Result = true;
            try
            {
                // The row's LocalStatus JSON is parsed into a list, and the validation result of
                // each changed column is merged into it.
                List<Common.LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_Value);
                bool _Success = false;
                // Columns are matched by lowercased name, and names other than groupname,
                // pcfinalurl and mobilefinalurl are ignored; inside this switch, continue and
                // break both move on to the next column.
                for (int i = 0; i < _WordCommonEditModel.Columns.Count; i++)
                {
                    string colstr = _WordCommonEditModel.Columns[i].Name.ToLower();
                    switch (colstr)
                    {
                        //当修改的字段为组名时
                        case "groupname":
                            //判断是否开启选项跳过为空值并且 为空 不操作。
                            if (_WordCommonEditModel.IsSkipNull && _DataReaderItem[GroupEditor.GroupName] + "" == "")
                            {
                                _Success = _Success;
                                break;
                            }
                            else
                            {
                                // WordEditHelper.WordEditCommon compares the stored name with
                                // CommonString and its Result decides whether the name counts as
                                // changed. Only then are the new name and its BTag.CalculateHash
                                // value under Repeat added, along with its validation state.
                                if (WordEditHelper.WordEditCommon(_DataReaderItem[GroupEditor.GroupName] + "", _WordCommonEditModel.CommonString).Result)
                                {
                                    _Parameters.Add(GroupEditor.GroupName, _WordCommonEditModel.CommonString);

                                    _Parameters.Add(GroupEditor.Repeat, BTag.CalculateHash(_WordCommonEditModel.CommonString));

                                    // Group name validation is run with account id 0, while the
                                    // two URL columns below are validated with accountId.
                                    localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.GroupName, _WordCommonEditModel.CommonString, null, null, 0), localStatusModels, GroupEditor.GroupName.Name);
                                    _Success = true;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            break;
                        //当修改的字段为pc访问URL时
                        case "pcfinalurl":
                            if (_WordCommonEditModel.IsSkipNull && _DataReaderItem[GroupEditor.PcFinalUrl] + "" == "")
                            {
                                _Success = _Success;
                                break;
                            }
                            else
                            {
                                // The URL columns use the Http variant of the same check;
                                // IsSkipNull leaves a row's empty URL untouched, just as it does
                                // for the name.
                                if (WordEditHelper.WordEditCommonHttp(_DataReaderItem[GroupEditor.PcFinalUrl] + "", _WordCommonEditModel.CommonString).Result)
                                {
                                    _Parameters.Add(GroupEditor.PcFinalUrl, _WordCommonEditModel.CommonString);
                                    localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.PcFinalUrl, _WordCommonEditModel.CommonString, null, null, accountId), localStatusModels, GroupEditor.PcFinalUrl.Name);
                                    _Success = _Success || _Result;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            break;
                        //当修改的字段为移动访问URL时
                        case "mobilefinalurl":
                            if (_WordCommonEditModel.IsSkipNull && _DataReaderItem[GroupEditor.MobileFinalUrl] + "" == "")
                            {
                                _Success = _Success;
                                break;
                            }
                            else
                            {
                                if (WordEditHelper.WordEditCommonHttp(_DataReaderItem[GroupEditor.MobileFinalUrl] + "", _WordCommonEditModel.CommonString).Result)
                                {
                                    _Parameters.Add(GroupEditor.MobileFinalUrl, _WordCommonEditModel.CommonString);
                                    localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.MobileFinalUrl, _WordCommonEditModel.CommonString, null, null, accountId), localStatusModels, GroupEditor.MobileFinalUrl.Name);
                                    _Success = _Success || _Result;
                                }
                                else
                                {

                                    continue;
                                }
                            }
                            break;
                        default:
                            continue;
                    }
                }

                if (_Success)
                {
                    // The merged statuses are serialized back into LocalStatus only when some
                    // column changed, so the update also carries the new validation state.
                    _Value = MyJson.SerializeObject(localStatusModels, "");
                    _Parameters.Add(GroupEditor.LocalStatus, _Value);
                }

                return _Success;
            }
            catch (Exception _Exception)
            {
                // Any exception inside the helper is logged and reported as no change, so the row
                // gets no update.
                LogHelper.Error(MyResource.BGroup_GroupEditor_CommonContent_替换内容逻辑异常信息_, _Exception);
                return false;
            }

        }
        #endregion

        #region 批量删除逻辑

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账号Id</param>
        /// <param name="_model">查询条件</param>
        /// <param name="wordDeleteEditModel">要修改的点名称</param>
        /// <param name="_planid">返回推广计划集合</param>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model,
            WordDeleteEditModel wordDeleteEditModel, out List<long> _planid)
        {
            // _planid is set before the try so every return path leaves it assigned.
            _planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = _GetColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<Command> commands = new List<Command>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command _Command = GroupEditor.Select(_Columns.ToArray());
                // Rows are limited to this account and the _model selection, the same way as in
                // the other batch methods.
                _Command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                _Command.ExecuteDataReader(_Index, _DataReaderItem =>
                {
                    if (i % 500 == 0)
                    {
                        BTag.Report(aProgress, @"正在更新数据：", ref i, 0);
                    }
                    //每读一条更新进度
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    // True when at least one requested column that held text was cleared.
                    if (GroupEditor_DeleteContent(_DataReaderItem[GroupEditor.LocalStatus] + "", _DataReaderItem, wordDeleteEditModel, ref _Parameters))
                    {
                        long _GroupId = MyConvert.ToLong(_DataReaderItem[GroupEditor.GroupId], 0);
                        long _PlanId = MyConvert.ToLong(_DataReaderItem[GroupEditor.PlanId], 0);
                        _Parameters.Add("Id", _GroupId);

                        // Here Repeat is converted without a null check. It goes up by one
                        // whenever the stored group name is non-empty, whichever columns were
                        // cleared; for example stored 5 with a name present gives 6.
                        long _Repeat = MyConvert.ToLong(_DataReaderItem[GroupEditor.Repeat]);
                        if (_DataReaderItem[GroupEditor.GroupName] + "" != "")
                        {
                            _Repeat++;
                        }
                        _Parameters.Add(GroupEditor.Repeat, _Repeat);

                        commands.Add(GroupEditor.Update(_Parameters));

                        _ParentIds.Add(_PlanId);
                    }
                    
                    return true;
                }, 10000);

                // Unlike WordEditCommon and WordEditInsert, this out list keeps duplicate plan
                // ids.
                _planid.AddRange(_ParentIds.ToList());
                // Updates run only after the reader has finished, in one call.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, TfAj54JJAy, ref i, 0);

                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
            }
            catch (Exception _Exception)
            {
                // Exceptions are logged and not rethrown; _planid may already hold the plan ids
                // added above.
                LogHelper.Error(MyResource.BGroup_EditorGroupName_推广组名批量删除异常信息_, _Exception);
            }
        }
        /// <summary>
        /// 批量删除内容
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_DataReaderItem"></param>
        /// <param name="_WordDeleteEditModel"></param>
        /// <param name="_Parameters"></param>
        /// <returns>编辑是否成功 </returns>
        private static bool GroupEditor_DeleteContent(string _Value, DataReaderItem _DataReaderItem, WordDeleteEditModel _WordDeleteEditModel, ref ParameterArray _Parameters)
        {
            bool _Result = true;
            try
            {
                // LocalStatus is parsed so the validation result of each cleared column can be
                // merged into it.
                List<Common.LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_Value);
                bool _Success = false;
                // IsSkipNull is not consulted here: any requested column that is already empty is
                // always skipped, and unknown column names are ignored.
                for (int i = 0; i < _WordDeleteEditModel.Columns.Count; i++)
                {
                    string colstr = _WordDeleteEditModel.Columns[i].Name.ToLower();
                    switch (colstr)
                    {
                        //当修改的字段为组名时
                        case "groupname":
                            if (_DataReaderItem[GroupEditor.GroupName] + "" == "")
                            {
                                continue;
                            }
                            // Clearing the name also writes the hash of the empty string under
                            // Repeat.
                            _Parameters.Add(GroupEditor.GroupName, "");
                            _Parameters.Add(GroupEditor.Repeat, BTag.CalculateHash(""));
                            // The validation of the empty value is merged into the row's local
                            // status; all three columns are validated with account id 0.
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.GroupName, "", null, null, 0), localStatusModels, GroupEditor.GroupName.Name);
                            _Success = true;
                            break;
                        //当修改的字段为pc访问URL时
                        case "pcfinalurl":
                            if (_DataReaderItem[GroupEditor.PcFinalUrl] + "" == "")
                            {
                                continue;
                            }
                            _Parameters.Add(GroupEditor.PcFinalUrl, "");
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.PcFinalUrl, "", null, null, 0), localStatusModels, GroupEditor.PcFinalUrl.Name);
                            _Success = _Success || _Result;
                            break;
                        //当修改的字段为移动访问URL时
                        case "mobilefinalurl":
                            if (_DataReaderItem[GroupEditor.MobileFinalUrl] + "" == "")
                            {
                                continue;
                            }
                            _Parameters.Add(GroupEditor.MobileFinalUrl, "");
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.MobileFinalUrl, "", null, null, 0), localStatusModels, GroupEditor.MobileFinalUrl.Name);
                            _Success = _Success || _Result;
                            break;
                        default:
                            continue;
                    }
                }

                // LocalStatus is rewritten only when at least one column was cleared.
                if (_Success)
                {
                    _Value = MyJson.SerializeObject(localStatusModels, "");
                    _Parameters.Add(GroupEditor.LocalStatus, _Value);
                }

                return _Success;
            }
            catch (Exception _Exception)
            {
                LogHelper.Error(MyResource.BGroup_GroupEditor_DeleteContent_替换内容逻辑异常信息_, _Exception);
                return false;
            }
        }
        #endregion

        #region 批量替换逻辑

        /// <summary>
        /// 批量替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账号Id</param>
        /// <param name="_model">查询条件</param>
        /// <param name="wordReplaceEditModel">要修改的点名称</param>
        /// <param name="_plan">返回推广计划集合</param>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model,
            WordReplaceEditModel wordReplaceEditModel, out List<long> _plan)
        {
            _plan = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The callback also reads GroupId, PlanId, LocalStatus, GroupName and Repeat, so
                // the select has to supply them.
                List<SqlColumn> _Columns = _GetColumns(wordReplaceEditModel.Columns);

                // The regex is built once from FindString and ROpt and reused for every row and
                // column, including the change record and the Repeat check.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<Command> commands = new List<Command>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command _Command = GroupEditor.Select(_Columns.ToArray());
                _Command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                _Command.ExecuteDataReader(_Index, _DataReaderItem =>
                {
                    if (i % 500 == 0)
                    {
                        BTag.Report(aProgress, @"正在更新数据：", ref i, 0);
                    }
                    //每读一条更新进度
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    // The helper returns true only if at least one requested column's replacement
                    // reported a change.
                    if (GroupEditor_ReplaceContent(_DataReaderItem[GroupEditor.LocalStatus] + "", _DataReaderItem, wordReplaceEditModel, _Regex, ref _Parameters, acc))
                    {
                        long _GroupId = MyConvert.ToLong(_DataReaderItem[GroupEditor.GroupId], 0);
                        long _PlanId = MyConvert.ToLong(_DataReaderItem[GroupEditor.PlanId], 0);
                        _Parameters.Add("Id", _GroupId);

                        // The recorded new name is the regex applied to the stored name; the same
                        // replacement is computed again for the Repeat check below.
                        BChangeRecord.GroupAdd(acc, _GroupId, GroupEditor.GroupName.ChineseName, _DataReaderItem[GroupEditor.GroupName],
                            _Regex.Replace(_DataReaderItem[GroupEditor.GroupName] + "", wordReplaceEditModel.ReplaceString),
                            EnumData.ChangeSourceEnum.搜索客户端, false);

                        long _Repeat = _DataReaderItem.IsDBNull(GroupEditor.Repeat) ? 0 : MyConvert.ToLong(_DataReaderItem[GroupEditor.Repeat]);
                        // Repeat goes up by one only when the replacement alters the name; for
                        // example name "abc", pattern "b" and replacement "x" give "axc", so
                        // Repeat 2 becomes 3.
                        if (_DataReaderItem[GroupEditor.GroupName] + "" != _Regex.Replace(_DataReaderItem[GroupEditor.GroupName] + "", wordReplaceEditModel.ReplaceString))
                        {
                            _Repeat++;
                        }
                        _Parameters.Add(GroupEditor.Repeat, _Repeat);

                        commands.Add(GroupEditor.Update(_Parameters));

                        _ParentIds.Add(_PlanId);

                    }
                    
                    return true;
                }, 10000);

                // The out list keeps duplicate plan ids here as well.
                _plan.AddRange(_ParentIds.ToList());
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, TfAj54JJAy, ref i, 0);

                // The tag repeat refresh runs after the commands, over the same plan ids.
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
            }
            catch (Exception _Exception)
            {
                // Exceptions are logged and not rethrown.
                LogHelper.Error(MyResource.BGroup_EditorGroupName_推广组名批量替换异常信息_, _Exception);
            }
        }
        /// <summary>
        /// 批量替换内容
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_DataReaderItem"></param>
        /// <param name="_WordReplaceEditModel"></param>
        /// <param name="_Regex"></param>
        /// <param name="_Parameters"></param>
        /// <param name="accountId"></param>
        /// <returns>编辑是否成功 </returns>
        private static bool GroupEditor_ReplaceContent(string _Value, DataReaderItem _DataReaderItem, WordReplaceEditModel _WordReplaceEditModel, Regex _Regex, ref ParameterArray _Parameters, long accountId)
        {
            bool _Result = true;
            try
            {
                // The row's LocalStatus JSON is parsed so that validation results of the replaced
                // values can be merged into it.
                List<Common.LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_Value);
                bool _Success = false;
                for (int i = 0; i < _WordReplaceEditModel.Columns.Count; i++)
                {
                    string colstr = _WordReplaceEditModel.Columns[i].Name.ToLower();
                    switch (colstr)
                    {
                        //当修改的字段为组名时
                        case "groupname":
                            // WordEditHelper.WordEditReplace returns whether the regex changed the
                            // stored name, and the new value.
                            WordEditResult _GroupNameResult = WordEditHelper.WordEditReplace(_DataReaderItem[GroupEditor.GroupName] + "", _WordReplaceEditModel.ReplaceString, _Regex);
                            if (_GroupNameResult.Result)
                            {
                                _Parameters.Add(GroupEditor.GroupName, _GroupNameResult.NewValue);
                                // A changed name also writes the hash of the new name under
                                // Repeat.
                                _Parameters.Add(GroupEditor.Repeat, BTag.CalculateHash(_GroupNameResult.NewValue));
                                // The new name is validated with account id 0, and its result
                                // replaces the group name's entry in the local status list.
                                localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.GroupName, _GroupNameResult.NewValue, null, null, 0), localStatusModels, GroupEditor.GroupName.Name);
                                _Success = true;
                            }
                            else
                            {

                                continue;
                            }
                            break;
                        //当修改的字段为pc访问URL时
                        case "pcfinalurl":
                            // URL columns use the Http variant of the replacement, with the same
                            // regex and replacement string.
                            WordEditResult _PcFinalUrlResult = WordEditHelper.WordEditReplaceHttp(_DataReaderItem[GroupEditor.PcFinalUrl] + "", _WordReplaceEditModel.ReplaceString, _Regex);
                            if (_Regex.ToString().EndsWith(@"\?"))
                            {
                                _PcFinalUrlResult.NewValue = _PcFinalUrlResult.NewValue.Remove(_PcFinalUrlResult.NewValue.LastIndexOf('?'), 1);
                            }
                            if (_PcFinalUrlResult.Result)
                            {
                                _Parameters.Add(GroupEditor.PcFinalUrl, _PcFinalUrlResult.NewValue);
                                // The replaced PC URL is validated against the account and merged
                                // into the local status list.
                                localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.PcFinalUrl, _PcFinalUrlResult.NewValue, null, null, accountId), localStatusModels, GroupEditor.PcFinalUrl.Name);
                                _Success = _Success || _Result;
                            }
                            else
                            {
                                continue;
                            }
                            break;
                        //当修改的字段为移动访问URL时
                        case "mobilefinalurl":
                            WordEditResult _MobileFinalUrlResult = WordEditHelper.WordEditReplaceHttp(_DataReaderItem[GroupEditor.MobileFinalUrl] + "", _WordReplaceEditModel.ReplaceString, _Regex);
                            // Same trailing '?' removal as for the PC URL, with the same outcome
                            // when no '?' is present.
                            if (_Regex.ToString().EndsWith(@"\?"))
                            {
                                _MobileFinalUrlResult.NewValue = _MobileFinalUrlResult.NewValue.Remove(_MobileFinalUrlResult.NewValue.LastIndexOf('?'), 1);
                            }
                            if (_MobileFinalUrlResult.Result)
                            {
                                _Parameters.Add(GroupEditor.MobileFinalUrl, _MobileFinalUrlResult.NewValue);
                                // The replaced mobile URL is validated against the account and
                                // merged the same way.
                                localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.MobileFinalUrl, _MobileFinalUrlResult.NewValue, null, null, accountId), localStatusModels, GroupEditor.MobileFinalUrl.Name);
                                _Success = _Success || _Result;
                            }
                            else
                            {
                                continue;
                            }
                            break;
                        default:
                            continue;
                    }
                }

                // LocalStatus is written back only when at least one column changed.
                if (_Success)
                {
                    _Value = MyJson.SerializeObject(localStatusModels, "");
                    _Parameters.Add(GroupEditor.LocalStatus, _Value);
                }

                return _Success;
            }
            catch (Exception _Exception)
            {
                // Exceptions are logged and reported as no change for this row.
                LogHelper.Error(MyResource.BGroup_GroupEditor_ReplaceContent_替换内容逻辑异常信息_, _Exception);
                return false;
            }
        }
        #endregion

        #region 批量插入逻辑

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账号Id</param>
        /// <param name="_model">查询条件</param>
        /// <param name="wordInsertEditModel">要修改的点名称</param>
        /// <param name="_plan">返回推广计划集合</param>
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel _model,
            WordInsertEditModel wordInsertEditModel, out List<long> _plan)
        {
            _plan = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = _GetColumns(wordInsertEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                // A plain List is used here, filled directly inside the callback.
                List<long> _ParentIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The select uses the columns derived from the insert model, restricted by the
                // where clause set below.
                Command _Command = GroupEditor.Select(_Columns.ToArray());
                List<Command> commands = new List<Command>();
                _Command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                _Command.ExecuteDataReader(_Index, _DataReaderItem =>
                {
                    if (i % 500 == 0)
                    {
                        BTag.Report(aProgress, @"正在更新数据：", ref i, 0);
                    }
                    //每读一条更新进度
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    // Rows for which GroupEditor_InsertContent returns false get no update, no
                    // change record and no plan id.
                    if (GroupEditor_InsertContent(_DataReaderItem[GroupEditor.LocalStatus] + "", _DataReaderItem, wordInsertEditModel, ref _Parameters))
                    {
                        long _GroupId = MyConvert.ToLong(_DataReaderItem[GroupEditor.GroupId], 0);
                        long _PlanId = MyConvert.ToLong(_DataReaderItem[GroupEditor.PlanId], 0);
                        _Parameters.Add("Id", _GroupId);

                        // The recorded new name is the stored name with InsertContent appended at
                        // the end.
                        BChangeRecord.GroupAdd(acc, _GroupId, GroupEditor.GroupName.ChineseName, _DataReaderItem[GroupEditor.GroupName],
                            _DataReaderItem[GroupEditor.GroupName] + wordInsertEditModel.InsertContent,
                            EnumData.ChangeSourceEnum.搜索客户端, false);

                        // Repeat, null read as 0, is incremented for every updated row, whether or
                        // not the name itself changed.
                        long _Repeat = _DataReaderItem.IsDBNull(GroupEditor.Repeat) ? 0 : MyConvert.ToLong(_DataReaderItem[GroupEditor.Repeat]);
                        _Repeat++;
                        _Parameters.Add(GroupEditor.Repeat, _Repeat);

                        commands.Add(GroupEditor.Update(_Parameters));

                        _ParentIds.Add(_PlanId);
                    }

                    

                    // Cancellation is checked again after a row is queued, so a cancel stops the
                    // read before the next row is read.
                    return !(aProgress != null && aProgress.IsCancel);
                }, 10000);

                // Plan ids are de-duplicated once, and that list feeds both the out parameter and
                // the tag repeat refresh.
                _ParentIds = _ParentIds.Distinct().ToList();
                _plan.AddRange(_ParentIds);
                // The queued updates run in one call after the reader has finished.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, TfAj54JJAy, ref i, 0);

                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.ToList());
            }
            catch (Exception _Exception)
            {
                // Exceptions are logged and not rethrown; _plan may already hold the de-duplicated
                // plan ids.
                LogHelper.Error(MyResource.BGroup_EditorGroupName_推广组名批量插入异常信息_, _Exception);
            }
        }

        #endregion
    }
}
