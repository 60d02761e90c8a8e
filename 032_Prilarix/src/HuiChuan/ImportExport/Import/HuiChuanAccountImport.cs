/*
 * Copies ad groups, their plans, keywords and plan-level creatives from a source account
 * (PlanSelect.AccID) into the account given to the constructor. For each item it either inserts it
 * or updates an existing one, finding the match through a tag computed from the item's name.
 * Import runs ImportAccount, which walks the selected source groups and hands each group it finds
 * to ChangePlan; ChangePlan handles that group's plans and, for each copied plan, runs
 * ChangeKeyword in parallel with many creative and style copiers. ImportOpt decides whether
 * missing items are inserted, matched items updated, or both, and NoWord1Opt decides how negative
 * words are carried over. Import reads three concurrent dictionaries, filled along the way with
 * touched target ids, to refresh repeat tags once copying is done, and the static URL helpers add
 * or strip xltrackstr query parameters according to ParameterOpt.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// State is kept per instance: the dictionaries are filled while Import runs and are never
    /// cleared, so they reflect everything this instance has processed.
    /// </summary>
    public class HuiChuanAccountImport
    {
        #region 构造函数
        object Puid = null;
        private Progress _Progress;
        /// <summary>
        /// Supplies the source account id and selected groups (PlanSelect) and the Setting values
        /// ImportOpt, NoWord1Opt and ParameterOpt that steer every branch below.
        /// </summary>
        ImportSelectResult _SelectResult;
        /// <summary>
        /// Target database, derived from the constructor's account id. Every lookup for an existing
        /// match and every command execution uses it, while source reads use an index built from
        /// PlanSelect.AccID.
        /// </summary>
        DBIndex DBIndex;
        /// <summary>
        /// Target account id, used when new ids are drawn from AddMaterialID.GetAddIDBatch and when
        /// the keyword tracking parameter is formatted.
        /// </summary>
        long _Account = 0;
        string mAccName = "";
        string mProfessional = "";

        /// <summary>
        /// Keyed by new plan id in ChangeIdeaList; the key doubles as the value, so the dictionary
        /// acts as a thread-safe set.
        /// </summary>
        ConcurrentDictionary<long, long> _UpdateGroup = new ConcurrentDictionary<long, long>();
        List<long> _InsertGroup = new List<long>();

        /// <summary>
        /// Filled by ChangeKeyword with the target plan id of every plan whose keywords were
        /// walked; Import passes its keys to BKeywordEditor.UpdateTagRepeat. It is concurrent
        /// because ChangeKeyword runs inside Parallel.Invoke.
        /// </summary>
        ConcurrentDictionary<long, long> _UpdatePlan = new ConcurrentDictionary<long, long>();
        List<long> _InsertPlan = new List<long>();

        /// <summary>
        /// Every target group id passed on to ChangePlan is recorded here, including 0 when an
        /// Update-only run meets a group with no match. A non-empty set makes Import call
        /// BGroupEditor.UpdateTagRepeat for the target database.
        /// </summary>
        ConcurrentDictionary<long, long> _UpdateGroupNegWordRepeat = new ConcurrentDictionary<long, long>();
        List<long> _InsertGroupList = new List<long>();

        /// <summary>
        /// Filled in ChangePlan with the target group id, not a plan id, for each source plan read;
        /// Import hands the keys to BPlanEditor.UpdateTagRepeat.
        /// </summary>
        ConcurrentDictionary<long, long> _UpdatePlanNegWordRepeat = new ConcurrentDictionary<long, long>();
        List<long> _InsertPlanList = new List<long>();

        /// <summary>
        /// aAcc is the target account; the source account comes from aResult.PlanSelect.AccID, so
        /// the two databases can differ or be the same.
        /// </summary>
        public HuiChuanAccountImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            Puid = MyGuid.NewGuid();

            _Progress = aProgress;
            _SelectResult = aResult;

            DBIndex = DBKeyHelper.GetDBIndex(aAcc);
            _Account = aAcc;
            mAccName = aAccName;
        }
        #endregion
        /// <summary>
        /// Only these four columns are compared and written when an existing group is updated in
        /// ChangeGroup. A group update therefore changes at most its negative words, their counts,
        /// LocalStatus and EditorTag.
        /// </summary>
        public static List<SqlColumn> NeedChangeGroupColumns = new List<SqlColumn>
        {
            GroupEditor.NegativeWords,
            GroupEditor.NegativeWordsCount,
            GroupEditor.NegativeQuerys,
            GroupEditor.NegativeQuerysCount
        };
        /// <summary>
        /// Column set for plan updates in the second ChangePlan overload; as with groups, only the
        /// negative-word columns and their counts are carried into a matched plan.
        /// </summary>
        public static List<SqlColumn> NeedChangePlanColumns = new List<SqlColumn>
        {
             PlanEditor.NegativeWords,
             PlanEditor.NegativeWordsCount,
             PlanEditor.ExactNegativeWords,
             PlanEditor.ExactNegativeWordsCount
        };
        /// <summary>
        /// Used both as the logging code and as the key passed to BTag.Report for progress.
        /// </summary>
        static readonly string HanderroCode = "validpath_001";
        /// <summary>
        /// Returns ImportAccount's result, then refreshes repeat tags for whatever was touched.
        /// ImportAccount catches its own exceptions, so these follow-up steps also run after a
        /// failed import that returned Result = false; only an exception from the follow-up steps
        /// reaches the catch here.
        /// </summary>
        public ImportResult Import()
        {
            ImportResult result = new ImportResult { Result = true };
            try
            {
                result = ImportAccount();

                // The group refresh takes only DBIndex, so a single touched group triggers it for
                // the target database as a whole.
                if (_UpdateGroupNegWordRepeat.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(DBIndex);
                }
                // The keys here are target group ids as recorded in ChangePlan, not plan ids.
                if (_UpdatePlanNegWordRepeat.Count > 0)
                {
                    BPlanEditor.UpdateTagRepeat(DBIndex, _UpdatePlanNegWordRepeat.Keys.ToList());
                }
                // _UpdatePlan holds the target plan ids whose keywords were walked, so this
                // refreshes keyword repeat tags for those plans.
                if (_UpdatePlan.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(DBIndex, _UpdatePlan.Keys.ToList());
                }
                // Runs last, after every id for this account has been drawn from
                // AddMaterialID.GetAddIDBatch during the copy.
                AddMaterialID.SetUUID(_Account);
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Walks the selected groups in the order of DicSelectPlans.Keys. For each source group it
        /// looks for a target group with the same name tag and inserts or updates it depending on
        /// ImportOpt. It then executes the collected commands and hands the group to ChangePlan. A
        /// failure on one group is logged and the loop continues with the next.
        /// </summary>
        ImportResult ImportAccount()
        {
            ImportResult result = new ImportResult { Result = true };
            try
            {
                // Source database index; the DBIndex field is the target. Swapping them would read
                // from, or match against, the wrong account.
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(_SelectResult.PlanSelect.AccID);
                // The keys are used as source group ids, passed to SelectSingeGroup and later to
                // ChangePlan as sourceGroupId. Each value supplies the group name used for
                // matching and insertion.
                var planIds = _SelectResult.PlanSelect.DicSelectPlans.Keys.ToList();
                int i = 0;
                List<Command> updateCommand = new List<Command>();


                foreach (long planid in planIds)
                {
                    ++i;
                    try
                    {
                        // BTag.Report receives the counter by ref and 10000 as its last argument.
                        // When it returns false the loop stops, yet the execution and final report
                        // after the loop still run.
                        if (!BTag.Report(_Progress, HanderroCode, ref i, 10000))
                        {
                            break;
                        }

                        // A key with no source group row is skipped without any command or plan
                        // processing.
                        DataReaderItem? dicGroup = BGroup.SelectSingeGroup(_SelectResult.PlanSelect.AccID, planid, BGroup.mAllSource);
                        if (dicGroup == null)
                        {
                            continue;
                        }
                        string groupName;
                        _SelectResult.PlanSelect.DicSelectPlans.TryGetValue(planid, out groupName);
                        // Matching is by name: the tag computed from the group name is looked up
                        // in the target. A renamed group therefore counts as new, and two
                        // selections with the same name map to the same target group.
                        long tagid = BTag.ComputeRepeatTag(groupName);
                        bool IsAdd = false;

                        DataReaderItem? dicDistGroup = BGroup.FindRepeatItem(DBIndex, tagid, BGroup.mAllSource);
                        long distGroupId = 0;

                        // IsAdd is set even when ImportOpt is Update. In that case nothing is
                        // inserted, distGroupId stays 0, and ChangePlan is still called with group
                        // id 0 and IsAdd true, so its plans also skip matching.
                        if (dicDistGroup == null)
                        {
                            IsAdd = true;
                            // Insert and Auto create the missing group; under Update it is left
                            // out of the target.
                            if (_SelectResult.Setting.ImportOpt == ImportOperat.Insert || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                            {
                                NegativeWordModel wordmodel = new NegativeWordModel();
                                // For a new group, Ignore drops the source's negative words (null
                                // text, zero counts). Replace and Sum both land in the else branch
                                // and copy the source's words unchanged, since there is nothing in
                                // the target to merge with.
                                if (_SelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    wordmodel.NegativeWords = null;
                                    wordmodel.ExactNegativeWords = null;
                                    wordmodel.NegativeWordsCount = 0;
                                    wordmodel.ExactNegativeWordsCount = 0;
                                }
                                else
                                {
                                    wordmodel.NegativeWords = (string)dicGroup.Value[GroupEditor.NegativeWords];
                                    wordmodel.ExactNegativeWords = (string)dicGroup.Value[GroupEditor.NegativeQuerys];
                                    wordmodel.NegativeWordsCount = (int)dicGroup.Value[GroupEditor.NegativeWordsCount];
                                    wordmodel.ExactNegativeWordsCount = (int)dicGroup.Value[GroupEditor.NegativeQuerysCount];
                                }
                                // A fresh target id is drawn for every inserted group, and that
                                // same id is used for the group row, its list row and its tag row
                                // below.
                                distGroupId = AddMaterialID.GetAddIDBatch(_Account, ELocalMateriayType.Group);

                                // The group name is validated on its own, and CheckLocalErrors
                                // merges the result into the source's stored LocalStatus,
                                // replacing any earlier GroupName entry. The resulting JSON, or ""
                                // when no errors remain, is stored on both the group row and its
                                // Add tag row.
                                ValidResult validResult = GroupValid.ValidColumn(GroupEditor.GroupName, groupName);
                                var localStatus = MyJson.Deserialize<List<ValidResult>>((string)dicGroup.Value[GroupEditor.LocalStatus]);
                                string localStatuStr = CheckLocalErrors(validResult, localStatus, GroupEditor.GroupName.Name);


                                // Three commands describe one new group: the editor row with
                                // copied settings and the chosen negative words, the group list
                                // row in DBIndex.ID, and a Tag row marking it as Add.
                                updateCommand.Add(GroupEditor.Insert(BGroupEditor.GetAccountImportParameter(dicGroup.Value, distGroupId, groupName, wordmodel, localStatuStr)));

                                updateCommand.Add(BGroupList.InsertCommand(DBIndex.ID, distGroupId, groupName));
                                updateCommand.Add(Tag.Insert(BTag.GetParameter(distGroupId, 0, 0, ETagType.Add, ELocalMateriayType.Group, localStatuStr)));
                            }
                        }
                        else
                        {
                            // A matched group keeps its target id, and its plans are then matched
                            // inside it.
                            distGroupId = (long)dicDistGroup.Value[GroupEditor.GroupId];
                            // Update and Auto modify a matched group. Under Insert the group is
                            // left as it is, though its plans are still passed to ChangePlan.
                            if (_SelectResult.Setting.ImportOpt == ImportOperat.Update || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                            {
                                NegativeWordModel wordmodel = new NegativeWordModel();

                                // Ignore keeps the target's current negative words and Replace
                                // takes the source's. Sum merges both lists through
                                // CsvImportHelper.SumNegativeWords, which also returns the merged
                                // counts through its out parameters.
                                switch (_SelectResult.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Ignore:
                                        {
                                            wordmodel.NegativeWords = (string)dicDistGroup.Value[GroupEditor.NegativeWords];
                                            wordmodel.ExactNegativeWords = (string)dicDistGroup.Value[GroupEditor.NegativeQuerys];
                                            wordmodel.NegativeWordsCount = (int)dicDistGroup.Value[GroupEditor.NegativeWordsCount];
                                            wordmodel.ExactNegativeWordsCount = (int)dicDistGroup.Value[GroupEditor.NegativeQuerysCount];
                                            break;
                                        }
                                    case NoWordOperat.Replace:
                                        {
                                            wordmodel.NegativeWords = (string)dicGroup.Value[GroupEditor.NegativeWords];
                                            wordmodel.ExactNegativeWords = (string)dicGroup.Value[GroupEditor.NegativeQuerys];
                                            wordmodel.NegativeWordsCount = (int)dicGroup.Value[GroupEditor.NegativeWordsCount];
                                            wordmodel.ExactNegativeWordsCount = (int)dicGroup.Value[GroupEditor.NegativeQuerysCount];
                                            break;
                                        }
                                    case NoWordOperat.Sum:
                                        {
                                            wordmodel.NegativeWords = CsvImportHelper.SumNegativeWords((string)dicDistGroup.Value[GroupEditor.NegativeWords], (string)dicGroup.Value[GroupEditor.NegativeWords], out int wordnum);
                                            wordmodel.NegativeWordsCount = wordnum;
                                            wordmodel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)dicDistGroup.Value[GroupEditor.NegativeQuerys], (string)dicGroup.Value[GroupEditor.NegativeQuerys], out int exwordnum);
                                            wordmodel.ExactNegativeWordsCount = exwordnum;
                                            break;
                                        }
                                }
                                //校验
                                var localStatus = MyJson.Deserialize<List<ValidResult>>((string)dicGroup.Value[GroupEditor.LocalStatus]);
                                // The source's parsed LocalStatus is passed as the validation
                                // list. ChangeGroup appends commands only when something differs,
                                // and appends none when delivery mode or objective type differ.
                                ChangeGroup(dicGroup.Value, dicDistGroup.Value, localStatus, wordmodel, ref updateCommand);
                            }
                        }
                        // The group's commands are executed here, before its plans are processed,
                        // rather than waiting for the call after the loop.
                        BTag.ExequteCommand(updateCommand, DBIndex, 0);
                        // The id is recorded before ChangePlan runs, so Import still triggers the
                        // group refresh even if plan processing fails. ChangePlan then reads the
                        // source group's plans from dbIndex and places them under distGroupId,
                        // with IsAdd telling it to skip matching for a freshly inserted group.
                        _UpdateGroupNegWordRepeat[distGroupId] = distGroupId;
                        //计划
                        ChangePlan(dbIndex, planid, distGroupId, IsAdd);

                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged here, without the error code, and the loop
                        // moves on to the next group.
                        AppLogger.Logger.Error(ex.Message);
                    }
                }
                // Executes whatever is left in the list after the loop; this is also reached after
                // an early break from the progress check.
                BTag.ExequteCommand(updateCommand, DBIndex, 0);
                BTag.Report(_Progress, HanderroCode, ref i, 0);
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Builds one update for an existing target group from the source row and the chosen
        /// negative words. It appends that update to Commands and, when the row's EditorTag is 0, a
        /// Tag row as well. Nothing is appended when delivery mode or objective type differ, or
        /// when no compared value changed.
        /// </summary>
        void ChangeGroup(DataReaderItem source, DataReaderItem dest, List<ValidResult> validResult, NegativeWordModel wordmodel, ref List<Command> Commands)
        {
            ParameterArray parameters = new ParameterArray();

            // The comparison below is on integer values, with 0 given to MyConvert.ToInt as the
            // default for each of the four reads.
            int sourceDeliveryMode = MyConvert.ToInt((string)source[GroupEditor.DeliveryMode], 0);
            int sourceObjectiveType = MyConvert.ToInt((string)source[GroupEditor.ObjectiveType], 0);
            int destDeliveryMode = MyConvert.ToInt((string)dest[GroupEditor.DeliveryMode], 0);
            int destObjectiveType = MyConvert.ToInt((string)dest[GroupEditor.ObjectiveType], 0);

            if (sourceDeliveryMode != destDeliveryMode || sourceObjectiveType != destObjectiveType)
            {
                //投放模式和优化目标不一致无法导入
                return;
            }
            // validResult is the source's parsed status list. ConvertLocalErrors combines it with
            // the target's stored status, and LocalStatus joins the update only when CheckErrors
            // returns false for the stored and combined values.
            string distLocalStatus = (string)dest[GroupEditor.LocalStatus];
            string localStatus = CsvImportHelper.ConvertLocalErrors(distLocalStatus, validResult);
            if (!CsvImportHelper.CheckErrors(distLocalStatus, localStatus))
            {
                parameters.Add(GroupEditor.LocalStatus, localStatus);
            }

            // Each listed column that passes the name filter is compared between the chosen value
            // and the target's current value.
            foreach (SqlColumn column in NeedChangeGroupColumns)
            {
                if (column.Name.ToLower().Contains("id")
                    || column.Name.ToLower().Equals(GroupEditor.GroupName.Name.ToLower()) 
                    || column.Name.ToLower().Equals(GroupEditor.GroupId.Name.ToLower())
                    || column.Name.ToLower().Equals(GroupEditor.EditorTag.Name.ToLower()))
                {
                    continue;
                }
                // The source value is the default. A non-null wordmodel replaces it for the four
                // negative-word columns, and ImportAccount always passes one, so the NoWord1Opt
                // choice is what gets compared.
                object dest_obj = source[column];
                if (wordmodel != null)
                {
                    if (column.Name.Equals(GroupEditor.NegativeWords.Name))
                    {
                        dest_obj = wordmodel.NegativeWords;
                    }
                    if (column.Name.Equals(GroupEditor.NegativeWordsCount.Name))
                    {
                        dest_obj = wordmodel.NegativeWordsCount;
                    }
                    if (column.Name.Equals(GroupEditor.NegativeQuerys.Name))
                    {
                        dest_obj = wordmodel.ExactNegativeWords;
                    }
                    if (column.Name.Equals(GroupEditor.NegativeQuerysCount.Name))
                    {
                        dest_obj = wordmodel.ExactNegativeWordsCount;
                    }
                }
                // CheckParameter compares the new value with the target's; a null result leaves
                // the column out of the update.
                var changeValue = CsvImportHelper.CheckParameter(column, dest_obj, dest[column]);
                if (changeValue != null)
                {
                    BTag.AddPara(column.Column, changeValue, ref parameters);
                }
            }
            // With no change there is no update command and no Tag row, so an identical group
            // leaves the target untouched.
            if (parameters.Count == 0)
            {
                return;
            }
            // When EditorTag is 0 it is set to ETagType.Update and a Tag row of type Update is
            // added. Any other tag value is left as it is and gets no Tag row.
            int tag = (int)dest[GroupEditor.EditorTag];
            if (tag == 0)
            {
                parameters.Add(GroupEditor.EditorTag, (int)ETagType.Update);
            }
            Commands.Add(BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)dest[GroupEditor.GroupId], parameters.ToArray()));
            if (tag == 0)
            {
                Commands.Add(Tag.Insert(BTag.GetParameter((long)dest[GroupEditor.GroupId], 0, 0, ETagType.Update, ELocalMateriayType.Group, localStatus)));
            }
        }

        #region ****************************************修改计划
        /// <summary>
        /// Processes the plans of one source group. Each plan is matched by name inside the target
        /// group unless the group was just inserted, then inserted or updated according to
        /// ImportOpt and NoWord1Opt, and then its child materials are copied in parallel. An
        /// exception ends the walk for this group and is logged, so ImportAccount moves on.
        /// </summary>
        void ChangePlan(DBIndex sourceIndex, long sourceGroupId, long newGroupId, bool IsInserGroup)
        {
            try
            {
                // A cancelled progress stops before any plan is read; a null progress means no
                // cancellation check.
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                // Reads from the source database by source group id using BPlan.mCopyColumn, so
                // every plan column used below must be in that column set.
                DataReader sourcePlans = BPlan.SelectByGroupIdImport(sourceIndex.ID, sourceGroupId, BPlan.mCopyColumn);

                
                List<Command> updateCommand = new List<Command>();

                int i = 0;

                foreach (DataReaderItem plan in sourcePlans.Read())
                {
                    ++i;
                    if (!BTag.Report(_Progress, HanderroCode, ref i, 10000))
                    {
                        break;
                    }

                    // The match tag comes from the plan name and is looked up only under
                    // newGroupId, so same-named plans in other target groups do not match.
                    var planTagid = BTag.ComputeRepeatTag((string)plan[PlanEditor.PlanName]);
                    bool IsAdd = false;

                    DataReaderItem? dicDistPlan = null;

                    // A newly inserted group cannot hold matching plans yet, so the lookup is
                    // skipped and every plan takes the insert path.
                    if (!IsInserGroup)
                    {
                        dicDistPlan = BPlan.FindRepeatPlanRow(DBIndex, newGroupId, planTagid, BPlan.mCopyColumn);
                    }
                    long distlanId = 0;

                    // IsAdd is passed to ChangeKeyword below so that the keywords of a newly
                    // inserted plan also skip matching. When ImportOpt is Update, this branch
                    // inserts nothing and distlanId stays 0.
                    if (dicDistPlan == null)
                    {
                        IsAdd = true;
                        double budget = (double)plan[PlanEditor.Budget];
                        if (_SelectResult.Setting.ImportOpt == ImportOperat.Insert || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            NegativeWordModel wordmodel = new NegativeWordModel();
                            // Ignore on a new plan stores empty strings with zero counts, whereas
                            // a new group under Ignore gets null text.
                            if (_SelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                wordmodel.NegativeWords = "";
                                wordmodel.ExactNegativeWords = "";
                                wordmodel.NegativeWordsCount = 0;
                                wordmodel.ExactNegativeWordsCount = 0;
                            }
                            else
                            {
                                wordmodel.NegativeWords = (string)plan[PlanEditor.NegativeWords];
                                wordmodel.ExactNegativeWords = (string)plan[PlanEditor.ExactNegativeWords];
                                wordmodel.NegativeWordsCount = (int)plan[PlanEditor.NegativeWordsCount];
                                wordmodel.ExactNegativeWordsCount = (int)plan[PlanEditor.ExactNegativeWordsCount];
                            }

                            // One id per inserted plan, reused for the plan row, the plan list row
                            // and the tag row, and as the target of every child copy.
                            distlanId = AddMaterialID.GetAddIDBatch(_Account, ELocalMateriayType.Plan);

                            //校验
                            string planLocalStatus = BPlan.ValidPastPlan(_Account, plan, newGroupId, out bool budgetIsChange, out bool isChangeIOS, out int changeAppType);
                            // planLocalStatus is passed by ref, so the Tag row added below carries
                            // the value as InsertCommand left it.
                            updateCommand.AddRange(BPlanEditor.InsertCommand(plan, distlanId, ref planLocalStatus, budgetIsChange, isChangeIOS, changeAppType, wordmodel));
                            updateCommand.Add(BPlanList.InsertCommand(distlanId, newGroupId, (string)plan[PlanEditor.PlanName]));
                            updateCommand.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(plan, distlanId, newGroupId, ETagType.Add, planLocalStatus)));
                        }
                    }
                    else
                    {
                        double budget = (double)plan[PlanEditor.Budget];
                        // A matched plan keeps its target id, so the child copies below go into
                        // the existing plan.
                        distlanId = (long)dicDistPlan.Value[PlanEditor.PlanId];
                        if (_SelectResult.Setting.ImportOpt == ImportOperat.Update || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            NegativeWordModel wordmodel = null;
                            wordmodel = new NegativeWordModel();
                            // The same three NoWord1Opt cases as for groups apply here: keep the
                            // target's words, take the source's, or merge both with counts from
                            // SumNegativeWords.
                            switch (_SelectResult.Setting.NoWord1Opt)
                            {
                                //忽略
                                case NoWordOperat.Ignore:
                                    {
                                        wordmodel.NegativeWords = (string)dicDistPlan.Value[PlanEditor.NegativeWords];
                                        wordmodel.ExactNegativeWords = (string)dicDistPlan.Value[PlanEditor.ExactNegativeWords];
                                        wordmodel.NegativeWordsCount = (int)dicDistPlan.Value[PlanEditor.NegativeWordsCount];
                                        wordmodel.ExactNegativeWordsCount = (int)dicDistPlan.Value[PlanEditor.ExactNegativeWordsCount];
                                        break;
                                    }
                                //覆盖
                                case NoWordOperat.Replace:
                                    {
                                        wordmodel.NegativeWords = (string)plan[PlanEditor.NegativeWords];
                                        wordmodel.ExactNegativeWords = (string)plan[PlanEditor.ExactNegativeWords];
                                        wordmodel.NegativeWordsCount = (int)plan[PlanEditor.NegativeWordsCount];
                                        wordmodel.ExactNegativeWordsCount = (int)plan[PlanEditor.ExactNegativeWordsCount];
                                        break;
                                    }
                                //累加
                                case NoWordOperat.Sum:
                                    {
                                        wordmodel.NegativeWords = CsvImportHelper.SumNegativeWords((string)dicDistPlan.Value[PlanEditor.NegativeWords], (string)plan[PlanEditor.NegativeWords], out int wordnum);
                                        wordmodel.NegativeWordsCount = wordnum;
                                        wordmodel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)dicDistPlan.Value[PlanEditor.ExactNegativeWords], (string)plan[PlanEditor.ExactNegativeWords], out int exwordnum);
                                        wordmodel.ExactNegativeWordsCount = exwordnum;
                                        break;
                                    }
                            }

                            // Appends to the same updateCommand list the insert path uses; that
                            // list is executed after the child copies.
                            ChangePlan(plan, dicDistPlan.Value, null, wordmodel, newGroupId, ref updateCommand);


                        }
                    }
                    // Recorded for every source plan read, including plans that produced no
                    // command, with the target group id as the key.
                    _UpdatePlanNegWordRepeat[newGroupId] = newGroupId;

                    // Read once per plan, before the lambdas below capture it.
                    ParameterOperat ParameterOpt = _SelectResult.Setting.ParameterOpt;
                    // All child copies run at once and each writes its own commands, so they must
                    // not depend on one another. They are skipped when distlanId is 0, as when an
                    // Update-only run skips a missing plan.
                    if (distlanId == 0)
                    {
                        continue;
                    }
                    // Parallel.Invoke returns only after every action has finished. An action that
                    // throws does not stop the others, but Parallel.Invoke then throws an
                    // AggregateException; the outer catch logs it, and that ends the walk over
                    // this group's remaining plans. ChangeKeyword catches its own errors and
                    // records into a ConcurrentDictionary.
                    Parallel.Invoke(
                        //插入关键词
                        () => ChangeKeyword(sourceIndex, (long)plan[PlanEditor.PlanId], distlanId, newGroupId, IsAdd),
                        //想法
                        () => BSEMIdea.ImportIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //Hunter号码
                        () => BSEMHunter.PasteIdeasByParent(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //优质摘要商品
                        () => BSEMTagAbstract.PasteIdeasByParent(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //粗呢查询跳转链接
                        () => BSEMSubChain.PasteIdeaChain(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式
                        () => BSEMSeniorGoldenzone.PasteIdeasToTarget(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式
                        () => BSEMSeniorImgLink.CopyForDesignThrough(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),

                        //创意
                        // The plan's creatives are copied by BIdea.ReplaceTag (same five arguments), as BPlan.CopyActions/.CopyJobs's copy does.
                        () => BIdea.ReplaceTag(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-小图
                        () => BSmallPic.ImportIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-形象创意卡片
                        () => BThreePic.CopyIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-竖版大图卡片
                        () => IdeaVerPicManager.ReplicatePlanIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-横版大图
                        () => BIdeaHor.CopyIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-竖版大图
                        () => BIdeaVer.ClonePlanIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),
                        //创意-竖版视频
                        () => BIdeaTopViewVerVideo.CopyIdeasToTarget(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId),

                        //高级样式-推广主体标签
                        () => BSEMSenitorLabeltext.PasteIdeasByParent(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-资质公示
                        () => BSEMSeniorPopularBooth.PasteIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-图片桥段
                        () => BSEMSeniorPTMixed.PasteIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-标题桥段
                        () => BSEMSeniorWindow.PasteIdeasFromParent(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-行动指引句
                        () => BSEMSeniorIndustrySenior.PasteIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-换肤
                        () => BSEMSeniorProductDetails.PasteIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-单品全景
                        () => BSEMSeniorPanorama.PasteIdeasWithUrls(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-单品全息
                        () => BSEMSeniorGoodsHologram.PasteIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-百科图集
                        () => BSEMSeniorAtlas.CopyPlanAtlases(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-闪投图集
                        () => BSEMSeniorTitleAtlas.CopyIdeasWithParam(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //高级样式-超级导航
                        () => BSEMSeniorNavigationSupreme.CopyEditorsToTarget(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),

                        //安装包卡片-安卓卡片样式
                        () => BSEMSeniorAndroidDetail.PasteIdeaDetailsByParent(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-安卓样式
                        () => BSEMSeniorAndroid.CopyIdeasToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-文章样式
                        () => BSEMSeniorArticleDetails.CopyArticleDetailsToPlan(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-商品卡片
                        () => BSEMSeniorCard.CopyCardsToAccount(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-商品卡片子链
                        () => BSEMSeniorCardSubChain.CopySubChainCards(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-热点词子链
                        () => BSEMSeniorHotspot.PasteHotspots(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-IOS卡片样式
                        () => BSEMSeniorIosApp.PasteIdeasToGroup(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-IOS卡片样式-详情
                        () => BSEMSeniorIosDetail.PasteSEMSeniorIosDetailByPlanId(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-资讯橱窗
                        () => BSEMSeniorNebulaBanner.CopyIdeasToAccount(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //安装包卡片-服务书
                        () => BSEMSeniorServerBook.PastePlanIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt),
                        //超级闪投
                        () => BSEMSeniorSupreme.PasteIdeas(sourceIndex.ID, (long)plan[PlanEditor.PlanId], _Account, distlanId, newGroupId, ParameterOpt));

                    // This plan's commands are executed after its children are copied, with 10000
                    // as the last argument; the call after the loop uses 0.
                    BTag.ExequteCommand(updateCommand, DBIndex, 10000);
                }
                BTag.ExequteCommand(updateCommand, DBIndex, 0);
                BTag.Report(_Progress, HanderroCode, ref i, 0);

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }

        /// <summary>
        /// Builds the update for an existing target plan the way ChangeGroup does for groups, but
        /// without the delivery-mode check. A Tag row of type Update is added only when the plan's
        /// EditorTag is 0, and the EditorTag column itself is not changed here.
        /// </summary>
        void ChangePlan(DataReaderItem source, DataReaderItem dest, List<ValidResult> validResult, NegativeWordModel wordmodel, long GroupId, ref List<Command> Commands)
        {
            try
            {
                ParameterArray parameters = new ParameterArray();
                // ConvertLocalErrors combines validResult, which the one caller passes as null,
                // with the target's stored status. LocalStatus joins the update only when
                // CheckErrors returns false.
                string distLocalStatus = (string)dest[PlanEditor.LocalStatus];
                string localStatus = CsvImportHelper.ConvertLocalErrors(distLocalStatus, validResult);
                if (!CsvImportHelper.CheckErrors(distLocalStatus, localStatus))
                {
                    parameters.Add(PlanEditor.LocalStatus, localStatus);
                }

                foreach (SqlColumn column in NeedChangePlanColumns)
                {
                    if (column.Name.ToLower().Equals(PlanEditor.PlanId.Name.ToLower())
                        || column.Name.ToLower().Equals(PlanEditor.EditorTag.Name.ToLower()))
                    {
                        continue;
                    }
                    // As in ChangeGroup, the chosen negative words override the source values for
                    // the four listed columns before they are compared with the target.
                    object dest_obj = source[column];
                    if (wordmodel != null)
                    {
                        if (column.Name.Equals(PlanEditor.NegativeWords.Name))
                        {
                            dest_obj = wordmodel.NegativeWords;
                        }
                        if (column.Name.Equals(PlanEditor.NegativeWordsCount.Name))
                        {
                            dest_obj = wordmodel.NegativeWordsCount;
                        }
                        if (column.Name.Equals(PlanEditor.ExactNegativeWords.Name))
                        {
                            dest_obj = wordmodel.ExactNegativeWords;
                        }
                        if (column.Name.Equals(PlanEditor.ExactNegativeWordsCount.Name))
                        {
                            dest_obj = wordmodel.ExactNegativeWordsCount;
                        }
                    }
                    var changeValue = CsvImportHelper.CheckParameter(column, dest_obj, dest[column]);
                    if (changeValue != null)
                    {
                        BTag.AddPara(column.Column, changeValue, ref parameters);
                    }
                }
                // Nothing changed, so there is no update and no Tag row.
                if (parameters.Count == 0)
                {
                    return;
                }
                Commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)dest[PlanEditor.PlanId], parameters.ToArray()));
                // GroupId goes into the Tag row so the entry is tied to the plan's target group.
                if ((int)dest[PlanEditor.EditorTag] == 0)
                {
                    Commands.Add(Tag.Insert(BTag.GetParameter((long)dest[PlanEditor.PlanId], 0, GroupId, ETagType.Update, ELocalMateriayType.Plan, localStatus, "")));
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }

        /// <summary>
        /// Copies the keywords of one source plan into the target plan. Each keyword is matched by
        /// its text within newPlanId unless the plan was just inserted, then inserted or updated
        /// according to ImportOpt. Commands are executed as the loop goes and once more at the end.
        /// It runs inside Parallel.Invoke next to the creative copiers and uses its own command
        /// list.
        /// </summary>
        void ChangeKeyword(DBIndex sourceIndex, long sourcePlanId, long newPlanId, long newGroupId, bool isAdd)
        {
            try
            {
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }

                List<Command> updateCommand = new List<Command>();

                // These rows come from the source database, read by the source plan id with every
                // column in BKeyword.mAllColumn.
                var distKeywords = BKeyword.SelectByPlan(sourceIndex.ID, sourcePlanId, BKeyword.mAllColumn.ToArray());

                int i = 0;
                foreach (DataReaderItem keyword in distKeywords.Read())
                {
                    ++i;
                    if (!BTag.Report(_Progress, HanderroCode, ref i, 10000))
                    {
                        break;
                    }

                    var keywordTagid = BTag.ComputeRepeatTag((string)keyword[KeywordEditor.Keyword]);
                    DataReaderItem? distKeyword = null;
                    // A plan inserted in this run holds no keywords in the target yet, so the
                    // lookup is skipped and every keyword is inserted.
                    if (!isAdd)
                    {
                        distKeyword = BKeyword.FindKeywordItem(DBIndex, newPlanId, keywordTagid, BKeyword.mAllColumn);
                    }
                    long keywordId = 0;
                    if (distKeyword == null)
                    {
                        // Under Update alone, unmatched keywords are skipped, but the plan id is
                        // still recorded in _UpdatePlan.
                        if (_SelectResult.Setting.ImportOpt == ImportOperat.Insert || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            keywordId = AddMaterialID.GetAddIDBatch(_Account, ELocalMateriayType.Keyword);
                            List<ValidResult> keyValidResult = MyJson.Deserialize<List<ValidResult>>((string)keyword[KeywordEditor.LocalStatus]);
                            // The destination URL is validated against the target account and
                            // merged into the source keyword's stored status, replacing any
                            // earlier DestinationUrl entry.
                            string destinationUrlLocalStatus = CheckLocalErrors(KeywordValid.ValidColumn(KeywordEditor.DestinationUrl, keyword[KeywordEditor.DestinationUrl], _Account), keyValidResult, KeywordEditor.DestinationUrl.Name);
                            string dest_destinationUrl = (string)keyword[KeywordEditor.DestinationUrl];
                            // Yes removes any existing xltrackstr parameters and adds the
                            // account's tracking parameter, built by formatting
                            // DefaultValueConfig.DefaultXLPara with the target account id. No
                            // strips those parameters, and any other setting keeps the source URL
                            // unchanged.
                            if (_SelectResult != null && _SelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                            {
                                string xlpara = string.Format(DefaultValueConfig.DefaultXLPara, _Account);
                                dest_destinationUrl = SetDestinationXLPara(dest_destinationUrl, xlpara);
                            }
                            else if (_SelectResult != null && _SelectResult.Setting.ParameterOpt == ParameterOperat.No)
                            {
                                dest_destinationUrl = DeleteDestinationXLPara(dest_destinationUrl);
                            }
                            // Three commands per inserted keyword: the editor row with the
                            // rewritten URL and status, the keyword list row linking it to the new
                            // group and plan, and an Add tag row.
                            updateCommand.Add(KeywordEditor.Insert(BKeywordEditor.GetAccountImportParameter(keyword, keywordId, dest_destinationUrl, destinationUrlLocalStatus)));
                            updateCommand.Add(KeywordList.Insert(BKeywordList.GetInsertPara(keywordId, newGroupId, newPlanId, (string)keyword[KeywordEditor.Keyword])));
                            updateCommand.Add(BTag.InsertTagCommand(keywordId, newPlanId, newGroupId, ETagType.Add, ELocalMateriayType.Keyword, destinationUrlLocalStatus));
                        }
                    }
                    else if (_SelectResult.Setting.ImportOpt == ImportOperat.Update || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                    {
                        // The caller passes newPlanId and then newGroupId, which the callee
                        // receives as its newGroupId and plan parameters, in that order.
                        ChangeKeyWord(keyword, distKeyword.Value, _SelectResult, newPlanId, newGroupId, ref updateCommand);
                    }


                    BTag.ExequteCommand(updateCommand, DBIndex, 10000);
                    // Recorded for every keyword read, whether or not it produced a command; a
                    // plan with no keywords is never recorded.
                    _UpdatePlan[newPlanId] = newPlanId;
                }
                BTag.ExequteCommand(updateCommand, DBIndex, 0);
                BTag.Report(_Progress, HanderroCode, ref i, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }
        /// <summary>
        /// Builds the update for a keyword that already exists in the target plan. Unlike groups
        /// and plans, every column of BKeyword.mAllColumn is compared except those skipped by the
        /// name filter. The destination URL is rewritten from the target's current URL, not the
        /// source's.
        /// </summary>
        void ChangeKeyWord(DataReaderItem source, DataReaderItem dest, ImportSelectResult _SelectResult, long newGroupId, long plan, ref List<Command> Commands)
        {
            try
            {
                ParameterArray parameters = new ParameterArray();
                // If the target has no status list, the ?. below yields a null validation result.
                var distlocalStatus = MyJson.Deserialize<List<ValidResult>>((string)dest[KeywordEditor.LocalStatus]);
                var localStatus = MyJson.Deserialize<List<ValidResult>>((string)source[KeywordEditor.LocalStatus]);

                // The target's own DestinationUrl error, if any, is carried into the source status
                // list; when the target has none, any DestinationUrl entry is removed from it.
                // LocalStatus is always added, so parameters is never empty afterwards, and every
                // matched keyword gets an update command and a Tag row.
                string localStatusStr = CheckLocalErrors(distlocalStatus?.Find(x => x.ColumnName == KeywordEditor.DestinationUrl.Name), localStatus, KeywordEditor.DestinationUrl.Name);
                parameters.Add(KeywordEditor.LocalStatus, localStatusStr);

                // The tracking parameter is applied to the target's existing URL here, so the
                // source keyword's URL is not copied. Any ParameterOpt other than Yes or No leaves
                // the URL out of the update.
                if (_SelectResult != null && _SelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    string xlpara = string.Format(DefaultValueConfig.DefaultXLPara, _Account);
                    parameters.Add(KeywordEditor.DestinationUrl, SetDestinationXLPara((string)dest[KeywordEditor.DestinationUrl], xlpara));
                }
                else if (_SelectResult != null && _SelectResult.Setting.ParameterOpt == ParameterOperat.No)
                {
                    parameters.Add(KeywordEditor.DestinationUrl, DeleteDestinationXLPara((string)dest[KeywordEditor.DestinationUrl]));
                }

                // Columns whose lower-cased name contains "id" are skipped, and DestinationUrl is
                // excluded because it was handled above.
                foreach (SqlColumn column in BKeyword.mAllColumn)
                {
                    if (column.Name.ToLower().Contains("id")
                        || column.Name.ToLower().Equals(KeywordEditor.KeywordId.Name.ToLower())
                        || column.Name.ToLower().Equals(KeywordEditor.EditorTag.Name.ToLower())
                        || column.Name.ToLower().Equals(KeywordEditor.DestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }

                    var changeValue = CsvImportHelper.CheckParameter(column, source[column], dest[column]);
                    if (changeValue != null)
                    {
                        BTag.AddPara(column.Column, changeValue, ref parameters);
                    }

                }
                if (parameters.Count == 0)
                {
                    return;
                }

                // EditorTag is read with MyConvert.ToInt, with 0 as the default, before being cast
                // to ETagType.
                var tag = (ETagType)(MyConvert.ToInt(dest[KeywordEditor.EditorTag].Value, 0));
                if (tag == ETagType.Normal)
                {
                    parameters.Add(KeywordEditor.EditorTag, (int)ETagType.Update);
                    tag = ETagType.Update;
                }

                Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)dest[KeywordEditor.KeywordId], parameters.ToArray()));
                // A tag row is added on every update using the row's resulting tag, so a Normal
                // row is logged as Update.
                Commands.Add(Tag.Insert(BTag.GetParameter((long)dest[KeywordEditor.KeywordId], plan, newGroupId, tag, ELocalMateriayType.Keyword, localStatusStr, "")));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }

        /// <summary>
        /// For each SEM idea of a source plan, adds a list row and an Add tag row under the given
        /// target group and plan, but only when ImportOpt is Insert or Auto. No matching against
        /// existing ideas is done. The target plan id is recorded in _UpdateGroup for each idea
        /// read.
        /// </summary>
        void ChangeIdeaList(DBIndex sourceIndex, long sourcePlanId, long newGroupId, long newPlanId)
        {
            try
            {
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }

                DataReader distIdeas = BSEMIdea.SelectByPlan(sourceIndex.ID, sourcePlanId, BSEMIdea.mAllColumn.ToArray());

                List<Command> updateCommand = new List<Command>();

                int i = 0;
                foreach (DataReaderItem idea in distIdeas.Read())
                {
                    ++i;
                    if (!BTag.Report(_Progress, HanderroCode, ref i, 10000))
                    {
                        break;
                    }
                    // The list is created empty, so localErrorCode stays empty and the Tag rows
                    // carry an empty status.
                    var ideaValidResult = new List<ValidResult>();
                    var localErrorCode = string.Empty;
                    if (ideaValidResult.Count > 0)
                    {
                        localErrorCode = MyJson.SerializeObject(ValidCommon.GetErrorModels(ideaValidResult), "");
                    }

                    long ideaId = 0;
                    // A fresh id is drawn per idea; under Update alone no commands are built.
                    if (_SelectResult.Setting.ImportOpt == ImportOperat.Insert || _SelectResult.Setting.ImportOpt == ImportOperat.Auto)
                    {
                        ideaId = AddMaterialID.GetAddIDBatch(_Account, ELocalMateriayType.Idea);
                        updateCommand.Add(IdeaList.Insert(BIdeaList.GetParameter(ideaId, newGroupId, newPlanId, (string)idea[IdeaEditor.Title], 0)));
                        updateCommand.Add(Tag.Insert(BTag.GetParameter(ideaId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Idea, localErrorCode, "")));
                    }


                    BTag.ExequteCommand(updateCommand, DBIndex, 10000);
                    _UpdateGroup[newPlanId] = newPlanId;
                }
                BTag.ExequteCommand(updateCommand, DBIndex, 0);
                BTag.Report(_Progress, HanderroCode, ref i, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }
        /// <summary>
        /// Builds the update for an existing SEM idea, comparing every column of
        /// BSEMIdea.mAllColumn apart from those skipped by the name filter. The tracking rewrite
        /// here uses DefaultValueConfig.DefaultXLPara without formatting it with the account, and
        /// any ParameterOpt other than Yes strips the parameters.
        /// </summary>
        void ChangeSEMIdea(DataReaderItem source, DataReaderItem dest, long plan, ImportSelectResult _SelectResult, long newPlanId, List<ValidResult> validResult, ref List<Command> Commands)
        {
            try
            {
                ParameterArray parameters = new ParameterArray();

                string distLocalStatus = (string)dest[SEMIdeaEditor.LocalStatus];
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(distLocalStatus);
                // Merges validResult into the target's stored status and writes it only when
                // CheckErrors returns false.
                string localStatusStr = CsvImportHelper.ConvertLocalErrors(distLocalStatus, validResult);
                if (!CsvImportHelper.CheckErrors(distLocalStatus, localStatusStr))
                {
                    parameters.Add(SEMIdeaEditor.LocalStatus, localStatusStr);
                }
                foreach (SqlColumn column in BSEMIdea.mAllColumn)
                {
                    if (column.Name.ToLower().Contains("id")
                        || column.Name.ToLower().Equals(SEMIdeaEditor.IdeaId.Name.ToLower())
                        || column.Name.ToLower().Equals(SEMIdeaEditor.EditorTag.Name.ToLower())
                        || column.Name.ToLower().Equals(SEMIdeaEditor.Targeturl.Name.ToLower()))
                    {
                        continue;
                    }

                    if (_SelectResult != null)
                    {
                        if (_SelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            parameters.Add(SEMIdeaEditor.Targeturl, SetDestinationXLPara((string)dest[SEMIdeaEditor.Targeturl], DefaultValueConfig.DefaultXLPara));
                        }
                        else
                        {
                            parameters.Add(SEMIdeaEditor.Targeturl, DeleteDestinationXLPara((string)dest[SEMIdeaEditor.Targeturl]));
                        }
                    }


                    var changeValue = CsvImportHelper.CheckParameter(column, source[column], dest[column]);
                    if (changeValue != null)
                    {
                        BTag.AddPara(column.Column, changeValue, ref parameters);
                    }
                }
                if (parameters.Count == 0)
                {
                    return;
                }

                // An EditorTag of 0 is switched to Update, and the same test below adds a Tag row;
                // a non-zero tag is kept and gets no Tag row.
                if ((int)dest[SEMIdeaEditor.EditorTag] == 0)
                {
                    parameters.Add(SEMIdeaEditor.EditorTag, (int)ETagType.Update);
                }

                Commands.Add(BSEMIdeaEditor.UpdateCommand(SEMIdeaEditor.IdeaId == (string)dest[SEMIdeaEditor.IdeaId], parameters.ToArray()));
                if ((int)dest[SEMIdeaEditor.EditorTag] == 0)
                {
                    Commands.Add(Tag.Insert(BTag.GetParameter((long)dest[SEMIdeaEditor.IdeaId], plan, newPlanId, ETagType.Update, ELocalMateriayType.Idea, localStatusStr, "")));
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HanderroCode, ex);
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds a status list for one column. Any existing entry for ValidColumn is dropped, a
        /// new entry with validResult's error code is added when validResult is non-null, and the
        /// passed list is changed in place. Example: local [{Name,E1},{Url,E2}] with ValidColumn
        /// Url and validResult E3 gives [{Name,E1},{Url,E3}]. With validResult null it gives
        /// [{Name,E1}], and an empty result returns "".
        /// </summary>
        static string CheckLocalErrors(ValidResult validResult, List<ValidResult> local, string ValidColumn)
        {
            if (validResult != null)
            {
                if (local == null)
                {
                    local = new List<ValidResult>();
                }
                else
                {
                    local.RemoveAll(r => r.ColumnName == ValidColumn);
                }
                local.Add(new ValidResult { ColumnName = ValidColumn, ErrorCode = validResult.ErrorCode });
            }
            else
            {
                if (local != null)
                {
                    local.RemoveAll(r => r.ColumnName == ValidColumn);
                }
            }

            if (local == null || local.Count == 0)
            {
                return "";
            }
            // Each entry is copied to a LocalStatusModel holding only ColumnName and ErrorCode
            // before serializing.
            List<LocalStatusModel> local_Return = new List<LocalStatusModel>();
            foreach (var item in local)
            {
                local_Return.Add(new LocalStatusModel { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
            }
            return MyJson.SerializeObject(local_Return, "");
        }
        static string DeleteDestinationXLPara(string destUrl)
        {
            if (destUrl == null || destUrl.Equals("") || destUrl.Equals("http://"))
            {
                return string.Empty;
            }
            string Destination_Rel = destUrl;//删除之后

            string IOSTemp = string.Empty;
            string IOSLink = "";
            int lastindex;
            string UrlTemp, xlpara;
            string[] xlArray;

            // Everything from the first "&mtp=" on is set aside and not filtered, so an xltrackstr
            // parameter after it survives.
            if (Destination_Rel.Contains("&mtp="))
            {
                int mtpindex = Destination_Rel.IndexOf("&mtp=");
                IOSTemp = Destination_Rel.Substring(mtpindex);
                Destination_Rel = Destination_Rel.Substring(0, mtpindex);
            }

            // The query is taken to start at the first "?", or at the first "&" when there is no
            // "?"; with neither, the URL is returned as it stands.
            lastindex = Destination_Rel.IndexOf("?");
            if (lastindex == -1)
            {
                lastindex = Destination_Rel.IndexOf("&");
            }
            if (lastindex == -1)
            {
                IOSLink = Destination_Rel;
                return IOSLink;
            }

            // An empty query after the separator returns the URL up to and including the
            // separator, e.g. "a.com?" stays "a.com?".
            UrlTemp = Destination_Rel.Substring(lastindex + 1);

            if (string.IsNullOrEmpty(UrlTemp))
            {
                IOSLink = Destination_Rel;
                return IOSLink;
            }

            string destination = Destination_Rel.Substring(0, lastindex);

            // Empty pieces from doubled "&" are dropped along with the tracking pieces.
            xlArray = UrlTemp.Split('&');
            xlpara = string.Empty;
            for (int i = 0; i < xlArray.Length; i++)
            {
                if (!xlArray[i].StartsWith("xltrackstr"))
                {
                    if (!string.IsNullOrEmpty(xlArray[i]))
                    {
                        xlpara += xlArray[i];
                        xlpara += "&";
                    }
                }
            }
            // Removes the trailing "&" left by the loop.
            if (xlpara.Length > 0)
            {
                int len = xlpara.Length - 1;
                xlpara = xlpara.Substring(0, len);
            }
            if (string.IsNullOrEmpty(xlpara))
            {
                IOSLink = destination;
            }
            else
            {
                // The kept parameters always follow a "?", even when the original separator was
                // "&", so "a.com&x=1" becomes "a.com?x=1". When none are kept, the bare address is
                // returned: "a.com?xltrackstr=1" gives "a.com".
                IOSLink = destination + "?" + xlpara;
            }
            if (!string.IsNullOrEmpty(IOSTemp))
            {
                IOSLink += IOSTemp;
            }
            return IOSLink;
        }
        static string SetDestinationXLPara(string url_person, string xlPara)
        {
            if (url_person == null || url_person.Equals("") || url_person.Equals("http://"))
            {
                return "";
            }

            string IOSLinkEnd = "";
            string IOSLink_Rel = xlPara;
            string IOSLink_Per = url_person;
            string IOSTemp = string.Empty;


            // As in DeleteDestinationXLPara, the part from the first "&mtp=" on is set aside
            // untouched and appended at every return below.
            if (url_person.Contains("&mtp="))
            {
                int mtpindex = IOSLink_Per.IndexOf("&mtp=");
                IOSTemp = IOSLink_Per.Substring(mtpindex);
                IOSLink_Per = IOSLink_Per.Substring(0, mtpindex);
            }


            // The separator found here stays in the result, because end includes it. A URL whose
            // query starts with "&" therefore keeps "&" before xlPara: "a.com&x=1" becomes
            // "a.com&P&x=1".
            int lastIndex = IOSLink_Per.IndexOf("?");

            if (lastIndex == -1)
            {
                lastIndex = IOSLink_Per.IndexOf("&");
            }

            // With no separator, xlPara is added after "?" as the only query parameter.
            if (lastIndex == -1)
            {
                IOSLinkEnd = IOSLink_Per + "?" + IOSLink_Rel;
                if (!string.IsNullOrEmpty(IOSTemp))
                {
                    IOSLinkEnd += IOSTemp;
                }
                return IOSLinkEnd;
            }
            var frist = IOSLink_Per.Substring(lastIndex + 1);
            var end = IOSLink_Per.Substring(0, lastIndex + 1);
            string[] xlpara = frist.Split('&');
            string temp = string.Empty;
            for (int i = 0; i < xlpara.Length; i++)
            {
                if (!xlpara[i].StartsWith("xltrackstr"))
                {
                    if (!string.IsNullOrEmpty(xlpara[i]))
                    {
                        temp += xlpara[i];
                        temp += "&";
                    }
                }
            }

            if (temp.Length > 0)
            {
                int len = temp.Length - 1;
                temp = temp.Substring(0, len);
            }
            // When only tracking or empty pieces were present, xlPara replaces them:
            // "a.com?xltrackstr=old" becomes "a.com?P".
            if (string.IsNullOrEmpty(temp))
            {
                IOSLinkEnd = end + IOSLink_Rel;
                if (!string.IsNullOrEmpty(IOSTemp))
                {
                    IOSLinkEnd += IOSTemp;
                }
                return IOSLinkEnd;
            }
            else
            {
                // xlPara leads and the kept parameters follow, joined with "&".
                temp = IOSLink_Rel + "&" + temp; ;
            }
            IOSLinkEnd = end + temp;
            if (!string.IsNullOrEmpty(IOSTemp))
            {
                IOSLinkEnd += IOSTemp;
            }
            return IOSLinkEnd;
        }
    }
}
