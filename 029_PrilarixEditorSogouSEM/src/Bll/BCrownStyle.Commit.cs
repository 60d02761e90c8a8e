/*
 * Commits locally edited crown-style records by streaming editor rows through
 * DBIndex.IndexDataReader and, for each row, adding commands to a list that BTag.ExequteCommand
 * then runs against the same index. The delete methods either remove rows tagged Add, together
 * with their advanced-style list entry and tag, or mark other rows deleted and insert a Delete
 * tag. The insert methods copy rows under new ids from AddMaterialID.GetAddID. The update
 * overloads change one column or apply common, delete, replace or insert edits, turning Normal
 * rows into Update rows, and the batch overloads then record action statistics per collected group
 * id. Each method returns false only when its first BTag.Report call returns false, and true
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Valid;
using System.Collections.Concurrent;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {

        #region 提交

        #region 删除
        /// <summary>
        /// Index is opened for accId and planId, so only that plan's editor rows are read; groupId
        /// is not read by the code shown here.
        /// </summary>
        public static bool DeleteEditor(Progress aProgress, long accId, long planId, long groupId)
        {
            // The first report passes a total of zero before any row is read; inside the callback
            // the row counter i goes by reference with a fixed total, and a false report makes the
            // callback return false.
            int i = 0;
            int TotalCount = 0;
            DBIndex _Index = new DBIndex(accId, planId);
            List<Command> commands = new List<Command>();
            List<long> planIds = new List<long>();
            List<long> groupIds = new List<long>();
            if (BTag.Report(aProgress, "删除皇冠样式编辑记录... ", ref i, TotalCount) == false)
                return false;
            // BTag.ForceAll picks the query, SelectEditorTag when set and SelectEditorDeleteTag
            // otherwise; both branches handle each row the same way and differ only in the
            // progress total and the dedup step after execution.
            if (BTag.ForceAll == true)
            {
                _Index.IndexDataReader(BCrownStyleEditor.SelectEditorTag, 
                    (item) =>
                    {
                        i++;
                        if (BTag.Report(aProgress, "删除皇冠样式编辑记录... ", ref i, 10000) == false)
                            return false;
                        // The tag column is read as a string and converted with MyConvert.ToInt
                        // using 0 as the fallback; a row already tagged Delete is skipped, so
                        // running the delete twice adds no second delete record.
                        var aTag = (ETagType)MyConvert.ToInt((string)item[BCrownStyleEditor.Tag], 0);
                        if (aTag == ETagType.Delete)
                            return true;

                        else if (aTag == ETagType.Add)
                        {
                            // A row tagged Add is removed outright: the editor row, its
                            // advanced-style list entry and its CrownStyle tag are deleted by the
                            // same id, and no Delete tag is written for it.
                            commands.Add(BCrownStyleEditor.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }, ELocalMateriayType.CrownStyle, true));
                        }
                        else
                        {
                            // Any other tag keeps the row: it is updated to a deleted state and a
                            // new tag record of type Delete is inserted from the row's values, so
                            // the deletion stays recorded.
                            commands.Add(BCrownStyleEditor.UpdateToDeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(item, ETagType.Delete)));
                        }
                        // The gathered commands run against the plan-scoped index for each row;
                        // when execution returns true the plan and group id lists are reduced to
                        // distinct values.
                        if (BTag.ExequteCommand(commands, _Index) == true)
                        {
                            planIds = planIds.Distinct().ToList();
                            groupIds = groupIds.Distinct().ToList();
                        }
                        return true;
                    });
            }
            else
            {
                // This query is SelectEditorDeleteTag; the per-row handling matches the ForceAll
                // branch except that progress is reported against a total of 100.
                _Index.IndexDataReader(BCrownStyleEditor.SelectEditorDeleteTag,
                    (item) =>
                    {
                        i++;
                        if (BTag.Report(aProgress, "删除皇冠样式编辑记录... ", ref i, 100) == false)
                            return false;
                        var aTag = (ETagType)MyConvert.ToInt((string)item[BCrownStyleEditor.Tag], 0);
                        if (aTag == ETagType.Delete)
                            return true;


                        if (aTag == ETagType.Add)
                        {
                            commands.Add(BCrownStyleEditor.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }, ELocalMateriayType.CrownStyle, true));
                        }
                        else
                        {
                            commands.Add(BCrownStyleEditor.UpdateToDeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(item, ETagType.Delete)));
                        }
                        // Here the result of ExequteCommand is not checked, so a failed execution
                        // does not stop the read; the callback still returns true.
                        BTag.ExequteCommand(commands, _Index);
                        return true;
                    });
            }

            return true;
        }

        /// <summary>
        /// isBatch only changes how rows tagged Add are handled. Trace: isBatch true with tag Add
        /// deletes the row, list entry and tag; isBatch false with tag Add skips the row; tag
        /// Delete is always skipped; any other tag is marked deleted with a new Delete tag.
        /// </summary>
        public static bool BatchDeleteEditor(bool isBatch, Progress aProgress, long accId, long planId, long groupId)
        {
            int i = 0;
            int TotalCount = 0;
            // The index is scoped to accId and planId; groupId is not read by the code shown here.
            DBIndex _Index = new DBIndex(accId, planId);
            List<Command> commands = new List<Command>();
            if (BTag.Report(aProgress, "删除皇冠样式编辑记录... ", ref i, TotalCount) == false)
                return false;
            // This reads SelectEditorTag whatever BTag.ForceAll holds, unlike DeleteEditor.
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorTag,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "删除皇冠样式编辑记录... ", ref i, 10000) == false)
                        return false;
                    // The tag is parsed from its string form with a fallback of 0, in the same way
                    // as in DeleteEditor.
                    var aTag = (ETagType)MyConvert.ToInt((string)item[BCrownStyleEditor.Tag], 0);
                    if (isBatch == true)
                    {
                        if (aTag == ETagType.Add)
                        {
                            commands.Add(BCrownStyleEditor.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                            commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }, ELocalMateriayType.CrownStyle, true));
                            // The early return after these three commands keeps the Add row out of
                            // the update-to-delete step further down.
                            BTag.ExequteCommand(commands, _Index);
                            return true;
                        }
                    }
                    // This check runs after the isBatch branch. In batch mode an "Add" record is
                    // removed above and does not reach the update-to-delete
                    // commands below.
                    if (aTag == ETagType.Delete || (isBatch == false && aTag == ETagType.Add))
                        return true;
                    // Rows that reach this point keep their record, which is moved to the deleted
                    // state with a Delete tag inserted alongside.
                    commands.Add(BCrownStyleEditor.UpdateToDeleteCommand(new List<long>() { (long)item[CrownStyleEditor.Id] }));
                    commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(item, ETagType.Delete)));
                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            
            return true;
        }

        #endregion

        #region 新增


        /// <summary>
        /// Rows tagged Add are replaced by fresh copies: the source row's tag becomes All and a
        /// Delete tag is written for its id, while a new editor row, Add tag and advanced-style
        /// list entry are created under a newly issued id.
        /// </summary>
        public static bool InsertCommit(Progress aProgress, long accId, long acc)
        {
            int i = 0;
            int TotalCount = 0;
            // This index is opened for the account only, so rows from all plans are read.
            DBIndex _Index = new DBIndex(accId);
            List<Command> _Command = new List<Command>();
            var planIds = new List<long>();
            if (BTag.Report(aProgress, "正在添加皇冠样式数据... ", ref i, TotalCount) == false)
                return false;
            // Rows come from SelectByTag with ETagType.Add.
            _Index.IndexDataReader(BCrownStyleEditor.SelectByTag(ETagType.Add),
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "正在添加皇冠样式数据... ", ref i, 10000) == false)
                        return false;
                    // Here the tag is compared as an int; rows tagged All or Delete are skipped,
                    // and because each processed row is set to All below, a later run does not
                    // copy the same row again.
                    if ((int)item[BCrownStyleEditor.Tag] == (int)ETagType.All || (int)item[BCrownStyleEditor.Tag] == (int)ETagType.Delete)
                        return true;

                    // The new id is issued for acc with material type Idea, while accId only
                    // selects the index; the same id is used for the editor row, the tag and the
                    // list entry.
                    var id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                    //先把原来的标记改成修改
                    _Command.Add(BCrownStyleEditor.UpdateCommand(CrownStyleEditor.Id == (string)item[CrownStyleEditor.Id],
                        new Parameters() { { BCrownStyleEditor.Tag, (int)ETagType.All } }));
                    //插入一条删除记录
                    _Command.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(item, ETagType.Delete,(long)item[CrownStyleEditor.Id])));

                    // The copy is built from the source row's values with the new id, an empty
                    // string and null as the remaining arguments.
                    _Command.Add(Sem.CrownStyleEditor.Insert(BCrownStyleEditor.GetEditorInsertParameter(item, id, "",null)));
                    //插入创意列表
                    _Command.Add(BTag.InsertTagCommand(id, (long)item[AdvancedStylesList.GroupId],
                        (long)item[AdvancedStylesList.PlanId], ETagType.Add, ELocalMateriayType.CrownStyle,
                        (string)item[CrownStyleEditor.LocalStatus], (string)item[CrownStyleEditor.RepeatStatus]));
                    //插入素材列表
                    _Command.Add(BAdvancedStylesList.InsertCommand(id,
                        (long)item[AdvancedStylesList.GroupId], (long)item[AdvancedStylesList.PlanId]));

                    // The plan id is collected per row and the list is reduced to distinct values
                    // whenever execution returns true.
                    planIds.Add((long)item[AdvancedStylesList.PlanId]);
                    if (BTag.ExequteCommand(_Command, _Index) == true)
                    {
                        planIds = planIds.Distinct().ToList();
                    }
                    return true;
                });
            return true;
        }

        ///<summary>
        ///复制皇冠样式至其它推广组
        ///</summary>
        public static bool InsertGroupCopy(Progress aProgress, long accId, long acc, long aNewGroupId, long aNewPlanId)
        {
            // Copies each non-deleted editor row into group aNewGroupId and plan aNewPlanId: each
            // copy gets a new id, an inserted editor row, an Add tag and an advanced-style list
            // entry under the target ids, while the source rows get no command.
            int i = 0;
            int TotalCount = 0;
            DBIndex _Index = new DBIndex(accId);
            List<Command> commands = new List<Command>();
            if (BTag.Report(aProgress, "开始复制皇冠样式数据... ", ref i, TotalCount) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "开始复制皇冠样式数据... ", ref i, 10000) == false)
                        return false;
                    // The query already excludes deleted rows, and this check also skips any row
                    // whose tag is Delete.
                    if ((int)item[BCrownStyleEditor.Tag] == (int)ETagType.Delete)
                        return true;
                    // As in InsertCommit, the new id is issued for acc with material type Idea.
                    var id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                    commands.Add(Sem.CrownStyleEditor.Insert(BCrownStyleEditor.GetEditorInsertParameter(item, id, "",null)));
                    // The tag uses the target group and plan ids but keeps the source row's local
                    // and repeat status strings.
                    commands.Add(BTag.InsertTagCommand(id, aNewGroupId, aNewPlanId, ETagType.Add,
                        ELocalMateriayType.CrownStyle, (string)item[CrownStyleEditor.LocalStatus], (string)item[CrownStyleEditor.RepeatStatus]));
                    //插入素材列表
                    commands.Add(Sem.AdvancedStylesList.Insert(BAdvancedStylesList.GetParameter(id, aNewGroupId, aNewPlanId)));
                    // The execution result is ignored, so the copy goes on with the next row even
                    // if this one failed.
                    BTag.ExequteCommand(commands, _Index); return true;
                });
            return true;
        }

        #endregion

        #region 编辑
        /// <summary>
        /// Sets one column to aValue on each non-deleted row, validates it and writes a new tag;
        /// rows whose value CheckPara accepts as matching are skipped.
        /// </summary>
        public static bool UpdateCommit(Progress aProgress, long accId, long acc, Column aColumn, object aValue = null)
        {
            int _comcount = 0;
            var _ParentIds = new ConcurrentBag<long>();
            // The target status comes from the column's DbType: Pause maps to Pause, Delete maps
            // to Delete, and any other type combines Auditing and Audit with a bitwise or.
            var _Status = aColumn.DbType == StatusType.Pause ? View_CrownStyle.VLocalStatus.Pause : (aColumn.DbType == StatusType.Delete ? View_CrownStyle.VLocalStatus.Delete :
                (View_CrownStyle.VLocalStatus.Auditing | View_CrownStyle.VLocalStatus.Audit));
            DBIndex _Index = new DBIndex(accId);
            List<long> groupIds = new List<long>();
            List<long> planIds = new List<long>();
            List<Command> commands = new List<Command>();
            // This first report already uses a total of 10000, unlike the zero total in the other
            // methods.
            if (BTag.Report(aProgress, "开始更新皇冠样式数据...", ref _comcount, 10000) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    _comcount++;
                    if (BTag.Report(aProgress, "开始更新皇冠样式数据...", ref _comcount, 10000) == false)
                        return false;
                    // cfrom is the row's current value for the column and cto is the value to
                    // write, which is aValue.
                    var cfrom = item[aColumn];
                    var cto = aValue;
                    // The comparison runs only when both values are non-null, so a null aValue or
                    // null current value always leads to an update.
                    if (cfrom != null && aValue != null)
                    {
                        // For ConvertUrl, a row whose value differs has its group id collected in
                        // _ParentIds before the update goes ahead.
                        if (aColumn.Name == nameof(CrownStyleEditor.ConvertUrl))
                        {
                            if (BTag.CheckPara(aColumn, aValue, cfrom) == true)
                                return true;
                            _ParentIds.Add((long)item[AdvancedStylesList.GroupId]);
                        }
                        else if (BTag.CheckPara(aColumn, aValue, cfrom) == true)
                            return true;
                    }


                    // The row's local status JSON is deserialized and passed to LocalUpdateData
                    // together with the column name.
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]);
                    var localStatus2 = AddLocalUpdateData.LocalUpdateData(null, localStatus, aColumn.Name);

                    // For any column but Pause, the status from LocalUpdateData is replaced by the
                    // result of CrownStyleValid.ValidModel, which is serialized with nulls
                    // ignored, deserialized and serialized again.
                    if (aColumn.Name != CrownStyleEditor.Pause.Name)
                    {
                        //检验每项规则
                        localStatus2 = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(item, aColumn, aValue?.ToString(), accId), "")), "");
                    }
                    //是否更新为修改记录
                    var isUpdateTag = UpdateMaterialTag.IsUpdateByReviewed(_Index, item);

                    // The stored tag is read as a nullable int; when isUpdateTag is true it
                    // becomes Update, and the row's group and plan ids are collected.
                    var tag = (ETagType?)(int?)item[BCrownStyleEditor.Tag];
                    if (isUpdateTag)
                    {
                        tag = ETagType.Update;
                        groupIds.Add((long)item[AdvancedStylesList.GroupId]);
                        planIds.Add((long)item[AdvancedStylesList.PlanId]);
                    }
                    // The new tag record carries the row's id, group and plan ids, the chosen tag,
                    // the new local status and the row's repeat status.
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.CrownStyleEditor.Id], (long)item[AdvancedStylesList.GroupId], (long)item[AdvancedStylesList.PlanId], (ETagType)tag,
                                ELocalMateriayType.CrownStyle, localStatus2, (string)item[CrownStyleEditor.RepeatStatus])));
                    // GetKeyValue builds the column update from the column, cto, the tag as an
                    // int, the new local status and the status chosen from DbType.
                    commands.Add(Sem.CrownStyleEditor.Update(BCrownStyle.GetKeyValue(aColumn, cto, (int)tag, localStatus2, _Status),
                    Sem.CrownStyleEditor.Id == (string)item[AdvancedStylesList.Id]));
                    if (BTag.ExequteCommand(commands, _Index) == true)
                    {
                        groupIds = groupIds.Distinct().ToList();
                        planIds = planIds.Distinct().ToList();
                    }
                    return true;
                });

            return true;
        }

        /// <summary>
        /// Applies a common edit to each non-deleted row whose fields ChangeCommonInfo changes,
        /// either through a backup export or by a direct update that marks Normal rows as Update;
        /// in batch mode statistics are then recorded per group.
        /// </summary>
        public static bool UpdateCommit(bool batch, Progress aProgress, long accId, long acc, WordCommonEditModel wordCommonEditModel)
        {
            int i = 0;
            int TotalCount = 0;
            var _ParentIds = new ConcurrentBag<long>();
            DBIndex _Index = new DBIndex(accId);
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            // Maps each group id to the plan id of the last row read for it, which is the plan id
            // used for that group's statistics below.
            var _GroupPlanIds = new ConcurrentDictionary<long, long>();
            if (BTag.Report(aProgress, "开始执行通用修改命令... ", ref i, TotalCount) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "开始执行通用修改命令... ", ref i, 10000) == false)
                        return false;
                    var Parameters = new ParameterArray();
                    // ChangeCommonInfo fills Parameters by reference; when it returns false the
                    // row has nothing to change and is skipped.
                    if (BCrownStyle.ChangeCommonInfo(acc, item, wordCommonEditModel, ref Parameters) == false)
                        return true;

                    //得到计划ID
                    var planId = (long)item[AdvancedStylesList.PlanId];
                    var groupId = (long)item[AdvancedStylesList.GroupId];
                    // The group id is collected for every changed row, including rows sent to
                    // backup, so the batch statistics cover them too.
                    _ParentIds.Add(groupId);
                    _GroupPlanIds[groupId] = planId;
                    // The new local status is computed from the row's deserialized local status
                    // and the changed Parameters.
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]).ToString(Parameters);

                    // With NeedBackup set, the row's parameters and local status go to
                    // ExportCommonBackupParameter, and no update or tag command is added for it.
                    if (wordCommonEditModel.NeedBackup == true)
                    {
                        ExportCommonBackupParameter(_Index, Parameters,
                            (long)item[CrownStyleEditor.Id], localStatus, planId, groupId);
                    }
                    else
                    {
                        // Only a Normal row has its tag switched to Update, both in the written
                        // parameters and in the tag record; rows with any other tag keep it.
                        var itemtag = (int)item[CrownStyleEditor.Tag];
                        //修改为修改记录
                        if ((int)item[CrownStyleEditor.Tag] == (int)ETagType.Normal)
                        {
                            Parameters.Add(CrownStyleEditor.Tag, (int)ETagType.Update);
                            itemtag = (int)ETagType.Update;
                            GroupIds.Add(groupId);
                        }
                        commands.Add(BCrownStyleEditor.UpdateCommand(CrownStyleEditor.Id == (string)item[CrownStyleEditor.Id], Parameters));
                        // The tag command is built through BTag.TagCommand with 0 as the last
                        // argument, while the delete, replace and insert overloads pass the row's
                        // RepeatStatus.
                        commands.Add(BTag.TagCommand(BCrownStyleEditor.GetEditorTagParameter((long)item[CrownStyleEditor.Id], planId, groupId, (ETagType)itemtag, localStatus, 0)));
                    }

                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            // In batch mode, statistics are recorded once per collected group id, under the
            // plan id of that group.
            if (batch)
            {
                GroupIds = GroupIds.Distinct().ToList();
                foreach (var item in _ParentIds)
                    AddMaterialStatistics.AddActionStatusId(accId, _GroupPlanIds[item], item,
                       null, ActionStatus.Update);
                UpdateMaterialStatistics.UpdateActionStatix(accId);
            }
            return true;
        }

        /// <summary>
        /// Handles delete-specified edits in the same way as the common-edit overload, with
        /// ChangeDeleteInfo filling the parameters and the tag inserted through Sem.Tag.Insert.
        /// </summary>
        public static bool UpdateCommit(bool batch, Progress aProgress, long accId, long acc, WordDeleteEditModel wordDeleteEditModel)
        {
            int i = 0;
            int TotalCount = 0;
            var _ParentIds = new ConcurrentBag<long>();
            DBIndex _Index = new DBIndex(accId);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            if (BTag.Report(aProgress, "开始执行删除指定编辑命令... ", ref i, TotalCount) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "开始执行删除指定编辑命令... ", ref i, 10000) == false)
                        return false;
                    var Parameters = new ParameterArray();
                    if (BCrownStyle.ChangeDeleteInfo(acc, item, wordDeleteEditModel, ref Parameters) == false)
                        return true;

                    //得到计划ID
                    var planId = (long)item[AdvancedStylesList.PlanId];
                    var groupId = (long)item[AdvancedStylesList.GroupId];
                    // Every changed row's group id is collected here, but a plan id is collected
                    // only when a Normal row becomes Update.
                    _ParentIds.Add(groupId);
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]).ToString(Parameters);

                    if (wordDeleteEditModel.NeedBackup == true)
                    {
                        ExportCommonBackupParameter(_Index, Parameters,
                            (long)item[CrownStyleEditor.Id], localStatus, planId, groupId);
                    }
                    else
                    {
                        var itemtag = (int)item[CrownStyleEditor.Tag];
                        //修改为修改记录
                        if ((int)item[CrownStyleEditor.Tag] == (int)ETagType.Normal)
                        {
                            Parameters.Add(CrownStyleEditor.Tag, (int)ETagType.Update);
                            itemtag = (int)ETagType.Update;
                            PlanIds.Add(planId);
                            GroupIds.Add(groupId);
                        }

                        commands.Add(BCrownStyleEditor.UpdateCommand(CrownStyleEditor.Id == (string)item[CrownStyleEditor.Id], Parameters));
                        // The repeat status is read as a long here and passed as the last argument
                        // of GetEditorTagParameter.
                        commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter((long)item[CrownStyleEditor.Id], planId, groupId, (ETagType)itemtag, localStatus,
                     (long)item[CrownStyleEditor.RepeatStatus])));
                    }
                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            // In batch mode each collected group id is recorded under PlanIds[0], the plan of the
            // first row that moved from Normal to Update. Trace: Normal rows in group 5 of plan 1
            // and group 7 of plan 2 give PlanIds [1, 2], and both groups are recorded under plan
            // 1.
            if (batch)
            {
                PlanIds = PlanIds.Distinct().ToList();
                GroupIds = GroupIds.Distinct().ToList();
                foreach (var item in _ParentIds)
                    AddMaterialStatistics.AddActionStatusId(accId, PlanIds[0], item,
                       null, ActionStatus.Update);
                UpdateMaterialStatistics.UpdateActionStatix(accId);
            }
            return true;
        }

        /// <summary>
        /// Handles replace-specified edits with ChangeReplaceInfo, following the same backup, tag
        /// and batch-statistics flow as the delete overload.
        /// </summary>
        public static bool UpdateCommit(bool batch, Progress aProgress, long accId, long acc, WordReplaceEditModel wordReplaceEditModel)
        {
            int i = 0;
            int TotalCount = 0;
            var _ParentIds = new List<long>();
            // The regex is built once per call and reused by ChangeReplaceInfo for every row read.
            var _Regex = new Regex(@"\x24\x7B\d+:[^}]{1,} \x7d", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.IgnorePatternWhitespace | RegexOptions.Multiline | RegexOptions.Singleline);
            DBIndex _Index = new DBIndex(accId);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            if (BTag.Report(aProgress, "开始执行替换指定编辑命令... ", ref i, TotalCount) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "开始执行替换指定编辑命令... ", ref i, 10000) == false)
                        return false;
                    var Parameters = new ParameterArray();
                    if (BCrownStyle.ChangeReplaceInfo(acc, item, wordReplaceEditModel, _Regex, ref Parameters) == false)
                        return true;

                    //得到计划ID
                    var planId = (long)item[AdvancedStylesList.PlanId];
                    var groupId = (long)item[AdvancedStylesList.GroupId];
                    // Here _ParentIds is a plain list, so a group with several changed rows
                    // appears several times in the statistics loop.
                    _ParentIds.Add(groupId);
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]).ToString(Parameters);

                    if (wordReplaceEditModel.NeedBackup == true)
                    {
                        ExportCommonBackupParameter(_Index, Parameters,
                            (long)item[CrownStyleEditor.Id], localStatus, planId, groupId);
                    }
                    else
                    {
                        var itemtag = (int)item[CrownStyleEditor.Tag];
                        //修改为修改记录
                        if ((int)item[CrownStyleEditor.Tag] == (int)ETagType.Normal)
                        {
                            Parameters.Add(CrownStyleEditor.Tag, (int)ETagType.Update);
                            itemtag = (int)ETagType.Update;
                            PlanIds.Add(planId);
                            GroupIds.Add(groupId);
                        }
                        commands.Add(BCrownStyleEditor.UpdateCommand(CrownStyleEditor.Id == (string)item[CrownStyleEditor.Id], Parameters));
                        commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter((long)item[CrownStyleEditor.Id], planId, groupId, (ETagType)itemtag, localStatus,
                     (long)item[CrownStyleEditor.RepeatStatus])));
                    }
                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            // As in the delete overload, every collected group is recorded under the first
            // collected plan id.
            if (batch)
            {
                PlanIds = PlanIds.Distinct().ToList();
                GroupIds = GroupIds.Distinct().ToList();
                foreach (var item in _ParentIds)
                    AddMaterialStatistics.AddActionStatusId(accId, PlanIds[0], item,
                       null, ActionStatus.Update);
                UpdateMaterialStatistics.UpdateActionStatix(accId);
            }
            return true;
        }

        /// <summary>
        /// Handles insert-specified edits with ChangeInsertInfo, following the same backup, tag and
        /// batch-statistics flow as the delete and replace overloads.
        /// </summary>
        public static bool UpdateCommit(bool batch, Progress aProgress, long accId, long acc, WordInsertEditModel wordInsertEditModel)
        {
            int i = 0;
            int TotalCount = 0;
            var _ParentIds = new List<long>();
            DBIndex _Index = new DBIndex(accId);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            if (BTag.Report(aProgress, "开始执行插入指定编辑命令... ", ref i, TotalCount) == false)
                return false;
            _Index.IndexDataReader(BCrownStyleEditor.SelectEditorNotDelete,
                (item) =>
                {
                    i++;
                    if (BTag.Report(aProgress, "开始执行插入指定编辑命令... ", ref i, 10000) == false)
                        return false;
                    var Parameters = new ParameterArray();
                    // ChangeInsertInfo fills Parameters by reference; a false result skips the row
                    // without adding its group id.
                    if (BCrownStyle.ChangeInsertInfo(acc, item, wordInsertEditModel, ref Parameters) == false)
                        return true;
                    //得到计划ID
                    var planId = (long)item[AdvancedStylesList.PlanId];
                    var groupId = (long)item[AdvancedStylesList.GroupId];
                    _ParentIds.Add(groupId);
                    var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]).ToString(Parameters);

                    if (wordInsertEditModel.NeedBackup == true)
                    {
                        ExportCommonBackupParameter(_Index, Parameters,
                            (long)item[CrownStyleEditor.Id], localStatus, planId, groupId);
                    }
                    else
                    {
                        // The row's tag is kept unless it is Normal, in which case Update is
                        // written and the plan and group ids are collected.
                        var itemtag = (int)item[CrownStyleEditor.Tag];
                        //修改为修改记录
                        if ((int)item[CrownStyleEditor.Tag] == (int)ETagType.Normal)
                        {
                            Parameters.Add(CrownStyleEditor.Tag, (int)ETagType.Update);
                            itemtag = (int)ETagType.Update;
                            PlanIds.Add(planId);
                            GroupIds.Add(groupId);
                        }
                        commands.Add(BCrownStyleEditor.UpdateCommand(CrownStyleEditor.Id == (string)item[CrownStyleEditor.Id], Parameters));
                        commands.Add(Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter((long)item[CrownStyleEditor.Id], planId, groupId, (ETagType)itemtag, localStatus,
                     (long)item[CrownStyleEditor.RepeatStatus])));
                    }
                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            // Batch statistics record each collected group under PlanIds[0], and
            // UpdateActionStatix then runs once for the account.
            if (batch)
            {
                PlanIds = PlanIds.Distinct().ToList();
                GroupIds = GroupIds.Distinct().ToList();
                foreach (var item in _ParentIds)
                    AddMaterialStatistics.AddActionStatusId(accId, PlanIds[0], item,
                       null, ActionStatus.Update);
                UpdateMaterialStatistics.UpdateActionStatix(accId);
            }
            return true;
        }

        #endregion

        #endregion
    }
}
