/*
 * Saves ad conversion settings, validates a plan before it is moved to another account or group,
 * checks whether a set of plans share one conversion setup, builds plan query commands and deletes
 * child editor records. Most public methods first map the account id to a database index through
 * DBKeyHelper and then run their commands against that index. The two private builders only return
 * commands and leave running them to the caller. SaveConvert, ValidPastPlan and CheckConvert log
 * exceptions and turn them into quiet results (nothing, an empty string or null), so callers must
 * check those results instead of catching errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BPlan
    {
        /// <summary>
        /// Builds one parameter row per conversion and writes all rows in a single batched insert.
        /// Any exception is logged and swallowed, so the caller cannot tell whether the save
        /// succeeded.
        /// </summary>
        public static void SaveConvert(long _accId, List<AdConvertInfo> _datas)
        {
            try
            {
                DBIndex tDBIndex = DBKeyHelper.GetDBIndex(_accId);
                List<Parameters> tList = new List<Parameters>();
                foreach (var data in _datas)
                {
                    ParameterArray tpas = new ParameterArray();
                    tpas.Add(MaterialAdConvert.Id, data.Id);
                    tpas.Add(MaterialAdConvert.Name, data.Name);
                    tpas.Add(MaterialAdConvert.Platform, data.Platform);
                    tpas.Add(MaterialAdConvert.ConvertType, data.ConvertType);
                    tpas.Add(MaterialAdConvert.DeepConvertType, data.DeepConvertType);
                    tpas.Add(MaterialAdConvert.IosAppId, data.AppId);
                    tpas.Add(MaterialAdConvert.PackageName, data.PackageName);
                    tpas.Add(MaterialAdConvert.DownloadUrl, data.DownloadUrl);
                    tpas.Add(MaterialAdConvert.FeedbackUrl, data.FeedbackUrl);
                    tpas.Add(MaterialAdConvert.CallbackUrl, data.CallbackUrl);
                    tpas.Add(MaterialAdConvert.TrackMode, data.TrackMode);
                    tpas.Add(MaterialAdConvert.ConnectState, data.ConnectState);
                    tpas.Add(MaterialAdConvert.RoiAmount, data.RoiAmount);
                    tpas.Add(MaterialAdConvert.ConvertChainId, data.ConvertChainId);
                    tpas.Add(MaterialAdConvert.ConvertChainName, data.ConvertChainName);
                    tpas.Add(MaterialAdConvert.AppIdStr, data.AppIdStr);
                    // The list of passed convert types is stored as a JSON string in a single
                    // column.
                    tpas.Add(MaterialAdConvert.PassedAndOptimalConvertTypes, MyJson.SerializeObject(data.PassedConvertTypes));
                    tList.Add(tpas);
                }
                // All rows go in one Insert on the account's database. A failure part way raises
                // into the catch below instead of skipping single rows.
                MaterialAdConvert.Insert(tList.ToArray()).ExecuteNonQuery(tDBIndex);
            }
            catch (Exception exp)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181710), exp);
            }
        }

        /// <summary>
        /// Returns the validation errors as a JSON string, or null when there are none, or "" when
        /// an exception occurred. The out flags report why objective checks ran. aIsAcc means the
        /// plan belongs to a different account than acc. aIsGroup means the target group's
        /// objective type differs from the plan's Type. aTarGroupObj is the target group's
        /// objective type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ValidPastPlan(long acc, DataReaderItem aPlan, long aTarGroupId, out bool aIsAcc, out bool aIsGroup, out int aTarGroupObj)
        {
            try
            {
                {
                    // The out values are set first so that they hold defined values on every
                    // return path.
                    aIsAcc = false;
                    aIsGroup = false;
                    aTarGroupObj = 0;
                    if (acc != (long)aPlan[Account.AccountId])
                    {
                        aIsAcc = true;
                    }
                    DBIndex tDBIndex = DBKeyHelper.GetDBIndex(acc);
                    var tResult = GroupEditor.Select(GroupEditor.ObjectiveType);
                    tResult.WhereBuilder = GroupEditor.GroupId == aTarGroupId;
                    object tObj = tResult.ExecuteScalar(tDBIndex);
                    // Both sides fall back to 0 when they cannot be converted. For example, a
                    // group objective of 3 and a plan Type of "3" leave aIsGroup false, while a
                    // Type of "5" sets it true.
                    if (MyConvert.ToInt(tObj, 0) != MyConvert.ToInt((string)aPlan[PlanEditor.Type], 0))
                    {
                        aIsGroup = true;
                    }
                    aTarGroupObj = MyConvert.ToInt(tObj, 0);
                }
                Dictionary<Column, object> tColumns;
                List<ValidResult> tVResult = null;

                List<LocalStatusModel> tLLtempStatus = MyJson.Deserialize<List<LocalStatusModel>>(aPlan[PlanEditor.LocalStatus].ToString()) ?? new List<LocalStatusModel>();

                // These columns are always checked. The start and end dates are added below only
                // when the start date does not match the looked-up value.
                tColumns = new Dictionary<Column, object>
                {
                    { PlanEditor.PlanName, aPlan[PlanEditor.PlanName] },
                    { PlanEditor.NegativeWords, aPlan[PlanEditor.NegativeWords] },
                    { PlanEditor.ExactNegativeWords, aPlan[PlanEditor.ExactNegativeWords] },
                    { PlanEditor.Budget, aPlan[PlanEditor.Budget] },
                };
                DateTime sd = (DateTime)aPlan[PlanEditor.StartDate];
                // The start date is formatted with a looked-up format string and compared with
                // another looked-up message. Only when they differ are the StartDate and EndDate
                // columns validated.
                if (!sd.ToString(StringResources.StringLookup.GetMessage(4736)).Equals(StringResources.StringLookup.GetMessage(4756)))
                {
                    tColumns[PlanEditor.StartDate] = aPlan[PlanEditor.StartDate];
                    tColumns[PlanEditor.EndDate] = aPlan[PlanEditor.EndDate];
                }
                tVResult = PlanValid.ValidColumns(tColumns, acc);
                if (aIsAcc)
                {
                    // When column validation found nothing, the result becomes the objective
                    // validation list alone. Otherwise the objective errors are appended to the
                    // column errors.
                    if (tVResult == null || tVResult.Count == 0)
                    {

                        tVResult = null;
                        // The objective is checked against the target group's type (aTarGroupObj)
                        // and the plan's OptTarget parsed from its string, with 0 as the fallback.
                        tVResult = PlanValid.ValidObjective(acc, new Objective(), (EObjectiveType)aTarGroupObj, (EOptTarget)MyConvert.ToInt((string)aPlan[PlanEditor.OptTarget], 0));
                    }

                    else
                        tVResult.AddRange(PlanValid.ValidObjective(acc, new Objective(), (EObjectiveType)aTarGroupObj, (EOptTarget)MyConvert.ToInt((string)aPlan[PlanEditor.OptTarget], 0)));
                }

                if (aIsGroup)
                {
                    if (tVResult == null || tVResult.Count == 0)
                    {
                        tVResult = null;
                        tVResult = PlanValid.ValidObjective(acc, new Objective(), (EObjectiveType)aTarGroupObj, (EOptTarget)MyConvert.ToInt((string)aPlan[PlanEditor.OptTarget], 0));
                    }

                    else
                        tVResult.AddRange(PlanValid.ValidObjective(acc, new Objective(), (EObjectiveType)aTarGroupObj, (EOptTarget)MyConvert.ToInt((string)aPlan[PlanEditor.OptTarget], 0)));
                }

                // An empty error list is reported as null, so callers can treat null as "valid".
                if (tVResult != null && tVResult.Count > 0)
                {
                    return MyJson.SerializeObject(tVResult);
                }
                return null;
            }
            catch (Exception exp)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181736), exp);
                // The out values are reset on failure. The return value "" lets callers tell an
                // exception apart from a null "no errors" result.
                aIsAcc = false;
                aIsGroup = false;
                aTarGroupObj = 0;
                return "";
            }
        }

        /// <summary>
        /// Selects the given column plus group, plan, status, delivery mode, tag, target and an
        /// aliased EnableAnxt for plans. The inner join keeps only plans that have an editor row.
        /// The left join keeps plans even when they have no Plan row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Command BuildPlanSelectCommand(Column column, List<long> planIds) {
            Command cmd = PlanList.Select(column, PlanList.GroupId, PlanList.PlanId, PlanEditor.LocalStatus,
                                GroupEditor.DeliveryMode, PlanEditor.EditorTag, PlanEditor.OptTarget,
                                PlanEditor.EnableAnxt.As(StringResources.StringLookup.GetMessage(181290)));
            
            cmd.InnerJoin(PlanList, PlanEditor,
                new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));

            cmd.LeftJoin(PlanList, Plan,
                new ColumnPair(PlanList.PlanId, Plan.PlanId));
            // A null or empty planIds list adds no filter, so the command covers every plan row.
            if (planIds != null&&planIds.Count > 0)
            {
                cmd.WhereBuilder = PlanList.PlanId == planIds.ToArray();
            }

            return cmd;
        }

        /// <summary>
        /// Appends five bookkeeping columns to the caller's list, so passing the same list twice
        /// adds them twice. A null list is replaced with a new one. The join keeps only editor rows
        /// that have a matching plan list row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Command BuildPlanEditorCommand(List<long> planIds,List<SqlColumn> columns) {
            if (columns == null)
            {
                columns = new List<SqlColumn>();
            }
            columns.Add(PlanEditor.LocalStatus);
            columns.Add(PlanEditor.PlanId);
            columns.Add(PlanList.GroupId);
            columns.Add(PlanEditor.EditorTag);
            columns.Add(PlanEditor.RepeatTag);
            Command updateCmd =
                PlanEditor.Select(columns.ToArray());
            updateCmd.InnerJoin(PlanEditor, PlanList,
            new ColumnPair(PlanEditor.PlanId, PlanList.PlanId));
            if (planIds != null && planIds.Count > 0)
            {
                updateCmd.WhereBuilder = PlanEditor.PlanId == planIds.ToArray();

            }

            return updateCmd;
        }

        /// <summary>
        /// Deletes the child editor records for the given ids across five stores. The returned
        /// count sums the results of the last four deletions. The result of the BSEMIdeaList delete
        /// is not added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ChildrenEditorDelete(DBIndex aIndex, List<long> aIds)
        {
            int aResult = 0;
            BSEMIdeaList.Delete(aIndex, aIds);
            aResult += BSEMIdeaEditor.Delete(aIndex, aIds);
            aResult += DataAccess.SemIdeaQueries.DeleteIdeasByIds(aIndex, aIds);
            aResult += BSEMTagAbstractEditor.Delete(aIndex, aIds);
            aResult += SemSeniorEditorQueries.SemSeniorEditorCommands.DeleteByIds(aIndex, aIds);
            return aResult;
        }

        /// <summary>
        /// Returns a conversion setup only when every selected plan has a non-null ConvertInfoType
        /// and all of them share one Key. For keys "a","a" it returns the last one deserialized.
        /// For keys "a","b", a null info, no rows at all (zero distinct keys) or an exception, it
        /// returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PlanConvertInfoType CheckConvert(long _accId, List<long> _planIds)
        {
            try
            {
                DBIndex tDBIndex = DBKeyHelper.GetDBIndex(_accId);
                Command tCmd =  PlanEditor.Select(PlanEditor.ConvertInfoType);
                tCmd.WhereBuilder = PlanEditor.PlanId == _planIds.ToArray();
                DataReader tDatas = tCmd.ExecuteDataReader(tDBIndex);
                List<string> tKeys = new List<string>();
                PlanConvertInfoType result = new PlanConvertInfoType();
                foreach (var data in tDatas.Read())
                {
                    string tInfo = (string)data[PlanEditor.ConvertInfoType];
                    if (tInfo == null)
                    {
                        // One plan without conversion info makes the whole set fail at once.
                        return null;
                    }
                    PlanConvertInfoType tCType = MyJson.Deserialize<PlanConvertInfoType>(tInfo);
                    result = tCType;
                    tKeys.Add(tCType.Key);
                }
                // Comparing distinct keys means the rows must agree only on Key. The other fields
                // of the returned object come from the last row read.
                if (tKeys.Distinct().Count() == 1)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exp)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(181766), exp);
                return null;
            }
        }

        /// <summary>
        /// Extends BPlanEditor's join command with group list, group editor, bid type and objective
        /// tables, then filters by group. Because every join is inner, plans that lack a row in any
        /// of those tables are left out. The caller receives the reader and must read it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroupIdImport(long AccId, long groupId, List<SqlColumn> aColumn)
        {
            DBIndex tDBIndex = DBKeyHelper.GetDBIndex(AccId);
            Command tCmd = BPlanEditor.GetJoinCommand(aColumn);
            tCmd.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
            tCmd.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            tCmd.InnerJoin(PlanEditorBidType, new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId));
            tCmd.InnerJoin(PlanEditorObjective, new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId));
            tCmd.WhereBuilder = GroupList.GroupId == groupId;
            return tCmd.ExecuteDataReader(tDBIndex);
        }

        /// <summary>
        /// Reads and writes the static columnArray field, so setting it changes the value for every
        /// caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get => columnArray; set => columnArray = value; }
    }
}
