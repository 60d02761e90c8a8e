/*
 * Reads the crown-list style rows of one source group from an account's database and sends the
 * collected update commands to the target account's database, with a second variant that also
 * writes back to the source. The remaining private helpers serve that work: they build the joined
 * extended query, test a row's Tag, turn validation results into local-status JSON and fill
 * parameter arrays with key values, a new Tag, an optional Status and LocalStatus. Each copy
 * method gathers its shared values in a state object whose method reads rows during
 * ExecuteDataReader, and only runs the command lists after reading ends.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary>
        /// Work is done in a fixed order: a cancel check, one read of the source group with a row
        /// callback, one batch run on the target, then a progress report. Any exception is logged
        /// and swallowed, so the caller gets no failure signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyGroupToTarget(Prilarix.Common.Progress progress, long sourceAccountId, long sourceGroupId, long targetAccountId, long newPlanId, long newGroupId)
        {
            // The state object holds the progress, target account and new plan and group ids, so
            // the bound method state.sg can reach them for each row.
            BCrownList.dg state = new BCrownList.dg();
            state._Progress = progress;
            state.aTargetAcc = targetAccountId;
            state.newGroupId = newGroupId;
            state.newPlanId = newPlanId;
            try
            {
                // A null progress counts as not cancelled, and a cancel set before the call
                // returns before any database index is looked up.
                if (state._Progress != null && state._Progress.IsCancel)
                    return;
                Prilarix.Data.V3.DBIndex sourceIndex = DBKeyHelper.GetTableIndex(sourceAccountId);
                state._TargetIndex = DBKeyHelper.GetTableIndex(state.aTargetAcc);
                // All columns in mAllColumns are selected, and the inner join on Id keeps only
                // AdvancedStylesList rows that have a matching CrownListEditor row.
                Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.AdvancedStylesList.Select(BCrownList.mAllColumns.ToArray());
                command.InnerJoin(Prilarix.Data.V3.Sem.CrownListEditor, new Prilarix.Data.V3.ColumnPair[1]
                {
          new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.Id, Prilarix.Data.V3.Sem.CrownListEditor.Id)
                });
                command.WhereBuilder = Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId == sourceGroupId;
                // The list and the counter are reset here so that anything added during the read
                // belongs to this call alone; the counter is then handed to Report by reference.
                state.commands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                state.i = 0;
                command.ExecuteDataReader(sourceIndex, new System.Func<Prilarix.Data.V3.DataReaderItem, bool>(state.sg), 10000, true);
                // Commands gathered during the read run against the target index in one call, only
                // after the reader has finished.
                Prilarix.Editor.SogouSEM.Bll.BTag.ExequteCommand(state.commands, state._TargetIndex, 0);
                Prilarix.Editor.SogouSEM.Bll.BTag.Report(state._Progress, BCrownList.QSsim42dZd, ref state.i, 0);
            }
            catch (System.Exception ex)
            {
                // The exception is logged at level 2 with a fixed message key and is not rethrown.
                Prilarix.Editor.SogouSEM.Bll.BllLog.GetLog(2).Error(BCrownList.M2giHAlg6d, ex);
            }
        }

        /// <summary>
        /// This follows the same flow as CopyGroupToTarget, but keeps the source plan and group ids
        /// and the source index in state and fills two command lists during the read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyGroupToTargetWithSource(Prilarix.Common.Progress progress, long sourceAccountId, long sourcePlanId, long sourceGroupId, long targetAccountId, long newPlanId, long newGroupId)
        {
            BCrownList.dh state = new BCrownList.dh();
            state._Progress = progress;
            state.aTargetAcc = targetAccountId;
            state.aSourceGroupId = sourceGroupId;
            state.aSourcePlanId = sourcePlanId;
            state.newGroupId = newGroupId;
            state.newPlanId = newPlanId;
            try
            {
                if (state._Progress != null && state._Progress.IsCancel)
                    return;
                // The source index is stored in state, not a local, because the source command
                // list is later run against it too.
                state._SourceIndex = Prilarix.Data.V3.DBKeyHelper.GetTableIndex(sourceAccountId);
                state._TargetIndex = Prilarix.Data.V3.DBKeyHelper.GetTableIndex(state.aTargetAcc);
                Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.AdvancedStylesList.Select(BCrownList.mAllColumns.ToArray());
                command.InnerJoin(Prilarix.Data.V3.Sem.CrownListEditor, new Prilarix.Data.V3.ColumnPair[1]
                {
          new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.Id, Prilarix.Data.V3.Sem.CrownListEditor.Id)
                });
                command.WhereBuilder = Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId == state.aSourceGroupId;
                state._sourcecommands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                state._targetcommands = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
                state.i = 0;
                command.ExecuteDataReader(state._SourceIndex, new System.Func<Prilarix.Data.V3.DataReaderItem, bool>(state.sh), 10000, true);
                // Source commands run before target commands; if the source batch throws, the
                // target batch is skipped and the error is only logged.
                Prilarix.Editor.SogouSEM.Bll.BTag.ExequteCommand(state._sourcecommands, state._SourceIndex, 0);
                Prilarix.Editor.SogouSEM.Bll.BTag.ExequteCommand(state._targetcommands, state._TargetIndex, 0);
                Prilarix.Editor.SogouSEM.Bll.BTag.Report(state._Progress, BCrownList.M2giHAlg6d, ref state.i, 0);
            }
            catch (System.Exception ex)
            {
                Prilarix.Editor.SogouSEM.Bll.BllLog.GetLog(2).Error(BCrownList.M2giHAlg6d, ex);
            }
        }

        /// <summary>
        /// The row counts as zero only when its CrownListEditor Tag value is exactly 0; the index
        /// argument plays no part in the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsTagZero(Prilarix.Data.V3.DBIndex index, Prilarix.Data.V3.DataReaderItem item)
        {
            // The cast unboxes the stored object as int, so a value boxed as any other type throws
            // InvalidCastException.
            if ((int)item[Prilarix.Data.V3.Sem.CrownListEditor.Tag] != 0)
                return false;

            return true;
        }
        /// <summary>
        /// With a result, entries matched by state.si are removed and one entry for ValidColumn
        /// with the result's ErrorCode is appended; with a null result, only entries matched by
        /// state.sj are removed. A non-null list passed in is changed in place, while a null list
        /// is replaced by a new one only when a result exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string MergeLocalStatus(Prilarix.Editor.SogouSEM.Common.ValidResult result, System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> localStatus, string validColumn)
        {
            BCrownList.di state = new BCrownList.di();
            state.ValidColumn = validColumn;
            if (result != null)
            {
                if (localStatus == null)
                    localStatus = new System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>();
                else
                    localStatus.RemoveAll(new System.Predicate<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>(state.si));
                localStatus.Add(new Prilarix.Editor.SogouSEM.Common.LocalStatusModel()
                {
                    ColumnName = state.ValidColumn,
                    ErrorCode = result.ErrorCode,
                });
            }
            else if (localStatus != null)
                localStatus.RemoveAll(new System.Predicate<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>(state.sj));
            // An empty string, not "[]", is returned when nothing is left; for example, a null
            // result with a null list gives "".
            if (localStatus == null || localStatus.Count == 0)
                return "";

            return Prilarix.Common.MyJson.SerializeObject((object)localStatus, "");
        }

        /// <summary>
        /// Each non-null result becomes one ColumnName and ErrorCode entry, and null items are
        /// skipped. For example, a result for column "Title" with code 3 plus a null item gives a
        /// one-element JSON array; a null or all-null input gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ToLocalStatusJson(System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.ValidResult> results)
        {
            System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> list = new System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>();
            if (results == null)
                return string.Empty;
            foreach (Prilarix.Editor.SogouSEM.Common.ValidResult item in results)
            {
                if (item != null)
                {
                    list.Add(new Prilarix.Editor.SogouSEM.Common.LocalStatusModel()
                    {
                        ColumnName = item.ColumnName,
                        ErrorCode = item.ErrorCode,
                    });
                }
            }
            if (list == null || list.Count == 0)
                return string.Empty;
            return Prilarix.Common.MyJson.SerializeObject(list, "");
        }

        /// <summary>
        /// Builds a select over CrownListEditor, filtered by BTag.GetExWhere with the account id,
        /// CrownListEditor.Id and the optional selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Prilarix.Data.V3.Command BuildExCommand(System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> columns, long accountId, Prilarix.Editor.SogouSEM.Model.GetExSelectedModel selected = null)
        {
            Prilarix.Data.V3.Command update_command = Prilarix.Data.V3.Sem.CrownListEditor.Select(columns.ToArray());
            // Each inner join chains through group and plan tables, so a style row whose group or
            // plan has no list or editor row drops out of the result.
            update_command.InnerJoin(Prilarix.Data.V3.Sem.AdvancedStylesList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.CrownListEditor.Id, Prilarix.Data.V3.Sem.AdvancedStylesList.Id));
            update_command.InnerJoin(Prilarix.Data.V3.Sem.GroupList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId));
            update_command.InnerJoin(Prilarix.Data.V3.Sem.GroupEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.GroupList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId));
            update_command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId));
            update_command.InnerJoin(Prilarix.Data.V3.Sem.PlanEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
            update_command.WhereBuilder = BTag.GetExWhere(accountId, Prilarix.Data.V3.Sem.CrownListEditor.Id, selected);
            return update_command;
        }
        /// <summary>
        /// 添加 type binding值和原始值到参数集合
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddOriginalValue(Prilarix.Data.V3.Column key, object value, Prilarix.Data.V3.ParameterArray para)
        {
            // Matching uses the lowercased column name; the five id-like columns are passed as
            // strings, and criterionid, tag and status go through MyConvert.ToInt with 0 as the
            // second argument.
            switch (key.Name.ToLower())
            {
                case "id":
                    {
                        // value.ToString() throws NullReferenceException when value is null, for
                        // this case and the other string cases.
                        string curV = value.ToString();
                        para.Add(key, curV, true);
                        break;
                    }
                case "criterionid":
                    {
                        int curV = Prilarix.Common.MyConvert.ToInt(value, 0);
                        para.Add(key, curV, true);
                        break;
                    }
                case "groupid":
                    {
                        string curV = value.ToString();
                        para.Add(key, curV, true);
                        break;
                    }
                case "planid":
                    {
                        string curV = value.ToString();
                        para.Add(key, curV, true);
                        break;
                    }
                case "id_":
                    {
                        string curV = value.ToString();
                        para.Add(key, curV, true);
                        break;
                    }
                case "tag":
                    {
                        int curV = Prilarix.Common.MyConvert.ToInt(value, 0);
                        para.Add(key, curV, true);
                        break;
                    }
                case "status":
                    {
                        int curV = Prilarix.Common.MyConvert.ToInt(value, 0);
                        para.Add(key, curV, true);
                        break;
                    }
                case "localstatus":
                    {
                        // Unlike the other cases, LocalStatus is stored as JSON produced with
                        // SerializeObjectIgnoreNull.
                        string jsonStr = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(value, "");
                        para.Add(key, jsonStr, true);
                        break;
                    }

                // Any other column name adds no parameter at all and raises no error.
                default:
                    break;
            }              
        }

        /// <summary>
        /// The key goes first with true as the third argument, and the new values follow with
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Prilarix.Data.V3.Parameters GetUpdateParameters(Prilarix.Data.V3.Column key, object value, int tag, string localStatus = null, int? status = null)
        {
            Prilarix.Data.V3.ParameterArray para = new ParameterArray();

            // The new Tag is then added as a short, so in the default unchecked context a tag
            // outside the short range wraps, for example 40000 becomes -25536.
            AddOriginalValue(key, value, para);
            //添加tag新的

            para.Add(Prilarix.Data.V3.Sem.CrownListEditor.Tag, (short)tag, false);

            // Status is only written when a value is supplied, so a null status leaves it out of
            // the parameters.
            if (status != null)
                para.Add(Sem.CrownListEditor.Status, status.Value, false);

            //添加localstatus的值
            para.Add(Sem.CrownListEditor.LocalStatus, localStatus, false);

            // LocalStatus is added even when the argument is null, so every parameter set built
            // here carries it.
            return para;
        }
    }
}
