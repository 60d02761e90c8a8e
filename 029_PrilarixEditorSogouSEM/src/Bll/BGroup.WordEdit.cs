/*
 * Applies batch edits to the group name of groups chosen by a selection model, and batch price
 * changes to their maximum price, working in the account's table index. Each public method shares
 * one pipeline. It selects the rows with a where clause built from the selection, filters each row
 * by its status bits, and passes the row to a per-row helper. The helper writes changed values and
 * a re-serialized local-status JSON into the row's parameter array. Update commands are only
 * collected during the read and are run together once it ends, after which the affected plan and
 * group ids and names are handed back through out parameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Bll = Prilarix.Editor.SogouSEM.Bll;
using ENodeType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 分组的命令插入
    /// </summary>
    public partial class BGroup
    {

        #region 批量词边

        /// <summary>
        /// 词边通用
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model,
            WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds, out List<KeyValueItem> oNames)
        {
            // The out lists are assigned first, so the early cancel returns and the catch block
            // still hand callers empty, non-null lists.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                // Cancellation is checked before any database work, so a cancelled progress
                // returns with nothing read or written.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();
                // The selected columns are the base group columns plus the requested ones. The
                // lambda reads GroupId, PlanId, Status, LocalStatus and GroupName from each row,
                // so those must come from one of the two sets.
                List<SqlColumn> listColumns = WordEditRegister(wordCommonEditModel.Columns);
                // Every read and write below uses this index, derived from the account id.
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                // Commands are only gathered here while the reader runs. Nothing is written until
                // the read has finished.
                List<Command> commands = new List<Command>(); 
                // Collects the plan id of every row that passes the status filter, changed or not,
                // for the tag-repeat refresh at the end.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                //读取结果集中的数据
                if (aProgress != null && aProgress.IsCancel)//用户是否终止
                    return;
                // The where clause is keyed on GroupId and built from the selection model, so only
                // the chosen groups are read.
                Command command = GroupEditor.Select(listColumns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                // Counter passed by reference to BTag.Report on every row and once more at the
                // end, so progress reporting continues across both calls.
                int i = 0;
                // The lambda returns true while there is no progress object or it is not
                // cancelled, and false once cancelled, which stops the read early.
                command.ExecuteDataReader(_Index, o => //返回值代表是否取消
                    {
                        // Worked example of the filter below: a status of 3 has bit 1 set, so with
                        // the model's Status equal to 1 the row is skipped, while with Status 0 it
                        // is still edited.
                        int status = StatusHelper.GetStaus((EStatus)((int)o[GroupEditor.Status]));
                        //批量匹配取消状态不处理
                        if (((status & 1) != 1) || wordCommonEditModel.Status != 1)
                        {
                            // The helper appends its changes to the row's own parameter array
                            // through ref. That same array then becomes the SET part of the
                            // update.
                            bool result = EditCommonRow((string)o[GroupEditor.LocalStatus], o, wordCommonEditModel, ref o.Paras);
                            if (result)
                            {
                                GroupIds.Add((long)o[GroupEditor.GroupId]);
                                // The update targets only this group, binding the "$GroupId$"
                                // placeholder to a "GroupId" parameter that holds the row's id.
                                commands.Add(GroupEditor.UpdatePart(o.Paras.ToArray(), GroupEditor.GroupId == GroupEditor.GroupId["$GroupId$"], new Parameter("GroupId", (long)o[GroupEditor.GroupId])));
                                // The local-status value passed here is the one read from the row,
                                // not the one the helper just serialized into the parameters.
                                commands.Add(BTag.InsertUpdateLocalStatus(_Index, (long)o[GroupEditor.GroupId], (string)o[GroupEditor.LocalStatus], ENodeType.Group));
                                PlanIds.Add((long)o["PlanId"]);
                                // The name recorded is the group name read before the edit.
                                Names.Add(new KeyValueItem((long)o[GroupEditor.GroupId], (string)o[GroupEditor.GroupName]));
                            }
                            // Added for every row that passes the status filter, even when the
                            // helper reported no change.
                            _ParentIds.Add((long)o[GroupEditor.PlanId]);
                        }
                        BTag.Report(aProgress, "正在修改索引...", ref i);
                        // Returning false once the user cancels ends the read; the commands
                        // already collected are still executed below.
                        return aProgress == null || !aProgress.IsCancel;
                    }, 10000, true);
                // Plan ids are de-duplicated, group ids are not. The outputs are set before the
                // commands run, so an exception during execution still leaves them filled.
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds;
                oNames = Names;
                // All collected update and local-status commands are executed in one call after
                // the read, including a partial list left by cancellation.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o8dj3RUooj, ref i);
                // The distinct plan ids are passed on so the repeat tags under those plans are
                // recomputed after the names changed.
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                // Any failure is only logged; callers get whatever the out lists held at that
                // point and no exception.
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
            }
        }

        /// <summary>
        /// Sets the group name to the model's common string when WordEditHelper.WordEditCommon
        /// reports a result. Returns true only if something was changed, and false on any
        /// exception.
        /// </summary>
        private static bool EditCommonRow(string localStatus, DataReaderItem o, WordCommonEditModel wordCommonEditModel, ref ParameterArray newParameters)
        {
            try
            {
                // The row's local status is JSON, deserialized into a list that the validation
                // merge below can replace.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isChange = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    // Only the column named groupname, in any letter case, is handled; other
                    // requested columns are ignored by this helper.
                    if (wordCommonEditModel.Columns[i].Name.ToLower() == "groupname")
                    {
                        // With IsSkipNull set, groups whose current name is null or empty are left
                        // unchanged.
                        if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)o[GroupEditor.GroupName]))
                            continue;

                        WordEditResult wordEditResult =
                            WordEditHelper.WordEditCommon
                            (
                                (string)o[GroupEditor.GroupName],
                                wordCommonEditModel.CommonString
                            );
                        if (wordEditResult.Result)
                        {
                            // The stored value is the common string itself, not the helper
                            // result's NewValue.
                            newParameters.Add
                                (
                                    GroupEditor.GroupName, 
                                    wordCommonEditModel.CommonString
                                );

                            // The repeat tag is derived from the new name, so it stays in step
                            // with the name written in the same update.
                            newParameters.Add(GroupEditor.Repeat, BTag.RepeatTagOf(wordCommonEditModel.CommonString));

                            // The validation result for the new name is merged into the
                            // local-status list under the GroupName column's name, replacing that
                            // column's entry.
                            localStatusModels = Prilarix.Editor.SogouSEM.Valid.ValidCommon.GetLocalStatusModel
                                                (
                                                     Prilarix.Editor.SogouSEM.Valid.GroupValid.ValidColumn
                                                     (GroupEditor.GroupName, 
                                                                         wordCommonEditModel.CommonString),
                                                     localStatusModels,
                                                     GroupEditor.GroupName.Name
                                                 );
                          
                            isChange = true;
                        }
                    }
                }
                // When nothing changed, no LocalStatus parameter is added and the caller builds no
                // command for the row.
                if (isChange == false)
                    return isChange;

                string newLocalStatus = MyJson.SerializeObject(localStatusModels);
                newParameters.Add(GroupEditor.LocalStatus, newLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
                // A malformed local-status JSON or an unexpected column type makes the row count
                // as unchanged, so it is skipped rather than stopping the batch.
                return false;
            }
        }
        /// <summary>
        /// 词边批量删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model,                 
            WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds, out List<KeyValueItem> oNames)
        {
            // Same read, filter and batch-execute pipeline as the common edit, with EditDeleteRow
            // as the per-row step.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();
                List<SqlColumn> listColumns = WordEditRegister(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<Command> commands = new List<Command>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                //读取结果集中的数据
                if (aProgress != null && aProgress.IsCancel)//用户是否终止
                    return;
                Command command = GroupEditor.Select(listColumns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                // The reader lambda mirrors the common edit: it filters by status bits, collects
                // one update and one local-status command per changed row, and stops on cancel.
                command.ExecuteDataReader(_Index, o => //返回值代表是否取消
                {
                    int status = StatusHelper.GetStaus((EStatus)((int)o[GroupEditor.Status]));
                    //批量匹配取消状态不处理
                    if (((status & 1) != 1) || wordDeleteEditModel.Status != 1)
                    {
                        // A true result means the row's parameter array now holds the cleared
                        // name, its repeat tag and the new local status.
                        bool result = EditDeleteRow((string)o[GroupEditor.LocalStatus], o, wordDeleteEditModel, ref o.Paras);
                        if (result)
                        {
                            GroupIds.Add((long)o[GroupEditor.GroupId]);
                            commands.Add(GroupEditor.UpdatePart(o.Paras.ToArray(), GroupEditor.GroupId == GroupEditor.GroupId["$GroupId$"], new Parameter("GroupId", (long)o[GroupEditor.GroupId])));
                            commands.Add(BTag.InsertUpdateLocalStatus(_Index,(long)o[GroupEditor.GroupId], (string)o[GroupEditor.LocalStatus], ENodeType.Group));
                            PlanIds.Add((long)o["PlanId"]);
                            Names.Add(new KeyValueItem((long)o[GroupEditor.GroupId], (string)o[GroupEditor.GroupName]));
                        }
                        _ParentIds.Add((long)o[GroupEditor.PlanId]);
                    }
                    BTag.Report(aProgress, "正在修改索引...", ref i);
                    return aProgress == null || !aProgress.IsCancel;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds;
                oNames = Names;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o8dj3RUooj, ref i);
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
            }
        }

        /// <summary>
        /// Clears the group name of every selected group whose name is not already empty. Returns
        /// true only when a parameter was added.
        /// </summary>
        private static bool EditDeleteRow(string localStatus, DataReaderItem o, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray newParameters)
        {
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isChange = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    if (wordDeleteEditModel.Columns[i].Name.ToLower() == "groupname")
                    {
                        // Empty names are always skipped here, whatever IsSkipNull says, since
                        // there is nothing to clear.
                        if (string.IsNullOrEmpty((string)o[GroupEditor.GroupName]))
                            continue;
                        // The name is set to an empty string, and the repeat tag and validation
                        // below are computed for that empty value.
                        newParameters.Add(GroupEditor.GroupName, "");

                        newParameters.Add(GroupEditor.Repeat, BTag.RepeatTagOf(""));
                        // Validating the empty name records its result in the local status,
                        // replacing the GroupName entry.
                        localStatusModels = Prilarix.Editor.SogouSEM.Valid.ValidCommon.GetLocalStatusModel(
                                                                                     Prilarix.Editor.SogouSEM.Valid.GroupValid.ValidColumn(GroupEditor.GroupName,""),
                                                                                     localStatusModels,
                                                                                     GroupEditor.GroupName.Name);
                        isChange = true;
                    }
                }
                if (isChange == false)
                    return isChange;

                string newLocalStatus = MyJson.SerializeObject(localStatusModels);
                newParameters.Add(GroupEditor.LocalStatus, newLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
                return false;
            }
        }
        /// <summary>
        /// 批量词边替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc,GetExSelectedModel _model,                 
            WordReplaceEditModel wordReplaceEditModel,out List<long> oPlanIds, out List<long> oGroupIds, out List<KeyValueItem> oNames)
        {
            // Same pipeline as the other word edits, with a find-and-replace per row.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();
                List<SqlColumn> listColumns = WordEditRegister(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and the ROpt options and is shared by
                // every row, instead of being rebuilt per row.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<Command> commands = new List<Command>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                //读取结果集中的数据
                if (aProgress != null && aProgress.IsCancel)//用户是否终止
                    return;
                Command command = GroupEditor.Select(listColumns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, o => //返回值代表是否取消
                {
                    int status = StatusHelper.GetStaus((EStatus)((int)o[GroupEditor.Status]));
                    //批量匹配取消状态不处理
                    if (((status & 1) != 1) || wordReplaceEditModel.Status != 1)
                    {
                        // The shared regex goes to each row's helper together with the row's
                        // parameter array.
                        bool result = EditReplaceRow((string)o[GroupEditor.LocalStatus], o, wordReplaceEditModel, _Regex, ref o.Paras);
                        if (result)
                        {
                            GroupIds.Add((long)o[GroupEditor.GroupId]);
                            commands.Add(GroupEditor.UpdatePart(o.Paras.ToArray(), GroupEditor.GroupId == GroupEditor.GroupId["$GroupId$"], new Parameter("GroupId", (long)o[GroupEditor.GroupId])));
                            commands.Add(BTag.InsertUpdateLocalStatus(_Index, (long)o[GroupEditor.GroupId], (string)o[GroupEditor.LocalStatus], ENodeType.Group));
                            PlanIds.Add((long)o["PlanId"]);
                            Names.Add(new KeyValueItem((long)o[GroupEditor.GroupId], (string)o[GroupEditor.GroupName]));
                        }                       
                        _ParentIds.Add((long)o[GroupEditor.PlanId]);
                    }
                    BTag.Report(aProgress, "正在修改索引...", ref i);
                    return aProgress == null || !aProgress.IsCancel;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds;
                oNames = Names;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o8dj3RUooj, ref i);
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
            }
        }

        /// <summary>
        /// Replaces matches of the prepared regex in the group name with ReplaceString, using the
        /// helper's NewValue when it reports a result.
        /// </summary>
        private static bool EditReplaceRow(string localStatus,DataReaderItem o, WordReplaceEditModel wordReplaceEditModel,Regex _Regex, ref ParameterArray newParameters)
        {
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isChange = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    if (wordReplaceEditModel.Columns[i].Name.ToLower() == "groupname")
                    {
                        // No IsSkipNull check here: empty names are passed to the helper, and its
                        // Result decides whether anything changes.
                        WordEditResult wordEditResult =
                            WordEditHelper.WordEditReplace
                            (
                                (string)o[GroupEditor.GroupName], 
                                wordReplaceEditModel.ReplaceString,
                                _Regex
                            );

                        if (wordEditResult.Result)
                        {
                            // The written name is the helper's NewValue, and the repeat tag and
                            // validation below use that same value.
                            newParameters.Add(GroupEditor.GroupName, wordEditResult.NewValue);

                            newParameters.Add(GroupEditor.Repeat, BTag.RepeatTagOf(wordEditResult.NewValue));

                            localStatusModels = Prilarix.Editor.SogouSEM.Valid.ValidCommon.GetLocalStatusModel(
                                                                                     Prilarix.Editor.SogouSEM.Valid.GroupValid.ValidColumn(GroupEditor.GroupName,wordEditResult.NewValue),
                                                                                     localStatusModels,
                                                                                     GroupEditor.GroupName.Name);
                            isChange = true;
                        }
                    }
                }
                if (isChange == false)
                    return isChange;

                string newLocalStatus = MyJson.SerializeObject(localStatusModels);
                newParameters.Add(GroupEditor.LocalStatus, newLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
                return false;
            }

        }
        /// <summary>
        /// 词边批量插入
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc,GetExSelectedModel _model,                
            WordInsertEditModel wordInsertEditModel,out List<long> oPlanIds, out List<long> oGroupIds, out List<KeyValueItem> oNames)
        {
            // Same pipeline as the other word edits, inserting InsertString into each group name.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();
                List<SqlColumn> listColumns = WordEditRegister(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                // Parent ids are gathered in a plain list here; they are de-duplicated before the
                // tag-repeat refresh, as in the other methods.
                List<long> _ParentIds = new List<long>();
                //读取结果集中的数据
                if (aProgress != null && aProgress.IsCancel)//用户是否终止
                    return;
                Command command = GroupEditor.Select(listColumns.ToArray());
                List<Command> commands = new List<Command>();
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, o => //返回值代表是否取消
                {
                    int status = StatusHelper.GetStaus((EStatus)((int)o[GroupEditor.Status]));
                    //批量匹配取消状态不处理
                    if (((status & 1) != 1) || wordInsertEditModel.Status != 1)
                    {
                        bool result = EditInsertRow((string)o[GroupEditor.LocalStatus], o, wordInsertEditModel, ref o.Paras);
                        if (result)
                        {
                            GroupIds.Add((long)o[GroupEditor.GroupId]);
                            commands.Add(GroupEditor.UpdatePart(o.Paras.ToArray(), GroupEditor.GroupId == GroupEditor.GroupId["$GroupId$"], new Parameter("GroupId", (long)o[GroupEditor.GroupId])));
                            commands.Add(BTag.InsertUpdateLocalStatus(_Index,(long)o[GroupEditor.GroupId], (string)o[GroupEditor.LocalStatus], ENodeType.Group));
                            PlanIds.Add((long)o["PlanId"]);
                            Names.Add(new KeyValueItem((long)o[GroupEditor.GroupId], (string)o[GroupEditor.GroupName]));
                        }
                        _ParentIds.Add((long)o[GroupEditor.PlanId]);
                    }
                    BTag.Report(aProgress, "正在修改索引...", ref i);
                    return aProgress == null || !aProgress.IsCancel;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds;
                oNames = Names;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, o8dj3RUooj, ref i);
                BGroupEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch(Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
            }
            
        }

        /// <summary>
        /// Inserts InsertString into the group name, passing Post to WordEditHelper.WordEditInsert.
        /// Returns true only when the helper reports a result.
        /// </summary>
        private static bool EditInsertRow(string localStatus,DataReaderItem o, WordInsertEditModel wordInsertEditModel, ref ParameterArray newParameters)
        {
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isChange = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    string columnName = wordInsertEditModel.Columns[i].Name;
                    if (columnName.ToLower() == "groupname")
                    {
                        // The skip check reads the row through the requested column object, not
                        // through GroupEditor.GroupName, so it relies on that column naming the
                        // group name.
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)o[wordInsertEditModel.Columns[i]]))
                            continue;
                        // The new value is computed from the group name read through
                        // GroupEditor.GroupName.
                        WordEditResult wordEditResult =
                            WordEditHelper.WordEditInsert
                            (
                                (string)o[GroupEditor.GroupName],
                                wordInsertEditModel.InsertString,
                                wordInsertEditModel.Post
                            );

                        if (wordEditResult.Result)
                        {
                            newParameters.Add(GroupEditor.GroupName, wordEditResult.NewValue);

                            newParameters.Add(GroupEditor.Repeat, BTag.RepeatTagOf(wordEditResult.NewValue));

                            // Validation is keyed by the requested column object and its own name,
                            // not by GroupEditor.GroupName as in the other helpers.
                            localStatusModels = Prilarix.Editor.SogouSEM.Valid.ValidCommon.GetLocalStatusModel
                                                (
                                                     Prilarix.Editor.SogouSEM.Valid.GroupValid.ValidColumn
                                                     (wordInsertEditModel.Columns[i].Column, wordEditResult.NewValue), 
                                                     localStatusModels,
                                                     columnName
                                                 );

                            isChange = true;
                        }
                    }
                }
                if (isChange == false)
                    return isChange;

                string newLocalStatus = MyJson.SerializeObject(localStatusModels);
                newParameters.Add(GroupEditor.LocalStatus, newLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
                return false;
            }

        }

        #endregion 批量词边

        #region 批量修改价格

        /// <summary>
        /// 批量修改价格
        /// </summary>
        public static void EditPrice(Progress aProgress, long acc, GetExSelectedModel _model,
            MEditPriceItem itemPrice, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // Changes each selected group's maximum price through the item's conversion. Returns
            // plan and group ids but no names, and does no tag-repeat refresh.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> listColumns = new List<SqlColumn>();
                List<Command> commands = new List<Command>();
                //实际使用的列仅为下列列,其余全为虚拟列        
                listColumns.AddRange(_groupBaseColumns);
                listColumns.Add(GroupEditor.MaxPrice);
                Command command = GroupEditor.Select(listColumns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, o => //返回值代表是否取消
                {
                    // Unlike the word edits, there is no model Status switch here: rows whose
                    // status has bit 1 set are always skipped.
                    int status = StatusHelper.GetStaus((EStatus)((int)o[GroupEditor.Status]));
                    //批量匹配取消状态不处理
                    if ((status & 1) != 1)
                    {
                        // The row's local status is passed explicitly; the helper replaces it with
                        // the string returned by validation.
                        bool result = EditPriceRow(o, itemPrice, (string)o[GroupEditor.LocalStatus], ref o.Paras);
                        if (result)
                        {
                            GroupIds.Add((long)o[GroupEditor.GroupId]);
                            commands.Add(GroupEditor.UpdatePart(o.Paras.ToArray(), GroupEditor.GroupId == GroupEditor.GroupId["$GroupId$"], new Parameter("GroupId", (long)o[GroupEditor.GroupId])));
                            commands.Add(BTag.InsertUpdateLocalStatus(_Index,(long)o[GroupEditor.GroupId], (string)o[GroupEditor.LocalStatus], ENodeType.Group));
                            PlanIds.Add((long)o["PlanId"]);
                        }
                    }
                    BTag.Report(aProgress, "正在修改索引...", ref i);
                    return aProgress == null || !aProgress.IsCancel;
                }, 10000, true);
                oPlanIds = PlanIds.Distinct().ToList();
                // The group ids are copied into a new list; the plan ids are de-duplicated as in
                // the word edits.
                oGroupIds = GroupIds.ToList();
                BTag.ExequteCommand(commands, _Index, 0);
                // After the commands run, only a final progress report follows; the repeat tags
                // are not touched, since names do not change.
                BTag.Report(aProgress, o8dj3RUooj, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
            }
        }

        /// <summary>
        /// Computes the new maximum price, clamps it at zero and returns false when it equals the
        /// stored price. Otherwise it adds the price and the updated local status to the row's
        /// parameters.
        /// </summary>
        private static bool EditPriceRow(DataReaderItem o, MEditPriceItem itemPrice, string localStatus, ref ParameterArray newParameters)
        {
            try
            {
                // The cast requires the stored MaxPrice to be a double; anything else throws and
                // the row is treated as unchanged.
                double oldPrice = (double)o[GroupEditor.MaxPrice];
                // The conversion is defined by the price item and receives the old price and the
                // argument 2.
                double price = itemPrice.GetConvertPrice(oldPrice,2);
                // Worked example: an old price of 1.5 whose conversion gives -0.3 becomes 0, which
                // differs from 1.5, so the row is updated to 0.
                if (price < 0)
                    price = 0;
                // Exact equality after clamping: with an old price of 0 and a converted -1, the
                // clamped 0 equals the old price and no command is built.
                if (oldPrice == price)
                    return false;

                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                // This overload returns the merged local status as a string directly, so no
                // separate serialization step is needed.
                localStatus = Prilarix.Editor.SogouSEM.Valid.ValidCommon.GetLocalStatus
                             (
                                  Prilarix.Editor.SogouSEM.Valid.GroupValid.ValidColumn(GroupEditor.MaxPrice, price), 
                                  localStatusModels,
                                  GroupEditor.MaxPrice.Name
                              );

                newParameters.Add(GroupEditor.MaxPrice, price);
                newParameters.Add(GroupEditor.LocalStatus, localStatus);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogObj.Error(@"批量编辑修改操作失败", ex);
                return false;
            }

        }

        /// <summary>
        /// Returns the first value of a parameter named "LocalStatus" with surrounding single
        /// quotes trimmed, or else the given value. It then maps null, "NULL" and "null" to an
        /// empty string.
        /// </summary>
        private static string GetLocalStatusOrEmpty(string value, ParameterArray pera)
        {
            string localStatus = value;
            // The lookup matches by exact, case-sensitive name; with no such parameter the passed
            // value is kept.
            Parameter columnLocalStatus = pera.ToArray().Find(p => p.Name == "LocalStatus");
            if (columnLocalStatus != null)
            {
                // Only the first value is used, and quotes are trimmed at both ends: a value
                // written as 'abc' yields abc.
                localStatus = columnLocalStatus.Values[0].ToString().Trim('\'');
            }

            // Both spellings of the SQL null literal are normalised, so callers never receive a
            // null local status.
            if (localStatus == null || localStatus.Equals("NULL") || localStatus.Equals("null"))
            {
                localStatus = string.Empty;
            }

            return localStatus;
        }

        /// <summary>
        /// Builds the select list: the base group columns first, then each requested column whose
        /// Name is not already present. For example, a request for GroupName and MaxPrice when
        /// GroupName is a base column adds only MaxPrice.
        /// </summary>
        private static List<SqlColumn> WordEditRegister(List<SqlColumn> columns)
        {
            List<SqlColumn> listColumns = new List<SqlColumn>();
            listColumns.AddRange(_groupBaseColumns);
            foreach (SqlColumn item in columns)
            {
                // Matching is by column Name, so a different column object that shares a name with
                // a base column is dropped.
                if (listColumns.Find(i => i.Name == item.Name) == null)
                {
                    listColumns.Add(item);
                }
            }
            // Distinct is a second pass over a list the name check has already filtered.
            return listColumns.Distinct().ToList();
        }

        /// <summary>
        /// Same lookup as GetLocalStatusOrEmpty, but the value is returned as found, without
        /// mapping null or null literals to empty.
        /// </summary>
        private static string GetParaLocalStatus(string value, ParameterArray pera)
        {
            string localStatus = value;
            Parameter columnLocalStatus = pera.ToArray().Find(p => p.Name == "LocalStatus");
            if (columnLocalStatus != null)
            {
                localStatus = columnLocalStatus.Values[0].ToString().Trim('\'');
            }
            return localStatus;
        }

        /// <summary>
        /// Inserts a copy of an existing group under a new id from AddMaterialID, together with an
        /// add tag and a group-list entry, and runs all three commands in one call.
        /// </summary>
        private static void CopyGroupNode(DBIndex _Index, ParameterArray pera, long groupId,string groupName,string localStatus,long planId)
        {
            // The new id is allocated for the group material type within this table index's id.
            long insertID = AddMaterialID.GetAddID(_Index.ID, ELocalMateriayType.Group);
            // Tag is set to 1 in the caller's own parameter array, so the caller sees that change
            // after this returns.
            pera.Add(GroupEditor.Tag, 1);
            // The parameters returned by BGroupEditor.Copy come from the source group and are
            // re-targeted at the new id.
            Parameter[] newNodeNew = BGroupEditor.Copy(_Index, groupId, insertID);
            List<Parameter> paralist = pera.ToArray().ToList();
            List<Command> commands = new List<Command>();
            foreach (var item in newNodeNew)
            {
                // A copied parameter is appended only when no entry in the caller's list compares
                // equal to it with ==, so matching entries from the caller are kept.
                if (paralist.Find(p => p == item) == null)
                {
                    paralist.Add(item);
                }
            }
            // All three commands reference the same new id; the tag and group-list entries are
            // tied to the given plan and name.
            commands.Add(GroupEditor.Insert(paralist.ToArray()));
            commands.Add(BTag.InsertTagCommand(insertID, 0, planId, ETagType.Add, ELocalMateriayType.Group, localStatus, "复制的元素"));
            commands.Add(BGroupList.InsertCommand(insertID, planId, groupName));
            // Nothing is written until this single call, which receives all three commands
            // together.
            Operation.ExecuteNonQuery(_Index, commands.ToArray());
        }
        #endregion
    }
}
