/*
 * Copies the plans, groups, keywords and ideas chosen in an ImportSelectResult from a source
 * account into a local account's tables, walking each selected plan, then its groups, then each
 * group's keywords and ideas. At each level a source item is matched to a local item by an id that
 * BTag.GetTargetId derives from its name: with no match it is inserted when ImportOpt is Insert or
 * Default, and with a match it is updated when ImportOpt is Update or Default. Inserts and most
 * updates are queued as Command lists and handed to BTag.ExequteCommand, and a false return from
 * BTag.Report ends a loop. Keyword and idea imports for one group run concurrently and record the
 * touched local ids in concurrent dictionaries, which Import reads afterwards to refresh repeat
 * tags. The constructor must run before Import, which is the only public entry point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 账户导入
    /// </summary>
    public class SogouAccountImport
    {
        object mID = MyGuid.NewGuid();
        /// <summary>
        /// 导入进度
        /// </summary>
        Progress mProgress;
        /// <summary>
        /// 导入结果
        /// </summary>
        ImportSelectResult mResult;
        /// <summary>
        /// Table index of the local account, derived from the constructor's aAcc; every local
        /// lookup, write and tag refresh goes through it, while source reads use an index built
        /// from mResult.
        /// </summary>
        DBIndex mLocalIndex = null;
        long mAccID = 0;
        string mAccName = "";
        /// <summary>
        /// Keys are local group ids that had at least one keyword processed; Import passes the keys
        /// to BKeywordEditor.UpdateTagRepeat. Written from the Parallel.Invoke in Import_Group, so
        /// it must stay concurrent.
        /// </summary>
        private ConcurrentDictionary<long, long> mArrKeyword = new ConcurrentDictionary<long, long>();
        private List<long> mListKeywordRepeatPlan = new List<long>();
        /// <summary>
        /// Keys are local plan ids, one per plan whose groups were walked, even though the name
        /// mentions groups; Import passes them to BGroupEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> mArrGroup = new ConcurrentDictionary<long, long>();
        private List<long> mListGroupRepeatPlan = new List<long>();
        /// <summary>
        /// Keys are local group ids that had at least one idea processed, written by Import_Idea
        /// from the parallel branch.
        /// </summary>
        private ConcurrentDictionary<long, long> mArrPlan = new ConcurrentDictionary<long, long>();
        private List<long> mListPlanRepeatPlan = new List<long>();
        /// <summary>
        /// Keys are local plan ids, including 0 when no plan was inserted or found; Import only
        /// checks whether any exist before the account-wide BPlanEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> mArrPlanRepeatPlan = new ConcurrentDictionary<long, long>();
        private List<long> mListPlanRepeatAccount = new List<long>();
        /// <summary>
        /// Label passed to every BTag.Report call, so plan, group, keyword and idea progress all
        /// show under one title.
        /// </summary>
        private static string PlanTitle = "Import";


        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="aResult">选择结果</param>
        public SogouAccountImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            mProgress = aProgress;
            mResult = aResult;
            // aAcc is the local (target) account; the source account comes from
            // mResult.PlanSelect.AccID together with mResult.PlatformType.
            mLocalIndex = DBKeyHelper.GetTableIndex(aAcc);
            mAccID = aAcc;
            mAccName = aAccName;
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <returns>结果</returns>
        public ImportResult Import()
        {
            ImportResult result = new ImportResult() { Result = true };            
            try
            {
                // Import_Plan catches its own exceptions and reports them through the returned
                // result, so the tag refresh steps below run even after a failed plan import.
                result = Import_Plan();  

                if (mArrPlanRepeatPlan.Count > 0)
                {
                    // Unlike the group and keyword refreshes, this one receives no id list and
                    // works on the whole local index.
                    BPlanEditor.UpdateTagRepeat(mLocalIndex);
                }
                if (mArrGroup.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(mLocalIndex, mArrGroup.Keys.ToList());
                }
                if (mArrKeyword.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(mLocalIndex, mArrKeyword.Keys.ToList());
                }

                // Runs only after every GetAddIDBatch call of this import has been made, since all
                // inserts happen inside Import_Plan.
                AddMaterialID.SetUUID(mAccID);
                
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport ", ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }

        #region 导入计划数据

        /// <summary>
        /// 导入计划数据
        /// </summary>

        /// <returns>导入结果</returns>
        private ImportResult Import_Plan()
        {
           
            // Stays true unless the outer catch runs; per-plan failures are only logged and do not
            // change it.
            ImportResult result = new ImportResult() { Result = true };
            try
            {
                List<Command> list = new List<Command>();

                // Index of the source tables; it is passed down to Import_Group, Import_Keyword
                // and Import_Idea for every read of source rows.
                DBIndex index = DBKeyHelper.GetTableIndex((int)mResult.PlatformType, mResult.PlanSelect.AccID);
                // The keys of DicSelectPlans are the source plan ids; the value for each is the
                // name the plan gets locally.
                List<long> listPlanIds = mResult.PlanSelect.DicSelectPlans.Keys.ToList();
                var accountinfo = BAccount.GetAccountReader(mAccID, new SqlColumn[] { Prilarix.Data.V3.Sem.Account.RegionTarget });
                // The local account's region target is read once and reused for every plan's
                // insert and update parameters.
                string accountinfoRegionTarget =(string) accountinfo.Value[Prilarix.Data.V3.Sem.Account.RegionTarget];

                // Passed by ref to BTag.Report, so Report can change it between iterations.
                int curr = 0;
                foreach (long id in listPlanIds)
                {                   
                    curr++;
                    try
                    {
                        // A false return stops the whole plan loop; the final ExequteCommand and
                        // Report calls of that iteration are skipped by the break.
                        if (!BTag.Report(mProgress, PlanTitle, ref curr, 10000))
                        {
                            break;
                        }
                        
                        var select = BPlan.SelectSingePlan(mResult.PlanSelect.AccID, id, BPlan.mAllSource, mResult.PlatformType);
                        // A source plan that cannot be read is skipped entirely: it records no id
                        // and walks no groups.
                        if (select == null)
                        {
                            continue;
                        }

                        string targetName;
                        // The id came from this dictionary's own keys, so the lookup finds the
                        // target name.
                        mResult.PlanSelect.DicSelectPlans.TryGetValue(id, out targetName);
                        long targetId = BTag.GetTargetId(targetName);
                        // Matching is by the target name's id in the local account, not by the
                        // source plan id, so importing under an existing name updates that local
                        // plan.
                        var repeatPlan = BPlan.GetPlanByName(mLocalIndex, targetId, BPlan.mAllSource);

                        // Stays 0 when the plan is neither inserted nor found, as with a new plan
                        // under ImportOpt Update; that 0 is still recorded and handed to
                        // Import_Group.
                        long planId = 0;

                        bool isNew = false;
                        if (repeatPlan == null)
                        {
                            isNew = true;
                            if (mResult.Setting.ImportOpt == ImportOperat.Insert || mResult.Setting.ImportOpt == ImportOperat.Default)
                            {
                                NegativeWordModel nword = null;
                                // Ignore gives the new plan empty negative words with zero counts;
                                // any other setting leaves nword null for the validator and the
                                // parameter builder.
                                if (mResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    nword = new NegativeWordModel();
                                    nword.NegativeWords = "";
                                    nword.ExactNegativeWords = "";
                                    nword.NegativeWordsCount = 0;
                                    nword.ExactNegativeWordsCount = 0;
                                }
                                //直接导入
                                planId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Plan);
                                // Validation errors do not block the insert; they are serialized
                                // to JSON and stored as the local status on both the plan row and
                                // its tag row, or left empty when there are none.
                                List<ValidResult> listValidResults = PlanValid.ValidModel(select.Value, mAccID, nword, false);
                                string localStatus = string.Empty;
                                if (listValidResults.Count > 0)
                                {
                                    localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(listValidResults), "");
                                }
                                // Three commands per new plan: the plan row under its target name,
                                // the plan list entry, and an Add tag whose group and plan parents
                                // are 0 because a plan is top level.
                                list.Add(PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(select.Value, targetName, planId, BPlan.mAllSource, nword, mResult, accountinfoRegionTarget, localStatus)));
                                list.Add(BPlanList.InsertCommand(mLocalIndex, planId, targetName));
                                list.Add(Tag.Insert(BTag.GetParameter(planId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, localStatus, "")));                                
                            }
                        }

                        else
                        {
                            // The existing local plan keeps its id, and its groups are matched
                            // under it.
                            planId = (long)repeatPlan.Value[PlanEditor.PlanId];
                            if (mResult.Setting.ImportOpt == ImportOperat.Update || mResult.Setting.ImportOpt == ImportOperat.Default)
                            {
                                NegativeWordModel nword = null;
                                // Replace takes the source's words and counts as they are; Sum
                                // merges the stored local words with the source's, with
                                // SumNegativeWords returning each merged count; any other value,
                                // including Ignore, leaves nword null.
                                switch (mResult.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Replace:
                                        nword = new NegativeWordModel();
                                        nword.NegativeWords = (string)select.Value[PlanEditor.NegativeWords];
                                        nword.ExactNegativeWords = (string)select.Value[PlanEditor.ExactNegativeWords];
                                        nword.NegativeWordsCount = (int)select.Value[PlanEditor.NegativeWordsCount];
                                        nword.ExactNegativeWordsCount = (int)select.Value[PlanEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:
                                        nword = new NegativeWordModel();
                                        int wordum1;
                                        nword.NegativeWords = CsvImportHelper.SumNegativeWords((string)repeatPlan.Value[PlanEditor.NegativeWords], (string)select.Value[PlanEditor.NegativeWords], out wordum1);
                                        nword.NegativeWordsCount = wordum1;
                                        int wordum2;
                                        nword.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)repeatPlan.Value[PlanEditor.ExactNegativeWords], (string)select.Value[PlanEditor.ExactNegativeWords], out wordum2);
                                        nword.ExactNegativeWordsCount = wordum2;
                                        break;
                                }

                                List<ValidResult> listValidResults = PlanValid.ValidModel(select.Value, mAccID, nword, false);
                                Import_Plan_Update(select.Value, repeatPlan.Value, listValidResults, nword, accountinfoRegionTarget, ref list);
                            }
                        }
                        // Recorded whether the plan was inserted, updated or left alone, as long
                        // as the source plan was read.
                        mArrPlanRepeatPlan[planId] = planId;
                        // isNew lets Import_Group skip local group lookups, because a plan
                        // inserted in this run cannot have local groups yet.
                        Import_Group(index, id, planId, isNew);
                        // Import_Group has already called ExequteCommand on its own group list by
                        // this point, so this plan's queued commands are passed on after its
                        // groups' commands.
                        BTag.ExequteCommand(list, mLocalIndex, 10000);
                    }
                    catch (Exception ex)
                    {
                        // A failure in one plan is only logged, and the loop moves on to the next
                        // selected plan.
                        Logger.Error(ex.Message);
                    }
                    // Called after every plan that was not ended by the break, with 0 instead of
                    // 10000, so whatever is still queued in the list is handed over before the
                    // next plan.
                    BTag.ExequteCommand(list, mLocalIndex, 0);
                    BTag.Report(mProgress, PlanTitle, ref curr, 0);
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Plan ", ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Builds one queued update for an existing local plan plus, when the plan had no tag, an
        /// Update tag row, and appends both to the caller's list rather than running them.
        /// </summary>
        private void Import_Plan_Update(DataReaderItem source, DataReaderItem target, List<ValidResult> listValidResults, NegativeWordModel nw, string accountinfoRegionTarget, ref List<Command> list)
        {
            ParameterArray array = new ParameterArray();

            string targetLocalMsg = (string)target[PlanEditor.LocalStatus];
            // The stored local status and the new validation results are combined into the status
            // string the plan should now carry.
            string sourceLocalMsg = CsvImportHelper.ConvertLocalErrors(targetLocalMsg, listValidResults);
            // LocalStatus joins the update only when CheckErrors returns false for the stored and
            // combined strings.
            if (!CsvImportHelper.CheckErrors(targetLocalMsg, sourceLocalMsg))
            {
                array.Add(PlanEditor.LocalStatus, sourceLocalMsg);
            }

            // Adds the changed source columns, negative words and region target to the same array
            // as the status.
            BPlanEditor.GetImportUpdateParamete(array, source, target, nw, accountinfoRegionTarget);
            // With nothing changed and no new status, no update and no tag are issued.
            if (array.Count == 0)
            {
                return;
            }
            // A Tag of 0 marks a plan with no pending change; only such a plan is marked Update,
            // so an existing tag such as Add is kept.
            if ((int)target[PlanEditor.Tag] == 0)
            {
                array.Add(PlanEditor.Tag, (int)ETagType.Update);
            }
            // The plan is chosen by its PlanId column.
            list.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)target[PlanEditor.PlanId], array.ToArray()));
             
            if ((int)target[PlanEditor.Tag] == 0)
            {
                // Adds a tag row only for a plan that was untagged, matching the Tag column set
                // above; the tag carries the combined status.
                list.Add(Tag.Insert(BTag.GetParameter((long)target[PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, sourceLocalMsg, "")));
            }
        }
        #endregion


        #region 导入组数据

        /// <summary>
        /// 导入组数据
        /// </summary>
        /// <param name="aSourceIndex">源索引</param>
        /// <param name="aSourcePID">源计划ID</param>
        /// <param name="aPlanID">本端计划ID</param>
        private void Import_Group(DBIndex aSourceIndex, long aSourcePID, long aPlanID, bool IsNew)
        {
            try
            {
                // Checked once before reading; cancellation during the loop is left to
                // BTag.Report.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                // Reads the groups of the source plan from the source index, not from the local
                // one.
                var reader = BGroup.SelectByPlanId(aSourceIndex.ID, aSourcePID, BGroup.mAllSource.ToArray(), mResult.PlatformType);
                List<Command> list = new List<Command>();
                int curr = 0;
                foreach (DataReaderItem group in reader.Read())
                {                    
                    curr++;
                    if (!BTag.Report(mProgress, PlanTitle, ref curr, 10000))
                    {
                        break;
                    }
                    long targetId = BTag.GetTargetId((string)group[GroupEditor.GroupName]);
                    // For a plan inserted in this run the lookup is skipped, so every group counts
                    // as new.
                    var repeatGroup = IsNew ? null : BGroup.GetGroupByName(mLocalIndex, aPlanID, targetId, BGroup.mAllSource);
                    long newId = 0;
                    // Passed to Import_Keyword as its IsNew, so keywords of a group inserted now
                    // also skip their lookups.
                    bool isAdd = false;
                    if (repeatGroup == null)
                    {
                        isAdd = true;
                        if (mResult.Setting.ImportOpt == ImportOperat.Insert || mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel nword = null;
                            // Same negative-word rule as for plans: Ignore inserts empty words,
                            // other settings pass null.
                            if (mResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                nword = new NegativeWordModel();
                                nword.NegativeWords = "";
                                nword.ExactNegativeWords = "";
                                nword.NegativeWordsCount = 0;
                                nword.ExactNegativeWordsCount = 0;
                            }
                            // A new local id is taken only when a group is inserted; otherwise
                            // newId keeps the matched group's id or stays 0.
                            newId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Group);
                            List<ValidResult> listValidResults = GroupValid.ValidModel(group, mAccID, nword);
                            string localStatus = string.Empty;
                            if (listValidResults.Count > 0)
                            {
                                localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(listValidResults), "");
                            }
                            list.Add(GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(group, newId, BGroup.mAllSource, nword, mResult, localStatus)));
                            // The group list entry and the Add tag both carry the local plan id as
                            // parent, so the group is linked to the plan that was inserted or
                            // found.
                            list.Add(BGroupList.InsertCommand(newId, aPlanID, (string)group[GroupEditor.GroupName]));
                            list.Add(Tag.Insert(BTag.GetParameter(newId, 0, aPlanID, ETagType.Add, ELocalMateriayType.Group, localStatus, "")));
                        }
                    }
                    else
                    {
                        newId = (long)repeatGroup.Value[GroupEditor.GroupId];
                        if (mResult.Setting.ImportOpt == ImportOperat.Update || mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel nword = null;
                            // Same Replace and Sum handling as for plans, read from the source
                            // group and the matched local group; other settings leave nword null.
                            switch (mResult.Setting.NoWord1Opt)
                            {
                                case NoWordOperat.Replace:
                                    nword = new NegativeWordModel();
                                    nword.NegativeWords = group[GroupEditor.NegativeWords].ToString();
                                    nword.ExactNegativeWords = group[GroupEditor.ExactNegativeWords].ToString();
                                    nword.NegativeWordsCount = (int)group[GroupEditor.NegativeWordsCount];
                                    nword.ExactNegativeWordsCount = (int)group[GroupEditor.ExactNegativeWordsCount];
                                    break;
                                case NoWordOperat.Sum:
                                    {
                                        nword = new NegativeWordModel();
                                        int wordum1;
                                        nword.NegativeWords = CsvImportHelper.SumNegativeWords((string)repeatGroup.Value[GroupEditor.NegativeWords], (string)group[GroupEditor.NegativeWords], out wordum1);
                                        nword.NegativeWordsCount = wordum1;
                                        int wordum2;
                                        nword.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)repeatGroup.Value[GroupEditor.ExactNegativeWords], (string)group[GroupEditor.ExactNegativeWords], out wordum2);
                                        nword.ExactNegativeWordsCount = wordum2;
                                        break;
                                    }
                            }

                            List<ValidResult> listValidResults = GroupValid.ValidModel(group, mAccID, nword);
                            // Unlike plans and keywords, the group update runs straight away
                            // through mLocalIndex instead of being queued in list.
                            Import_Group_Update(group, repeatGroup.Value, aPlanID, listValidResults, nword);
                        }
                    }
                    // Keyed by the local plan id, so many groups of one plan leave one entry.
                    mArrGroup[aPlanID] = aPlanID;
                    // Keywords and ideas of this group are imported at the same time and
                    // Parallel.Invoke waits for both; each branch builds its own command list, and
                    // both read the source group id from the row and use newId as the local
                    // parent.
                    Parallel.Invoke(() => Import_Keyword(aSourceIndex, (long)group[GroupEditor.GroupId], newId, aPlanID, isAdd),
                        () => Import_Idea(aSourceIndex, (long)group[GroupEditor.GroupId], newId, aPlanID));
                    // The group's queued commands are passed on only after both child imports have
                    // returned, so the child commands are handed over first.
                    BTag.ExequteCommand(list, mLocalIndex, 10000);
                }
                // Called with 0 after the loop so any group commands still queued are handed over.
                BTag.ExequteCommand(list, mLocalIndex, 0);
                BTag.Report(mProgress, PlanTitle, ref curr, 0);
            }
            catch (Exception err)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Group ", err);
            }
        }
        /// <summary>
        /// Updates an existing local group at once and, when it had no tag, inserts an Update tag
        /// for it, with errors logged rather than thrown to the group loop.
        /// </summary>
        private void Import_Group_Update(DataReaderItem source, DataReaderItem target, long aPlanID, List<ValidResult> listValidResults, NegativeWordModel nw)
        {
            try
            {
                ParameterArray array = new ParameterArray();

                string targetLocalMsg = (string)target[GroupEditor.LocalStatus];
                // Combines the group's stored local status with the new validation results into
                // one status string.
                string sourceLocalMsg = CsvImportHelper.ConvertLocalErrors(targetLocalMsg, listValidResults);
                if (!CsvImportHelper.CheckErrors(targetLocalMsg, sourceLocalMsg))
                {
                    array.Add(GroupEditor.LocalStatus, sourceLocalMsg);
                }
                // Adds changed columns and negative words; an empty array afterwards means the
                // group needs no update.
                BGroupEditor.GetImportUpdateParamete(array, source, target, nw);
                if (array.Count == 0)
                {
                    return;
                }
                // An untagged group is set to Update and gets an Update tag.
                if ((int)target[GroupEditor.Tag] == 0)
                {
                    array.Add(GroupEditor.Tag, (int)ETagType.Update);
                }
                // The group is selected by its GroupId column, and the write goes straight to
                // mLocalIndex.
                BGroupEditor.Update(mLocalIndex, GroupEditor.GroupId == (string)target[GroupEditor.GroupId], array.ToArray());
                if ((int)target[GroupEditor.Tag] == 0)
                {
                    // The tag takes the combined status and the local plan id as parent.
                    BTag.InsertTag(mLocalIndex, (long)target[GroupEditor.GroupId], 0, aPlanID, ETagType.Update, ELocalMateriayType.Group, sourceLocalMsg, "");
                }

            }
            catch (Exception err)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Group_Update ", err);
            }
        }
        #endregion



        #region 导入关键词数据

        /// <summary>
        /// 导入关键词数据
        /// </summary>
        /// <param name="aSourceIndex">源索引</param>
        /// <param name="aGroupID">源组ID</param>
        /// <param name="aNewGroupID">本端目标组ID</param>
        /// <param name="aNewPlanID">本端计划ID</param>
        private void Import_Keyword(DBIndex aSourceIndex, long aGroupID, long aNewGroupID, long aNewPlanID, bool IsNew)
        {
            try
            {
                // Checked once on entry; this method runs inside Parallel.Invoke alongside
                // Import_Idea.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                // Reads the keywords of the source group from the source index.
                var reader = BKeyword.SelectByGroup(aSourceIndex.ID, aGroupID, BKeyword.mAllColumn, mResult.PlatformType);

                List<Command> list = new List<Command>();
                int curr = 0;
                foreach (DataReaderItem keyword in reader.Read())
                {                    
                    curr++;
                    if (!BTag.Report(mProgress, PlanTitle, ref curr, 10000))
                    {
                        break;
                    }
                    // Validation runs before matching, so the same results feed the insert's
                    // status and an update.
                    List<ValidResult> listValidResults = KeywordValid.ValidModel(keyword, mAccID, null);
                    string tagValue = string.Empty;
                    if (listValidResults.Count > 0)
                    {
                        tagValue = MyJson.SerializeObject(ValidCommon.GetErrorModels(listValidResults), "");
                    }
                    long targetId = BTag.GetTargetId((string)keyword[KeywordEditor.Keyword]);
                    // With IsNew true, meaning the group was inserted in this run, every keyword
                    // is inserted without a lookup.
                    var repeatKeyword = IsNew ? null : BKeyword.IsExistsKeyword(mLocalIndex, aNewGroupID, targetId, BKeyword.mAllColumn);
                    long newId = 0;
                    if (repeatKeyword == null)
                    {
                        if (mResult.Setting.ImportOpt == ImportOperat.Insert || mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            newId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Keyword);
                            // Three queued commands per new keyword: the keyword row with its
                            // errors as local status, the keyword list entry under the local group
                            // and plan, and an Add tag.
                            list.Add(KeywordEditor.Insert(BKeywordEditor.GetCopyAddParameter(keyword, newId, BKeyword.ImportColumn, mResult, tagValue, mAccID, true)));
                            list.Add(BKeywordList.InsertCommand(newId, aNewGroupID, aNewPlanID, (string)keyword[KeywordEditor.Keyword]));
                            list.Add(Tag.Insert(BTag.GetParameter(newId, aNewGroupID, aNewPlanID, ETagType.Add, ELocalMateriayType.Keyword, tagValue, "")));
                        }
                    }
                    else
                    {
                        if (mResult.Setting.ImportOpt == ImportOperat.Update || mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            // The update is appended to this method's list and is run with it.
                            Import_Keyword_Update(keyword, repeatKeyword.Value, aNewGroupID, mResult, aNewPlanID, listValidResults, ref list);
                        }
                    }
                    BTag.ExequteCommand(list, mLocalIndex, 10000);
                    // Recorded for every keyword read, whether or not a command was queued; the
                    // key is the local group id, which is 0 when no group was inserted or found.
                    mArrKeyword[aNewGroupID] = aNewGroupID;
                }
                // Called with 0 after the loop so any keyword commands still queued are handed
                // over.
                BTag.ExequteCommand(list, mLocalIndex, 0);
                BTag.Report(mProgress, PlanTitle, ref curr, 0);
            }
            catch (Exception err)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Keyword ", err);
            }
        }
        /// <summary>
        /// Unlike the plan and group versions, this one merges the local status itself. Example:
        /// stored [Price:E1, Keyword:E2] and a new Price:E3 give [Keyword:E2, Price:E3]; stored
        /// errors on columns that now pass stay in the list.
        /// </summary>
        private void Import_Keyword_Update(DataReaderItem source, DataReaderItem target, long aNewGroupID, ImportSelectResult search, long aNewPlanID, List<ValidResult> listValidResults, ref List<Command> list)
        {
            try
            {
                ParameterArray array = new ParameterArray();

                string targetLocalMsg = (string)target[KeywordEditor.LocalStatus];
                // Errors from the new validation replace the stored entry of their column, or are
                // added when the column has none.
                List<LocalStatusModel> targetLocalModels = MyJson.Deserialize<List<LocalStatusModel>>(targetLocalMsg) ?? new List<LocalStatusModel>();
                // Stays empty when the keyword had no stored status and no new errors, and the
                // Update tag then carries the empty string.
                string sourceLocalMsg = string.Empty;
                // When the keyword has no stored status and no new errors, LocalStatus is left out
                // of the update.
                if (!string.IsNullOrEmpty(targetLocalMsg) || listValidResults.Count > 0)
                {
                    // With a stored status and no new errors, the loop adds nothing, but the
                    // status is still written back, so array is never empty for such a keyword and
                    // an update is always queued.
                    foreach (ValidResult item in listValidResults)
                    {
                        LocalStatusModel model = targetLocalModels.Find(m => m.ColumnName.Equals(item.ColumnName));
                        if (model != null)
                        {
                            targetLocalModels.Remove(model);
                        }
                        targetLocalModels.Add(new LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                    }
                    sourceLocalMsg = MyJson.SerializeObject(targetLocalModels, "");
                    array.Add(KeywordEditor.LocalStatus, sourceLocalMsg);
                }
                // Adds changed keyword columns according to the import settings passed in as
                // search.
                BKeywordEditor.GetImportUpdateParamete(array, source, target, search);
                if (array.Count == 0)
                {
                    return;
                }
                // Only an untagged keyword, with Tag 0, is marked Update and gets an Update tag
                // row; an existing tag is kept.
                if ((int)target[KeywordEditor.Tag] == 0)
                {
                    array.Add(KeywordEditor.Tag, (int)ETagType.Update);
                }
                // Queued into the caller's list and run with the keyword inserts, chosen by
                // KeywordId.
                list.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)target[KeywordEditor.KeywordId], array.ToArray()));
                if ((int)target[KeywordEditor.Tag] == 0)
                {
                    list.Add(Tag.Insert(BTag.GetParameter((long)target[KeywordEditor.KeywordId], aNewGroupID, aNewPlanID, ETagType.Update, ELocalMateriayType.Keyword, sourceLocalMsg, "")));
                }
            }
            catch (Exception err)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Keyword_Update ", err);
            }
        }
        #endregion



        #region 导入创意数据

        /// <summary>
        /// 导入创意数据
        /// </summary>
        /// <param name="aSourceIndex">源索引</param>
        /// <param name="aGroupID">源组ID</param>
        /// <param name="aNewGroupID">本端目标组ID</param>
        /// <param name="aNewPlanID">本端计划ID</param>
        private void Import_Idea(DBIndex aSourceIndex, long aGroupID, long aNewGroupID, long aNewPlanID)
        {
            try
            {
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                // Reads the ideas of the source group from the source index.
                var reader = BIdea.SelectByGroup(aSourceIndex.ID, aGroupID, BIdea.mAllColumn, mResult.PlatformType);

                List<Command> list = new List<Command>();
                int curr = 0;
                foreach (DataReaderItem idea in reader.Read())
                {                    
                    curr++;
                    if (!BTag.Report(mProgress, PlanTitle, ref curr, 10000))
                    {
                        break;
                    }

                    // Errors are serialized into the tag value that is stored on both the idea row
                    // and its tag row.
                    List<ValidResult> listValidResults = IdeaValid.ValidModel(idea, mAccID, null);
                    string tagValue = string.Empty;
                    if (listValidResults.Count > 0)
                    {
                        tagValue = MyJson.SerializeObject(ValidCommon.GetErrorModels(listValidResults), "");
                    }
                    long targetId = BTag.GetTargetId(idea[IdeaEditor.Title].ToString() + idea[IdeaEditor.Description1].ToString() + idea[IdeaEditor.Description2].ToString());

                    long newId = 0;

                    // Ideas are never matched against local ones: under Insert or Default every
                    // source idea is inserted, and under Update none are.
                    if (mResult.Setting.ImportOpt == ImportOperat.Insert || mResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        newId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Idea);
                        list.Add(IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(idea, newId, BIdea.mAllColumn, mResult, tagValue, mAccID)));
                        // The list entry stores the title and both descriptions under the local
                        // group and plan.
                        list.Add(BIdeaList.InsertCommand(newId, aNewGroupID, aNewPlanID, (string)idea[IdeaEditor.Title], (string)idea[IdeaEditor.Description1], (string)idea[IdeaEditor.Description2], 0));
                        list.Add(Tag.Insert(BTag.GetParameter(newId, aNewGroupID, aNewPlanID, ETagType.Add, ELocalMateriayType.Idea, tagValue, "")));
                    }
                    BTag.ExequteCommand(list, mLocalIndex, 10000);
                    // Keyed by the local group id, recorded for each idea read.
                    mArrPlan[aNewGroupID] = aNewGroupID;
                }
                // Called with 0 after the loop so any idea commands still queued are handed over.
                BTag.ExequteCommand(list, mLocalIndex, 0);
                BTag.Report(mProgress, PlanTitle, ref curr, 0);
            }
            catch (Exception err)
            {
                Logger.Error("WorkTable=[HJImport] SogouAccountImport Import_Idea ", err);
            }
        }
        #endregion
    }
}
