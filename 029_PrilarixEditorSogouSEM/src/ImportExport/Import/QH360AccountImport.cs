/*
 * Copies the selected plans of a source account into a target account, together with each plan's
 * groups, keywords and ideas. Rows that are missing are inserted, and rows matched by a tag id
 * taken from a name are updated. Import calls ImportStart, which builds and executes the commands
 * for each plan and then calls CopyGroupInfo. For each group, CopyGroupInfo runs CopyKeywordInfo
 * and CopyIdeaInfo side by side. The target ids touched at each level are gathered in concurrent
 * dictionaries, so that Import can afterwards call that level's UpdateTagRepeat. The two URL
 * helpers rewrite destination URLs for GetIdeaUpdateCommand.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;
using log4net;
// The QH360 edit tag: Update is 2, as 027's QH360AccountImport writes at the same step.
using ES360EditStatus = Prilarix.Editor.SogouSEM.ETagType;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 导入计划
    /// </summary>
    public class QH360AccountImport
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(QH360AccountImport));

        /// <summary>
        /// Passed as the second argument of every BTag.Report call; the same constant is also the
        /// substring GetIdeaUpdateCommand uses to pick which idea columns to skip.
        /// </summary>
        static string mTagReseult = Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_9;

        private object mTagId;
        private Progress mProgress;
        private ImportSelectResult mSelect;
        private DBIndex mIndex;
        private long mAcc;
        private string mAccName;
        /// <summary>
        /// Keys are target group ids whose source keywords were processed; CopyKeywordInfo writes
        /// it on a parallel branch, and Import passes the key set to
        /// BKeywordEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> mKeywordDictionary;
        private List<long> mLogPlanMetrsList;
        /// <summary>
        /// Keys are target group ids that had at least one source idea processed; CopyIdeaInfo
        /// writes it on the branch that runs beside the keyword copy.
        /// </summary>
        private ConcurrentDictionary<long, long> mIdeaDictionary;
        private List<long> mLogGroupMetrsList;
        /// <summary>
        /// Filled in CopyGroupInfo, keyed by the target plan id of each processed group; Import
        /// passes its keys to BGroupEditor.UpdateTagRepeat.
        /// </summary>
        private ConcurrentDictionary<long, long> mGroupIDDic;
        private List<long> mLogKeywordMetrsList;
        /// <summary>
        /// Holds the target plan id of every plan that reached its command execution; Import checks
        /// only that it is non-empty before calling BPlanEditor.UpdateTagRepeat on the whole table
        /// index.
        /// </summary>
        private ConcurrentDictionary<long, long> mPlanIDDic;
        private List<long> mLogLackMetrsList;

        #region 构造函数

        /// <summary>
        /// Every collection starts empty here and none is cleared later, so a second Import on the
        /// same instance would also see the ids gathered by the first run.
        /// </summary>
        public QH360AccountImport(Progress aProgress, long aAcc, string aAccName,
            ImportSelectResult aResult)
        {
            mTagId = MyGuid.NewGuid();
            mPlanIDDic = new ConcurrentDictionary<long, long>();
            mLogPlanMetrsList = new List<long>();
            mGroupIDDic = new ConcurrentDictionary<long, long>();
            mLogGroupMetrsList = new List<long>();
            mKeywordDictionary = new ConcurrentDictionary<long, long>();
            mLogKeywordMetrsList = new List<long>();
            mIdeaDictionary = new ConcurrentDictionary<long, long>();
            mLogLackMetrsList = new List<long>();

            mProgress = aProgress;
            mSelect = aResult;
            // Target tables are found from the account id alone, while ImportStart finds the
            // source tables from the platform type and the source account id.
            mIndex = DBKeyHelper.GetTableIndex(aAcc);
            mAcc = aAcc;
            mAccName = aAccName;
        }

        #endregion
        #region 导入方法
        /// <summary>
        /// Returns ImportStart's result even when that result reports failure, and the tag repeat
        /// updates and SetUUID still run afterwards. Only an exception thrown in this method,
        /// outside ImportStart's own catch, produces Result false with the exception message.
        /// </summary>
        public ImportResult Import()
        {
            var rt = new ImportResult();
            rt.Result = true;
            try
            {
                rt = ImportStart();

                // Each UpdateTagRepeat runs only when its level recorded at least one id, so an
                // import that copied nothing makes none of these calls.
                if (mPlanIDDic.Count > 0)
                {
                    BPlanEditor.UpdateTagRepeat(mIndex);
                }

                if (mGroupIDDic.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(mIndex, mGroupIDDic.Keys.ToList());
                }

                if (mKeywordDictionary.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(mIndex, mKeywordDictionary.Keys.ToList());
                }
                // Runs last, after every insert has drawn its ids from AddMaterialID.GetAddIDBatch
                // for the same account.
                AddMaterialID.SetUUID(mAcc);
                return rt;
            }
            catch (Exception e)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_2, e);
                rt.Result = false;
                rt.Message = e.Message;
                return rt;
            }
        }

        /// <summary>
        /// Walks the selected source plans in order. For each one it queues an insert or an update,
        /// executes the plan's commands, and then copies the plan's groups. A failure inside one
        /// plan is logged and the loop moves on. A failure outside the loop, such as reading the
        /// account, ends the import with Result false.
        /// </summary>
        private ImportResult ImportStart()
        {
            var re = new ImportResult();
            re.Result = true;
            try
            {
                //获取导入的源计划下面的单元和关键词
                var sourceIndex = DBKeyHelper.GetTableIndex((int) mSelect.PlatformType, mSelect.PlanSelect.AccID);

                // Takes a snapshot of the selected source plan ids; each plan's name is read back
                // later from the same dictionary with TryGetValue.
                var allSelect = mSelect.PlanSelect.DicSelectPlans.Keys.ToList();

                //获取帐户信息
                var account = BAccount.GetAccountReader(mAcc,
                    Account.RegionTarget);
                var commands = new List<Command>();
                // Read once for the target account and passed to every plan insert and update; if
                // the column value is not a string, the cast throws into the outer catch and the
                // whole import fails.
                string regionTarget = (string) account.Value[Account.RegionTarget];
                // count1 is passed by ref to BTag.Report both before and after each plan, so
                // Report may change it; the loop never uses it as an index.
                int count1 = 0;
                foreach (var selectPlan in allSelect)
                {
                    count1++;
                    try
                    {
                        //显示进度
                        if (
                            !
                                BTag.Report(mProgress, mTagReseult, ref count1,
                                    10000))
                        {
                            // A false result from Report stops the plan loop entirely; the
                            // remaining plans are not copied and the closing steps after the try
                            // are skipped for this plan.
                            break;
                        }

                        //取得源计划信息
                        var curPlan = BPlan.SelectSingePlan(mSelect.PlanSelect.AccID, selectPlan, BPlan.mAllSource,
                            mSelect.PlatformType);
                        // A selected id that has no source plan is skipped before any command is
                        // queued, and the closing execute and report calls are skipped too.
                        if (curPlan == null)
                        {
                            continue;
                        }
                        string msgSelectPlanName;
                        mSelect.PlanSelect.DicSelectPlans.TryGetValue(selectPlan, out msgSelectPlanName);

                        // Plans are matched between the two accounts by this tag id, computed from
                        // the selected plan's name and not from the source plan id.
                        var tagPlanId = BTag.GetTagId(msgSelectPlanName);

                        //查询目标计划
                        var targetPlan = BPlan.SelectLocalPlan(mIndex, tagPlanId, BPlan.mAllSource);

                        // isAddPlan is true whenever no target plan was found, even if the option
                        // forbids an insert, and it makes CopyGroupInfo skip its existence
                        // lookups.
                        bool isAddPlan = false;
                        long newPlanId = 0;
                        if (targetPlan == null) //目标不存在要复制的计划
                        {
                            isAddPlan = true;
                            // Missing plans are inserted under Insert or Ignore only; under Update
                            // nothing is queued and newPlanId stays 0.
                            if (mSelect.Setting.ImportOpt == ImportOperat.Insert ||
                                mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                            {
                                NegativeWordModel aNoWordModel = null;

                                // With NoWord1Opt Ignore the new plan gets empty negative word
                                // lists and zero counts; any other option passes null to the
                                // validator and to GetCopyAddParameter.
                                if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    aNoWordModel = new NegativeWordModel();
                                    aNoWordModel.NegativeWords = string.Empty;
                                    aNoWordModel.ExactNegativeWords = string.Empty;
                                    aNoWordModel.NegativeWordsCount = 0;
                                    aNoWordModel.ExactNegativeWordsCount = 0;
                                }
                                // The id is drawn before validation, so the plan row, its list
                                // entry and its tag record all share it.
                                newPlanId = AddMaterialID.GetAddIDBatch(mAcc, ELocalMateriayType.Plan);
                                //计划验证器
                                var validPlanList = PlanValid.ValidModel(curPlan.Value, mAcc,
                                    aNoWordModel,
                                    false);
                                // msg stays empty when validation passes; otherwise it holds the
                                // JSON of the error models and is used both in the plan row's
                                // parameters and in the Add tag record.
                                var msg = string.Empty;
                                if (validPlanList.Count > 0)
                                {
                                    msg = MyJson.SerializeObject(ValidCommon.GetErrorModels(validPlanList), string.Empty);
                                }
                                commands.Add(PlanEditor.Insert(
                                    BPlanEditor.GetCopyAddParameter(curPlan.Value, msgSelectPlanName,
                                        newPlanId,
                                        BPlan.mAllSource,
                                        aNoWordModel, mSelect, regionTarget, msg)));

                                // The plan row, its list entry under the selected name and an Add
                                // tag record are queued together and handed to the same
                                // ExequteCommand call below.
                                commands.Add(BPlanList.InsertCommand(mIndex, newPlanId, msgSelectPlanName));
                                commands.Add(Tag.Insert(BTag.GetParameter(newPlanId, 0, 0, ETagType.Add,ELocalMateriayType.Plan, msg, string.Empty)));
                            }
                        }
                        else //目标计划存在要复制的计划
                        {
                            // The existing plan keeps its id, and the source plan's groups are
                            // copied under it.
                            newPlanId = (long) targetPlan.Value[PlanEditor.PlanId];
                            // Existing plans are updated under Update or Ignore only; under Insert
                            // they are left untouched, but their groups are still copied.
                            if (mSelect.Setting.ImportOpt == ImportOperat.Update ||
                                mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                            {
                                //否定词
                                NegativeWordModel aNoWordModel = null;
                                // Replace takes the source plan's lists and counts as they are.
                                // Sum merges the target and source lists with SumNegativeWords,
                                // which returns the merged count through its out argument. Any
                                // other option leaves the model null.
                                switch (mSelect.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Replace:
                                        aNoWordModel = new NegativeWordModel();
                                        aNoWordModel.NegativeWords =
                                            (string) curPlan.Value[PlanEditor.NegativeWords];
                                        aNoWordModel.ExactNegativeWords =
                                            (string) curPlan.Value[PlanEditor.ExactNegativeWords];

                                        aNoWordModel.NegativeWordsCount =
                                            (int) curPlan.Value[PlanEditor.NegativeWordsCount];
                                        aNoWordModel.ExactNegativeWordsCount =
                                            (int) curPlan.Value[PlanEditor.ExactNegativeWordsCount];

                                        break;
                                    case NoWordOperat.Sum:
                                        aNoWordModel = new NegativeWordModel();
                                        int tmp;
                                        aNoWordModel.NegativeWords =
                                            CsvImportHelper.SumNegativeWords(
                                                (string) targetPlan.Value[PlanEditor.NegativeWords],
                                                (string) curPlan.Value[PlanEditor.NegativeWords],
                                                out tmp);
                                        aNoWordModel.NegativeWordsCount = tmp;
                                        int tmp1;
                                        aNoWordModel.ExactNegativeWords =
                                            CsvImportHelper.SumNegativeWords(
                                                (string) targetPlan.Value[PlanEditor.ExactNegativeWords],
                                                (string) curPlan.Value[PlanEditor.ExactNegativeWords],
                                                out tmp1);
                                        aNoWordModel.ExactNegativeWordsCount = tmp1;
                                        break;
                                }
                                //计划验证器
                                var validPlanList = PlanValid.ValidModel(curPlan.Value, mAcc,
                                    aNoWordModel,
                                    false);
                                GetPlanUpdateCommand(curPlan.Value, targetPlan.Value,
                                    validPlanList, aNoWordModel, regionTarget,
                                    ref commands);
                            }
                        }

                        //执行整个计划的命令
                        BTag.ExequteCommand(commands, mIndex,
                            10000);
                        //复制单元下所有数据
                        mPlanIDDic[newPlanId] = newPlanId;
                        CopyGroupInfo(sourceIndex, selectPlan, newPlanId, isAddPlan);
                    }
                    catch (Exception e)
                    {
                        // Logs only the message, and the loop continues with the next plan; the
                        // calls after the catch still run for the plan that failed.
                        Log.Error(e.Message);
                    }
                    // Reached for every plan that did not break or continue, including one that
                    // threw, so the commands it had already queued are still passed to
                    // ExequteCommand.
                    BTag.ExequteCommand(commands, mIndex,
                        0);
                    BTag.Report(mProgress, mTagReseult, ref count1, 0);
                }

                return re;
            }
            catch (Exception e)
            {
                // Only failures outside the per-plan try arrive here, for example while reading
                // the account or the region target.
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_3, e);
                re.Result = false;
                re.Message = e.Message;
                return re;
            }
        }

        /// <summary>
        /// Appends at most two commands for an existing plan to the caller's list.
        /// ConvertLocalErrors merges the validation errors into the stored local status, and that
        /// status is added only when CheckErrors(old, result) returns false.
        /// BPlanEditor.GetImportUpdateParamete then adds the changed data columns. If the updater
        /// is still empty, the method returns without a command or a tag record.
        /// </summary>
        private void GetPlanUpdateCommand(DataReaderItem source, DataReaderItem target,
            List<ValidResult> validResult, NegativeWordModel aNoWordModel, string aRegionTaret,
            ref List<Command> commands)
        {
            var updater = new ParameterArray();
            //local status
            var old = (string) target[PlanEditor.LocalStatus];
            var result = CsvImportHelper.ConvertLocalErrors(old, validResult);
            if (!CsvImportHelper.CheckErrors(old, result))
            {
                updater.Add(PlanEditor.LocalStatus, result, false);
            }
            BPlanEditor.GetImportUpdateParamete(updater, source, target, aNoWordModel, aRegionTaret);
            if (updater.Count == 0)
            {
                return;
            }

            // Only a row whose Tag is 0 is marked Update. The same test below decides whether a
            // tag record is inserted, so a row that already has a non-zero tag keeps that tag and
            // gets no second record.
            if ((int) target[PlanEditor.Tag] == 0)
            {
                updater.Add(PlanEditor.Tag, (int) ES360EditStatus.Update);
            }

            commands.Add(BPlanEditor.UpdateCommand((PlanEditor.PlanId == (string) target[PlanEditor.PlanId]),
                updater.ToArray()));

            if ((int) target[PlanEditor.Tag] == 0)
            {
                // The message on this tag record is the merged local status, not the validation
                // JSON that inserts use.
                commands.Add(Tag.Insert(BTag.GetParameter((long) target[PlanEditor.PlanId],
                    0, 0,
                    ETagType.Update, ELocalMateriayType.Plan, result, string.Empty)));
            }
        }

        /// <summary>
        /// 复制单元的数据
        /// </summary>
        /// <param name="sourceIndex">源计划索引</param>
        /// <param name="curPlanId">查询单元的计划ID</param>
        /// <param name="tarPlanId">目标计划ID</param>
        /// <param name="isAddPlan">新增计划</param>
        private void CopyGroupInfo(DBIndex sourceIndex, long curPlanId, long tarPlanId,
            bool isAddPlan)
        {
            try
            {
                // A cancelled progress stops the copy before any group is read; mProgress may be
                // null, and then the copy always goes ahead.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }

                var groupReader = BGroup.SelectByPlanId(sourceIndex.ID, curPlanId, BGroup.mAllSource.ToArray(),
                    mSelect.PlatformType);

                var commands = new List<Command>();
                int count = 0;
                foreach (var group in groupReader.Read())
                {
                    count++;
                    //显示进度
                    if (
                        !
                            BTag.Report(mProgress, mTagReseult, ref count,
                                10000))
                    {
                        break;
                    }
                    //通过单元名字查询是否存在
                    long tagGroupId = BTag.GetTagId((string)group[GroupEditor.GroupName]);
                    //通过查询源单元查询当前是否存在
                    DataReaderItem? aTg = null;
                    // Skipped for a plan that was just inserted, where no group can exist yet, so
                    // aTg stays null and the group goes down the insert path.
                    if (!isAddPlan)
                    {
                        aTg = BGroup.SelectLocalGroup(mIndex, tarPlanId,
                            tagGroupId,
                            BGroup.mAllSource);
                    }
                    long newGroupId = 0;
                    bool isAdd = false;
                    //目标计划下被点选的单元
                    if (aTg == null) //目标不存在要复制的单元
                    {
                        // isAdd is set for every missing group, whatever the import option, and it
                        // makes CopyKeywordInfo skip its keyword lookups.
                        isAdd = true;
                        var g = (double)group[GroupEditor.MaxPrice];
                        //可以插入一条新纪录
                        if (mSelect.Setting.ImportOpt == ImportOperat.Insert ||
                            mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            NegativeWordModel aNoWordModel = null;

                            // Uses the same negative word rule as new plans: Ignore gives empty
                            // lists and zero counts, and any other option passes null.
                            if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                aNoWordModel = new NegativeWordModel();
                                aNoWordModel.NegativeWords = string.Empty;
                                aNoWordModel.ExactNegativeWords = string.Empty;
                                aNoWordModel.NegativeWordsCount = 0;
                                aNoWordModel.ExactNegativeWordsCount = 0;
                            }
                            newGroupId = AddMaterialID.GetAddIDBatch(mAcc, ELocalMateriayType.Group);
                            //验证复制的单元信息
                            var validGroupList = GroupValid.ValidModel(group, mAcc, aNoWordModel);
                            var msg = string.Empty;
                            if (validGroupList.Count > 0)
                            {
                                msg = MyJson.SerializeObject(ValidCommon.GetErrorModels(validGroupList), string.Empty);
                            }
                            // The group row, its list entry under the target plan and an Add tag
                            // record carrying the target plan id are queued together.
                            commands.Add(GroupEditor.Insert(
                                BGroupEditor.GetCopyAddParameter(group, newGroupId,
                                    BGroup.mAllSource,
                                    aNoWordModel, mSelect, msg)));

                            commands.Add(BGroupList.InsertCommand(newGroupId, tarPlanId,
                                (string) group[GroupEditor.GroupName]));
                            commands.Add(Tag.Insert(BTag.GetParameter(newGroupId, 0, tarPlanId,
                                ETagType.Add,
                                ELocalMateriayType.Group, msg, string.Empty)));
                        }
                    }
                    else //目标存在要复制的单元
                    {
                        var aTar = (double) aTg.Value[GroupEditor.MaxPrice];
                        //取得目标的单元ID
                        newGroupId = (long)aTg.Value[GroupEditor.GroupId];
                        if (mSelect.Setting.ImportOpt == ImportOperat.Update ||
                            mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            //否定词
                            NegativeWordModel aNoWordModel = null;
                            // Same Replace and Sum handling as for plans, except that Replace
                            // reads the source lists with ToString rather than a cast.
                            switch (mSelect.Setting.NoWord1Opt)
                            {
                                case NoWordOperat.Replace:
                                    aNoWordModel = new NegativeWordModel();
                                    aNoWordModel.NegativeWords = group[GroupEditor.NegativeWords].ToString();
                                    aNoWordModel.ExactNegativeWords =
                                        group[GroupEditor.ExactNegativeWords].ToString();

                                    aNoWordModel.NegativeWordsCount =
                                        (int) group[GroupEditor.NegativeWordsCount];
                                    aNoWordModel.ExactNegativeWordsCount =
                                        (int) group[GroupEditor.ExactNegativeWordsCount];

                                    break;
                                case NoWordOperat.Sum:
                                    aNoWordModel = new NegativeWordModel();
                                    int tmp;
                                    aNoWordModel.NegativeWords =
                                        CsvImportHelper.SumNegativeWords(
                                            (string) aTg.Value[GroupEditor.NegativeWords],
                                            (string) group[GroupEditor.NegativeWords],
                                            out tmp);
                                    aNoWordModel.NegativeWordsCount = tmp;
                                    int tmp1;
                                    aNoWordModel.ExactNegativeWords =
                                        CsvImportHelper.SumNegativeWords(
                                            (string) aTg.Value[GroupEditor.ExactNegativeWords],
                                            (string) group[GroupEditor.ExactNegativeWords],
                                            out tmp1);
                                    aNoWordModel.ExactNegativeWordsCount = tmp1;
                                    break;
                            }
                            //生成验证器
                            var validGroup = GroupValid.ValidModel(group, mAcc,
                                aNoWordModel);

                            // Runs under Update or Ignore only; under Insert the existing group is
                            // left as it is, but its keywords and ideas are still copied.
                            GetGroupUpdateCommand(group, aTg.Value, tarPlanId,
                                validGroup, aNoWordModel, ref commands);
                        }
                    }

                    // Keyed by the target plan id, so a plan with several groups adds one entry;
                    // the keys are later passed to BGroupEditor.UpdateTagRepeat.
                    mGroupIDDic[tarPlanId] = tarPlanId;

                    // Keywords and ideas of this group are copied on two parallel branches, each
                    // with its own command list and its own concurrent dictionary, and
                    // Parallel.Invoke returns only when both have finished. Both branches execute
                    // their rows through their own ExequteCommand calls, while this group's queued
                    // commands are only handed over at the call right after.
                    Parallel.Invoke(
                        () => CopyKeywordInfo(sourceIndex, (long) group[GroupEditor.GroupId], newGroupId, tarPlanId,
                            isAdd),
                        () => CopyIdeaInfo(sourceIndex, (long) group[GroupEditor.GroupId], newGroupId, tarPlanId));

                    BTag.ExequteCommand(commands, mIndex,
                        10000);
                }

                // The closing call after the loop is also reached after a break from Report, so
                // the commands already queued are still passed on.
                BTag.ExequteCommand(commands, mIndex,
                    0);

                BTag.Report(mProgress, mTagReseult, ref count, 0);
            }
            catch (Exception ex)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_4, ex);
            }
        }

        /// <summary>
        /// Follows the same steps as GetPlanUpdateCommand for an existing group, and puts the
        /// target plan id on the Update tag record. Unlike the plan version, it catches and logs
        /// its own exceptions, so one failing group update does not end the group loop.
        /// </summary>
        private void GetGroupUpdateCommand(DataReaderItem source, DataReaderItem target,
            long newPlanId,
            List<ValidResult> validResult, NegativeWordModel aNoWordModel,
            ref List<Command> commands)
        {
            try
            {
                var updater = new ParameterArray();
                //local status
                var old = (string) target[GroupEditor.LocalStatus];
                var result = CsvImportHelper.ConvertLocalErrors(old, validResult);
                if (!CsvImportHelper.CheckErrors(old, result))
                {
                    updater.Add(GroupEditor.LocalStatus, result, false);
                }

                BGroupEditor.GetImportUpdateParamete(updater, source, target,
                    aNoWordModel);
                if (updater.Count == 0)
                {
                    return;
                }


                if ((int) target[GroupEditor.Tag] == 0)
                {
                    updater.Add(GroupEditor.Tag, (int) ES360EditStatus.Update);
                }

                commands.Add(BGroupEditor.UpdateCommand((GroupEditor.GroupId == (string) target[GroupEditor.GroupId]),
                    updater.ToArray()));

                if ((int) target[GroupEditor.Tag] == 0)
                {
                    commands.Add(Tag.Insert(BTag.GetParameter((long) target[GroupEditor.GroupId],
                        0, newPlanId,
                        ETagType.Update, ELocalMateriayType.Group, result, string.Empty)));
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_5, ex);
            }
        }

        /// <summary>
        /// 复制关键词的数据
        /// </summary>
        /// <param name="sourceIndex">源计划索引</param>
        /// <param name="curGourpId">源单元ID</param>
        /// <param name="tarGourpId">目前单元ID</param>
        /// <param name="tarPlanId">目前计划ID</param>
        /// <param name="isAddGroup">是否新增单元</param>
        private void CopyKeywordInfo(DBIndex sourceIndex, long curGourpId, long tarGourpId,
            long tarPlanId, bool isAddGroup)
        {
            try
            {
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                var commands = new List<Command>();
                //查询源数据
                var reader = BKeyword.SelectByGroup(sourceIndex.ID, curGourpId,
                    BKeyword.mAllColumn,
                    mSelect.PlatformType);
                int count = 0;
                foreach (var keyword in reader.Read())
                {
                    count++;
                    //显示进度
                    if (
                        !
                            BTag.Report(mProgress, mTagReseult, ref count,
                                10000))
                    {
                        break;
                    }

                    //验证关键词数据
                    var validKeywordList = KeywordValid.ValidModel(keyword,
                        mAcc, null);
                    var msg = string.Empty;
                    if (validKeywordList.Count > 0)
                    {
                        msg = MyJson.SerializeObject(ValidCommon.GetErrorModels(validKeywordList), string.Empty);
                    }
                    //通过关键词值查询目的关键词是否存在
                    long tagGroupId = BTag.GetTagId((string) keyword[KeywordEditor.Keyword]);
                    //获取当前单元下的关键词
                    DataReaderItem? aTg = null;
                    if (!isAddGroup) //不是新增单元
                    {
                        aTg = BKeyword.IsExistsKeyword(mIndex, tarGourpId,
                            tagGroupId,
                            BKeyword.mAllColumn);
                    }

                    //当源关键词不存在时
                    long newKeywordID = 0;
                    // aTg is null both when the group is new and when no matching keyword was
                    // found, and both cases take the insert path under Insert or Ignore.
                    if (aTg == null)
                    {
                        if (mSelect.Setting.ImportOpt == ImportOperat.Insert ||
                            mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            //插入新关键词
                            newKeywordID = AddMaterialID.GetAddIDBatch(mAcc, ELocalMateriayType.Keyword);
                            // Queues three commands for each new keyword: the keyword row, a list
                            // entry that links it to the target group and plan, and an Add tag
                            // record with the same group and plan ids.
                            commands.Add(KeywordEditor.Insert(
                                BKeywordEditor.GetCopyAddParameter(keyword, newKeywordID,
                                    BKeyword.ImportColumn, mSelect, msg,
                                    mAcc, true)));
                            commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(newKeywordID, tarGourpId, tarPlanId,
                                (string) keyword[KeywordEditor.Keyword])));

                            commands.Add(Tag.Insert(BTag.GetParameter(newKeywordID, tarGourpId,
                                tarPlanId, ETagType.Add,
                                ELocalMateriayType.Keyword, msg, string.Empty)));
                        }
                    }
                    else //目标关键词存在
                    {
                        // Existing keywords are updated under Update or Ignore only; under Insert
                        // they are left untouched.
                        if (mSelect.Setting.ImportOpt == ImportOperat.Update ||
                            mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            // The target group id is passed on as the tag's group argument.
                            GetKeywordUpdateCommand(keyword, aTg.Value, tarGourpId,
                                mSelect, tarPlanId, validKeywordList, ref commands);
                        }
                    }
                    BTag.ExequteCommand(commands, mIndex,
                        10000);

                    // Recorded once for each processed keyword, even when nothing was queued. A
                    // group with no source keywords never enters the dictionary, so it is not
                    // passed to UpdateTagRepeat.
                    mKeywordDictionary[tarGourpId] = tarGourpId;
                }

                BTag.ExequteCommand(commands, mIndex,
                    0);
                BTag.Report(mProgress, mTagReseult, ref count, 0);
            }
            catch (Exception e)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_6, e);
            }
        }

        /// <summary>
        /// Unlike the plan and group versions, it merges the local status itself instead of calling
        /// ConvertLocalErrors and CheckErrors. It writes the status whenever a status is already
        /// stored or there are new errors, even if the merged list comes out unchanged. So a
        /// keyword with any stored status always produces an update command, plus a tag record when
        /// its Tag is 0. aDId and aPDId are the target group and plan ids put on that tag record.
        /// </summary>
        private void GetKeywordUpdateCommand(DataReaderItem source, DataReaderItem target,
            long aDId,
            ImportSelectResult aResult, long aPDId, List<ValidResult> validResult, ref List<Command> commands)
        {
            try
            {
                var updater = new ParameterArray();
                var old = (string) target[KeywordEditor.LocalStatus];
                //反序列化为数组
                var oldValidList = MyJson.Deserialize<List<LocalStatusModel>>(old) ?? new List<LocalStatusModel>();
                string result = string.Empty;
                // With no stored status and no new errors, the status column is left alone and the
                // tag gets an empty message.
                if (!string.IsNullOrEmpty(old) || validResult.Count > 0)
                {
                    // Each error replaces the stored entry of its column, or is added when the
                    // column has none; the new entry goes to the end of the list. Stored errors
                    // for columns that now pass are kept.
                    foreach (var item in validResult)
                    {
                        // With a stored list [A:1, B:2] and errors [A:3], A:1 is removed and A:3
                        // appended, giving [B:2, A:3]; with errors [C:4] instead, the result is
                        // [A:1, B:2, C:4].
                        var findModel = oldValidList.Find(e => (e.ColumnName.Equals(item.ColumnName)));
                        if (findModel != null)
                        {
                            oldValidList.Remove(findModel);
                        }
                        oldValidList.Add(new LocalStatusModel()
                        {
                            ColumnName = item.ColumnName,
                            ErrorCode = item.ErrorCode
                        });
                    }
                    result = MyJson.SerializeObject(oldValidList, string.Empty);
                    updater.Add(KeywordEditor.LocalStatus, result);
                }

                // Receives the whole import selection, where the plan and group versions receive a
                // negative word model.
                BKeywordEditor.GetImportUpdateParamete(updater, source, target, aResult);
                if (updater.Count == 0)
                {
                    return;
                }

                // Same Tag rule as for plans: only an untagged row is marked Update and gets a tag
                // record.
                if ((int) target[KeywordEditor.Tag] == 0)
                {
                    updater.Add(KeywordEditor.Tag, (int) ES360EditStatus.Update);
                }

                commands.Add(BKeywordEditor.UpdateCommand(
                    (KeywordEditor.KeywordId == (string) target[KeywordEditor.KeywordId]),
                    updater.ToArray()));

                if ((int) target[KeywordEditor.Tag] == 0)
                {
                    commands.Add(Tag.Insert(BTag.GetParameter(
                        (long) target[KeywordEditor.KeywordId], aDId, aPDId, ETagType.Update,
                        ELocalMateriayType.Keyword, result, string.Empty)));
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_7, ex);
            }
        }

        /// <summary>
        /// 复制创意的数据
        /// </summary>
        /// <param name="sourceIndex">源帐户表索引</param>
        /// <param name="curGourpId">源单元ID</param>
        /// <param name="tarGourpId">目前单元ID</param>
        /// <param name="tarPlanId">目前计划ID</param>
        private void CopyIdeaInfo(DBIndex sourceIndex, long curGourpId, long tarGourpId,
            long tarPlanId)
        {
            try
            {
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                //取源创意
                var reader = BIdea.SelectByGroup(sourceIndex.ID, curGourpId,
                    BIdea.mAllColumn,
                    mSelect.PlatformType);

                var commands = new List<Command>();
                int count = 0;
                foreach (var idea in reader.Read())
                {
                    count++;
                    //显示进度
                    if (
                        !
                            BTag.Report(mProgress, mTagReseult, ref count,
                                10000))
                    {
                        break;
                    }

                    //创意推广验证
                    var validIdeaList = IdeaValid.ValidModel(idea,
                        mAcc, null);
                    var msg = string.Empty;
                    if (validIdeaList.Count > 0)
                    {
                        msg = MyJson.SerializeObject(ValidCommon.GetErrorModels(validIdeaList), string.Empty);
                    }
                    //不需要判断目的单元下有没有此创意
                    //插入新创意，不需要判断是否覆盖操作
                    long id = 0;
                    if (mSelect.Setting.ImportOpt == ImportOperat.Insert ||
                        mSelect.Setting.ImportOpt == ImportOperat.Ignore)
                    {
                        id = AddMaterialID.GetAddIDBatch(mAcc, ELocalMateriayType.Idea);
                        commands.Add(IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(idea,
                            id,
                            BIdea.mAllColumn, mSelect, msg,
                            mAcc)));
                        commands.Add(IdeaList.Insert(BIdeaList.GetParameter(id, tarGourpId,
                            tarPlanId, (string) idea[IdeaEditor.Title], (string) idea[IdeaEditor.Description1], (string)idea[IdeaEditor.Description2],
                            0)));

                        commands.Add(Tag.Insert(BTag.GetParameter(id, tarGourpId,
                            tarPlanId,
                            ETagType.Add, ELocalMateriayType.Idea, msg, string.Empty)));
                    }

                    BTag.ExequteCommand(commands, mIndex,
                        10000);
                    // Recorded after each source idea, even under Update when nothing was queued.
                    mIdeaDictionary[tarGourpId] = tarGourpId;
                }

                BTag.ExequteCommand(commands, mIndex,
                    0);

                BTag.Report(mProgress, mTagReseult, ref count, 0);
            }
            catch (Exception aEx)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_8, aEx);
            }
        }

        /// <summary>
        /// Builds the update for an existing idea and executes it at once through
        /// BIdeaEditor.Update and BTag.InsertTag, instead of appending it to a command list. The
        /// local status is merged as for plans and groups. Columns whose lowered name contains
        /// Const_9, and the id and tag columns, are skipped. For each remaining column, a non-null
        /// aResult rewrites both destination URLs according to ParameterOpt, while a null aResult
        /// adds only columns that CheckParameter returns a value for.
        /// </summary>
        private void GetIdeaUpdateCommand(DataReaderItem source, DataReaderItem target, long newPalnId,
            ImportSelectResult aResult, long tarPlanId, List<ValidResult> aValid)
        {
            try
            {
                var updater = new ParameterArray();
                var old = (string) target[IdeaEditor.LocalStatus];
                var oldValidList = MyJson.Deserialize<List<LocalStatusModel>>(old);

                var result = CsvImportHelper.ConvertLocalErrors(old, aValid);
                if (!CsvImportHelper.CheckErrors(old, result))
                {
                    updater.Add(IdeaEditor.LocalStatus, result);
                }

                foreach (var i in BIdea.mAllColumn)
                {                 
                    //跳过这些列不修改
                    if (!i.Name.ToLower().Contains(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_9) &&
                        !i.Name.ToLower().Equals(IdeaEditor.IdeaId.Name.ToLower()) &&
                        !i.Name.ToLower().Equals(IdeaEditor.Tag.Name.ToLower()))
                    {
                        //选择參數選項
                        if (aResult != null)
                        {
                            // ParameterOpt Yes applies AppendUrlParameter with the two
                            // DefaultValueConfig values; any other value strips parameters from
                            // both URLs with RemoveUrlParameter.
                            if (aResult.Setting.ParameterOpt == ParameterOperat.Yes)
                            {
                                updater.Add(IdeaEditor.MobileDestinationUrl,
                                    AppendUrlParameter((string) target[IdeaEditor.MobileDestinationUrl],
                                        DefaultValueConfig.mMPara));
                                updater.Add(IdeaEditor.PcDestinationUrl,
                                    AppendUrlParameter((string) target[IdeaEditor.PcDestinationUrl],
                                        DefaultValueConfig.mPCPara));
                            }
                            else
                            {
                                updater.Add(IdeaEditor.MobileDestinationUrl,
                                    RemoveUrlParameter((string) target[IdeaEditor.MobileDestinationUrl]));
                                updater.Add(IdeaEditor.PcDestinationUrl,
                                    RemoveUrlParameter((string) target[IdeaEditor.PcDestinationUrl]));
                            }
                        }
                        else
                        {
                            var m = CsvImportHelper.CheckParameter(i,source[i], target[i]);
                            if (m != null)
                            {
                                BTag.AddPara(i.Column, m, ref updater);
                            }
                        }
                    }
                }

                if (updater.Count == 0)
                {
                    return;
                }

                if ((int) target[IdeaEditor.Tag] == 0)
                {
                    updater.Add(IdeaEditor.Tag, (int) ES360EditStatus.Update);
                }
                BIdeaEditor.Update(mIndex, (IdeaEditor.IdeaId == (string) target[IdeaEditor.IdeaId]),
                    updater.ToArray());
                // Uses the same Tag 0 test as above, so the tag record is written only for ideas
                // that had no tag before this update.
                if ((int) target[IdeaEditor.Tag] == 0)
                {
                    BTag.InsertTag(mIndex, (long) target[IdeaEditor.IdeaId],
                       newPalnId,
                        tarPlanId, ETagType.Update, ELocalMateriayType.Idea, result, string.Empty);
                }
            }
            catch (Exception ex)
            {
                Log.Error(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_10, ex);
            }
        }

        /// <summary>
        /// Removes every query part that starts with Const_15 from a URL and keeps the other parts
        /// in their order. Null, empty or Const_11 input gives an empty string. The anchor, from
        /// the first Const_12 onward, is split off first and attached again only on the paths that
        /// reach the end of the method. The query starts at the first Const_13, or at the first
        /// Const_14 when there is no Const_13.
        /// </summary>
        private static string RemoveUrlParameter(string url)
        {
            if (url == null || url.Equals("") || url.Equals(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_11))
            {
                return string.Empty;
            }
            //保留本来的url参数
            string sourceUrl = url;
            //锚点
            string anchor = string.Empty;
            string newUrl = String.Empty;
            //是否含#字符
            if (sourceUrl.Contains(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_12))
            {
                int moreIndex = sourceUrl.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_12);
                anchor = sourceUrl.Substring(moreIndex);
                sourceUrl = sourceUrl.Substring(0, moreIndex);
            }
            int index = sourceUrl.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_13);//?
            if (index == -1)
            {
                index = sourceUrl.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_14);//&
            }
            //不包含参数
            if (index == -1)
            {
                newUrl = sourceUrl;
                return newUrl;
            }

            // A URL that ends right at the separator has nothing to filter and is returned at this
            // point.
            var subUr = sourceUrl.Substring(index + 1);
            if (string.IsNullOrEmpty(subUr))
            {
                newUrl = sourceUrl;
                return newUrl;
            }

            // before leaves out the separator itself, which is added back only when some part is
            // kept.
            var before = sourceUrl.Substring(0, index);

            // Parts are split on '&' whichever separator began the query, and empty parts from
            // doubled separators are dropped in the loop.
            String[] aryg = subUr.Split('&');
            string result = string.Empty;

            // For parts x, y and z where only y starts with Const_15, result becomes x + Const_16
            // + z + Const_16, and the last character is cut below before before + Const_13 +
            // result is formed.
            for (int i = 0; i < aryg.Length; i++)
            {
                if (!aryg[i].StartsWith(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_15) && !string.IsNullOrEmpty(aryg[i]))
                {
                    result += aryg[i];
                    result += Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_16;
                }
            }
            if (result.Length > 0)
            {
                int length = result.Length - 1;
                result = result.Substring(0, length);
            }

            // When every part has been removed, the separator is dropped as well and only the text
            // before it remains.
            if (string.IsNullOrEmpty(result))
            {
                newUrl = before;
            }
            else
            {
                newUrl = before + Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_13 + result;
            }
            if (!string.IsNullOrEmpty(anchor))
            {
                newUrl += anchor;
            }
            return newUrl;
        }

        /// <summary>
        /// Puts paramter first in the URL's query, after dropping the existing parts that start
        /// with Const_15, and keeps the other parts after it. Null, empty or Const_11 input gives
        /// an empty string, so a blank URL stays blank and does not become only the parameter. The
        /// anchor, from the first Const_12 onward, is split off first and attached again on every
        /// later return.
        /// </summary>
        private static string AppendUrlParameter(string origin, string paramter)
        {
            if (origin == null || origin.Equals("") || origin.Equals(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_11))
            {
                return "";
            }
            string newUrl = "";
            string insertPara = paramter;
            string old = origin;
            string anchor = string.Empty;
            //是否含#字符
            if (origin.Contains(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_12))
            {
                int moreIndex = old.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_12);
                anchor = old.Substring(moreIndex);
                old = old.Substring(0, moreIndex);
            }

            int index = old.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_13);
            if (index == -1)
            {
                index = old.IndexOf(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_14);
            }

            //不包含参数
            if (index == -1)
            {
                // Without a query, the parameter is joined with Const_13, giving base + Const_13 +
                // paramter + anchor.
                newUrl = old + Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_13 + insertPara;
                if (!string.IsNullOrEmpty(anchor))
                {
                    newUrl += anchor;
                }
                return newUrl;
            }

            var subUr = old.Substring(index + 1);
            if (string.IsNullOrEmpty(subUr))
            {
                //只包含? 此情况应该不存在
                newUrl = old + insertPara;
                if (!string.IsNullOrEmpty(anchor))
                {
                    newUrl += anchor;
                }
                return newUrl;
            }

            // Unlike RemoveUrlParameter, before keeps the separator, so the new parameter can
            // follow it directly.
            var before = old.Substring(0, index + 1);

            String[] aryg = subUr.Split('&');
            string result = string.Empty;

            for (int i = 0; i < aryg.Length; i++)
            {
                if (!aryg[i].StartsWith(Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_15) && !string.IsNullOrEmpty(aryg[i]))
                {
                    result += aryg[i];
                    result += Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_16;
                }
            }

            if (result.Length > 0)
            {
                int length = result.Length - 1;
                result = result.Substring(0, length);
            }

            if (string.IsNullOrEmpty(result))
            {
                // All existing parts were dropped, so the parameter alone forms the query.
                newUrl = before + insertPara;
                if (!string.IsNullOrEmpty(anchor))
                {
                    newUrl += anchor;
                }
                return newUrl;
            }
            // For parts x and y where y starts with Const_15, the query becomes paramter +
            // Const_16 + x, so the new parameter always comes first.
            result = insertPara + Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv.Const_16 + result;

            newUrl = before + result;
            if (!string.IsNullOrEmpty(anchor))
            {
                newUrl += anchor;
            }
            return newUrl;
        }

        #endregion

    }
}
