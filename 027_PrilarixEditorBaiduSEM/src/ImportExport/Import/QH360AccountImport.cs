/*
 * Copies a set of selected plans from a source account into a local target account, walking down
 * from plan to group to keyword and idea records and building database commands at each level.
 * StartImport reads each selected source plan and looks for a matching target plan by material ID.
 * It then either queues insert commands or compares fields through DetailCheckResult to queue an
 * update. DownGroupData repeats this for the plan's groups and, for each group, runs
 * DownKeywordData and DownIdeaData in parallel. Every level reads the same ImportSelectResult
 * options and writes through mTableIndex, and the concurrent dictionaries collect touched ids so
 * Import can run the tag-repeat updates once the walk ends.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;
using ConstCommon = Prilarix.Editor.BaiduSEM.Common.ConstCommon;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// An instance holds the state of one import run; the id dictionaries are never cleared, so a
    /// second Import call on the same instance would carry the first run's ids into its tag-repeat
    /// updates.
    /// </summary>
    public class QH360AccountImport
    {
        protected object mLoclaUUID;
        protected Progress mProgress;
        /// <summary>
        /// Index of the target tables, derived from aAcc in the constructor; target-side lookups,
        /// direct updates and every ExequteCommand call in this class use it.
        /// </summary>
        protected Prilarix.Data.V3.DBIndex mTableIndex;
        protected long mAccID;
        protected string mAccName;

        /// <summary>
        /// The caller's choices: source platform and account, the selected plan ids with their
        /// mapped names, and the Setting options that gate insert versus update, negative-word
        /// handling and URL parameters.
        /// </summary>
        protected ImportSelectResult mSelectResult;

        /// <summary>
        /// Filled by StartImport with each processed plan id, key and value being the same; Import
        /// only checks whether it is non-empty before calling BPlanEditor.UpdateTagRepeat.
        /// </summary>
        protected ConcurrentDictionary<long, long> mImportPlanMaterialIDList = new ConcurrentDictionary<long, long>();
        protected List<long> mImportPlanIDList = new List<long>();
        /// <summary>
        /// Filled by DownGroupData; its keys are target plan ids of processed groups, and Import
        /// passes them to BGroupEditor.UpdateTagRepeat.
        /// </summary>
        protected ConcurrentDictionary<long, long> mImportGroupMaterialIDList = new ConcurrentDictionary<long, long>();
        protected List<long> mImportGroupIDList = new List<long>();
        /// <summary>
        /// Filled by DownIdeaData, keyed by the target group id that received ideas.
        /// </summary>
        protected ConcurrentDictionary<long, long> mImportIdeaMaterialIDList = new ConcurrentDictionary<long, long>();
        protected List<long> mImportIdeaIDList = new List<long>();

        /// <summary>
        /// Filled by DownKeywordData with target group ids; Import passes the keys to
        /// BKeywordEditor.UpdateTagRepeat.
        /// </summary>
        protected ConcurrentDictionary<long, long> mImportKeywordMaterialIDList = new ConcurrentDictionary<long, long>();
        protected List<long> mImportKeywordIDList = new List<long>();

        /// <summary>
        /// Message text passed to every BTag.Report call during the import.
        /// </summary>
        static string mMsg = ConstMessage.Import;

        #region 构造函数
        /// <summary>
        /// Only stores its arguments and derives mTableIndex; no data is read until Import is
        /// called.
        /// </summary>
        public QH360AccountImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            mLoclaUUID = Prilarix.Common.MyGuid.NewGuid();
            mProgress = aProgress;
            mSelectResult = aResult;
            // Target tables use platform value 0 with the target account id, while the source
            // index built in StartImport uses the selection's platform type and source account.
            mTableIndex = DBKeyHelper.GetTableIndex(0, aAcc);
            mAccID = aAcc;
            mAccName = aAccName;
        }
        #endregion

        /// <summary>
        /// 导入账户数据
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            // Starts as success; StartImport's result replaces it, and only an exception from the
            // post-processing below turns it false in this method.
            ImportResult aResult = new ImportResult() { Result = true };
            try
            {
                // Runs the whole plan, group, keyword and idea walk, which fills the dictionaries
                // checked next.
                aResult = StartImport();
                // Each tag-repeat update runs only for a level that was touched, and only after
                // the walk has handed over all its commands.
                if (mImportPlanMaterialIDList.Count > 0)
                {
                    BPlanEditor.UpdateTagRepeat(mTableIndex);
                }
                if (mImportGroupMaterialIDList.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(mTableIndex, mImportGroupMaterialIDList.Keys.ToList());
                }
                if (mImportKeywordMaterialIDList.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(mTableIndex, mImportKeywordMaterialIDList.Keys.ToList());
                }
                // Reached only when nothing above threw; the catch path skips it.
                AddMaterialID.SetUUID(mAccID);
                return aResult;
            }
            catch (Exception aEx)
            {
                // Logs under a fixed library message key and returns the exception text to the
                // caller.
                LogHelper.LoggerCsv.Error(ConstEXLable.ProvinceInstance.GetProvince(755), aEx);
                aResult.Result = false;
                aResult.Message = aEx.Message;
                return aResult;
            }
        }


        #region 百度计划信息
        /// <summary>
        /// Walks the selected source plan ids in DicSelectPlans key order, creates or updates the
        /// matching target plan, then descends into that plan's groups.
        /// </summary>
        private ImportResult StartImport()
        {

            ImportResult aResult = new ImportResult() { Result = true };
            try
            {
                // Source rows are read through sourceIndex, target rows through mTableIndex; the
                // two stay separate throughout the walk.
                DBIndex sourceIndex = DBKeyHelper.GetTableIndex((int)(mSelectResult.PlatformType), mSelectResult.PlanSelect.AccID);
                List<long> values = mSelectResult.PlanSelect.DicSelectPlans.Keys.ToList();
                // Reads the target account's RegionTarget once; taking .Value of a null result
                // throws, and the outer catch then returns Result false before any plan is
                // processed.
                DataReaderItem? accReader = BAccount.GetAccountReader(mAccID, Account.RegionTarget);
                // One command list is shared by all plans; for each plan it is passed to
                // ExequteCommand with 10000 inside the try and with 0 after it.
                List<Command> aList = new List<Command>();
                // The same region value is passed into every newly copied plan.
                string tempRegionTarget = (string)accReader.Value[Account.RegionTarget];
                int schedule = 0;
                foreach (var sourcePlanId in values)
                {
                    schedule++;
                    try
                    {
                        // BTag.Report receives the counter by reference together with 10000; a
                        // false return ends the whole plan loop.
                        if (!BTag.Report(mProgress, mMsg, ref schedule, 10000))
                            break;
                        // A missing source plan is skipped, and continue also bypasses the
                        // ExequteCommand and Report calls at the bottom of the loop.
                        DataReaderItem? plan = BPlan.SelectSingePlan(mSelectResult.PlanSelect.AccID, sourcePlanId, BPlan.mAllSource, mSelectResult.PlatformType);
                        if (plan == null)
                        {
                            continue;
                        }
                        // The name stored for this source plan id serves twice: its material ID
                        // finds an existing target plan, and it names a newly inserted plan.
                        mSelectResult.PlanSelect.DicSelectPlans.TryGetValue(sourcePlanId, out string targetAccName);
                        long targetAccountMaterialId = BTag.GetMaterialID(targetAccName);
                        DataReaderItem? targetPlan = BPlan.GetPlanEditItem(mTableIndex, targetAccountMaterialId, BPlan.mAllSource);
                        // isAdd records that no target plan matched, even when ImportOpt then
                        // blocks the insert; in that case newPlanId stays 0, and that 0 is what
                        // gets recorded and passed to DownGroupData.
                        bool isAdd = false;
                        long newPlanId = 0;

                        if (targetPlan == null)
                        {
                            isAdd = true;
                            // New plans are written only when ImportOpt is Insert or All.
                            if (mSelectResult.Setting.ImportOpt == ImportOperat.Insert || mSelectResult.Setting.ImportOpt == ImportOperat.All)
                            {
                                NegativeWordModel mNegativeWordModel = null;
                                // With NoWord1Opt Ignore, a model with fixed words "123" and zero
                                // counts is used for validation and for the copy; any other option
                                // passes null.
                                if (mSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    mNegativeWordModel = new NegativeWordModel();
                                    mNegativeWordModel.NegativeWords = "123";
                                    mNegativeWordModel.ExactNegativeWords = "123";
                                    mNegativeWordModel.NegativeWordsCount = 0;
                                    mNegativeWordModel.ExactNegativeWordsCount = 0;
                                }
                                // The new id comes from AddMaterialID for this account and the
                                // plan type, and it keys the plan row, the plan list row and the
                                // Add tag row.
                                newPlanId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Plan);
                                // Validation errors never block the insert; they are serialised to
                                // JSON and stored with the plan and its tag row, and the string
                                // stays empty when there are none.
                                List<ValidResult> aValidResult = PlanValid.ValidModel(plan.Value, mAccID, mNegativeWordModel, false);
                                string aErrorString = string.Empty;
                                if (aValidResult.Count > 0)
                                {
                                    aErrorString = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                                }
                                // Three commands per new plan, in order: the plan row, the plan
                                // list row under the target index, and an Add tag row whose group
                                // and plan positions are 0.
                                aList.Add(PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(plan.Value, targetAccName, newPlanId, BPlan.mAllSource, mNegativeWordModel, mSelectResult, tempRegionTarget, aErrorString)));
                                aList.Add(BPlanList.InsertCommand(mTableIndex, newPlanId, targetAccName));
                                aList.Add(Tag.Insert(BTag.GetParameter(newPlanId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, aErrorString, "")));
                            }
                        }
                        else
                        {
                            // An existing plan keeps its id, so its groups are attached to it.
                            newPlanId = (long)targetPlan.Value[PlanEditor.PlanId];

                            // Existing plans are changed only when ImportOpt is Update or All;
                            // with Insert alone nothing is queued for the plan, but its groups are
                            // still walked with isAdd false.
                            if (mSelectResult.Setting.ImportOpt == ImportOperat.Update || mSelectResult.Setting.ImportOpt == ImportOperat.All)
                            {
                                NegativeWordModel mNegativeWordModel = null;
                                // NoWord1Opt decides which negative words are compared against the
                                // target: Replace leaves the model null so the source row's values
                                // are used, Ignore copies the target's own stored values, and Sum
                                // merges target and source lists through
                                // CsvImportHelper.SumNegativeWords, which also returns the merged
                                // count.
                                if (mSelectResult.Setting.NoWord1Opt != NoWordOperat.Replace)
                                {
                                    mNegativeWordModel = new NegativeWordModel();
                                    NoWordOperat aNoWordOperat = mSelectResult.Setting.NoWord1Opt;
                                    switch (aNoWordOperat)
                                    {
                                        case NoWordOperat.Ignore:
                                            mNegativeWordModel.NegativeWords = (string)targetPlan.Value[PlanEditor.NegativeWords];
                                            mNegativeWordModel.ExactNegativeWords = (string)targetPlan.Value[PlanEditor.ExactNegativeWords];
                                            mNegativeWordModel.NegativeWordsCount = (int)targetPlan.Value[PlanEditor.NegativeWordsCount];
                                            mNegativeWordModel.ExactNegativeWordsCount = (int)targetPlan.Value[PlanEditor.ExactNegativeWordsCount];
                                            break;
                                        case NoWordOperat.Sum:
                                            int aTempWordCount;
                                            mNegativeWordModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)targetPlan.Value[PlanEditor.NegativeWords],
                                                                                                                  (string)plan.Value[PlanEditor.NegativeWords], out aTempWordCount);
                                            mNegativeWordModel.NegativeWordsCount = aTempWordCount;
                                            int aTempExactWordCount;
                                            mNegativeWordModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)targetPlan.Value[PlanEditor.ExactNegativeWords],
                                                                                                                  (string)plan.Value[PlanEditor.ExactNegativeWords], out aTempExactWordCount);
                                            mNegativeWordModel.ExactNegativeWordsCount = aTempExactWordCount;
                                            break;

                                    }
                                }
                                List<ValidResult> aValidResult = PlanValid.ValidModel(plan.Value, mAccID, mNegativeWordModel, false);

                                // DetailCheckResult appends an update command, and a tag row when
                                // needed, to aList only if some column differs.
                                DetailCheckResult(plan.Value, targetPlan.Value, aValidResult, mNegativeWordModel, ref aList);
                            }
                        }
                        // The plan's commands are handed to ExequteCommand before the plan's
                        // groups are walked.
                        BTag.ExequteCommand(aList, mTableIndex, 10000);
                        mImportPlanMaterialIDList[newPlanId] = newPlanId;
                        //下载关键词组
                        DownGroupData(sourceIndex, sourcePlanId, newPlanId, isAdd);
                    }
                    catch (Exception aEx)
                    {
                        // A failure for one plan is logged and the loop moves on to the next; the
                        // ExequteCommand and Report calls below still run for the failed plan.
                        LogHelper.LoggerCsv.Error(aEx.Message);
                    }
                    BTag.ExequteCommand(aList, mTableIndex, 0);
                    BTag.Report(mProgress, mMsg, ref schedule, 0);

                }

                return aResult;
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(ConstEXLable.ProvinceInstance.GetProvince(4889), aEx);
                aResult.Result = false;
                aResult.Message = aEx.Message;
                return aResult;
            }
        }


        /// <summary>
        /// 比较修改比较信息
        /// </summary>
        protected void DetailCheckResult(DataReaderItem e, DataReaderItem t, List<ValidResult> ErrList, NegativeWordModel NegativeWordsModel,
            ref List<Command> aList)
        {

            // Collects only the columns whose target value must change; e is the source plan row
            // and t is the existing target plan row.
            ParameterArray aColumList = new ParameterArray();
            string aOldErrString = (string)t[PlanEditor.LocalStatus];
            // The target's stored LocalStatus is merged with the fresh validation errors, and the
            // column is rewritten only when CheckErrors reports that the two strings differ.
            string aNewErrString = CsvImportHelper.ConvertLocalErrors(aOldErrString, ErrList);
            if (!CsvImportHelper.CheckErrors(aOldErrString, aNewErrString))
            {
                aColumList.Add(PlanEditor.LocalStatus, aNewErrString, false);
            }
            // Filters run in this order: names containing "sync" (case-insensitive) are compared
            // and stored as strings before any other test, so such a column is never skipped as
            // excel, id or tag; names containing "excel" are skipped; PlanId and Tag are never
            // compared.
            foreach (var item in BPlan.mAllSource)
            {
                if (item.Name.ToLower().Contains("sync"))
                {
                    object mChangeValue = CsvImportHelper.CheckParameter(item, e[item], t[item]);
                    if (mChangeValue != null)
                    {
                        aColumList.Add(item.Column, mChangeValue.ToString(), false);
                    }
                    continue;
                }

                if (item.Name.ToLower().Contains("excel"))
                {
                    continue;
                }
                if (item.Name.ToLower().Equals(PlanEditor.PlanId.Name.ToLower()) || item.Name.ToLower().Equals(PlanEditor.Tag.Name.ToLower()))
                {
                    continue;
                }

                // With a negative-word model, the four negative-word columns take the model's
                // values instead of the source row's; every other column uses the source value.
                object mPara = e[item];
                if (NegativeWordsModel != null)
                {
                    if (item.Name.Equals(PlanEditor.NegativeWords.Name))
                    {
                        mPara = NegativeWordsModel.NegativeWords;
                    }
                    if (item.Name.Equals(PlanEditor.NegativeWordsCount.Name))
                    {
                        mPara = NegativeWordsModel.NegativeWordsCount;
                    }
                    if (item.Name.Equals(PlanEditor.ExactNegativeWords.Name))
                    {
                        mPara = NegativeWordsModel.ExactNegativeWords;
                    }
                    if (item.Name.Equals(PlanEditor.ExactNegativeWordsCount.Name))
                    {
                        mPara = NegativeWordsModel.ExactNegativeWordsCount;
                    }
                }
                // A null result leaves this column out of the update.
                object mChangeVale = CsvImportHelper.CheckParameter(item, mPara, t[item]);
                if (mChangeVale != null)
                {
                    BTag.AddPara(item.Column, mChangeVale, ref aColumList);
                }
            }
            // When no column differs, no command and no tag row are produced.
            if (aColumList.Count == 0)
            {
                return;
            }
            // A target with Tag 0 gets Tag 2 in the same update plus a separate Update tag row;
            // any other Tag value is left as it is and gets no new tag row.
            if ((int)t[PlanEditor.Tag] == 0)
            {
                aColumList.Add(PlanEditor.Tag, 2, false);
            }
            // The update is keyed by the target plan's PlanId.
            aList.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)t[PlanEditor.PlanId], aColumList.ToArray()));
            if ((int)t[PlanEditor.Tag] == 0)
            {
                aList.Add(Tag.Insert(BTag.GetParameter((long)t[PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, aNewErrString, "")));
            }

        }


        /// <summary>
        /// 下载百度账户关键词组信息
        /// </summary>
        /// <param name="sourceIndex">原始数据库</param>
        /// <param name="sourcePlanId">导入原始Plan的ID</param>
        void DownGroupData(DBIndex sourceIndex, long sourcePlanId, long newPlanId, bool isAdd)
        {
            try
            {
                // A cancelled progress skips this plan's whole group walk, and with it the plan's
                // keywords and ideas.
                if (mProgress != null && mProgress.IsCancel) { return; }

                // Groups are read from the source tables by the source plan id.
                DataReader aAllList = BGroup.SelectByPlanId(sourceIndex.ID, sourcePlanId, BGroup.mAllSource.ToArray(), mSelectResult.PlatformType);
                List<Command> aList = new List<Command>();
                int schedule = 0;

                // Each source group row is handled in turn; the counter and Report call work as in
                // the plan loop.
                foreach (var gitem in aAllList.Read())
                {

                    schedule++;
                    if (!BTag.Report(mProgress, mMsg, ref schedule, 10000))
                        break;

                    // Groups are matched by the material ID of their name inside the target plan;
                    // when the plan was just created (isAdd), no lookup is made and every group is
                    // treated as new.
                    long targetGroupMaterialId = BTag.GetMaterialID((string)gitem[GroupEditor.GroupName]);
                    DataReaderItem? targetGroup = null;
                    if (!isAdd)
                    {
                        targetGroup = BGroup.GetSameGroup(mTableIndex, newPlanId, targetGroupMaterialId, BGroup.mAllSource);
                    }
                    long newGroupId = 0;
                    // NeedDown is true when no target group matched; it is passed to
                    // DownKeywordData as its isAdd, so keyword matching is skipped for such
                    // groups.
                    bool NeedDown = false;
                    if (targetGroup == null)
                    {
                        NeedDown = true;
                        double mTempMaxPrice = (double)gitem[GroupEditor.MaxPrice];
                        // Same gate as for plans: insert only for Insert or All, with Ignore
                        // giving the fixed-word model and every other option giving null.
                        if ((mSelectResult.Setting.ImportOpt == ImportOperat.Insert || mSelectResult.Setting.ImportOpt == ImportOperat.All))
                        {
                            NegativeWordModel mNegativeWordModel = null;
                            if (mSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                mNegativeWordModel = new NegativeWordModel();
                                mNegativeWordModel.NegativeWords = "123";
                                mNegativeWordModel.ExactNegativeWords = "123";
                                mNegativeWordModel.NegativeWordsCount = 0;
                                mNegativeWordModel.ExactNegativeWordsCount = 0;
                            }
                            // newGroupId stays 0 when ImportOpt blocks the insert, and that 0 is
                            // then the target group id passed to the keyword and idea downloads.
                            newGroupId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Group);
                            List<ValidResult> aValidResult = GroupValid.ValidModel(gitem, mAccID, mNegativeWordModel);
                            string aErrorString = string.Empty;
                            if (aValidResult.Count > 0)
                            {
                                aErrorString = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                            }
                            aList.Add(GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(gitem, newGroupId, BGroup.mAllSource, mNegativeWordModel, mSelectResult, aErrorString)));
                            // Both the group list row and the Add tag row carry the target plan
                            // id.
                            aList.Add(BGroupList.InsertCommand(newGroupId, newPlanId, (string)gitem[GroupEditor.GroupName]));
                            aList.Add(Tag.Insert(BTag.GetParameter(newGroupId, 0, newPlanId, ETagType.Add, ELocalMateriayType.Group, aErrorString, "")));
                        }
                    }
                    else
                    {
                        double mTempMaxPrice = (double)targetGroup.Value[GroupEditor.MaxPrice];
                        // An existing group keeps its id, and its keywords and ideas are attached
                        // to it.
                        newGroupId = (long)targetGroup.Value[GroupEditor.GroupId];
                        if ((mSelectResult.Setting.ImportOpt == ImportOperat.Update || mSelectResult.Setting.ImportOpt == ImportOperat.All))
                        {
                            NegativeWordModel aNegativeWordModel = null;
                            // Negative words follow the same Replace, Ignore and Sum rules as for
                            // plans, using the target group's stored values.
                            if (mSelectResult.Setting.NoWord1Opt != NoWordOperat.Replace)
                            {
                                aNegativeWordModel = new NegativeWordModel();
                                NoWordOperat aNoWordOperat = mSelectResult.Setting.NoWord1Opt;
                                switch (aNoWordOperat)
                                {
                                    case NoWordOperat.Ignore:
                                        aNegativeWordModel.NegativeWords = (string)targetGroup.Value[GroupEditor.NegativeWords];
                                        aNegativeWordModel.ExactNegativeWords = (string)targetGroup.Value[GroupEditor.ExactNegativeWords];
                                        aNegativeWordModel.NegativeWordsCount = (int)targetGroup.Value[GroupEditor.NegativeWordsCount];
                                        aNegativeWordModel.ExactNegativeWordsCount = (int)targetGroup.Value[GroupEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:
                                        int aTempWordCount;
                                        aNegativeWordModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)targetGroup.Value[GroupEditor.NegativeWords],
                                                                                             (string)gitem[GroupEditor.NegativeWords], out aTempWordCount);
                                        aNegativeWordModel.NegativeWordsCount = aTempWordCount;
                                        int aTempExactWordCount;
                                        aNegativeWordModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)targetGroup.Value[GroupEditor.ExactNegativeWords],
                                                                                             (string)gitem[GroupEditor.ExactNegativeWords], out aTempExactWordCount);
                                        aNegativeWordModel.ExactNegativeWordsCount = aTempExactWordCount;
                                        break;

                                }
                            }
                            // The model chosen above is used both for validation and for the field
                            // comparison.
                            List<ValidResult> aValidResult = GroupValid.ValidModel(gitem, mAccID, aNegativeWordModel);
                            DetailGroupCheckResult(gitem, targetGroup.Value, newPlanId, aValidResult, aNegativeWordModel, ref aList);
                        }
                    }
                    // The key written here is the target plan id.
                    mImportGroupMaterialIDList[newPlanId] = newPlanId;
                    //下载关键词
                    Parallel.Invoke(() => DownKeywordData(sourceIndex, (long)gitem[GroupEditor.GroupId], newGroupId, newPlanId, NeedDown),
                                    () => DownIdeaData(sourceIndex, (long)gitem[GroupEditor.GroupId], newGroupId, newPlanId));

                    // Parallel.Invoke waits for both the keyword and the idea download of this
                    // group, so both run before this group's queued insert or update commands are
                    // passed to ExequteCommand.
                    BTag.ExequteCommand(aList, mTableIndex, 10000);
                }
                // Called once with 0 after all groups of the plan.
                BTag.ExequteCommand(aList, mTableIndex, 0);
                BTag.Report(mProgress, mMsg, ref schedule, 0);
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(aEx.Message, aEx);
            }
        }

        /// <summary>
        /// 关键词组比较修改比较信息
        /// </summary>
        protected void DetailGroupCheckResult(DataReaderItem e, DataReaderItem t, long newPlanId, List<ValidResult> ErrList, NegativeWordModel NegativeWordsModel,
            ref List<Command> aList)
        {
            // Same comparison as DetailCheckResult but over BGroup.mAllSource and without the
            // "sync" branch; excel-named columns, GroupId and Tag are skipped.
            try
            {
                ParameterArray aColumList = new ParameterArray();
                string aOldErrString = (string)t[GroupEditor.LocalStatus];
                // LocalStatus is merged and written only when it changes, as for plans.
                string aNewErrString = CsvImportHelper.ConvertLocalErrors(aOldErrString, ErrList);
                if (!CsvImportHelper.CheckErrors(aOldErrString, aNewErrString))
                {
                    aColumList.Add(GroupEditor.LocalStatus, aNewErrString, false);
                }
                foreach (var item in BGroup.mAllSource)
                {
                    if (item.Name.ToLower().Contains("excel"))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(GroupEditor.GroupId.Name.ToLower()) || item.Name.ToLower().Equals(GroupEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }

                    // The four negative-word columns take the model's values when a model is
                    // given.
                    object mPara = e[item];
                    if (NegativeWordsModel != null)
                    {
                        if (item.Name.Equals(GroupEditor.NegativeWords.Name))
                        {
                            mPara = NegativeWordsModel.NegativeWords;
                        }
                        if (item.Name.Equals(GroupEditor.NegativeWordsCount.Name))
                        {
                            mPara = NegativeWordsModel.NegativeWordsCount;
                        }
                        if (item.Name.Equals(GroupEditor.ExactNegativeWords.Name))
                        {
                            mPara = NegativeWordsModel.ExactNegativeWords;
                        }
                        if (item.Name.Equals(GroupEditor.ExactNegativeWordsCount.Name))
                        {
                            mPara = NegativeWordsModel.ExactNegativeWordsCount;
                        }
                    }
                    object mChangeVale = CsvImportHelper.CheckParameter(item, mPara, t[item]);
                    if (mChangeVale != null)
                    {
                        BTag.AddPara(item.Column, mChangeVale, ref aColumList);
                    }

                }
                if (aColumList.Count == 0)
                {
                    return;
                }
                // As for plans, Tag 0 is raised to 2 and given an Update tag row.
                if ((int)t[GroupEditor.Tag] == 0)
                {
                    aColumList.Add(GroupEditor.Tag, 2, false);
                }
                // Keyed by the target group id; the tag row carries newPlanId in its plan
                // position.
                aList.Add(BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)t[GroupEditor.GroupId], aColumList.ToArray()));
                if ((int)t[GroupEditor.Tag] == 0)
                {
                    aList.Add(Tag.Insert(BTag.GetParameter((long)t[GroupEditor.GroupId], 0, newPlanId, ETagType.Update, ELocalMateriayType.Group, aNewErrString, "")));
                }
            }
            catch (Exception aEx)
            {
                // Failures are logged and not rethrown, so DownGroupData carries on with the next
                // group.
                LogHelper.LoggerCsv.Error(ConstEXLable.ProvinceInstance.GetProvince(4964), aEx);
            }
        }

        /// <summary>
        /// 下载百度账户关键词组关键词信息
        /// </summary>
        /// <param name="sourceIndex">原始数据库</param>
        /// <param name="sourceGroupId">原始关键词组ID</param>
        void DownKeywordData(DBIndex sourceIndex, long sourceGroupId, long targetGroupId, long targetPlandId, bool isAdd)
        {
            try
            {
                // Checked once at entry; inside the loop, only BTag.Report's return value can end
                // it.
                if (mProgress != null && mProgress.IsCancel) { return; }

                // Each keyword download owns its command list, separate from the group's list in
                // DownGroupData.
                List<Command> aList = new List<Command>();
                // Keywords are read from the source tables by source group id with
                // BKeyword.mAllColumn.
                DataReader aAllList = BKeyword.SelectByGroup(sourceIndex.ID, sourceGroupId, Prilarix.Editor.BaiduSEM.Bll.BKeyword.mAllColumn, mSelectResult.PlatformType);

                int schedule = 0;
                foreach (var aKeyword in aAllList.Read())
                {
                    schedule++;
                    if (!BTag.Report(mProgress, mMsg, ref schedule, 10000))
                        break;
                    // Each source keyword is validated before matching; the serialised errors go
                    // to the insert path, and the raw list goes to DetailKeywordCheckResult on the
                    // update path.
                    List<ValidResult> aValidResult = KeywordValid.ValidModel(aKeyword, mAccID);
                    string aErrorString = string.Empty;
                    if (aValidResult.Count > 0)
                    {
                        aErrorString = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                    }

                    // Keywords are matched by the material ID of their text inside the target
                    // group, and only when the group already existed (isAdd false).
                    long sourceKeywordMaterialId = BTag.GetMaterialID((string)aKeyword[KeywordEditor.Keyword]);
                    DataReaderItem? targetKeyword = null;
                    if (!isAdd)
                    {
                        targetKeyword = BKeyword.CheckKeywordExist(mTableIndex, targetGroupId, sourceKeywordMaterialId, BKeyword.mAllColumn);
                    }
                    long addKeywordId = 0;
                    if (targetKeyword == null)
                    {

                        if ((mSelectResult.Setting.ImportOpt == ImportOperat.Insert || mSelectResult.Setting.ImportOpt == ImportOperat.All))
                        {
                            // New keywords are copied with BKeyword.ImportColumn instead of the
                            // reading column list, and they get keyword list and Add tag rows
                            // carrying the target group and plan ids.
                            addKeywordId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Keyword);
                            aList.Add(KeywordEditor.Insert(BKeywordEditor.GetCopyAddParameter(aKeyword, addKeywordId, BKeyword.ImportColumn, mSelectResult, aErrorString, mAccID, true)));
                            aList.Add(KeywordList.Insert(BKeywordList.GetInsertPara(addKeywordId, targetGroupId, targetPlandId, (string)aKeyword[KeywordEditor.Keyword])));
                            aList.Add(Tag.Insert(BTag.GetParameter(addKeywordId, targetGroupId, targetPlandId, ETagType.Add, ELocalMateriayType.Keyword, aErrorString, "")));

                        }
                    }
                    else
                    {
                        if ((mSelectResult.Setting.ImportOpt == ImportOperat.Update || mSelectResult.Setting.ImportOpt == ImportOperat.All))
                        {
                            // The Update tag row receives the target group id in that position.
                            DetailKeywordCheckResult(aKeyword, targetKeyword.Value, targetGroupId, mSelectResult, targetPlandId, aValidResult, ref aList);
                        }
                    }
                    BTag.ExequteCommand(aList, mTableIndex, 10000);
                    // Recorded for every keyword read, whether or not a command was queued; the
                    // key is the target group id.
                    mImportKeywordMaterialIDList[targetGroupId] = targetGroupId;
                }
                // Called once with 0 after the last keyword of the group.
                BTag.ExequteCommand(aList, mTableIndex, 0);
                BTag.Report(mProgress, mMsg, ref schedule, 0);
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(aEx.Message, aEx);
            }
        }


        /// <summary>
        /// 关键词比较修改比较信息
        /// </summary>
        protected void DetailKeywordCheckResult(DataReaderItem e, DataReaderItem t, long addKeywordId, ImportSelectResult Setting, long planId, List<ValidResult> ErrList,
            ref List<Command> aList)
        {
            try
            {
                // Unlike the plan and group versions, LocalStatus is rebuilt here directly from
                // its JSON.
                ParameterArray aColumList = new ParameterArray();
                string aOldErrString = (string)t[KeywordEditor.LocalStatus];
                // A null result from Deserialize becomes an empty list, so the merge below always
                // has a list to work on.
                List<LocalStatusModel> mtempOldStatus = MyJson.Deserialize<List<LocalStatusModel>>(aOldErrString) ?? new List<LocalStatusModel>();
                string aNewErrString = string.Empty;
                // Runs when there is an old status or any new error. Example: old [{A,1},{B,2}]
                // with errors [{B,5}] gives [{A,1},{B,5}], because B is removed and re-appended at
                // the end. The column is written whenever this branch runs, even when the JSON is
                // unchanged; otherwise aNewErrString stays empty and is what the tag row receives.
                if (!string.IsNullOrEmpty(aOldErrString) || ErrList.Count > 0)
                {
                    foreach (var item in ErrList)
                    {
                        var mTemp = mtempOldStatus.Find(m => m.ColumnName.Equals(item.ColumnName));

                        if (mTemp != null)
                        {

                            mtempOldStatus.Remove(mTemp);
                        }
                        mtempOldStatus.Add(new LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });

                    }
                    aNewErrString = MyJson.SerializeObject(mtempOldStatus);
                    aColumList.Add(KeywordEditor.LocalStatus, aNewErrString, false);
                }
                // Excel-named columns, KeywordId and Tag are skipped; every other column except
                // the two URLs is compared source against target.
                foreach (var item in BKeyword.mAllColumn)
                {
                    if (item.Name.ToLower().Contains("excel"))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(KeywordEditor.KeywordId.Name.ToLower()) || item.Name.ToLower().Equals(KeywordEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }

                    // Setting is always mSelectResult here. In that case the URL columns are
                    // rewritten once after the loop from the target's own URLs, and every other
                    // column is compared.
                    if (Setting != null && (item.Name.Equals(KeywordEditor.MobileDestinationUrl.Name) || item.Name.Equals(KeywordEditor.PcDestinationUrl.Name)))
                    {
                        continue;
                    }
                    object mChangeVale = CsvImportHelper.CheckParameter(item, e[item], t[item]);
                    if (mChangeVale != null)
                    {
                        BTag.AddPara(item.Column, mChangeVale, ref aColumList);

                    }
                }
                // Both URL columns are always added when Setting is non-null, so aColumList is
                // never empty here and every matched keyword gets an update command.
                if (Setting != null)
                {
                    // ParameterOpt Yes puts the configured mobile and PC parameters at the front
                    // of the target's URLs through AddTagToUrl; otherwise ClearParameter strips
                    // the parameters that start with ConstCommon.ReplaceTag. In both cases the
                    // input is the target's own URLs, not the source keyword's.
                    if (Setting.Setting.ParameterOpt == ParameterOperat.Yes)
                    {
                        aColumList.Add(KeywordEditor.MobileDestinationUrl, AddTagToUrl((string)t[KeywordEditor.MobileDestinationUrl], DafaultValueConfig.mMPara), false);
                        aColumList.Add(KeywordEditor.PcDestinationUrl, AddTagToUrl((string)t[KeywordEditor.PcDestinationUrl], DafaultValueConfig.mPCPara), false);
                    }
                    else
                    {
                        aColumList.Add(KeywordEditor.MobileDestinationUrl, ClearParameter((string)t[KeywordEditor.MobileDestinationUrl]), false);
                        aColumList.Add(KeywordEditor.PcDestinationUrl, ClearParameter((string)t[KeywordEditor.PcDestinationUrl]), false);
                    }
                }
                if (aColumList.Count == 0)
                {
                    return;
                }
                if ((int)t[KeywordEditor.Tag] == 0)
                {
                    aColumList.Add(KeywordEditor.Tag, 2, false);
                }
                // Keyed by the target keyword id; the tag row gets addKeywordId and planId in the
                // group and plan positions.
                aList.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)t[KeywordEditor.KeywordId], aColumList.ToArray()));
                if ((int)t[KeywordEditor.Tag] == 0)
                {
                    aList.Add(Tag.Insert(BTag.GetParameter((long)t[KeywordEditor.KeywordId], addKeywordId, planId, ETagType.Update, ELocalMateriayType.Keyword, aNewErrString, "")));
                }
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(ConstEXLable.ProvinceInstance.GetProvince(5050), aEx);
            }
        }

        static string ClearParameter(string mOldUrl)
        {
            if (mOldUrl == null || mOldUrl.Equals("") || mOldUrl.Equals("-"))
            {
                return string.Empty;
            }
            string mResultUrl = mOldUrl;
            string mUrlHeader = string.Empty;
            string TempstrTag = "";
            // Everything from the first ReplaceSplit onward is cut off before parsing and is
            // appended again when the query is rebuilt.
            if (mResultUrl.Contains(ConstCommon.ReplaceSplit))
            {
                int mIndex = mResultUrl.IndexOf(ConstCommon.ReplaceSplit);
                mUrlHeader = mResultUrl.Substring(mIndex);
                mResultUrl = mResultUrl.Substring(0, mIndex);
            }

            int indexof = mResultUrl.IndexOf("?");
            if (indexof == -1)
            {
                indexof = mResultUrl.IndexOf(" ");
            }
            if (indexof == -1)
            {
                TempstrTag = mResultUrl;
                return TempstrTag;
            }
            string TemParameterString = mResultUrl.Substring(indexof + 1);
            if (string.IsNullOrEmpty(TemParameterString))
            {
                TempstrTag = mResultUrl;
                return TempstrTag;
            }
            string TemURLString = mResultUrl.Substring(0, indexof);
            // Empty pieces from "&&" or a trailing "&" are dropped as well; each kept pair gets a
            // "&" that is trimmed once after the loop.
            string[] mArray = TemParameterString.Split('&');
            string TemNewPara = string.Empty;

            for (int i = 0; i < mArray.Length; i++)
            {
                if (!(mArray[i].StartsWith(ConstCommon.ReplaceTag)) && !string.IsNullOrEmpty(mArray[i]))
                {
                    TemNewPara += mArray[i];
                    TemNewPara += "&";
                }
            }
            if (TemNewPara.Length > 0)
            {
                int index = TemNewPara.Length - 1;
                TemNewPara = TemNewPara.Substring(0, index);
            }
            if (string.IsNullOrEmpty(TemNewPara))
            {
                TempstrTag = TemURLString;
            }
            else
            {
                TempstrTag = TemURLString + "?" + TemNewPara;
            }
            if (!string.IsNullOrEmpty(mUrlHeader))
            {
                TempstrTag = TempstrTag + mUrlHeader;
            }
            return TempstrTag;
        }

        static string AddTagToUrl(string oldUrl, string newPara)
        {
            if (oldUrl == null || oldUrl.Equals("") || oldUrl.Equals("-"))
            {
                return string.Empty;
            }
            string mReturnUrl = ""; ;
            string mNewPara = newPara;
            string mOldurl = oldUrl;
            string mUrlHeader = string.Empty;
            if (oldUrl.Contains(ConstCommon.ReplaceSplit))
            {
                int mIndex = mOldurl.IndexOf(ConstCommon.ReplaceSplit);
                mUrlHeader = mOldurl.Substring(mIndex);
                mOldurl = mOldurl.Substring(0, mIndex);
            }
            // As in ClearParameter, a '?' is looked for first and a space second.
            int indexof = mOldurl.IndexOf("?");
            if (indexof == -1)
            {
                indexof = mOldurl.IndexOf(" ");
            }
            if (indexof == -1)
            {
                mReturnUrl = mOldurl + "?" + mNewPara;
                if (!string.IsNullOrEmpty(mUrlHeader))
                {
                    mReturnUrl += mUrlHeader;
                }
                return mReturnUrl;
            }

            string TemParameterString = mOldurl.Substring(indexof + 1);
            if (string.IsNullOrEmpty(TemParameterString))
            {
                mReturnUrl = mOldurl + mNewPara;
                if (!string.IsNullOrEmpty(mUrlHeader))
                {
                    mReturnUrl += mUrlHeader;
                }
                return mReturnUrl;
            }
            // Unlike ClearParameter, the kept prefix includes the separator character itself, so
            // no '?' is added when the query is rebuilt.
            string TemURLString = mOldurl.Substring(0, indexof + 1);
            string[] mArray = TemParameterString.Split('&');
            string TemNewPara = string.Empty;

            for (int i = 0; i < mArray.Length; i++)
            {
                if (!(mArray[i].StartsWith(ConstCommon.ReplaceTag)) && !string.IsNullOrEmpty(mArray[i]))
                {
                    TemNewPara += mArray[i];
                    TemNewPara += "&";
                }
            }
            if (TemNewPara.Length > 0)
            {
                int index = TemNewPara.Length - 1;
                TemNewPara = TemNewPara.Substring(0, index);
            }
            // When every old pair was dropped, only newPara follows the separator.
            if (string.IsNullOrEmpty(TemNewPara))
            {
                mReturnUrl = TemURLString + mNewPara;
                if (!string.IsNullOrEmpty(mUrlHeader))
                {
                    mReturnUrl += mUrlHeader;
                }
                return mReturnUrl;
            }

            // newPara always comes first, ahead of the surviving old pairs.
            TemNewPara = mNewPara + "&" + TemNewPara;
            mReturnUrl = TemURLString + TemNewPara;
            if (!string.IsNullOrEmpty(mUrlHeader))
            {
                mReturnUrl += mUrlHeader;
            }
            return mReturnUrl;
        }

        /// <summary>
        /// 下载百度账户关键词组创意信息
        /// </summary>
        /// <param name="sourceIndex">原始数据库</param>
        /// <param name="sourceGroupId">原始关键词组ID</param>
        protected void DownIdeaData(DBIndex sourceIndex, long sourceGroupId, long targetGroupId, long targetPlandId)
        {
            try
            {
                // Same entry check for cancellation as the keyword download; this runs in parallel
                // with DownKeywordData for the same group.
                if (mProgress != null && mProgress.IsCancel) { return; }

                // Ideas are read from the source tables by source group id.
                DataReader aAllList = BIdea.SelectByGroup(sourceIndex.ID, sourceGroupId, BIdea.mAllColumn, mSelectResult.PlatformType);
                List<Command> aList = new List<Command>();
                int schedule = 0;
                foreach (var aKeyword in aAllList.Read())
                {
                    schedule++;
                    if (!BTag.Report(mProgress, mMsg, ref schedule, 10000))
                        break;
                    List<ValidResult> aValidResult = IdeaValid.ValidModel(aKeyword, mAccID);
                    string aErrorString = string.Empty;
                    if (aValidResult.Count > 0)
                    {
                        aErrorString = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                    }
                    long addIdeaId = 0;
                    // Ideas are never matched against the target: with Insert or All, each source
                    // idea is inserted as a new one, and with Update alone nothing is queued.
                    if ((mSelectResult.Setting.ImportOpt == ImportOperat.Insert || mSelectResult.Setting.ImportOpt == ImportOperat.All))
                    {
                        addIdeaId = AddMaterialID.GetAddIDBatch(mAccID, ELocalMateriayType.Idea);
                        aList.Add(IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(aKeyword, addIdeaId, BIdea.mAllColumn, mSelectResult, aErrorString, mAccID)));
                        // The idea list row copies the title and both descriptions from the source
                        // row and passes 0 as its last argument.
                        aList.Add(IdeaList.Insert(BIdeaList.GetParameter(addIdeaId, targetGroupId, targetPlandId, (string)aKeyword[IdeaEditor.Title], (string)aKeyword[IdeaEditor.Description1], (string)aKeyword[IdeaEditor.Description2], 0)));
                        aList.Add(Tag.Insert(BTag.GetParameter(addIdeaId, targetGroupId, targetPlandId, ETagType.Add, ELocalMateriayType.Idea, aErrorString, "")));
                    }
                    BTag.ExequteCommand(aList, mTableIndex, 10000);
                    // Recorded for every idea read, keyed by the target group id.
                    mImportIdeaMaterialIDList[targetGroupId] = targetGroupId;
                }
                BTag.ExequteCommand(aList, mTableIndex, 0);
                BTag.Report(mProgress, mMsg, ref schedule, 0);
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(aEx.Message, aEx);
            }
        }

        /// <summary>
        /// 创意比较修改比较信息
        /// </summary>
        protected void DetailIdeaCheckResult(DataReaderItem e, DataReaderItem t, long addIdeaId, ImportSelectResult Setting, long groupId, List<ValidResult> ErrList)
        {
            // Unlike the other Detail methods, this one writes at once: the update goes through
            // BIdeaEditor.Update and the tag through BTag.InsertTag on mTableIndex, instead of
            // being appended to a command list.
            try
            {
                ParameterArray aColumList = new ParameterArray();
                string aOldErrString = (string)t[IdeaEditor.LocalStatus];
                List<LocalStatusModel> mtempOldStatus = MyJson.Deserialize<List<LocalStatusModel>>(aOldErrString);
                // LocalStatus merging follows the same rule as for plans and groups.
                string aNewErrString = CsvImportHelper.ConvertLocalErrors(aOldErrString, ErrList);
                if (!CsvImportHelper.CheckErrors(aOldErrString, aNewErrString))
                {
                    aColumList.Add(IdeaEditor.LocalStatus, aNewErrString, false);
                }
                foreach (var item in BIdea.mAllColumn)
                {
                    if (item.Name.ToLower().Contains("excel"))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(IdeaEditor.IdeaId.Name.ToLower()) || item.Name.ToLower().Equals(IdeaEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }
                    if (Setting != null)
                    {
                        if (Setting.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            aColumList.Add(IdeaEditor.MobileDestinationUrl, AddTagToUrl((string)t[IdeaEditor.MobileDestinationUrl], DafaultValueConfig.mMPara), false);
                            aColumList.Add(IdeaEditor.PcDestinationUrl, AddTagToUrl((string)t[IdeaEditor.PcDestinationUrl], DafaultValueConfig.mPCPara), false);
                        }
                        else
                        {
                            aColumList.Add(IdeaEditor.MobileDestinationUrl, ClearParameter((string)t[IdeaEditor.MobileDestinationUrl]), false);
                            aColumList.Add(IdeaEditor.PcDestinationUrl, ClearParameter((string)t[IdeaEditor.PcDestinationUrl]), false);
                        }

                    }
                    else
                    {
                        // With a null Setting, each remaining column is compared source against
                        // target, and only changed ones are kept.
                        object mChangeVale = CsvImportHelper.CheckParameter(item, e[item], t[item]);
                        if (mChangeVale != null)
                        {
                            BTag.AddPara(item.Column, mChangeVale, ref aColumList);
                        }
                    }
                }
                if (aColumList.Count == 0)
                {
                    return;

                }
                if ((int)t[IdeaEditor.Tag] == 0)
                {
                    aColumList.Add(IdeaEditor.Tag, 2, false);
                }
                // The idea update is keyed by the target IdeaId; when the old Tag was 0, the tag
                // row that follows carries addIdeaId and groupId in the next two positions.
                BIdeaEditor.Update(mTableIndex, IdeaEditor.IdeaId == (string)t[IdeaEditor.IdeaId], aColumList.ToArray());
                if ((int)t[IdeaEditor.Tag] == 0)
                {
                    BTag.InsertTag(mTableIndex, (long)t[IdeaEditor.IdeaId], addIdeaId, groupId, ETagType.Update, ELocalMateriayType.Idea, aNewErrString, "");
                }
            }
            catch (Exception aEx)
            {
                LogHelper.LoggerCsv.Error(ConstEXLable.ProvinceInstance.GetProvince(5136), aEx);
            }
        }
        #endregion

    }
}
