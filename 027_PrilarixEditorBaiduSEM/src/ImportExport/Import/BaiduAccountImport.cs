/*
 * Copies the selected plans of one source account into the current account's local editor tables,
 * then copies each plan's groups and each group's keywords and ideas in the same way. Import calls
 * ImportPlan, which calls ImportGroup for every plan; ImportGroup then runs ImportKeyword and
 * ImportIdea in parallel for each group. At each level a row is matched to an existing target row
 * by name tag: with no match, insert commands are queued (new id, editor row, list row, Add tag
 * row); with a match, an update of only the changed columns is queued. Ideas are never matched and
 * are only inserted. The ImportOpt setting decides which of the insert and update paths may run,
 * and NoWord1Opt decides how negative words are carried. The ids recorded in the shared concurrent
 * dictionaries let Import refresh repeat tags once everything is written.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    public class BaiduAccountImport
    {
        private Object mLock = MyGuid.NewGuid();

        /// <summary>
        /// May be null; every use either checks for null first or is handed to BTag.Report.
        /// </summary>
        private Progress mProgress;
        /// <summary>
        /// Supplies the source account id, platform type, selected plans and the import settings
        /// that every level reads.
        /// </summary>
        private ImportSelectResult mSelect;

        private long mCurrentAccID;
        private String mCurrentAccName;

        /// <summary>
        /// Table index of the current account, built with platform 0 in the constructor. All writes
        /// and all same-name lookups go here, while source rows are read through the index that
        /// ImportPlan builds from mSelect.
        /// </summary>
        private DBIndex mSourceIndex;

        //刷新状态
        private ConcurrentDictionary<Int64, Int64> mRefleshPlanList = new ConcurrentDictionary<long, long>();
        private List<Int64> mRefreshHoudList = new List<Int64>();
        /// <summary>
        /// Used as a concurrent set, with key equal to value. It holds the new plan ids whose
        /// groups were processed and is written from ImportGroup.
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> mRefleshGroupList = new ConcurrentDictionary<Int64, Int64>();
        private List<Int64> mRefreshHoudListGroup = new List<Int64>();
        /// <summary>
        /// Concurrent set of new group ids whose keywords were processed. It is written from
        /// ImportKeyword, which can run at the same time as ImportIdea, so a concurrent type is
        /// needed here.
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> mRefleshKeywordList = new ConcurrentDictionary<Int64, Int64>();
        private List<Int64> mRefreshHoudListKeyword = new List<Int64>();
        /// <summary>
        /// Concurrent set of new group ids whose ideas were processed. It is written by ImportIdea
        /// on the parallel branch.
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> mRefleshIdeaList = new ConcurrentDictionary<Int64, Int64>();
        private List<Int64> mRefreshHoudListIdea = new List<Int64>();


        /// <summary>
        /// Progress label passed to every BTag.Report call at all four levels.
        /// </summary>
        private static String CTagState = "更新标记状态";

        /// <summary>
        /// aAcc is the target account. mSourceIndex is always built with platform 0 and this
        /// account, while the source side comes from aResult.
        /// </summary>
        public BaiduAccountImport(Progress aProgress, Int64 aAcc, String aAccName, ImportSelectResult aResult)
        {
            this.mProgress = aProgress;
            this.mSelect = aResult;
            this.mSourceIndex = DBKeyHelper.GetTableIndex(0, aAcc);
            this.mCurrentAccID = aAcc;
            this.mCurrentAccName = aAccName;
        }

        /// <summary>
        /// Runs the whole import and then refreshes tags. A failure inside ImportPlan comes back in
        /// its own result rather than as an exception. An exception from the tag refresh or from
        /// SetUUID is logged and turns the returned result into a failure.
        /// </summary>
        public ImportResult Import()
        {
            ImportResult aResult = new ImportResult() { Result = true };

            try
            {
                Stopwatch mWatch = new Stopwatch();

                //导入不同的计划
                aResult = ImportPlan();

                //更新tag
                if (mRefleshPlanList.Count > 0)
                {
                    // The plan refresh takes only the index, so it covers the whole target account
                    // rather than the recorded ids.
                    BPlanEditor.UpdateTagRepeat(mSourceIndex);
                }
                if (mRefleshGroupList.Count > 0)
                {
                    // The keys here are new plan ids, so groups are refreshed per plan that
                    // received any group.
                    BGroupEditor.UpdateTagRepeat(mSourceIndex, mRefleshGroupList.Keys.ToList());
                }
                if (mRefleshKeywordList.Count > 0)
                {
                    // The keys are new group ids that received any keyword.
                    BKeywordEditor.UpdateTagRepeat(mSourceIndex, mRefleshKeywordList.Keys.ToList());
                }

                // Runs after every GetAddIDBatch call of this import, at all levels, has taken its
                // ids for mCurrentAccID.
                AddMaterialID.SetUUID(mCurrentAccID);

                return aResult;
            }
            catch (Exception e)
            {
                // The exception is not rethrown; the caller only sees Result false and the
                // message.
                LogHelper.mLogger.Error("导入出错", e);

                aResult.Result = false;
                aResult.Message = e.Message;
                return aResult;
            }
        }

        /// <summary>
        /// Walks the selected plans in dictionary key order. An exception inside one plan is logged
        /// and the loop moves on to the next plan. An exception before the loop (index lookup,
        /// account read) makes the whole result fail.
        /// </summary>
        private ImportResult ImportPlan()
        {
            ImportResult aResult = new ImportResult() { Result = true };

            DBIndex newAccIndex = null;
            try
            {
                // Index of the source account's tables, built from the selected platform type and
                // the source account id; groups, keywords and ideas are read through it.
                newAccIndex = DBKeyHelper.GetTableIndex((int)mSelect.PlatformType, mSelect.PlanSelect.AccID);

                // The keys are source plan ids; the values are the names that the plans are
                // matched and inserted under.
                List<Int64> pPlanIDList = mSelect.PlanSelect.DicSelectPlans.Keys.ToList();

                // Reads the target account's region target. It is copied into every new plan's
                // parameters, not into updated ones.
                DataReaderItem? pOldAcount = BAccount.GetAccountReader(mCurrentAccID, new SqlColumn[] { Sem.Account.RegionTarget });
                string pOldRegion = (string)pOldAcount.Value[Sem.Account.RegionTarget];
                // When the stored region is null, it is fetched from the platform account info and
                // serialized. If that call fails or returns no data, pOldRegion stays null and is
                // passed on as null.
                if (pOldRegion is null)
                {
                    var pB = QuaveNor.SEM.Account.Info(new QuaveNor.Auth()
                    {
                        Plat = QuaveNor.EPlatform.Baidu,
                        AccountId = mCurrentAccID
                    });
                    if (pB.Status == QuaveNor.EStatus.Success && pB.Data != null)
                    {
                        pOldRegion = MyJson.SerializeObject(pB.Data.RegionTarget, "");
                    }
                }

                // The counter is passed by ref to BTag.Report, which may change it. The same
                // command list gathers commands across all plans.
                int i = 0;
                List<Command> pMyCommits = new List<Command>();
                foreach (long pPlanID in pPlanIDList)
                {
                    i++;
                    try
                    {
                        // A false return ends the plan loop early; commands already queued still
                        // reach the closing ExequteCommand after the loop.
                        if (!BTag.Report(mProgress, CTagState, ref i, 10000))
                        {
                            break;
                        }

                        // Reads the source plan with every column in BPlan.mAllSource. A plan that
                        // cannot be read is skipped without any write.
                        DataReaderItem? pDataOld = BPlan.SelectSingePlan(mSelect.PlanSelect.AccID, pPlanID, BPlan.mAllSource, mSelect.PlatformType);

                        if (!pDataOld.HasValue)
                        {
                            continue;
                        }
                        string pPlanName;
                        // The key comes from the same dictionary, so the lookup finds the name and
                        // its bool result can be ignored.
                        mSelect.PlanSelect.DicSelectPlans.TryGetValue(pPlanID, out pPlanName);
                        // Plans are matched by this tag of the name, not by id, so a source plan
                        // and a target plan with the same name count as the same plan.
                        Int64 pTagPlanName = BTag.GetNameTag(pPlanName);

                        Boolean pIsAdd = false;
                        // Looks for a plan with the same name tag in the target account.
                        DataReaderItem? pData = BPlan.GetPlanEditItem(this.mSourceIndex, pTagPlanName, BPlan.mAllSource);
                        // If the plan is new but ImportOpt is Update, no insert is queued and
                        // pNewId stays 0. That 0 is what gets recorded and passed to ImportGroup.
                        long pNewId = 0;

                        if (!pData.HasValue)
                        {
                            pIsAdd = true;

                            // Default allows both insert and update, so every plan is written one
                            // way or the other.
                            if (this.mSelect.Setting.ImportOpt == ImportOperat.Insert || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                            {
                                NegativeWordModel pModel1 = null;

                                // With Ignore on a new plan, the negative words are set to the
                                // fixed text "ELLANIX" with counts of 0, instead of being copied
                                // from the source. With any other option pModel1 stays null.
                                if (this.mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    pModel1 = new NegativeWordModel();
                                    pModel1.NegativeWords = "ELLANIX";
                                    pModel1.ExactNegativeWords = "ELLANIX";
                                    pModel1.NegativeWordsCount = 0;
                                    pModel1.ExactNegativeWordsCount = 0;
                                }

                                // Takes the local id for the new plan before any command uses it.
                                // The same id goes into the editor row, the list row and the tag
                                // row.
                                pNewId = AddMaterialID.GetAddIDBatch(mCurrentAccID, ELocalMateriayType.Plan);


                                // Validates the source row together with the negative-word model.
                                // Any errors are serialized into localStatus, which stays empty
                                // for a valid row and is stored on both the editor row and the Add
                                // tag row.
                                var Respa = PlanValid.ValidModel(pDataOld.Value, this.mCurrentAccID, pModel1, false);
                                String localStatus = String.Empty;
                                if (Respa.Count > 0)
                                {
                                    localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(Respa), "");
                                }

                                // Three commands per new plan: the editor row (which also carries
                                // the region and settings), the list row with the name, and an Add
                                // tag row whose two parent ids are 0 because plans have no parent.
                                pMyCommits.Add(Sem.PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(pDataOld.Value, pPlanName, pNewId, BPlan.mAllSource, pModel1, mSelect, pOldRegion, localStatus)));
                                pMyCommits.Add(BPlanList.InsertCommand(this.mSourceIndex, pNewId, pPlanName));
                                pMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter(pNewId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, localStatus, "")));
                            }
                        }
                        else
                        {
                            // A matched plan keeps its target id; groups are then matched under
                            // this id.
                            pNewId = (Int64)pData.Value[Sem.PlanEditor.PlanId];

                            // Update or Default, mirroring the insert branch above.
                            if (this.mSelect.Setting.ImportOpt == ImportOperat.Update || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                            {
                                NegativeWordModel pModel1 = null;


                                // With Default, pModel1 stays null and the source negative-word
                                // columns are compared as they are. With Ignore, the target's own
                                // stored words and counts are kept. With Sum, target and source
                                // lists are merged by SumNegativeWords, which also returns the new
                                // counts.
                                if (this.mSelect.Setting.NoWord1Opt != NoWordOperat.Default)
                                {
                                    pModel1 = new NegativeWordModel();

                                    switch (this.mSelect.Setting.NoWord1Opt)
                                    {
                                        case NoWordOperat.Ignore:
                                            pModel1.NegativeWords = (String)pData.Value[Sem.PlanEditor.NegativeWords];
                                            pModel1.ExactNegativeWords = (String)pData.Value[Sem.PlanEditor.ExactNegativeWords];
                                            pModel1.NegativeWordsCount = (int)pData.Value[Sem.PlanEditor.NegativeWordsCount];
                                            pModel1.ExactNegativeWordsCount = (int)pData.Value[Sem.PlanEditor.ExactNegativeWordsCount];
                                            break;
                                        case NoWordOperat.Sum:

                                            int count3 = 0;
                                            pModel1.NegativeWords = CsvImportHelper.SumNegativeWords((String)pData.Value[Sem.PlanEditor.NegativeWords], (String)pDataOld.Value[Sem.PlanEditor.NegativeWords], out count3);
                                            pModel1.NegativeWordsCount = count3;

                                            int count4 = 0;
                                            pModel1.ExactNegativeWords = CsvImportHelper.SumNegativeWords((String)pData.Value[Sem.PlanEditor.ExactNegativeWords], (String)pDataOld.Value[Sem.PlanEditor.ExactNegativeWords], out count4);
                                            pModel1.ExactNegativeWordsCount = count4;
                                            break;
                                    }
                                }
                                // Validation uses the merged model, so the errors reflect the
                                // values that will actually be written.
                                var Respa = PlanValid.ValidModel(pDataOld.Value, this.mCurrentAccID, pModel1, false);
                                UpdatePlanParameter(pDataOld.Value, pData.Value, Respa, pModel1, ref pMyCommits);
                            }
                        }

                        // The shared command list is handed over after each plan with 10000, and
                        // once more with 0 after the loop.
                        BTag.ExequteCommand(pMyCommits, mSourceIndex, 10000);

                        // Records the plan even when no command was queued for it.
                        this.mRefleshPlanList[pNewId] = pNewId;


                        // Groups are imported right after their plan. pIsAdd tells ImportGroup
                        // that the plan is new, so it can skip the same-name group lookups.
                        ImportGroup(newAccIndex, pPlanID, pNewId, pIsAdd);
                    }
                    catch (Exception e)
                    {
                        // Only the message is logged here, without the exception itself.
                        LogHelper.mLogger.Error(e.Message);
                    }
                }

                BTag.ExequteCommand(pMyCommits, mSourceIndex, 0);
                BTag.Report(mProgress, CTagState, ref i, 0);

                return aResult;
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("导入计划出错", e);

                aResult.Result = false;
                aResult.Message = e.Message;

                return aResult;
            }
        }

        /// <summary>
        /// Builds an update for a matched plan that contains only the columns whose value changes.
        /// The local status, PlanId and Tag columns are skipped in the loop; columns whose name
        /// contains "noatecolumns" are compared raw and added as strings. The other columns go
        /// through BTag.AddPara after the negative-word override. If nothing changed, no command is
        /// queued.
        /// </summary>
        private void UpdatePlanParameter(DataReaderItem aOldValue, DataReaderItem aValue, List<ValidResult> aErrors, NegativeWordModel aNoWord1, ref List<Command> aMyCommits)
        {
            ParameterArray aParaValue = new ParameterArray();

            String localStatus = (String)aValue[Sem.PlanEditor.LocalStatus];

            // Merges the new validation errors into the stored local status. The column is written
            // only when CheckErrors reports that the two differ.
            String localStatusResult = CsvImportHelper.ConvertLocalErrors(localStatus, aErrors);

            if (!CsvImportHelper.CheckErrors(localStatus, localStatusResult))
            {
                aParaValue.Add(Sem.PlanEditor.LocalStatus, localStatusResult, false);
            }

            foreach (SqlColumn pColumn in BPlan.mAllSource)
            {
                // The name is lowered first, so this match ignores case.
                if (pColumn.Name.ToLower().Contains("noatecolumns"))
                {
                    //平台的值先提取出来,其他值统一处理
                    object newpv = CsvImportHelper.CheckParameter(pColumn, aOldValue[pColumn], aValue[pColumn]);
                    // A non-null result from CheckParameter means the value differs and must be
                    // written. Null means the column is left out of the update.
                    if (newpv != null)
                    {
                        aParaValue.Add(pColumn.Column, newpv.ToString(), false);
                    }
                }
                else if (!pColumn.Name.ToLower().Contains("localstatus")
                && !pColumn.Name.ToLower().Equals(Sem.PlanEditor.PlanId.Name.ToLower())
                && !pColumn.Name.ToLower().Equals(Sem.PlanEditor.Tag.Name.ToLower()))
                {
                    // Starts from the source value. The four negative-word columns may then be
                    // replaced by the model built in ImportPlan.
                    object pValue = aOldValue[pColumn];

                    //处理属性值变化
                    if (aNoWord1 != null)
                    {
                        if (pColumn.Name.Equals(Sem.PlanEditor.NegativeWords.Name))
                        {
                            pValue = aNoWord1.NegativeWords;
                        }

                        if (pColumn.Name.Equals(Sem.PlanEditor.NegativeWordsCount.Name))
                        {
                            pValue = aNoWord1.NegativeWordsCount;
                        }

                        if (pColumn.Name.Equals(Sem.PlanEditor.ExactNegativeWords.Name))
                        {
                            pValue = aNoWord1.ExactNegativeWords;
                        }

                        if (pColumn.Name.Equals(Sem.PlanEditor.ExactNegativeWordsCount.Name))
                        {
                            pValue = aNoWord1.ExactNegativeWordsCount;
                        }
                    }

                    //变更后的值 去比较 状态
                    object newpv = CsvImportHelper.CheckParameter(pColumn, pValue, aValue[pColumn]);
                    if (newpv != null)
                    {
                        BTag.AddPara(pColumn.Column, newpv, ref aParaValue);
                    }
                }
            }

            // An unchanged plan queues nothing at all: no update and no tag row.
            if (aParaValue.Count == 0)
            {
                return;
            }

            // Only a row with stored tag 0 is marked Update. A row that already has a tag keeps
            // it, and no second tag row is queued for it.
            if ((int)aValue[Sem.PlanEditor.Tag] == 0)
            {
                aParaValue.Add(Sem.PlanEditor.Tag, (int)ETagType.Update, false);
            }

            // The update targets the matched plan row by its PlanId.
            aMyCommits.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (String)aValue[Sem.PlanEditor.PlanId], aParaValue.ToArray()));

            if ((int)aValue[Sem.PlanEditor.Tag] == 0)
            {
                //标记协议
                aMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter((Int64)aValue[Sem.PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, localStatusResult, "")));
            }

        }

        /// <summary>
        /// Imports the groups of one source plan under aNewPlanID. Cancellation is checked once, on
        /// entry. Exceptions are logged here and not passed up, so one failing plan's groups do not
        /// stop ImportPlan.
        /// </summary>
        private void ImportGroup(DBIndex aIndex, Int64 aSourcePlanID, Int64 aNewPlanID, Boolean isAdd)
        {
            try
            {
                if (this.mProgress != null && this.mProgress.IsCancel)
                {
                    return;
                }

                //读取计划下的所有单元
                DataReader pReader = BGroup.SelectByPlanIdImport(aIndex.ID, aSourcePlanID, BGroup.mImportSource.ToArray(), mSelect.PlatformType);

                List<Command> pMyCommits = new List<Command>();

                int i = 0;

                foreach (DataReaderItem pGroupOld in pReader.Read())
                {
                    i++;

                    // A false return stops this plan's groups; the commands already queued are
                    // still handed over after the loop.
                    if (!BTag.Report(mProgress, CTagState, ref i, 10000))
                    {
                        break;
                    }

                    Int64 pTagGroupName = BTag.GetNameTag((String)pGroupOld[Sem.GroupEditor.GroupName]);
                    Boolean pIsAdd = false;

                    // When the parent plan was just inserted, it cannot have groups in the target
                    // yet, so the lookup is skipped and every group takes the insert path.
                    DataReaderItem? pData = isAdd ? null : BGroup.GetSameGroup(mSourceIndex, aNewPlanID, pTagGroupName, BGroup.mImportSource);

                    Int64 pNewId = 0;

                    if (!pData.HasValue)
                    {
                        pIsAdd = true;

                        // Same rules as the plan insert branch: Insert or Default only, and Ignore
                        // replaces the negative words with the fixed values.
                        if (this.mSelect.Setting.ImportOpt == ImportOperat.Insert || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel pModel1 = null;

                            if (this.mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                pModel1 = new NegativeWordModel();
                                pModel1.NegativeWords = "ELLANIX";
                                pModel1.ExactNegativeWords = "ELLANIX";
                                pModel1.NegativeWordsCount = 0;
                                pModel1.ExactNegativeWordsCount = 0;
                            }

                            // New local group id. It is also passed to the keyword and idea
                            // imports as their parent.
                            pNewId = AddMaterialID.GetAddIDBatch(mCurrentAccID, ELocalMateriayType.Group);


                            var Respa = GroupValid.ValidModel(pGroupOld, this.mCurrentAccID, pModel1);
                            String localStatus = String.Empty;
                            if (Respa.Count > 0)
                            {
                                localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(Respa), "");
                            }

                            // Editor row, list row linked to the new plan, and Add tag row
                            // carrying the plan id as parent.
                            pMyCommits.Add(Sem.GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(pGroupOld, pNewId, BGroup.mAllSource, pModel1, mSelect, localStatus)));
                            pMyCommits.Add(BGroupList.InsertCommand(pNewId, aNewPlanID, (String)pGroupOld[Sem.GroupEditor.GroupName]));
                            pMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter(pNewId, 0, aNewPlanID, ETagType.Add, ELocalMateriayType.Group, localStatus, "")));
                        }
                    }
                    else
                    {
                        // A matched group keeps its target id, and keywords are matched under it.
                        pNewId = (Int64)pData.Value[Sem.GroupEditor.GroupId];
                        if (this.mSelect.Setting.ImportOpt == ImportOperat.Update || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel pModel1 = null;


                            // Same negative-word handling as for plans: Default leaves the model
                            // null, Ignore keeps the target's words, and Sum merges the target and
                            // source lists.
                            if (this.mSelect.Setting.NoWord1Opt != NoWordOperat.Default)
                            {
                                pModel1 = new NegativeWordModel();

                                switch (this.mSelect.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Ignore:
                                        pModel1.NegativeWords = (String)pData.Value[Sem.GroupEditor.NegativeWords];
                                        pModel1.ExactNegativeWords = (String)pData.Value[Sem.GroupEditor.ExactNegativeWords];
                                        pModel1.NegativeWordsCount = (int)pData.Value[Sem.GroupEditor.NegativeWordsCount];
                                        pModel1.ExactNegativeWordsCount = (int)pData.Value[Sem.GroupEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:

                                        int count3 = 0;
                                        pModel1.NegativeWords = CsvImportHelper.SumNegativeWords((String)pData.Value[Sem.GroupEditor.NegativeWords], (String)pGroupOld[Sem.GroupEditor.NegativeWords], out count3);
                                        pModel1.NegativeWordsCount = count3;

                                        int count4 = 0;
                                        pModel1.ExactNegativeWords = CsvImportHelper.SumNegativeWords((String)pData.Value[Sem.GroupEditor.ExactNegativeWords], (String)pGroupOld[Sem.GroupEditor.ExactNegativeWords], out count4);
                                        pModel1.ExactNegativeWordsCount = count4;
                                        break;
                                }
                            }

                            var Respa = GroupValid.ValidModel(pGroupOld, this.mCurrentAccID, pModel1);

                            UpdateGroupParameter(pGroupOld, pData.Value, aNewPlanID, Respa, pModel1, ref pMyCommits);
                        }
                    }

                    // The key is the plan id, so it is recorded once per plan however many groups
                    // it has.
                    this.mRefleshGroupList[aNewPlanID] = aNewPlanID;

                    // Parallel.Invoke returns only after both the keyword import and the idea
                    // import have finished. Each builds its own command list, and both write only
                    // to concurrent collections. pNewId can be 0 when a group was neither inserted
                    // nor matched.
                    Parallel.Invoke(() =>
                    { ImportKeyword(aIndex, (Int64)pGroupOld[Sem.GroupEditor.GroupId], pNewId, aNewPlanID, pIsAdd); },
                    () => { ImportIdea(aIndex, (Int64)pGroupOld[Sem.GroupEditor.GroupId], pNewId, aNewPlanID); });

                    // Runs after this group's keyword and idea imports have returned, so group
                    // commands are handed over after the child commands.
                    BTag.ExequteCommand(pMyCommits, mSourceIndex, 10000);
                }

                BTag.ExequteCommand(pMyCommits, mSourceIndex, 0);
                BTag.Report(mProgress, CTagState, ref i, 0);
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("导入单元出错", e);
            }
        }

        /// <summary>
        /// Same rules as UpdatePlanParameter: when the stored tag is 0, the Tag column is set to
        /// Update and a Tag row is queued.
        /// </summary>
        private void UpdateGroupParameter(DataReaderItem aOldValue, DataReaderItem aValue, Int64 aNewPlanID, List<ValidResult> aErrors, NegativeWordModel aNoWord1, ref List<Command> aMyCommits)
        {
            try
            {
                ParameterArray aParaValue = new ParameterArray();

                String localStatus = (String)aValue[Sem.GroupEditor.LocalStatus];

                String localStatusResult = CsvImportHelper.ConvertLocalErrors(localStatus, aErrors);

                if (!CsvImportHelper.CheckErrors(localStatus, localStatusResult))
                {
                    aParaValue.Add(Sem.GroupEditor.LocalStatus, localStatusResult, false);
                }

                foreach (SqlColumn pColumn in BGroup.mAllSource)
                {
                    // Unlike the plan version, there is no separate "noatecolumns" branch; every
                    // column outside the skip list goes through the negative-word override and
                    // BTag.AddPara.
                    if (!pColumn.Name.ToLower().Contains("localstatus")
                        && !pColumn.Name.ToLower().Equals(Sem.GroupEditor.GroupId.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.GroupEditor.Tag.Name.ToLower())
                        )
                    {
                        object pValue = aOldValue[pColumn];

                        //处理属性值变化
                        if (aNoWord1 != null)
                        {
                            if (pColumn.Name.Equals(Sem.GroupEditor.NegativeWords.Name))
                            {
                                pValue = aNoWord1.NegativeWords;
                            }

                            if (pColumn.Name.Equals(Sem.GroupEditor.NegativeWordsCount.Name))
                            {
                                pValue = aNoWord1.NegativeWordsCount;
                            }

                            if (pColumn.Name.Equals(Sem.GroupEditor.ExactNegativeWords.Name))
                            {
                                pValue = aNoWord1.ExactNegativeWords;
                            }

                            if (pColumn.Name.Equals(Sem.GroupEditor.ExactNegativeWordsCount.Name))
                            {
                                pValue = aNoWord1.ExactNegativeWordsCount;
                            }
                        }

                        //变更后的值 去比较 状态
                        object newpv = CsvImportHelper.CheckParameter(pColumn, pValue, aValue[pColumn]);
                        if (newpv != null)
                        {
                            BTag.AddPara(pColumn.Column, newpv, ref aParaValue);
                        }
                    }
                }

                if (aParaValue.Count == 0)
                {
                    return;
                }

                if ((int)aValue[Sem.GroupEditor.Tag] == 0)
                {
                    aParaValue.Add(Sem.GroupEditor.Tag, (int)ETagType.Update, false);
                }

                // The update targets the matched group row by its GroupId. The Tag row below
                // carries the new plan id as parent.
                aMyCommits.Add(BGroupEditor.UpdateCommand(Sem.GroupEditor.GroupId == (String)aValue[Sem.GroupEditor.GroupId], aParaValue.ToArray()));

                if ((int)aValue[Sem.GroupEditor.Tag] == 0)
                {
                    //标记协议
                    aMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter((Int64)aValue[Sem.GroupEditor.GroupId], 0, aNewPlanID, ETagType.Update, ELocalMateriayType.Group, localStatusResult, "")));
                }
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("更新单元字段出错", e);
            }
        }


        /// <summary>
        /// Imports the keywords of one source group under aNewGroupId. Each keyword is validated
        /// first. When aIsAdd is false, it is matched by the name tag of its text within the target
        /// group. Unmatched keywords are inserted with the group and plan ids as parents, and
        /// matched ones are passed to UpdateKeywordParameter. Exceptions are logged and stop only
        /// this group's keywords.
        /// </summary>
        private void ImportKeyword(DBIndex aIndex, Int64 aOldGroupId, Int64 aNewGroupId, Int64 aNewPlanID, Boolean aIsAdd)
        {
            try
            {
                if (this.mProgress != null && this.mProgress.IsCancel)
                {
                    return;
                }

                List<Command> pMyCommits = new List<Command>();

                // Reads every BKeyword.mAllColumn column of the source group through the source
                // index.
                DataReader pReader = BKeyword.SelectByGroup(aIndex.ID, aOldGroupId, BKeyword.mAllColumn, mSelect.PlatformType);

                int i = 0;

                foreach (DataReaderItem pKeyword in pReader.Read())
                {
                    i++;

                    if (!BTag.Report(mProgress, CTagState, ref i, 10000))
                    {
                        break;
                    }

                    // The serialized localStatus is used only on the insert path. The update path
                    // receives the raw error list and merges it into the stored status.
                    List<ValidResult> aLocalError = KeywordValid.ValidModel(pKeyword, this.mCurrentAccID);   // 关键词数据验证(状态)

                    String localStatus = String.Empty;
                    if (aLocalError.Count > 0)
                    {
                        localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(aLocalError), "");
                    }


                    Int64 pTagKeyword = BTag.GetNameTag((String)pKeyword[Sem.KeywordEditor.Keyword]);
                    // A new target group cannot hold keywords yet, so the lookup is skipped.
                    DataReaderItem? pData = aIsAdd ? null : BKeyword.CheckKeywordExist(mSourceIndex, aNewGroupId, pTagKeyword, BKeyword.mAllColumn);

                    Int64 pNewId = 0;

                    if (!pData.HasValue)
                    {
                        if (this.mSelect.Setting.ImportOpt == ImportOperat.Insert || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                        {
                            // Only the insert path takes an id. On the update path the target
                            // group id is passed on as aNewUid.
                            pNewId = AddMaterialID.GetAddIDBatch(mCurrentAccID, ELocalMateriayType.Keyword);
                            pMyCommits.Add(Sem.KeywordEditor.Insert(BKeywordEditor.GetCopyAddParameter(pKeyword, pNewId, BKeyword.mAllColumn, mSelect, localStatus, this.mCurrentAccID, false)));
                            pMyCommits.Add(Sem.KeywordList.Insert(BKeywordList.GetInsertPara(pNewId, aNewGroupId, aNewPlanID, (String)pKeyword[Sem.KeywordEditor.Keyword])));
                            pMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter(pNewId, aNewGroupId, aNewPlanID, ETagType.Add, ELocalMateriayType.Keyword, localStatus, "")));
                        }
                    }
                    else
                    {
                        // A matched keyword is updated only under Update or Default. Under Insert
                        // it is left unchanged.
                        if (this.mSelect.Setting.ImportOpt == ImportOperat.Update || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                        {
                            UpdateKeywordParameter(pKeyword, pData.Value, aNewGroupId, mSelect, aNewPlanID, aLocalError, ref pMyCommits);
                        }
                    }

                    BTag.ExequteCommand(pMyCommits, mSourceIndex, 10000);

                    // Recorded per keyword, including ones for which nothing was queued.
                    this.mRefleshKeywordList[aNewGroupId] = aNewGroupId;
                }

                BTag.ExequteCommand(pMyCommits, mSourceIndex, 0);
                BTag.Report(mProgress, CTagState, ref i, 0);
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("导入关键词出错", e);
            }
        }

        /// <summary>
        /// Update for a matched keyword. Local status is merged inline: each new error replaces any
        /// stored entry for its column, or is added when there is none. An empty stored status with
        /// no new errors leaves localStatusResult empty, and the column is not written.
        /// </summary>
        private void UpdateKeywordParameter(DataReaderItem aOldValue, DataReaderItem aValue, Int64 aNewUid, ImportSelectResult aRegion, Int64 aNewPlanID, List<ValidResult> aErrors, ref List<Command> aMyCommits)
        {
            try
            {
                ParameterArray aParaValue = new ParameterArray();

                String localStatus = (String)aValue[Sem.KeywordEditor.LocalStatus];

                // Deserialized before the empty check. The list is used when localStatus is
                // non-empty or there are new errors.
                List<LocalStatusModel> pLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                String localStatusResult = String.Empty;
                if (!String.IsNullOrEmpty(localStatus) || aErrors.Count > 0)
                {
                    if (pLocalStatus == null)
                    {
                        pLocalStatus = new List<LocalStatusModel>();
                    }
                    foreach (var item in aErrors)
                    {
                        LocalStatusModel pModel = pLocalStatus.Find(e => { return e.ColumnName.Equals(item.ColumnName); });
                        if (pModel != null)
                        {
                            pLocalStatus.Remove(pModel);
                        }
                        pLocalStatus.Add(new LocalStatusModel()
                        {
                            ColumnName = item.ColumnName,
                            ErrorCode = item.ErrorCode
                        });
                    }

                    // Whenever this branch runs, the column is written, even if the merged list
                    // equals the stored one.
                    localStatusResult = MyJson.SerializeObject(pLocalStatus, "");
                    aParaValue.Add(Sem.KeywordEditor.LocalStatus, localStatusResult, false);
                }

                foreach (SqlColumn pColumn in BKeyword.mAllColumn)
                {
                    // Both destination URL columns are left out of the generic compare, because
                    // their values come only from the ParameterOpt branch below.
                    if (!pColumn.Name.ToLower().Contains("localstatus")
                        && !pColumn.Name.ToLower().Equals(Sem.KeywordEditor.KeywordId.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.KeywordEditor.Tag.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.KeywordEditor.MobileDestinationUrl.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.KeywordEditor.PcDestinationUrl.Name.ToLower()))
                    {
                        //处理URL的参数
                        if (aRegion != null && aRegion.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            aParaValue.Add(Sem.KeywordEditor.MobileDestinationUrl, MergeMobileUrlParam((String)aValue[Sem.KeywordEditor.MobileDestinationUrl], Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.mMPara), false);
                            aParaValue.Add(Sem.KeywordEditor.PcDestinationUrl, MergeMobileUrlParam((String)aValue[Sem.KeywordEditor.PcDestinationUrl], Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.mPCPara), false);
                        }
                        else if (aRegion != null && aRegion.Setting.ParameterOpt == ParameterOperat.No)
                        {
                            aParaValue.Add(Sem.KeywordEditor.MobileDestinationUrl, TrimUrl((String)aValue[Sem.KeywordEditor.MobileDestinationUrl]), false);
                            aParaValue.Add(Sem.KeywordEditor.PcDestinationUrl, TrimUrl((String)aValue[Sem.KeywordEditor.PcDestinationUrl]), false);
                        }

                        // Compares source and target values as is; keywords get no negative-word
                        // override.
                        object newpv = CsvImportHelper.CheckParameter(pColumn, aOldValue[pColumn], aValue[pColumn]);

                        if (newpv != null)
                        {
                            BTag.AddPara(pColumn.Column, newpv, ref aParaValue);
                        }
                    }
                }

                if (aParaValue.Count == 0)
                {
                    return;
                }

                // Same tag rule as for plans and groups: only a stored tag of 0 becomes Update and
                // gets a Tag row.
                if ((int)aValue[Sem.KeywordEditor.Tag] == 0)
                {
                    aParaValue.Add(Sem.KeywordEditor.Tag, (int)ETagType.Update, false);
                }

                aMyCommits.Add(BKeywordEditor.UpdateCommand(Sem.KeywordEditor.KeywordId == (String)aValue[Sem.KeywordEditor.KeywordId], aParaValue.ToArray()));

                if ((int)aValue[Sem.KeywordEditor.Tag] == 0)
                {
                    //标记协议
                    aMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter((Int64)aValue[Sem.KeywordEditor.KeywordId], aNewUid, aNewPlanID, ETagType.Update, ELocalMateriayType.Keyword, localStatusResult, "")));
                }
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("更新关键词出错", e);
            }
        }


        /// <summary>
        /// Imports the ideas of one source group. Ideas are not matched by name, so under Insert or
        /// Default every source idea is inserted again. Under Update nothing is queued, but the
        /// loop still runs and records the group. Exceptions are logged and stop only this group's
        /// ideas.
        /// </summary>
        private void ImportIdea(DBIndex aIndex, Int64 aOldGroupId, Int64 aNewGroupId, Int64 aNewPlanID)
        {
            try
            {
                if (this.mProgress != null && this.mProgress.IsCancel)
                {
                    return;
                }

                List<Command> pMyCommits = new List<Command>();

                DataReader pReader = BIdea.SelectByGroup(aIndex.ID, aOldGroupId, BIdea.mAllColumn, mSelect.PlatformType);

                int i = 0;


                foreach (DataReaderItem pIdea in pReader.Read())
                {
                    i++;

                    if (!BTag.Report(mProgress, CTagState, ref i, 10000))
                    {
                        break;
                    }

                    // Validation errors are serialized into the status stored on the editor row
                    // and on the Add tag row.
                    List<ValidResult> aLocalError = IdeaValid.ValidModel(pIdea, this.mCurrentAccID);

                    String localStatus = String.Empty;
                    if (aLocalError.Count > 0)
                    {
                        localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(aLocalError), "");
                    }

                    Int64 pNewId = 0;

                    if (this.mSelect.Setting.ImportOpt == ImportOperat.Insert || this.mSelect.Setting.ImportOpt == ImportOperat.Default)
                    {
                        pNewId = AddMaterialID.GetAddIDBatch(mCurrentAccID, ELocalMateriayType.Idea);
                        pMyCommits.Add(Sem.IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(pIdea, pNewId, BIdea.mAllColumn, mSelect, localStatus, mCurrentAccID)));
                        // The list row gets the title and both descriptions, with 0 as its last
                        // argument.
                        pMyCommits.Add(Sem.IdeaList.Insert(BIdeaList.GetParameter(pNewId, aNewGroupId, aNewPlanID, (String)pIdea[Sem.IdeaEditor.Title], (String)pIdea[Sem.IdeaEditor.Description1], (String)pIdea[Sem.IdeaEditor.Description2], 0)));
                        pMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter(pNewId, aNewGroupId, aNewPlanID, ETagType.Add, ELocalMateriayType.Idea, localStatus, "")));
                    }

                    BTag.ExequteCommand(pMyCommits, mSourceIndex, 10000);

                    // Recorded for every idea read, whether or not a command was queued.
                    this.mRefleshIdeaList[aNewGroupId] = aNewGroupId;
                }

                BTag.ExequteCommand(pMyCommits, mSourceIndex, 0);
                BTag.Report(mProgress, CTagState, ref i, 0);
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("导入创意出错", e);
            }
        }

        /// <summary>
        /// Builds an update for an idea, following the same pattern as UpdateKeywordParameter. The
        /// local status is merged through ConvertLocalErrors instead of inline. Here any non-null
        /// aRegion whose option is not Yes takes the trimming branch.
        /// </summary>
        private void UpdateIdeaParameter(DataReaderItem aOldValue, DataReaderItem aValue, Int64 aNewUid, ImportSelectResult aRegion, Int64 aNewPlanID, List<ValidResult> aErrors, ref List<Command> aMyCommits)
        {
            try
            {
                ParameterArray aParaValue = new ParameterArray();

                String localStatus = (String)aValue[Sem.IdeaEditor.LocalStatus];

                List<LocalStatusModel> pLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                String localStatusResult = CsvImportHelper.ConvertLocalErrors(localStatus, aErrors);

                if (!CsvImportHelper.CheckErrors(localStatus, localStatusResult))
                {
                    aParaValue.Add(Sem.IdeaEditor.LocalStatus, localStatusResult, false);
                }

                foreach (SqlColumn pColumn in BIdea.mAllColumn)
                {
                    if (!pColumn.Name.ToLower().Contains("localstatus")
                        && !pColumn.Name.ToLower().Equals(Sem.IdeaEditor.IdeaId.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.IdeaEditor.Tag.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.IdeaEditor.MobileDestinationUrl.Name.ToLower())
                        && !pColumn.Name.ToLower().Equals(Sem.IdeaEditor.PcDestinationUrl.Name.ToLower()))
                    {

                        // The URLs are rebuilt from the target row's values. Yes merges in the
                        // configured parameters; every other option trims. Both URL columns are
                        // skipped in the generic compare.
                        if (aRegion != null && aRegion.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            aParaValue.Add(Sem.IdeaEditor.MobileDestinationUrl, MergeMobileUrlParam((String)aValue[Sem.IdeaEditor.MobileDestinationUrl], Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.mMPara), false);
                            aParaValue.Add(Sem.IdeaEditor.PcDestinationUrl, MergeMobileUrlParam((String)aValue[Sem.IdeaEditor.PcDestinationUrl], Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.mPCPara), false);
                        }
                        else if (aRegion != null)
                        {
                            aParaValue.Add(Sem.IdeaEditor.MobileDestinationUrl, TrimUrl((String)aValue[Sem.IdeaEditor.MobileDestinationUrl]), false);
                            aParaValue.Add(Sem.IdeaEditor.PcDestinationUrl, TrimUrl((String)aValue[Sem.IdeaEditor.PcDestinationUrl]), false);
                        }

                        object newpv = CsvImportHelper.CheckParameter(pColumn, aOldValue[pColumn], aValue[pColumn]);
                        if (newpv != null)
                        {
                            BTag.AddPara(pColumn.Column, newpv, ref aParaValue);
                        }
                    }
                }

                if (aParaValue.Count == 0)
                {
                    return;
                }

                if ((int)aValue[Sem.IdeaEditor.Tag] == 0)
                {
                    aParaValue.Add(Sem.IdeaEditor.Tag, (int)ETagType.Update, false);
                }

                // The update targets the idea row by IdeaId. A Tag row follows only when the
                // stored tag was 0.
                aMyCommits.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (String)aValue[Sem.IdeaEditor.IdeaId], aParaValue.ToArray()));

                if ((int)aValue[Sem.IdeaEditor.Tag] == 0)
                {
                    //标记协议
                    aMyCommits.Add(Sem.Tag.Insert(BTag.GetParameter((Int64)aValue[Sem.IdeaEditor.IdeaId], aNewUid, aNewPlanID, ETagType.Update, ELocalMateriayType.Idea, localStatusResult, "")));
                }
            }
            catch (Exception e)
            {
                LogHelper.mLogger.Error("更新创意出错", e);
            }
        }

        /// <summary>
        /// Removes from a URL's query every parameter that starts with BatModel.CPreValue, plus
        /// every empty parameter, and keeps the suffix that starts at BatModel.CAddrSplit. Null,
        /// empty and BatModel.CNull all give an empty string.
        /// </summary>
        static String TrimUrl(string e)
        {
            if (e == null || e.Equals("") || e.Equals(BatModel.CNull))
            {
                return string.Empty;
            }

            // 基础URL需要使用?分隔
            // 1. 取出#及其后缀
            // 2. 检查是否含有问号  如果没有则全部当做主机地址
            // 3. 删减参数
            var pResult = e;
            var pcommend = string.Empty;
            var phost = string.Empty;
            // The suffix from the first CAddrSplit onward is set aside first, so that a "?" inside
            // it is never taken as the query mark.
            var pIsHave = pResult.Contains(BatModel.CAddrSplit);
            if (pIsHave)
            {
                var pIndex = pResult.IndexOf(BatModel.CAddrSplit);
                pcommend = pResult.Substring(pIndex);
                pResult = pResult.Substring(0, pIndex);
            }


            // The ASCII "?" is tried first and the full-width "？" only when there is none. The
            // first mark found splits host from query.
            var pIndexHost = pResult.IndexOf("?");
            if (pIndexHost == -1)
            {
                pIndexHost = pResult.IndexOf("？");
            }

            if (pIndexHost == -1)
            {
                // With no query mark, the URL is returned unchanged, with its suffix put back.
                return pResult + pcommend;
            }

            var pString = pResult.Substring(pIndexHost + 1);
            if (string.IsNullOrEmpty(pString))
            {
                // A URL that ends with its mark, such as "h?", is returned as it is, mark
                // included.
                return pResult + pcommend;
            }

            // The host excludes the mark. The rebuild below always uses an ASCII "?", so a
            // full-width mark becomes "?".
            phost = pResult.Substring(0, pIndexHost);

            // The query is split on '&' but rejoined with BatModel.CslipstrValue. For example,
            // "a=1&&b=2" keeps a=1 and b=2 and joins them with that separator.
            var pQuerys = pString.Split('&');
            var pResultQuery = string.Empty;
            for (int iq = 0; iq < pQuerys.Length; iq++) {
                //删除带前缀的参数和空参数
                if (pQuerys[iq].StartsWith(BatModel.CPreValue) || string.IsNullOrEmpty(pQuerys[iq])) { continue; }
                pResultQuery +=pQuerys[iq];
                pResultQuery += BatModel.CslipstrValue;
            }

            if (pResultQuery.Length > 0)
            {
                // Drops the last character: after the loop this is the trailing separator when
                // CslipstrValue is a single character.
                var pIndexTrim = pResultQuery.Length - 1;
                pResultQuery = pResultQuery.Substring(0, pIndexTrim);
            }

            if (string.IsNullOrEmpty(pResultQuery))
            {
                // When every parameter was dropped, only the host remains, without any mark.
                pResult = phost;
            }
            else
            {
                pResult = phost + "?" + pResultQuery;
            }

            if (pIsHave)
            {
                pResult += pcommend;
            }

            return pResult;
        }

        /// <summary>
        /// Puts the parameter string i at the front of a URL's query, after removing prefixed and
        /// empty parameters, and keeps the CAddrSplit suffix. Null, empty and BatModel.CNull give
        /// an empty string, so no parameters are added to a blank URL.
        /// </summary>
        static String MergeMobileUrlParam(String e, String i)
        {
            if (e == null || e.Equals("") || e.Equals(BatModel.CNull))
            {
                return "";
            }

            // 基础URL需要使用?分隔
            var pResult = e;
            var pCommend = string.Empty;
            var pIsHave = pResult.Contains(BatModel.CAddrSplit);
            if (pIsHave)
            {
                //取出#及其后缀
                var pIndex = pResult.IndexOf(BatModel.CAddrSplit);
                pCommend = pResult.Substring(pIndex);
                pResult = pResult.Substring(0, pIndex);
            }

            var pI1 = pResult.IndexOf("?");
            if (pI1 == -1)
            {
                pI1 = pResult.IndexOf("？");
            }

            if (pI1 == -1)
            {
                // With no query mark, "?" and i are appended; for example "h" with i "x" gives
                // "h?x", with the suffix added back after it.
                pResult = pResult + "?" + i;

                if (!String.IsNullOrEmpty(pCommend))
                {
                    pResult += pCommend;
                }

                return pResult;
            }

            var pQuery = pResult.Substring(pI1 + 1);

            if (string.IsNullOrEmpty(pQuery))
            {
                // A URL that already ends in its mark gets i right after it; for example "h?"
                // gives "h?x".
                pResult = pResult + i;

                if (!String.IsNullOrEmpty(pCommend))
                {
                    pResult += pCommend;
                }

                return pResult;
            }

            // The host includes the mark itself, so unlike TrimUrl a full-width "？" is kept here.
            var pHost = pResult.Substring(0, pI1 + 1);

            var pQuerys = pQuery.Split('&');
            var pResultQuery = string.Empty;
            for (int iq = 0; iq < pQuerys.Length; iq++)
            {
                //删除带前缀的参数和空参数
                if (pQuerys[iq].StartsWith(BatModel.CPreValue) || string.IsNullOrEmpty(pQuerys[iq])) { continue; }
                pResultQuery += pQuerys[iq];
                pResultQuery += BatModel.CslipstrValue;
            }

            if (pResultQuery.Length > 0)
            {
                var pIndexTrim = pResultQuery.Length - 1;
                pResultQuery = pResultQuery.Substring(0, pIndexTrim);
            }

            if (string.IsNullOrEmpty(pResultQuery))
            {
                // With nothing left, the result is the host and mark followed by i; for example
                // "h?Pz=1" gives "h?x" when "Pz=1" starts with CPreValue.
                pResult = pHost + i;
            }
            else
            {
                // i always comes first, then the separator and the kept parameters; for example
                // "h?a=1" gives "h?x", the separator, then "a=1".
                pResult = pHost + i + BatModel.CslipstrValue + pResultQuery;
            }

            if (pIsHave)
            {
                pResult += pCommend;
            }

            return pResult;
        }
    }
}
