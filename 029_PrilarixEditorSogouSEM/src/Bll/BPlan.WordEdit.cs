/*
 * Creates advertising plans in a per-account local store and applies bulk edits to their columns,
 * with special handling for plan names. Add and AddPlan_Auto reserve a new plan ID, look for
 * another row with the same name key, and write three commands together: the plan row, its
 * plan-list entry and its tag record. UpdataEditor and the three WordEdit methods stream the
 * selected plan rows through a data reader and build one UPDATE per changed row. They run the
 * accumulated commands every 10000 counted rows and once more at the end. Any change to a name
 * also rewrites the Repeat key and the row's LocalStatus JSON, and BPlanEditor.UpdateTagRepeat
 * then refreshes the duplicate tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Editor.SogouSEM.Valid;
using System.ComponentModel;
using System.Text.RegularExpressions;
using QuaveNor.Model;
using LogManager = Prilarix.Editor.SogouSEM.LogHelper;
using ETagSign = Prilarix.Editor.SogouSEM.ETagType;
using SEMRegionType = QuaveNor.Common.ERegionType;
using SEMPauseStatus = Prilarix.Editor.SogouSEM.Common.EPause;
using ValidModel = Prilarix.Editor.SogouSEM.Common.ValidResult;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        #region Add Plan

        /// <summary>
        /// Inserts one new plan for account item and returns true with the new ID in id. Any
        /// exception is logged and yields false with id set to 0. The caller's plan object is
        /// changed when its RegionType is DefaultByAccount, because its Region is overwritten with
        /// the account's region string.
        /// </summary>
        public static bool Add(long item, MPlan plan, out long id)
        {
            try
            {
                //保存推广计划

                long planId = AddMaterialID.GetAddID(item, ELocalMateriayType.Plan);
                // The ID is reserved before anything is written, and AddMaterialID.SetUUID runs
                // only after the batch has executed; an exception before that point leaves id at
                // 0.
                id = planId;
                DBIndex index = DBKeyHelper.GetTableIndex(item);

                // This name key goes into the Repeat column and is also the value searched for
                // below, so plans with equal names share the same key.
                long lrepeat = BTag.GetStringCrc32(plan.PlanName);

                string region = BAccount.GetAccountRegion(item);

                if (plan.RegionType == (short)SEMRegionType.DefaultByAccount)
                    plan.Region = region;

                // A non-null scalar means some stored plan already has this name key, so the new
                // row is marked with ETagInfo.PlanRepeat. Otherwise repeatTag stays 0.
                var count = PlanEditor.Select(PlanEditor.Repeat)
                    .Where(PlanEditor.Repeat == lrepeat)
                    .ExecuteScalar(index);
                long repeatTag = 0;

                if (count != null)
                {
                    repeatTag = (long)ETagInfo.PlanRepeat;
                }


                // The account region is read as JSON holding a list of integers. If the list
                // contains 0, the literal "全国" replaces it, and that literal is what RegionTarget
                // stores for default-by-account plans.
                var _Accountregion = BAccount.GetAccountRegion(item);

                var list = MyJson.Deserialize<List<int>>(_Accountregion);

                if (list.Exist(f => f == 0))
                {
                    _Accountregion = "全国";
                }

                List<Command> lstcommandStart = new List<Command>();
                // For DefaultByAccount plans, RegionTarget takes the adjusted account value. Other
                // plans keep their own Region. The row starts with Tag Add and the status that
                // BTag.GetEffectStatus gives for the create type.
                lstcommandStart.Add(PlanEditor.Insert(
                    PlanEditor.PlanId == planId,
                    PlanEditor.PlanName == plan.PlanName,
                    PlanEditor.Budget == plan.PlanBudget,
                    PlanEditor.NegativeWords == plan.NegativeWords,
                    PlanEditor.NegativeWordsCount == plan.NegativeCount,
                    PlanEditor.ExactNegativeWords == plan.ExactNegativeWords,
                    PlanEditor.ExactNegativeWordsCount == plan.ExactNegatieCount,
                    PlanEditor.Schedule == plan.Schedule,
                    PlanEditor.RegionTarget == (plan.RegionType == (short)SEMRegionType.DefaultByAccount ? _Accountregion : plan.Region),
                    PlanEditor.RegionType == plan.RegionType,

                    PlanEditor.Pause == (short)plan.Pause.Value,
                    PlanEditor.Tag == (short)ETagSign.Add,
                    PlanEditor.RepeatTag == repeatTag,
                    PlanEditor.Status == BTag.GetEffectStatus((EMaterialType)ETagInfo.CreateType),
                    PlanEditor.Repeat == lrepeat,
                    PlanEditor.PriceRatio == plan.PriceRatio));

                // These three commands run in one ExequteCommand call: the plan row, its plan-list
                // entry, and a tag record that carries repeatTag as a string.
                lstcommandStart.Add(BPlanList.InsertCommand(index, planId, plan.PlanName));

                lstcommandStart.Add(BTag.InsertTagCommand(planId, 0, 0,
                    ETagType.Add, ELocalMateriayType.Plan, "", repeatTag.ToString()));

                BTag.ExequteCommand(lstcommandStart, index, 0);
                AddMaterialID.SetUUID(item);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("Add", ex);
                id = 0;
                return false;
            }
        }

        /// <summary>
        /// Same insert as Add, but it returns the new plan ID, or 0 after a logged exception.
        /// RegionTarget receives data.Region directly.
        /// </summary>
        public static long AddPlan_Auto(long accId, MPlan data)
        {
            try
            {
                long planId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Plan);
                DBIndex index = DBKeyHelper.GetTableIndex(accId);
                long lrepeat = BTag.GetStringCrc32(data.PlanName);

                var region = BAccount.GetAccountRegion(accId);
                // Unlike Add, there is no check here for a 0 entry in the account region list. A
                // default-by-account plan stores the account region string unchanged.
                if (data.RegionType == (short)SEMRegionType.DefaultByAccount)
                    data.Region = region;
                var count = PlanEditor.Select(PlanEditor.Repeat)
                  .Where(PlanEditor.Repeat == lrepeat)
                  .ExecuteScalar(index);
                long repeatTag = 0;
                if (count != null)
                {
                    repeatTag = (long)ETagInfo.PlanRepeat;
                }

                List<Command> lstcommandStart = new List<Command>();
                lstcommandStart.Add(PlanEditor.Insert(
                    PlanEditor.PlanId == planId,
                    PlanEditor.PlanName == data.PlanName,
                    PlanEditor.Budget == data.PlanBudget,
                    PlanEditor.NegativeWords == data.NegativeWords,
                  PlanEditor.NegativeWordsCount == data.NegativeCount,
                  PlanEditor.ExactNegativeWords == data.ExactNegativeWords,
                  PlanEditor.ExactNegativeWordsCount == data.ExactNegatieCount,
                    PlanEditor.Schedule == data.Schedule,
                    PlanEditor.RegionTarget == data.Region,
                    PlanEditor.RegionType == data.RegionType,
                    PlanEditor.Pause == (short)data.Pause.Value,
                    PlanEditor.Tag == (short)ETagSign.Add,
                    PlanEditor.RepeatTag == repeatTag,
                    PlanEditor.Status == BTag.GetEffectStatus((EMaterialType)ETagInfo.CreateType),
                    PlanEditor.Repeat == lrepeat,
                    PlanEditor.PriceRatio == data.PriceRatio));

                lstcommandStart.Add(BPlanList.InsertCommand(index, planId, data.PlanName));

                lstcommandStart.Add(
                        BTag.InsertTagCommand(planId, 0L, 0L, ETagType.Add,
                            ELocalMateriayType.Plan,
                            string.Empty,
                            repeatTag.ToString()));

                BTag.ExequteCommand(lstcommandStart, index, 0);
                AddMaterialID.SetUUID(accId);
                // Callers must treat 0 as failure, because the catch block returns it.
                return planId;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("Add_Auto", ex);
                return 0;
            }
        }


        #endregion

        #region Edit Plan

        /// <summary>
        /// Sets one column to aValue on every selected plan of account accId. It returns 1 on
        /// success and 0 on cancellation or exception. oPlanIds and oChangeTreeIds list each plan
        /// whose row passed the selection and duplicate checks, in reader order.
        /// </summary>
        public static int UpdataEditor(
            long accId,
            GetExSelectedModel isExselect,
            Column aColumn,
            object aValue,
            Progress aProgress,
            out List<long> oPlanIds,
            out List<long> oChangeTreeIds)
        {
            // The out lists start empty so that every early return and the catch path still hand
            // back non-null lists.
            oPlanIds = new List<long>();
            oChangeTreeIds = new List<long>();
            try
            {
                List<long> planIds = new List<long>();
                List<long> changeTreeIds = new List<long>();
                // This early exit happens only when cancellation is already requested and the
                // account has no entry in the selection dictionary.
                if (aProgress != null && aProgress.IsCancel
                    && !isExselect.GetDic.ContainsKey(accId))
                {
                    return 0;
                }


                // The new value is validated once, and the same result is passed to
                // BTag.ProcessCommand for every row.
                ValidModel _Valid = PlanValid.ValidColumn(aColumn, aValue);
                DBIndex index = DBKeyHelper.GetTableIndex(accId);
                var reader = GetExDataMesageReader(isExselect, new List<SqlColumn> { aColumn }, accId);

                List<Command> commands = new List<Command>();

                // Only a Pause edit sets _Status. The Run value maps to EStatus.StartAdd and any
                // other value maps to EStatus.PauseEdit. For every other column _Status stays
                // null.
                int? _Status = null;
                //暂停启用 修改本地状态
                if (aColumn.Name.Equals(PlanEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == (short)SEMPauseStatus.Run)
                    {
                        _Status = (int)EStatus.StartAdd;
                    }
                    else
                    {
                        _Status = (int)EStatus.PauseEdit;
                    }
                }

                int i = 0;

                // The callback runs once per row, and returning true continues with the next row.
                // The early returns skip the counter increment, so i counts only rows that reach
                // its end, including rows whose exceptions were swallowed.
                reader.ExecuteDataReader(index, (e) =>
                {
                    try
                    {
                        ParameterArray array = new ParameterArray();

                        var item = new ExWordEditCommon();
                        // A null or empty result from DoWork means this row needs no change, so it
                        // is skipped before any plan ID is recorded.
                        var subcommands = item.DoWork(aColumn, aValue, e, isExselect.GetExMode, ref array);
                        if (subcommands == null || subcommands.Count == 0)
                            return true;

                        long planId = e[PlanEditor.PlanId];
                        // A row is kept only if its plan ID is listed under accId in the selection
                        // dictionary.
                        if (isExselect != null)
                        {
                            if (!isExselect.GetDic.ContainsKey(accId)
                                || !isExselect.GetDic[accId].Contains(planId))
                                return true;
                        }

                        // A plan ID met twice in the same read is handled only the first time.
                        if (planIds.Exist(m => m == planId))
                            return true;

                        changeTreeIds.Add(planId);
                        planIds.Add(planId);
                        // A rename also rewrites the Repeat key. RepeatTag becomes PlanRepeat when
                        // some stored row already holds the new key, and 0 otherwise.
                        if (aColumn.Name.Equals(PlanEditor.PlanName.Name))
                        {
                            var _lrepeat = BTag.GetStringCrc32(aValue as string);
                            array.Add(PlanEditor.Repeat, _lrepeat);
                            var count = PlanEditor.Select(PlanEditor.Repeat)
                                .Where(PlanEditor.Repeat == _lrepeat)
                                .ExecuteScalar(index);
                            if (count != null)
                                array.Add(
                                    PlanEditor.RepeatTag,
                                    (long)ETagInfo.PlanRepeat);

                            else
                                array.Add(
                                    PlanEditor.RepeatTag,
                                    0L);
                        }
                        // BTag.ProcessCommand combines the UPDATE for this plan with DoWork's
                        // subcommands, the pause status and the validation result. An empty list
                        // means nothing is written for the row.
                        var sublist = BTag.ProcessCommand(aColumn, planId, ELocalMateriayType.Plan, e,
                            new List<Command>() 
                            {
                                    PlanEditor.Update(array) 
                                    .Where(
                                        PlanEditor.PlanId == planId)
                            }, subcommands, _Status, isExselect.GetExMode, _Valid);

                        if (sublist.Count == 0)
                            return true;

                        commands.AddRange(sublist);
                    }
                    catch { }

                    i++;
                    // Every 10000 counted rows, the accumulated commands run and progress is
                    // reported before the counter is reset. For example, 25000 counted rows give
                    // two mid-run executions and the final one below.
                    if (i == 10000)
                    {
                        BTag.ExequteCommand(commands, index);
                        BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);
                        i = 0;
                    }
                    return true;
                }, 1000 * 10, true);

                // Runs whatever the reader callback added since the last 10000-row execution,
                // including every command when fewer than 10000 rows were counted.
                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);

                // A cancellation noticed after the writes returns 0 and leaves the out lists
                // empty.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                oPlanIds = planIds;
                oChangeTreeIds = changeTreeIds;
                // Only name edits change Repeat values, so duplicate tags are refreshed only for
                // them.
                if (aColumn.Name.Equals(PlanEditor.PlanName.Name))
                {
                    BPlanEditor.UpdateTagRepeat(index);
                }
                return 1;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("UpdataEditor", ex);
                return 0;
            }
        }



        #region 批量替换，删除，通用
        /// <summary>
        /// 批量替换，删除，通用
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc,
            GetExSelectedModel _Models,
            WordCommonEditModel wordCommonEditModel,
            out List<long> oPlanIds, out List<KeyValueItem> oNames)
        {
            // Applies WordEditHelper.WordEditCommon to the plan-name column of the selected plans
            // of account acc. Exceptions are logged and not rethrown. oPlanIds and oNames are
            // assigned from lists this method creates and never adds to, so they come back empty.
            oPlanIds = new List<long>();
            oNames = new List<KeyValueItem>();

            try
            {
                // Cancellation is checked once here and again after the table index is resolved,
                // both times before any row is read.
                if (aProgress != null && aProgress.IsCancel) return;
                List<long> PlanIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();

                List<Command> commands = new List<Command>();
                List<SqlColumn> SqlColumns = ConvertColumnName(wordCommonEditModel.Columns);

                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                if (aProgress != null && aProgress.IsCancel) return;
                var reader = PlanEditor.Select(SqlColumns.ToArray());

                // Rows are limited to the plans that _Models selects for this account through
                // BTag.GetExWhere.
                reader.WhereBuilder = BTag.GetExWhere(acc, PlanEditor.PlanId, _Models);

                int i = 0;

                reader.ExecuteDataReader(index, (e) =>
                    {
                        try
                        {
                            #region ForeachCore
                            var _currentLocalStatusStr = (string)e[PlanEditor.LocalStatus];
                            ParameterArray array = new ParameterArray();

                            // A false result means no column changed, so no UPDATE is built and
                            // the row does not count toward the 10000 batch.
                            if (!UpdateWordCommonEditValue(_currentLocalStatusStr, e, wordCommonEditModel, ref array))
                            {
                                return true;
                            }

                            long planId = e[PlanEditor.PlanId];

                            List<Command> _Subcommands =
                                new List<Command>() 
                                { 
                                    PlanEditor.Update(array)
                                    .Where(
                                        PlanEditor.PlanId == planId)
                                };
                            // BTag.ProcessExCommand receives the UPDATE list together with the row
                            // and the edited columns, and whatever it leaves in that list is
                            // queued.
                            BTag.ProcessExCommand(_Subcommands, planId, -1, ELocalMateriayType.Plan, e,
                                SqlColumns, null, _Models.GetExMode);
                            commands.AddRange(_Subcommands);
                            #endregion
                        }
                        catch (Exception ee)
                        {
                            // An error on one row is logged and the loop goes on with the next
                            // row.
                            LogManager.logger.Error("WordEditCommon", ee);
                        }

                        i++;
                        if (i == 10000)
                        {
                            BTag.ExequteCommand(commands, index);
                            BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);
                            i = 0;
                        }
                        return true;
                    }, 1000 * 10, true);

                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);


                // Called after every run, whether or not any name changed, so the duplicate tags
                // match the new Repeat keys.
                BPlanEditor.UpdateTagRepeat(index);

                oPlanIds = PlanIds;
                oNames = Names;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("WordEditCommon", ex);
            }
        }

        /// <summary>
        /// Fills array with the new name, its Repeat key and the updated LocalStatus JSON. It
        /// returns true only when at least one edited column is the plan name and
        /// WordEditHelper.WordEditCommon reports a change. Exceptions, including bad status JSON,
        /// are logged and return false.
        /// </summary>
        private static bool UpdateWordCommonEditValue(
            string loacalstatus,
            DataReaderItem e,
            WordCommonEditModel wordCommonEditModel,
            ref ParameterArray array)
        {
            try
            {
                // LocalStatus holds a JSON list of LocalStatusModel. The updated list is
                // serialized back only when a change was made.
                var statusList =
                    MyJson.Deserialize<List<LocalStatusModel>>(loacalstatus);
                bool result = false;

                for (int j = 0; j < wordCommonEditModel.Columns.Count; j++)
                {
                    // Column names are compared case-insensitively with SearchColName.PlanName.
                    // Other selected columns are left alone.
                    if (wordCommonEditModel.Columns[j].Name.ToLower() ==
                        SearchColName.PlanName.ToLower())
                    {
                        // With IsSkipNull set, a row whose current name is null or empty is
                        // skipped. Without it, every row is passed to the helper.
                        if (!wordCommonEditModel.IsSkipNull ||
                            !string.IsNullOrEmpty((string)e[PlanEditor.PlanName]))
                        {
                            var r = WordEditHelper.WordEditCommon((string)e[PlanEditor.PlanName]
                                , wordCommonEditModel.CommonString);
                            if (r.Result)
                            {
                                // The stored name becomes CommonString itself, and Repeat is
                                // recomputed from it so duplicate detection follows the new name.
                                array.Add(PlanEditor.PlanName, wordCommonEditModel.CommonString);
                                array.Add(PlanEditor.Repeat, BTag.GetStringCrc32(wordCommonEditModel.CommonString));
                                // The new name is validated, and the PlanName entry of the status
                                // list is replaced with that result.
                                statusList = ValidCommon.GetLocalStatusModel(PlanValid.ValidColumn(PlanEditor.PlanName,
                                    wordCommonEditModel.CommonString), statusList, PlanEditor.PlanName.Name);
                                result = true;
                            }
                        }
                    }
                }
                // Returning before LocalStatus is added keeps the caller from writing unchanged
                // rows.
                if (result == false)
                    return result;
                loacalstatus = MyJson.SerializeObject(statusList);

                array.Add(PlanEditor.LocalStatus, loacalstatus);
                return result;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("UpdateWordCommonEditValue", ex);
                return false;
            }
        }

        /// <summary>
        /// 批量替换，删除，通用
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc,
            GetExSelectedModel _Model,
             WordDeleteEditModel wordDeleteEditModel,
            out List<long> oPlanIds, out List<KeyValueItem> oNames)
        {

            // Clears the plan name of the selected plans of account acc, using the same read,
            // batch and final flush steps as WordEditCommon. Exceptions are logged. The out lists
            // come back as empty lists.
            oPlanIds = new List<long>();
            oNames = new List<KeyValueItem>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;


                List<long> PlanIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();

                List<Command> commands = new List<Command>();

                List<SqlColumn> SqlColumns = ConvertColumnName(wordDeleteEditModel.Columns);

                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                if (aProgress != null && aProgress.IsCancel) return;
                var reader = PlanEditor.Select(SqlColumns.ToArray());

                reader.WhereBuilder = BTag.GetExWhere(acc, PlanEditor.PlanId, _Model);

                int i = 0;
                reader.ExecuteDataReader(index, (e) =>
                    {
                        try
                        {
                            #region ForeachCore
                            var _currentLocalStatusStr = (string)e[PlanEditor.LocalStatus];
                            ParameterArray array = new ParameterArray();

                            // Rows whose name is already empty produce no UPDATE and are not
                            // counted toward the batch.
                            if (!UpdateWordDeleteEditValue(_currentLocalStatusStr, e, wordDeleteEditModel, ref array))
                            {
                                return true;
                            }

                            long planId = e[PlanEditor.PlanId];

                            List<Command> _Subcommands =
                                new List<Command>() 
                                { 
                                    PlanEditor.Update(array)
                                    .Where(
                                        PlanEditor.PlanId == planId)
                                };
                            BTag.ProcessExCommand(_Subcommands, planId, -1, ELocalMateriayType.Plan, e,
                                SqlColumns, null, _Model.GetExMode);
                            commands.AddRange(_Subcommands);
                            #endregion
                        }
                        catch (Exception ee)
                        {
                            LogManager.logger.Error("DoWork", ee);
                        }

                        i++;
                        if (i == 10000)
                        {
                            BTag.ExequteCommand(commands, index);
                            BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);
                            i = 0;
                        }
                        return true;
                    }, 1000 * 10, true);
                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);

                // Recomputing duplicate tags matters here because every cleared name now shares
                // the empty-string Repeat key.
                BPlanEditor.UpdateTagRepeat(index);

                oPlanIds = PlanIds;
                oNames = Names;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("WordEditCommon", ex);
            }
        }
        /// <summary>
        /// Sets an empty name on a row whose current name is not empty. It writes the Repeat key of
        /// the empty string and the validation of an empty name into LocalStatus, and returns true.
        /// Rows with an empty name return false and are left out.
        /// </summary>
        private static bool UpdateWordDeleteEditValue(
            string loacalstatus,
            DataReaderItem e,
            WordDeleteEditModel wordDeleteEditModel,
            ref ParameterArray array)
        {
            try
            {
                var statusList =
                    MyJson.Deserialize<List<LocalStatusModel>>(loacalstatus);

                bool result = false;
                for (int j = 0; j < wordDeleteEditModel.Columns.Count; j++)
                {
                    if (wordDeleteEditModel.Columns[j].Name.ToLower() ==
                        SearchColName.PlanName.ToLower())
                    {
                        if (string.IsNullOrEmpty((string)e[PlanEditor.PlanName]) == false)
                        {
                            // The Repeat key is computed from "" so that all cleared plans compare
                            // as equal names.
                            array.Add(PlanEditor.PlanName, "");
                            array.Add(PlanEditor.Repeat, BTag.GetStringCrc32(""));
                            statusList = ValidCommon.GetLocalStatusModel(PlanValid.ValidColumn(PlanEditor.PlanName,
                                ""), statusList, PlanEditor.PlanName.Name);
                            result = true;
                        }
                    }
                }

                if (result == false)
                    return result;
                loacalstatus = MyJson.SerializeObject(statusList);

                array.Add(PlanEditor.LocalStatus, loacalstatus);

                return result;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("UpdateWordCommonEditValue", ex);
                return false;
            }
        }


        /// <summary>
        /// 批量替换，删除，通用
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc,
            GetExSelectedModel _model,
            WordReplaceEditModel wordReplaceEditModel,
            out List<long> oPlanIds, out List<KeyValueItem> oNames)
        {
            // Replaces text in the names of the selected plans of account acc. The matching regex
            // is built once from FindString and ROpt and reused for every row. Errors are logged,
            // and the out lists come back empty.
            oPlanIds = new List<long>();
            oNames = new List<KeyValueItem>();

            try
            {
                if (aProgress != null && aProgress.IsCancel) return;

                List<long> PlanIds = new List<long>();
                List<KeyValueItem> Names = new List<KeyValueItem>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> SqlColumns = ConvertColumnName(wordReplaceEditModel.Columns);
                // Building the regex here, before the reader starts, avoids creating one per row.
                // An exception while building it falls through to the outer catch, and nothing is
                // written.
                var reggex = WordEditHelper.GetWordEditRegex
                    (wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                if (aProgress != null && aProgress.IsCancel) return;
                var reader = PlanEditor.Select(SqlColumns.ToArray());
                reader.WhereBuilder = BTag.GetExWhere(acc,
                    PlanEditor.PlanId, _model);

                int i = 0;
                reader.ExecuteDataReader(index, (e) =>
                    {
                        try
                        {
                            #region ForeachCore
                            var _currentLocalStatusStr = (string)e[PlanEditor.LocalStatus];
                            ParameterArray array = new ParameterArray();

                            // The shared regex is passed to the row helper. When it finds nothing
                            // to change in a row, that row is skipped and not counted.
                            if (!UpdateWordReplaceEditValue(_currentLocalStatusStr, e, wordReplaceEditModel, reggex, ref array))
                            {
                                return true;
                            }

                            long planId = e[PlanEditor.PlanId];

                            List<Command> _Subcommands =
                                new List<Command>() 
                                { 
                                    PlanEditor.Update(array)
                                    .Where(
                                        PlanEditor.PlanId == planId)
                                };
                            BTag.ProcessExCommand(_Subcommands, planId, -1, ELocalMateriayType.Plan, e,
                                SqlColumns, null,
                                _model.GetExMode);
                            commands.AddRange(_Subcommands);
                            #endregion
                        }
                        catch (Exception ee)
                        {
                            LogManager.logger.Error("DoWork", ee);
                        }

                        i++;
                        if (i == 10000)
                        {
                            BTag.ExequteCommand(commands, index);
                            BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);
                            i = 0;
                        }
                        return true;
                    }, 1000 * 10, true);

                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, Tnl3TnXapm, ref i, 0);


                // Replacements can make names equal or unequal, so duplicate tags are recomputed
                // after the final flush.
                BPlanEditor.UpdateTagRepeat(index);

                oPlanIds = PlanIds;
                oNames = Names;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("WordEditCommon", ex);
            }
        }


        /// <summary>
        /// When WordEditHelper.WordEditReplace reports a change, this stores its NewValue as the
        /// name, sets Repeat from it and records its validation in LocalStatus, then returns true.
        /// Unlike the common edit, it has no skip-empty option.
        /// </summary>
        private static bool UpdateWordReplaceEditValue(
            string loacalstatus,
            DataReaderItem e,
            WordReplaceEditModel wordReplaceEditModel,
            Regex reggex,
            ref ParameterArray array)
        {
            try
            {
                var statusList =
                    MyJson.Deserialize<List<LocalStatusModel>>(loacalstatus);

                bool result = false;
                for (int j = 0; j < wordReplaceEditModel.Columns.Count; j++)
                {
                    if (wordReplaceEditModel.Columns[j].Name.ToLower() ==
                        SearchColName.PlanName.ToLower())
                    {
                        // The row's current name, the replacement string and the shared regex are
                        // passed to the helper, and r.Result tells whether anything changed.
                        var r = WordEditHelper.WordEditReplace
                            ((string)e[PlanEditor.PlanName], wordReplaceEditModel.ReplaceString, reggex);

                        if (r.Result)
                        {
                            array.Add(PlanEditor.PlanName, r.NewValue);
                            array.Add(PlanEditor.Repeat, BTag.GetStringCrc32(r.NewValue));
                            statusList = ValidCommon.GetLocalStatusModel(PlanValid.ValidColumn(PlanEditor.PlanName,
                                r.NewValue), statusList, PlanEditor.PlanName.Name);
                            result = true;
                        }
                    }
                }

                // No change means no LocalStatus entry and no UPDATE for this row.
                if (result == false)
                    return result;
                loacalstatus = MyJson.SerializeObject(statusList);

                array.Add(PlanEditor.LocalStatus, loacalstatus);

                return result;
            }
            catch (Exception ex)
            {
                LogManager.logger.Error("UpdateWordCommonEditValue", ex);
                return false;
            }
        }
        #endregion
        #endregion

    }
}
