/*
 * Implements the bulk operations of BCrownCommonKey: CSV export, batch, list and plain deletion,
 * restore, copy, single-column edit, and model-driven edit and delete. Each method streams rows
 * through Command.ExecuteDataReader with a per-row callback that first calls BTag.Report with a
 * shared counter and stops reading when it returns false. Most callbacks then branch on the row's
 * Tag value (Add, Delete, Original or other) and queue commands into a local list. That list goes
 * to BTag.ExequteCommand with a limit of 10000 after rows, and some methods pass it again with 0
 * once reading ends. New rows get IDs from AddMaterialID.GetAddID, and Edit and the model Delete
 * finish by updating groups and plans through BGroup and BPlan.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        /// <summary>
        /// 读取裂变批量导出CSV
        /// </summary>
        /// <param name="command"></param>
        /// <param name="accounts"></param>
        /// <param name="acc"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static string GetMassExportString(Command command, List<AccItem> accounts, long acc, DBIndex _Index, Progress aProgress, bool Title = false)
        {
            string result = "";
            // Aid is converted with MyConvert.ToLong defaulting to 0, so an Aid that can't be
            // converted only matches when acc is 0; with no match the command is never run and an
            // empty string is returned.
            AccItem account = accounts.Find(e => MyConvert.ToLong(e.Aid, 0L) == acc);

            if (account != null)
            {
                int i = 0;
                StringBuilder _Builder = new StringBuilder();
                string _AccountName = account.Name;

                // The callback returns true to keep reading and false to stop; every method here
                // passes the same 10000 and true arguments to ExecuteDataReader.
                command.ExecuteDataReader(_Index, item =>
                {
                    i++;

                    //无效则终止
                    if (!BTag.Report(aProgress, MassExportId, ref i, 10000))
                    {
                        return false;
                    }

                    // With Title set, each row adds only a line break and no values.
                    if (Title)
                    {
                        _Builder.AppendLine();
                        return true;
                    }

                    // Each record starts with a line break and ends with a trailing comma; e.g. a
                    // row for account A with two copy columns adds a line break followed by A,x,y,
                    // so the output begins with a line break.
                    _Builder.AppendLine();
                    _Builder.Append(_AccountName);
                    _Builder.Append(',');

                    // Values follow the order of mCopyColumns, each formatted by
                    // MassExportAddColumn.
                    foreach (SqlColumn sqlColumn in mCopyColumns)
                    {
                        _Builder.Append(MassExportAddColumn(sqlColumn, item));
                        _Builder.Append(',');
                    }
                    return true;
                }, 10000, true);

                result = _Builder.ToString();
            }

            return result;
        }

        /// <summary>
        /// 裂变批量修改
        /// </summary>
        /// <param name="idPages"></param>
        /// <param name="_NeedColumn"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        /// <param name="isBatch"></param>
        public static void BatchUpdate(List<List<long>> idPages, List<SqlColumn> _NeedColumn, DBIndex _Index, Progress aProgress, bool isBatch)
        {
            // Each inner list is one page of ids with its own query and command list; an exception
            // in one page is logged and the next page still runs.
            idPages.ForEach(ids =>
            {
                try
                {
                    // Cancellation is checked here only at the start of each page; within a page,
                    // stopping depends on BTag.Report.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    //搜索
                    Command cmd = BCrownCommonKeyEditor.GetJoinSelectCommand(_NeedColumn);

                    // The select is limited to the ids of this page.
                    cmd.WhereBuilder = Sem.CrownCommonKeyEditor.Id == ids.ToArray();

                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    int i = 0;

                    cmd.ExecuteDataReader(_Index, item =>
                    {
                        i++;

                        //无效则终止
                        if (!BTag.Report(aProgress, Id, ref i, 10000))
                        {
                            return false;
                        }

                        // The tag is read as a string and converted with default 0, so an empty or
                        // non-numeric tag becomes ETagType value 0.
                        var TagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownCommonKeyEditor.Tag], 0);

                        //批量删除增加
                        if (isBatch == true && TagType == ETagType.Add)
                        {
                            commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                            commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                            commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                            // This branch returns before the per-row ExequteCommand call, so its
                            // commands wait for a later row or for the call after reading.
                            return true;
                        }

                        //单次修改已删除项，或以后面的为准
                        if (TagType == ETagType.Delete || (isBatch == false && TagType == ETagType.Add))
                        {
                            return true;
                        }

                        // Remaining rows are kept but marked deleted, and a Delete tag built from
                        // the row's data is inserted.
                        commands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                        commands.Add(Sem.Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete)));

                        // The limit of 10000 is passed after each queued row; the same list is
                        // passed again with 0 after reading ends.
                        BTag.ExequteCommand(commands, _Index, 10000);

                        return true;
                    }, 10000, true);

                    // Hands over commands still queued once the reader stops, including those from
                    // the added-row branch.
                    BTag.ExequteCommand(commands, _Index, 0);

                    // A last report with interval 0 once the page is done.
                    BTag.Report(aProgress, Id, ref i, 0);
                }

                catch (Exception ex)
                {
                    Log.Error("BCrownCommonKey.BatchUpdate", ex);
                }

            });
        }

        /// <summary>
        /// 裂变列表删除
        /// </summary>
        /// <param name="command"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void ListDelete(Command command, DBIndex _Index, Progress aProgress)
        {
            List<Command> commands = new List<Command>();
            List<long> planIds = new List<long>();
            List<long> groupIds = new List<long>();
            int i = 0;

            command.ExecuteDataReader(_Index, item =>
            {
                // An exception in the callback is logged and returns false, which stops reading;
                // commands already queued are still passed to the call after reading.
                try
                {
                    i++;

                    //无效则终止
                    if (!BTag.Report(aProgress, Id, ref i, 10000))
                    {
                        return false;
                    }

                    var TagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownCommonKeyEditor.Tag], 0);

                    // Rows already marked deleted are skipped.
                    if (TagType == ETagType.Delete)
                    {
                        return true;
                    }

                    //新增项，直接删除
                    if (TagType == ETagType.Add)
                    {
                        commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                        commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                        commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                    }
                    else //改为删除，同步创新则修改本地状态
                    {
                        // Other tags keep the row, set it to deleted and insert a Delete tag built
                        // from the row.
                        commands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                        commands.Add(Sem.Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete)));
                    }

                    if (BTag.ExequteCommand(commands, _Index, 10000))
                    {
                        planIds = planIds.Distinct().ToList();
                        groupIds = groupIds.Distinct().ToList();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("BCrownCommonKey.BatchUpdate", ex);
                    return false;
                }
            }, 10000, true);

            // Hands over the commands still queued after the last row.
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// 裂变删除
        /// </summary>
        /// <param name="command"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void Delete(Command command, DBIndex _Index, Progress aProgress)
        {
            List<Command> commands = new List<Command>();
            int i = 0;

            command.ExecuteDataReader(_Index, item =>
            {
                i++;

                //无效则终止
                if (!BTag.Report(aProgress, Id, ref i, 100))
                {
                    return false;
                }

                var TagType = (ETagType)MyConvert.ToInt((string)item[Sem.CrownCommonKeyEditor.Tag], 0);

                //已删除的跳过
                if (TagType == ETagType.Delete)
                {
                    return true;
                }

                // Added rows are removed outright with their AdvancedStylesList entry and tag; any
                // other tag is kept and marked deleted with a Delete tag.
                if (TagType == ETagType.Add)
                {
                    commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                }
                else
                {
                    commands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownCommonKeyEditor.Id] }));
                    commands.Add(Sem.Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete)));
                }

                BTag.ExequteCommand(commands, _Index, 10000);

                return true;
            }, 10000, true);

            // Passes the remaining queued commands once reading is done.
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// 裂变恢复
        /// </summary>
        /// <param name="command"></param>
        /// <param name="acc"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void NewRestore(Command command, long acc, DBIndex _Index, Progress aProgress)
        {
            // Each kept row is replaced by a fresh copy: the original is marked deleted and a new
            // row with a new id is inserted as Add, together with its tag and AdvancedStylesList
            // entry.
            List<Command> _Command = new List<Command>();
            List<long> planIds = new List<long>();
            int i = 0;

            command.ExecuteDataReader(_Index, item =>
            {
                i++;

                //无效则终止
                if (!BTag.Report(aProgress, Id, ref i, 10000))
                {
                    return false;
                }

                //新增和已删除的跳过
                if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ETagType.Add || (int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ETagType.Delete)
                {
                    return true;
                }

                // The new id is requested for account acc with ELocalMateriayType.Idea.
                long newID = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                // The original keeps its id and is switched to Delete by an update matched on the
                // id read as a string.
                _Command.Add(BCrownCommonKeyEditor.UpdateCommand(Sem.CrownCommonKeyEditor.Id == (string)item[Sem.CrownCommonKeyEditor.Id], new Parameters[] { new Parameter[] { Sem.CrownCommonKeyEditor.Tag == (int)ETagType.Delete } }));
                // The Delete tag is built with the original id passed as the extra argument.
                _Command.Add(Sem.Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[Sem.CrownCommonKeyEditor.Id])));
                // The copy takes the row's values under newID, with an empty string for the last
                // argument.
                _Command.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(item, newID, "")));//Insert
                // The new tag is Add and carries the original group, plan, LocalStatus and
                // RepeatStatus.
                _Command.Add(BTag.InsertTagCommand(newID, (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId], ETagType.Add, ELocalMateriayType.CrownCommonKey, (string)item[Sem.CrownCommonKeyEditor.LocalStatus], (string)item[Sem.CrownCommonKeyEditor.RepeatStatus]));
                _Command.Add(BAdvancedStylesList.InsertCommand(newID, (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId]));
                planIds.Add((long)item[Sem.AdvancedStylesList.PlanId]);

                if (BTag.ExequteCommand(_Command, _Index, 10000))
                {
                    planIds = planIds.Distinct().ToList();
                }

                return true;
            }, 10000, true);
        }

        /// <summary>
        /// 裂变复制
        /// </summary>
        /// <param name="command"></param>
        /// <param name="acc"></param>
        /// <param name="aNewGroupId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void Copy(Command command, long acc, long aNewGroupId, long aNewPlanId, DBIndex _Index, Progress aProgress)
        {
            // Each row is copied into aNewGroupId and aNewPlanId as a new row, tag and
            // AdvancedStylesList entry, and the source rows are not changed.
            List<Command> commands = new List<Command>();
            int i = 0;

            command.ExecuteDataReader(_Index, item =>
            {
                i++;

                //无效则终止
                if (!BTag.Report(aProgress, Id, ref i, 10000))
                {
                    return false;
                }

                // Rows with the Add tag are not copied.
                if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ETagType.Add)
                {
                    return true;
                }

                // A new id is taken for each copied row.
                long newID = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                commands.Add(Sem.CrownCommonKeyEditor.Insert(BCrownCommonKeyEditor.GetEditorInsertParameter(item, newID, "")));
                // The copy's tag is Add and keeps the source row's LocalStatus and RepeatStatus.
                commands.Add(BTag.InsertTagCommand(newID, aNewGroupId, aNewPlanId, ETagType.Add, ELocalMateriayType.CrownCommonKey, (string)item[Sem.CrownCommonKeyEditor.LocalStatus], (string)item[Sem.CrownCommonKeyEditor.RepeatStatus]));
                commands.Add(Sem.AdvancedStylesList.Insert(BAdvancedStylesList.GetParameter(newID, aNewGroupId, aNewPlanId)));

                BTag.ExequteCommand(commands, _Index, 10000);

                return true;
            }, 10000, true);
        }

        /// <summary>
        /// 单列修改
        /// </summary>
        /// <param name="command"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="accId"></param>
        /// <param name="_Status"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void UpdateColumn(Command command, Column aColumn, object aValue, long accId, int? _Status, DBIndex _Index, Progress aProgress)
        {
            // _comcount is the row counter handed to BTag.Report by ref, so Report can change it.
            int _comcount = 0;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            List<long> groupIds = new List<long>();
            List<long> planIds = new List<long>();
            List<Command> commands = new List<Command>();

            command.ExecuteDataReader(_Index, item =>
            {
                _comcount++;

                //无效则终止
                if (!BTag.Report(aProgress, Id, ref _comcount, 10000))
                {
                    return false;
                }

                object oldValue = item[aColumn];
                object newValue = aValue;

                // The comparison runs only when both the old and the new value are non-null; a
                // null on either side skips it.
                if (oldValue != null && aValue != null)
                {
                    // For this column name, a row passing CheckPara is skipped like any other, but
                    // a row that goes on also has its group id recorded in _ParentIds.
                    if (aColumn.Name == "UNREADABLE_COLUMN")
                    {
                        if (BTag.CheckPara(aColumn, aValue, oldValue))
                        {
                            return true;
                        }
                        _ParentIds.Add((long)item[Sem.AdvancedStylesList.GroupId]);
                    }
                    else if (BTag.CheckPara(aColumn, aValue, oldValue))
                    {
                        return true;
                    }
                }

                // LocalStatus is stored as JSON and deserialized into LocalStatusModel entries.
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.CrownCommonKeyEditor.LocalStatus]);
                // For the Pause column this result is kept; for any other column it is replaced by
                // the validation result below.
                string newLocas = GetLocalStatus(null, localStatus, aColumn.Name);

                if (aColumn.Name != Sem.CrownCommonKeyEditor.Pause.Name)
                {
                    // The row with the new value as text is validated for accId, and the result is
                    // serialized, deserialized to a LocalStatusModel list and serialized again,
                    // ignoring nulls.
                    newLocas = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(GetValidItem(item, aColumn, aValue.ToString()), accId), "")), "");
                }

                // When NeedUpdateTag returns true the tag becomes Update and the row's group and
                // plan ids are recorded; otherwise the row's current tag is kept.
                bool needUpdate = NeedUpdateTag(_Index, item);
                ETagType tagType = (ETagType)(int)item[Sem.CrownCommonKeyEditor.Tag];

                if (needUpdate)
                {
                    tagType = ETagType.Update;
                    groupIds.Add((long)item[Sem.AdvancedStylesList.GroupId]);
                    planIds.Add((long)item[Sem.AdvancedStylesList.PlanId]);
                }

                // A tag row is inserted with the new local status, then the row is updated with
                // the value, tag, local status and _Status.
                commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.CrownCommonKeyEditor.Id], (long)item[Sem.AdvancedStylesList.GroupId], (long)item[Sem.AdvancedStylesList.PlanId], tagType, ELocalMateriayType.CrownCommonKey, newLocas, (string)item[Sem.CrownCommonKeyEditor.RepeatStatus])));
                // The update is matched on the id read through the AdvancedStylesList Id column.
                commands.Add(Sem.CrownCommonKeyEditor.Update(GetUpdateParameter(aColumn, newValue, (int)tagType, newLocas, _Status), Sem.CrownCommonKeyEditor.Id == (string)item[Sem.AdvancedStylesList.Id]));

                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }

                return true;
            }, 10000, true);
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="acc"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void Edit(WordCommonEditModel wordCommonEditModel, long acc, DBIndex _Index, Progress aProgress)
        {
            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();

            int i = 0;
            // Rows come from the edit model's CommonEdit.WhereBuilder command.
            wordCommonEditModel.CommonEdit.WhereBuilder.ExecuteDataReader(_Index, item =>
            {
                i++;

                //无效则终止
                if (!BTag.Report(aProgress, BCrownCommonKey.Id, ref i, 10000))
                {
                    return false;
                }

                ParameterArray parameter = new ParameterArray();

                // CheckParameters fills parameter through ref; when it returns false the row is
                // skipped and nothing is queued.
                if (!CheckParameters(acc, item, wordCommonEditModel, ref parameter))
                {
                    return true;
                }

                long planId = (long)item[Sem.AdvancedStylesList.PlanId];
                long groupId = (long)item[Sem.AdvancedStylesList.GroupId];

                // _ParentIds collects group ids, duplicates included, and feeds both the group and
                // plan updates after reading.
                _ParentIds.Add(groupId);

                // The new local status is computed from the stored JSON and the parameters to
                // apply.
                string newLocas = ProcLocalStatus((string)item[Sem.CrownCommonKeyEditor.LocalStatus], parameter);

                // With backup on, the change goes through BackUPForEdit and no commands are queued
                // for the row.
                if (wordCommonEditModel.NeedBackup)
                {
                    BackUPForEdit(_Index, parameter, (long)item[Sem.CrownCommonKeyEditor.Id], newLocas, planId, groupId);
                }
                else
                {
                    int tagtype = (int)item[Sem.CrownCommonKeyEditor.Tag];
                    // Only Original rows switch to Update and have their plan and group recorded;
                    // e.g. Original becomes Update while Add stays Add.
                    if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ETagType.Original)
                    {
                        parameter.Add(Sem.CrownCommonKeyEditor.Tag, (int?)ETagType.Update, false);
                        tagtype = (int)ETagType.Update;
                        PlanIds.Add(planId);
                        GroupIds.Add(groupId);
                    }

                    // The update applies the checked parameters, and the tag command records the
                    // resulting tag and local status.
                    commands.Add(BCrownCommonKeyEditor.UpdateCommand(Sem.CrownCommonKeyEditor.Id == (string)item[Sem.CrownCommonKeyEditor.Id], new Parameters[] { parameter }));
                    commands.Add(BTag.TagCommand(BCrownCommonKeyEditor.GetEditorTagParameter((long)item[Sem.CrownCommonKeyEditor.Id], planId, groupId, (ETagType)tagtype, newLocas)));
                }

                // Called for every row, including backup rows where the list may not have grown.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, true);

            //修改计划和组
            BBackup.RecallPlanId = 0;

            // RecallPlanId is reset first; the common edit parameters reach UpdateGroup only
            // without backup, null is passed with backup, and a false result stops before the plan
            // update.
            if (BGroup.UpdateGroup(aProgress, acc, _ParentIds.ToList(), wordCommonEditModel.InfoWord.UpdateParameter, wordCommonEditModel.NeedBackup?null:wordCommonEditModel.CommonEdit.UpdateParameter) == false)
            {
                return;
            }

            // UpdatePlan receives the same group id list as UpdateGroup, with the InfoWord
            // parameters.
            if (BPlan.UpdatePlan(aProgress, acc, _ParentIds.ToList(), wordCommonEditModel.InfoWord.UpdateParameter) == false)
            {
                return;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="acc"></param>
        /// <param name="_Index"></param>
        /// <param name="aProgress"></param>
        public static void Delete(WordDeleteEditModel wordDeleteEditModel, long acc, DBIndex _Index, Progress aProgress)
        {
            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;

            // Works like Edit but applies the fixed NewParameterArray to every row with no per-row
            // check.
            wordDeleteEditModel.WhereBuilder.ExecuteDataReader(_Index, item =>
            {
                i++;

                //无效则终止
                if (!BTag.Report(aProgress, BCrownCommonKey.Id, ref i, 10000))
                {
                    return false;
                }

                long planId = (long)item[Sem.AdvancedStylesList.PlanId];
                long groupId = (long)item[Sem.AdvancedStylesList.GroupId];

                _ParentIds.Add(groupId);

                // Local status is derived from the stored JSON and NewParameterArray.
                string LocalStatus = ProcLocalStatus((string)item[Sem.CrownCommonKeyEditor.LocalStatus], wordDeleteEditModel.NewParameterArray);
                if (wordDeleteEditModel.NeedBackup)
                {
                    BackUPForEdit(_Index, wordDeleteEditModel.NewParameterArray, (long)item[Sem.CrownCommonKeyEditor.Id], LocalStatus, planId, groupId);
                }
                else
                {

                    int tagtype = (int)item[Sem.CrownCommonKeyEditor.Tag];

                    // An Add row gets an extra update setting its tag to Delete, and its tag
                    // command uses Delete; other rows keep their tag.
                    if ((int)item[Sem.CrownCommonKeyEditor.Tag] == (int)ETagType.Add)
                    {
                        commands.Add(BCrownCommonKeyEditor.UpdateCommand(Sem.CrownCommonKeyEditor.Id == (string)item[Sem.CrownCommonKeyEditor.Id], new Parameters[] { new Parameter[] { Sem.CrownCommonKeyEditor.Tag == (int)ETagType.Delete } }));
                        tagtype = (int)ETagType.Delete;
                    }

                    // Every row, Add or not, then gets NewParameterArray applied.
                    commands.Add(BCrownCommonKeyEditor.UpdateCommand(Sem.CrownCommonKeyEditor.Id == (string)item[Sem.CrownCommonKeyEditor.Id], new Parameters[] { wordDeleteEditModel.NewParameterArray }));
                    commands.Add(BTag.TagCommand(BCrownCommonKeyEditor.GetEditorTagParameter((long)item[Sem.CrownCommonKeyEditor.Id], planId, groupId, (ETagType)tagtype, LocalStatus)));
                }

                BTag.ExequteCommand(commands, _Index, 10000);

                return true;
            }, 10000, true);

            //修改计划和组
            BBackup.RecallPlanId = 0;
            // As in Edit, the CommonEdit parameters reach UpdateGroup only when no backup is made,
            // and a false result skips the plan update.
            if (BGroup.UpdateGroup(aProgress, acc, _ParentIds.ToList(), wordDeleteEditModel.NewParameterArray, wordDeleteEditModel.NeedBackup ? null : wordDeleteEditModel.CommonEdit.UpdateParameter) == false)
            {
                return;
            }

            // The plan update is given the group id list and NewParameterArray.
            if (BPlan.UpdatePlan(aProgress, acc, _ParentIds.ToList(), wordDeleteEditModel.NewParameterArray) == false)
            {
                return;
            }
        }
    }
}
