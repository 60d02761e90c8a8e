/*
 * Copies the plans a user selected in a source account, and their groups, keywords and ideas, into
 * the destination account's tables. Each item is inserted when no same-named item exists under the
 * same destination parent, updated when one does, or left alone, depending on the import option.
 * Import calls ImportPlan, which handles one plan at a time. For each plan, ChangeShowHide walks
 * the source plan's groups, and for each group KeywordHide and IdeaHide run side by side. Every
 * level records the destination IDs it touched in shared concurrent dictionaries, which Import
 * reads afterwards to refresh repeat tags. Progress advances through Process under a lock, and
 * cancellation is checked before each item.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// Holds the state for one import run, so a new instance is needed for each destination account
    /// and selection. The dictionaries fill up as the walk goes on and are never cleared.
    /// </summary>
    public class VelsalixAccountImport
    {
        /// <summary>
        /// Lock target used only by Process, so that the keyword and idea workers running in
        /// parallel do not interleave their progress updates.
        /// </summary>
        private object syncLocker = MyGuid.NewGuid();
        /// <summary>
        /// Optional progress sink; every use checks it for null first, so an import can run without
        /// progress reporting or cancellation.
        /// </summary>
        private Progress progress = null;
        private ImportSelectResult selectResult = null;
        /// <summary>
        /// Destination table index derived from the account ID. All inserts, updates and repeat
        /// lookups go here, while reads of source rows use the index built in ImportPlan.
        /// </summary>
        private DBIndex sIndex = null;
        private long accId = 0;
        private string accName = String.Empty;

        /// <summary>
        /// Used as a set of destination plan IDs (key equals value); only its count is read later,
        /// to decide whether plan tags are refreshed.
        /// </summary>
        ConcurrentDictionary<long, long> mDicPlanNeedUpdateTag = new ConcurrentDictionary<long, long>();
        List<long> mListPlanNeedUpdateTag = new List<long>();

        /// <summary>
        /// Set of destination plan IDs that received groups. The key is the plan ID, not the group
        /// ID, and the keys are passed to the group repeat-tag refresh.
        /// </summary>
        ConcurrentDictionary<long, long> mDicGroupNeedUpdateTag = new ConcurrentDictionary<long, long>();
        List<long> mListGroupNeedUpdateTag = new List<long>();

        /// <summary>
        /// Set of destination group IDs whose keywords were processed. It is written from the
        /// keyword worker thread, which is why a concurrent dictionary is used.
        /// </summary>
        ConcurrentDictionary<long, long> mDicKeywordNeedUpdateTag = new ConcurrentDictionary<long, long>();
        List<long> mListKeywordNeedUpdateTag = new List<long>();

        /// <summary>
        /// Set of destination group IDs whose ideas were processed, written from the idea worker
        /// that runs alongside the keyword worker.
        /// </summary>
        ConcurrentDictionary<long, long> mDicIdeaNeedUpdateTag = new ConcurrentDictionary<long, long>();
        List<long> mListIdeaNeedUpdateTag = new List<long>();

        /// <summary>
        /// aAcc is the destination account: it sets both accId and the write index sIndex. aResult
        /// supplies the source account, the platform type, the selected plan IDs with their names,
        /// and the import settings.
        /// </summary>
        public VelsalixAccountImport(Progress aProgress, long aAcc,string aAccName, ImportSelectResult aResult)
        {
            progress = aProgress;
            selectResult = aResult;
            sIndex = DBKeyHelper.GetTableIndex(aAcc);
            accId = aAcc;
            accName = aAccName;
        }

        /// <summary>
        /// 开始进行导入
        /// </summary>
        ///
        public ImportResult Import()
        {
            // Starts as a success; it is then replaced by whatever ImportPlan returns, including a
            // cancellation or failure result.
            var result = new ImportResult() { Result = true };
            try
            {
                // Must run first, because the tag refresh below depends on the dictionaries that
                // ImportPlan and its nested calls fill.
                result = ImportPlan();
                //开始触发所有修改的标记
                if (mDicPlanNeedUpdateTag.Count > 0)
                {
                    // Plan refresh receives only the index, not the collected IDs; the dictionary
                    // count just decides whether the refresh runs at all.
                    BPlanEditor.UpdateTagRepeat(sIndex);
                }
                if (mDicGroupNeedUpdateTag.Count > 0)
                {
                    // Passes destination plan IDs, since the group dictionary is keyed by the
                    // parent plan.
                    BGroupEditor.UpdateTagRepeat(sIndex, mDicGroupNeedUpdateTag.Keys.ToList());
                }
                if (mDicKeywordNeedUpdateTag.Count > 0)
                {
                    // Passes the destination group IDs whose keywords were inserted or compared.
                    BKeywordEditor.UpdateTagRepeat(sIndex, mDicKeywordNeedUpdateTag.Keys.ToList());
                }
                if (mDicIdeaNeedUpdateTag.Count > 0)
                {
                    BIdeaEditor.UpdateTagRepeat(sIndex, mDicIdeaNeedUpdateTag.Keys.ToList());
                }
                // Tag refresh still runs after a cancelled ImportPlan, covering whatever was
                // imported before cancellation.
                return result;
            }
            catch (Exception ex)
            {
                // Catches failures of the tag refresh calls; ImportPlan reports its own failures
                // through its return value.
                MyLog4Net.Error("导入微软账户错误", ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 导入计划
        /// </summary>
        /// <returns></returns>
        private ImportResult ImportPlan()
        {
            var result = new ImportResult() { Result = true };
            try
            {
                // Read index for the source account, built from platform type and source account
                // ID; it is passed down so groups, keywords and ideas are read from the same
                // source tables.
                var importSourceIndex = DBKeyHelper.GetTableIndex((Int32)selectResult.PlatformType, selectResult.PlanSelect.AccID);
               
                // Snapshot of the selected source plan IDs; the dictionary's values are the plan
                // names used for matching in the destination.
                var keys = selectResult.PlanSelect.DicSelectPlans.Keys.ToList();

                //获取账户地域信息
                var accRead = BAccount.GetAccountReader(accId, new SqlColumn[] { Account.RegionTarget });
                // Region target of the destination account, read once and passed to every plan
                // insert and update.
                var regionTarget = (string)accRead.Value[Account.RegionTarget];

                // Each plan has its own try/catch, so a failure on one plan is logged and the loop
                // moves on to the next.
                foreach (var keyId in keys)
                {
                    try
                    {
                        // Cancellation returns at once with Result false; plans already processed
                        // stay written, and Import still refreshes their tags.
                        if (progress != null && progress.IsCancel)
                        {
                            result.Result = false;
                            result.Message = "取消操作!";
                            return result;
                        }

                        // A selected plan missing from the source still counts one progress step,
                        // so the total advances by one per selected key.
                        var sourceReader = BPlan.SelectSingePlan(selectResult.PlanSelect.AccID, keyId, BPlan.mAllSource, selectResult.PlatformType);
                        if (sourceReader == null)
                        {
                            Process();
                            continue;
                        }

                        //获取计划名称
                        selectResult.PlanSelect.DicSelectPlans.TryGetValue(keyId, out var planName);
                        // Plans are matched by name: the name becomes a tag ID, and the
                        // destination is searched for a plan carrying that tag.
                        long tagId = BTag.AddGetLongId(planName);
                        var tagReader = BPlan.SelectSingePlanByTag(sIndex, tagId, BPlan.mAllSource);

                        // Stays 0 when the plan does not exist and the option is Update. That 0 is
                        // still recorded and passed to ChangeShowHide as the plan ID.
                        long newCopyId = 0;
                        if (tagReader == null)
                        {
                            // Both Insert and Ignore create missing plans; Ignore also updates
                            // existing ones in the else branch, so it acts as insert-or-update.
                            if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                            {
                                //提示字段
                                NegativeWordModel noWord = null;
                                //修改否定关键词为忽略时，直接填空（忽略）
                                if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    // With the Ignore option, the new copy gets empty
                                    // negative-word fields with zero counts. For Replace or Sum,
                                    // noWord stays null and no override is passed to the insert.
                                    noWord = new NegativeWordModel();
                                    noWord.NegativeWords = string.Empty;
                                    noWord.ExactNegativeWords = string.Empty;
                                    noWord.NegativeWordsCount = 0;
                                    noWord.ExactNegativeWordsCount = 0;
                                }
                                //否定关键词处理结束 暂时只支持 忽略并模拟报错 替换 求和 操作
                                newCopyId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Plan);
                                // Validation runs on the source values with the same override the
                                // insert will use, so the stored errors match what is written.
                                var errors = PlanValid.ValidModel(sourceReader.Value, accId, noWord, false);
                                string localStatus = string.Empty;
                                if (errors != null || errors.Count > 0)
                                {
                                    // Validation errors are stored as JSON in the local status,
                                    // both on the plan row and on the tag row written below.
                                    localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(errors), string.Empty);
                                }
                                PlanEditor
                                    .Insert(
                                    BPlanEditor.GetCopyAddParameter(sourceReader.Value, planName, newCopyId, BPlan.mAllSource, noWord,
                                    selectResult,regionTarget,localStatus))
                                    .ExecuteNonQuery(sIndex);

                                //添加计划和名称名称关系
                                BPlanList.Insert(sIndex, newCopyId, planName);

                                //添加计划标题，用于获取最新名称重复：同计划标题
                                BTag.InsertTag(sIndex, newCopyId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, localStatus);
                            }
                        }
                        else
                        {
                            //修改时赋值新ID
                            newCopyId = (long)tagReader.Value[PlanEditor.PlanId];
                            // Update and Ignore both update the existing plan; for Insert, the
                            // existing plan is left unchanged, but its groups are still processed
                            // below.
                            if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                            {
                                // Stays null for Ignore or any unlisted option. In that case
                                // UpdateModel compares the source plan's own negative-word columns
                                // like any other column.
                                NegativeWordModel sumNoWords = null;
                                switch (selectResult.Setting.NoWord1Opt)
                                {
                                    default:
                                    case NoWordOperat.Ignore:
                                        break;
                                    // Replace takes all four negative-word fields from the source
                                    // plan.
                                    case NoWordOperat.Replace:
                                        sumNoWords = new NegativeWordModel();
                                        sumNoWords.NegativeWords = (string)sourceReader.Value[PlanEditor.NegativeWords];
                                        sumNoWords.ExactNegativeWords = (string)sourceReader.Value[PlanEditor.ExactNegativeWords];
                                        sumNoWords.NegativeWordsCount = (int)sourceReader.Value[PlanEditor.NegativeWordsCount];
                                        sumNoWords.ExactNegativeWordsCount = (int)sourceReader.Value[PlanEditor.ExactNegativeWordsCount];
                                        break;

                                    // Sum merges the destination's and the source's word lists
                                    // through SumNegativeWords, which also returns the merged
                                    // count.
                                    case NoWordOperat.Sum:
                                        sumNoWords = new NegativeWordModel();
                                        sumNoWords.NegativeWords =
                                            CsvImportHelper.SumNegativeWords(
                                            (string)tagReader.Value[PlanEditor.NegativeWords],
                                            (string)sourceReader.Value[PlanEditor.NegativeWords], out var NegativeWordsCount);
                                        sumNoWords.NegativeWordsCount = NegativeWordsCount;

                                        sumNoWords.ExactNegativeWords =
                                            CsvImportHelper.SumNegativeWords(
                                            (string)tagReader.Value[PlanEditor.ExactNegativeWords],
                                            (string)sourceReader.Value[PlanEditor.ExactNegativeWords], out var ExactNegativeWordsCount);
                                        sumNoWords.ExactNegativeWordsCount = ExactNegativeWordsCount;
                                        break;
                                }
                                //否定关键词处理结束 暂时只支持 忽略并模拟报错 替换 求和 操作
                                //进行模拟校验
                                var errors = PlanValid.ValidModel(sourceReader.Value, accId, sumNoWords, false);
                                // Writes only the columns that differ from the destination row.
                                UpdateModel(sourceReader.Value, tagReader.Value, errors, sumNoWords,regionTarget);
                            }
                        }

                        //添加需要变化的计划ID
                        mDicPlanNeedUpdateTag[newCopyId] = newCopyId;
                        //隐藏对应数据表：保证界面操作体验，暂时不做修改
                        ChangeShowHide(importSourceIndex, keyId, newCopyId);
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged; the plan is skipped and still counts one
                        // progress step below.
                        MyLog4Net.Error(ex.Message);
                    }
                    Process();
                }

                return result;
            }
            catch (Exception ex)
            {
                // Covers failures before the loop, such as reading the selection or the account's
                // region target.
                MyLog4Net.Error("导入搜狗计划有错误", ex);
                result.Result = false;
                result.Message = ex.Message;
                return result;
            }
        }
       
        /// <summary>
        /// 进行修改导入
        /// </summary>
        /// <param name="sourceReader"></param>
        /// <param name="tagReader"></param>
        /// <param name="valid"></param>
        /// <param name="sumNoWords"></param>
        /// <param name="regionTarget"></param>
        private void UpdateModel(DataReaderItem sourceReader, DataReaderItem tagReader, 
            List<ValidResult> valid, NegativeWordModel sumNoWords,string regionTarget)
        {
            // Collects only changed columns; an empty collection at the end means no update and no
            // log entry.
            ParameterArray para = new ParameterArray();
            // The previous local status is merged with the new validation results through
            // ConvertLocalErrors.
            string oldStatus = (string)tagReader[PlanEditor.LocalStatus];
            //修改的状态添加
            string newStatus = CsvImportHelper.ConvertLocalErrors(oldStatus, valid);
            // Status is written only when CheckErrors returns false for the old and new pair.
            if (!CsvImportHelper.CheckErrors(oldStatus, newStatus))
            {
                para.Add(PlanEditor.LocalStatus, newStatus);
            }

            // Walks every source column of the plan table and decides for each whether it is
            // copied, skipped or substituted.
            foreach (var item in BPlan.mAllSource)
            {
                // Columns matching this name fragment are compared and added as text through
                // para.Add. They skip both the negative-word substitution and BTag.AddPara.
                if (item.Name.ToLower().Contains(_.輕擘澐廟輕輕擘熖熖灡玖(3596)))
                {
                    var pText = CsvImportHelper.CheckParameter(item, sourceReader[item], tagReader[item]);
                    if (pText != null)
                    {
                        para.Add(item.Column, pText.ToString());
                    }
                    continue;
                }
                // Columns matching this other fragment are never copied. The same fragment is
                // skipped in the group, keyword and idea updates.
                if (item.Name.ToLower().Contains(_.輕擘澐廟輕輕擘熖熖灡玖(2261)))
                {
                    continue;
                }
                // The ID identifies the row being updated, and Tag is set separately below, so
                // neither may be overwritten from the source.
                if (item.Name.ToLower().Equals(PlanEditor.PlanId.Name.ToLower()))
                {
                    continue;
                }
                if (item.Name.ToLower().Equals(PlanEditor.Tag.Name.ToLower()))
                {
                    continue;
                }
                
                // By default the source value is compared; the four negative-word columns are
                // swapped for the replaced or merged values when sumNoWords is set.
                object source = sourceReader[item];
                if (sumNoWords != null)
                {
                    // These name checks are exact and case-sensitive, unlike the lowercased checks
                    // above.
                    if (item.Name.Equals(PlanEditor.NegativeWords.Name))
                    {
                        source = sumNoWords.NegativeWords;
                    }
                    if (item.Name.Equals(PlanEditor.NegativeWordsCount.Name))
                    {
                        source = sumNoWords.NegativeWordsCount;
                    }
                    if (item.Name.Equals(PlanEditor.ExactNegativeWords.Name))
                    {
                        source = sumNoWords.ExactNegativeWords;
                    }
                    if (item.Name.Equals(PlanEditor.ExactNegativeWordsCount.Name))
                    {
                        source = sumNoWords.ExactNegativeWordsCount;
                    }
                }

                // CheckParameter returns null when a column needs no change; a non-null result is
                // added through BTag.AddPara.
                var pValue = CsvImportHelper.CheckParameter(item, source, tagReader[item]);
                if (pValue != null)
                {
                    BTag.AddPara(item.Column, pValue, ref para);
                }
            }

            // Nothing differs, so the row, its tag and the log are left untouched.
            if (para.Count == 0)
            {
                //没有修改，直接返回
                return;
            }
             
            //更新标记
            if ((int)tagReader[PlanEditor.Tag] == (int)TagHelper.ETag.None)
            {
                para.Add(PlanEditor.Tag, (int)TagHelper.ETag.Edited);
            }

            //修改
            BPlanEditor.Update(sIndex, PlanEditor.PlanId == (string)tagReader[PlanEditor.PlanId], para.ToArray());

            //是否修改日志
            if ((int)tagReader[PlanEditor.Tag] == (int)TagHelper.ETag.None)
            {
                BTag.InsertTag(sIndex, (long)tagReader[PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, newStatus);
            }
        }

        /// <summary>
        /// 计划变化
        /// </summary>
        /// <param name="sourceIndex"></param>
        /// <param name="keyId"></param>
        /// <param name="planId"></param>
        private void ChangeShowHide(DBIndex sourceIndex, long keyId, long planId)
        {
            // An exception stops the remaining groups of this plan but is logged here, so
            // ImportPlan continues with the next plan.
            try
            {
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                // Reads the groups of the source plan from the source index by the source plan ID;
                // the destination plan ID is used only for matching and for writes.
                var groupReader = BGroup.SelectByPlanId(sourceIndex.ID, keyId, BGroup.mAllSource.ToArray(), selectResult.PlatformType);
                foreach (var group in groupReader.Read())
                {
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    //关键词重复名称获取，同计划下无重复
                    long tagId = BTag.AddGetLongId((string)group[GroupEditor.GroupName]);

                    var tagReader = BGroup.SelectByGroupNameAndPlanID(sIndex, planId, tagId, BGroup.mAllSource);

                    double maxPrice = (double)group[GroupEditor.MaxPrice];
                    long newCopyId = 0;
                    if (tagReader == null)
                    {
                        // Same insert rule as for plans: Insert or Ignore creates a missing group.
                        if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            //提示字段
                            NegativeWordModel noWord = null;
                            //修改否定关键词为忽略时，直接填空（忽略）
                            if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                // With the Ignore option, the new group gets empty negative-word
                                // fields; otherwise no override is given to validation or the
                                // insert.
                                noWord = new NegativeWordModel();
                                noWord.NegativeWords = string.Empty;
                                noWord.ExactNegativeWords = string.Empty;
                                noWord.NegativeWordsCount = 0;
                                noWord.ExactNegativeWordsCount = 0;
                            }
                            //否定关键词处理结束 暂时只支持 忽略并模拟报错 替换 求和 操作
                            //复制计划数据出来 新生成计划复制一份
                            newCopyId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Group);
                            var errors = GroupValid.ValidModel(group, accId, noWord);
                            string localStatus = string.Empty;
                            if (errors != null || errors.Count > 0)
                            {
                                localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(errors), string.Empty);
                            }
                            // Inserts the copy into the destination index, with the validation
                            // errors as its local status.
                            GroupEditor
                                .Insert(
                                BGroupEditor.GetCopyAddParameter(group, newCopyId, BGroup.mAllSource, noWord, selectResult, localStatus))
                                .ExecuteNonQuery(sIndex);

                            //添加计划和名称名称关系
                            BGroupList.Insert(sIndex, newCopyId, planId, (string)group[GroupEditor.GroupName]);

                            //添加计划标题，用于获取最新名称重复：同计划标题
                            BTag.InsertTag(sIndex, newCopyId, 0, planId, ETagType.Add, ELocalMateriayType.Group, localStatus);
                        }
                    }
                    else
                    {
                        maxPrice = (double)tagReader.Value[GroupEditor.MaxPrice];
                        //修改时赋值新ID
                        newCopyId = (long)tagReader.Value[GroupEditor.GroupId];
                        if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            NegativeWordModel sumNoWords = null;
                            switch (selectResult.Setting.NoWord1Opt)
                            {
                                default:
                                case NoWordOperat.Ignore:
                                    break;
                                case NoWordOperat.Replace:
                                    sumNoWords = new NegativeWordModel();
                                    sumNoWords.NegativeWords = (string)tagReader.Value[GroupEditor.NegativeWords];
                                    sumNoWords.ExactNegativeWords = (string)tagReader.Value[GroupEditor.ExactNegativeWords];
                                    sumNoWords.NegativeWordsCount = (int)tagReader.Value[GroupEditor.NegativeWordsCount];
                                    sumNoWords.ExactNegativeWordsCount = (int)tagReader.Value[GroupEditor.ExactNegativeWordsCount];
                                    break;

                                // Sum merges the destination group's word lists with the source
                                // group's lists, and takes the merged counts from
                                // SumNegativeWords.
                                case NoWordOperat.Sum:
                                    sumNoWords = new NegativeWordModel();
                                    sumNoWords.NegativeWords =
                                        CsvImportHelper.SumNegativeWords(
                                        (string)tagReader.Value[GroupEditor.NegativeWords],
                                        (string)group[GroupEditor.NegativeWords], out var NegativeWordsCount);
                                    sumNoWords.NegativeWordsCount = NegativeWordsCount;

                                    sumNoWords.ExactNegativeWords =
                                        CsvImportHelper.SumNegativeWords(
                                        (string)tagReader.Value[GroupEditor.ExactNegativeWords],
                                        (string)group[GroupEditor.ExactNegativeWords], out var ExactNegativeWordsCount);
                                    sumNoWords.ExactNegativeWordsCount = ExactNegativeWordsCount;
                                    break;
                            }
                            //否定关键词处理结束 暂时只支持 忽略并模拟报错 替换 求和 操作
                            //进行模拟校验
                            var errors = GroupValid.ValidModel(group, accId, sumNoWords);
                            // Calls the group overload of UpdateModel, which takes the plan ID so
                            // it can be written into the update log.
                            UpdateModel(group, tagReader.Value, planId, errors, sumNoWords);
                        }
                    }

                    //添加需要变化的单元所属计划ID
                    mDicGroupNeedUpdateTag[planId] = planId;

                    //另外创建线程处理
                    Parallel.Invoke(
                    () =>
                    {
                        // Both workers read the source group by its original ID and write under
                        // newCopyId, which is 0 if no destination group was created or found.
                        KeywordHide(sourceIndex, (long)group[GroupEditor.GroupId], newCopyId, planId);
                    }
                    , () =>
                    {
                        IdeaHide(sourceIndex, (long)group[GroupEditor.GroupId], newCopyId, planId);
                    }
                    );
                    // One step per group; keywords and ideas add their own steps from the worker
                    // threads.
                    Process();
                }

            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// Group counterpart of the plan UpdateModel: same column rules, without the text-copy
        /// branch. It catches its own exceptions so one failed group update does not stop its
        /// children from being copied.
        /// </summary>
        private void UpdateModel(DataReaderItem sourceReader, DataReaderItem tagReader,
           long planId, List<ValidResult> valid, NegativeWordModel sumNoWords)
        {
            try
            {
                ParameterArray para = new ParameterArray();
                string oldStatus = (string)tagReader[GroupEditor.LocalStatus];
                // Same status merge as for plans; it is added only when CheckErrors returns false.
                string newStatus = CsvImportHelper.ConvertLocalErrors(oldStatus, valid);
                if (!CsvImportHelper.CheckErrors(oldStatus, newStatus))
                {
                    para.Add(GroupEditor.LocalStatus, newStatus);
                }

                foreach (var item in BGroup.mAllSource)
                {

                    // Same excluded name fragment as in the other update methods, plus the ID and
                    // Tag columns below.
                    if (item.Name.ToLower().Contains(_.輕擘澐廟輕輕擘熖熖灡玖(2261)))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(GroupEditor.GroupId.Name.ToLower()))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(GroupEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }

                    // Source value by default; the four negative-word columns are replaced when a
                    // Replace or Sum model exists.
                    object source = sourceReader[item];
                    if (sumNoWords != null)
                    {
                        if (item.Name.Equals(GroupEditor.NegativeWords.Name))
                        {
                            source = sumNoWords.NegativeWords;
                        }
                        if (item.Name.Equals(GroupEditor.NegativeWordsCount.Name))
                        {
                            source = sumNoWords.NegativeWordsCount;
                        }
                        if (item.Name.Equals(GroupEditor.ExactNegativeWords.Name))
                        {
                            source = sumNoWords.ExactNegativeWords;
                        }
                        if (item.Name.Equals(GroupEditor.ExactNegativeWordsCount.Name))
                        {
                            source = sumNoWords.ExactNegativeWordsCount;
                        }
                    }

                    // Only columns that CheckParameter reports as changed are added.
                    var pValue = CsvImportHelper.CheckParameter(item, source, tagReader[item]);
                    if (pValue != null)
                    {
                        BTag.AddPara(item.Column, pValue, ref para);
                    }
                }

                // No differences means no update, no tag change and no log.
                if (para.Count == 0)
                {
                    //没有修改，直接返回
                    return;
                }

                // Untouched groups become Edited; groups already tagged keep their tag.
                if ((int)tagReader[GroupEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    para.Add(GroupEditor.Tag, (int)TagHelper.ETag.Edited);
                }
                //修改
                BGroupEditor.Update(sIndex, GroupEditor.GroupId == (string)tagReader[GroupEditor.GroupId], para.ToArray());

                //是否修改日志
                if ((int)tagReader[GroupEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    // Logged only on the first edit of an untouched group, because tagReader holds
                    // the tag from before the update.
                    BTag.InsertTag(sIndex, (long)tagReader[GroupEditor.GroupId], 0, planId, ETagType.Update, ELocalMateriayType.Group, newStatus);
                }
            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// Runs on a Parallel.Invoke worker for one source group. Its exceptions are logged here
        /// and never reach ChangeShowHide.
        /// </summary>
        private void KeywordHide(DBIndex sourceIndex, long oldGroupId, long newGroupId, long planId)
        {
            try
            {
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
               
                // Keywords come from the source index under the source group ID.
                var keywordReader = BKeyword.SelectByGroup(sourceIndex.ID, oldGroupId, BKeyword.mAllColumn,selectResult.PlatformType);
                foreach (var item in keywordReader.Read())
                {
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }

                    // Keywords are validated without any negative-word override, and the status is
                    // built before knowing whether the keyword is inserted or updated.
                    var errors = KeywordValid.ValidModel(item, accId);
                    string newStatus = string.Empty;
                    if (errors != null || errors.Count > 0)
                    {
                        newStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(errors), string.Empty);
                    }
                    //模拟获取关键词重复名称
                    //关键词重复名称获取，同计划下无重复
                    var tagId = BTag.AddGetLongId((string)item[KeywordEditor.Keyword]);
                    // The keyword text is matched only under the destination group, so the same
                    // keyword in another group counts as new.
                    var tagReader = BKeyword.IsExistsKeyword(sIndex, newGroupId, tagId, BKeyword.mAllColumn);

                    long newKeywordID = 0;

                    if (tagReader == null)
                    {
                        // Insert or Ignore creates missing keywords; Update leaves them out.
                        if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            //复制计划数据出来 新生成计划复制一份
                            newKeywordID = AddMaterialID.GetAddID(accId, ELocalMateriayType.Keyword);

                            KeywordEditor
                                .Insert(
                                BKeywordEditor.GetCopyAddParameter(item, newKeywordID, BKeyword.mAllColumn,
                                selectResult, newStatus, accId, true))
                                .ExecuteNonQuery(sIndex);

                            //添加计划和名称名称关系
                            BKeywordList.Insert(sIndex, newKeywordID, newGroupId, planId, (string)item[KeywordEditor.Keyword]);

                            //添加计划标题，用于获取最新名称重复：同计划标题
                            BTag.InsertTag(sIndex, newKeywordID, newGroupId, planId, ETagType.Add, ELocalMateriayType.Keyword, newStatus);
                        }
                    }
                    else
                    {
                        if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            // Passes the raw validation results; UpdateKeywordModel builds its own
                            // status from them instead of using newStatus.
                            UpdateKeywordModel(item, tagReader.Value, newGroupId, planId, errors);
                        }
                    }

                    //添加需要变化的关键词ID
                    mDicKeywordNeedUpdateTag[newGroupId] = newGroupId;
                    // One progress step per source keyword, taken from the worker thread.
                    Process();
                }
            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// 进行修改导入
        /// </summary>
        /// <param name="sourceReader"></param>
        /// <param name="tagReader"></param>
        /// <param name="groupId"></param>
        /// <param name="planId"></param>
        /// <param name="valid"></param>
        private void UpdateKeywordModel(DataReaderItem sourceReader, DataReaderItem tagReader,
            long groupId, long planId, List<ValidResult> valid)
        {
            try
            {
                ParameterArray para = new ParameterArray();
                //3.1.1添加关键词异常标记1：关键词OCT重复、翻译后重复报错
                List<LocalStatusModel> tempOldErros = MyJson.Deserialize<List<LocalStatusModel>>((string)tagReader[KeywordEditor.LocalStatus]) ?? new List<LocalStatusModel>();
              
                //输入异常添加
                foreach (var item in valid)
                {
                    var tempError = tempOldErros.Find(e => e.ColumnName.Equals(item.ColumnName));
                    if (tempError != null)
                    {
                        tempOldErros.Remove(tempError);
                    }
                    tempOldErros.Add(new LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                }
                //修改的状态添加
                string newStatus = MyJson.SerializeObject(tempOldErros);
                // Status is added unconditionally, so para is never empty here: every matched
                // keyword is updated and, if untouched, marked Edited and logged.
                para.Add(KeywordEditor.LocalStatus, newStatus);

                foreach (var item in BKeyword.mAllColumn)
                {
                    if (item.Name.ToLower().Contains(_.輕擘澐廟輕輕擘熖熖灡玖(2261)))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(KeywordEditor.KeywordId.Name.ToLower()))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(KeywordEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }
                    // PriceType is skipped in the loop because it is always set together with
                    // Price below.
                    if (item.Name.ToLower().Equals(KeywordEditor.PriceType.Name.ToLower()))
                    {
                        continue;
                    }
                    
                    // Price is matched by column object identity, not by name.
                    if (ReferenceEquals(item.Column, KeywordEditor.Price))
                    {
                        // The price mode changes only when the price itself differs from the
                        // destination row.
                        if (CsvImportHelper.CheckParameter(item, sourceReader[item], tagReader[item]) != null)
                        {
                            //在这里进行出价调整
                            double v =MyConvert.ToDouble( sourceReader[item].Value);
                            // A source price of 0 is written with Advice mode, and any other value
                            // with Basic. Example: 1.5 over a stored 2.0 gives Price 1.5 with
                            // Basic mode.
                            if (v == 0)
                            {
                                para.Add(KeywordEditor.Price, v);
                                para.Add(KeywordEditor.PriceType, (int)PriceModeHelper.EMode.Advice);

                            }
                            else
                            {
                                para.Add(KeywordEditor.Price, v);
                                para.Add(KeywordEditor.PriceType, (int)PriceModeHelper.EMode.Basic);
                            }
                        }
                    }
                    else
                    {
                        // Other changed columns are added directly through para.Add, not through
                        // BTag.AddPara as in the plan and group updates.
                        var pValue = CsvImportHelper.CheckParameter(item, sourceReader[item], tagReader[item]);
                        if (pValue != null)
                        {
                            para.Add(item.Column, pValue);
                        }
                    }
                }

                if (para.Count == 0)
                {
                    //没有修改，直接返回
                    return;
                }

                //更新标记
                if ((int)tagReader[KeywordEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    para.Add(KeywordEditor.Tag, (int)TagHelper.ETag.Edited);
                }

                //修改
                BKeywordEditor.Update(sIndex, KeywordEditor.KeywordId == (string)tagReader[KeywordEditor.KeywordId], para.ToArray());

                //是否修改日志
                if ((int)tagReader[KeywordEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    // Logged only on the first edit, with the group and plan IDs passed in from
                    // KeywordHide.
                    BTag.InsertTag(sIndex, (long)tagReader[KeywordEditor.KeywordId], groupId, planId, ETagType.Update, ELocalMateriayType.Keyword, newStatus);
                }
            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// 处理推广创意数据
        /// </summary>
        /// <param name="sourceIndex"></param>
        /// <param name="oldGroupId"></param>
        /// <param name="newGroupId"></param>
        /// <param name="planId"></param>
        private void IdeaHide(DBIndex sourceIndex, long oldGroupId, long newGroupId, long planId)
        {
            // Runs on the second Parallel.Invoke worker; exceptions are logged here and stop only
            // this group's remaining ideas.
            try
            {
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
               
                // Ideas are read from the source index under the source group ID.
                var reader = BIdea.SelectByGroup(sourceIndex.ID, oldGroupId, BIdea.mAllColumn, selectResult.PlatformType);
                foreach (var item in reader.Read())
                {
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    // Ideas are validated without overrides, and the status is computed before the
                    // insert-or-update choice.
                    var errors = IdeaValid.ValidModel(item, accId);
                    string newStatus = string.Empty;
                    if (errors != null || errors.Count > 0)
                    {
                        newStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(errors), string.Empty);
                    }
                    //模拟获取关键词重复名称
                    //关键词重复名称获取，同计划下无重复
                    var tagId = BTag.AddGetLongId(item[IdeaEditor.Title].ToString() + item[IdeaEditor.Description1].ToString() + item[IdeaEditor.Description2].ToString());
                    var tagReader = BIdea.GetRepeatItem(sIndex, newGroupId, tagId, BIdea.mAllColumn);

                    long newIdeaId = 0;

                    if (tagReader == null)
                    {
                        // Insert or Ignore creates missing ideas.
                        if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            //复制计划数据出来 新生成计划复制一份
                            newIdeaId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);

                            IdeaEditor
                                .Insert(
                                BIdeaEditor.GetCopyAddParameter(item, newIdeaId, BIdea.mAllColumn,
                                selectResult, newStatus,accId))
                                .ExecuteNonQuery(sIndex);

                            //添加计划和名称名称关系
                            BIdeaList.Insert(sIndex, newIdeaId, newGroupId, planId, (string)item[IdeaEditor.Title], (string)item[IdeaEditor.Description1], (string)item[IdeaEditor.Description2], 0);

                            //添加计划标题，用于获取最新名称重复：同计划标题
                            BTag.InsertTag(sIndex, newIdeaId, newGroupId, planId, ETagType.Add, ELocalMateriayType.Idea, newStatus);
                        }
                    }
                    else
                    {
                        // Update or Ignore updates an idea that already exists.
                        if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Ignore)
                        {
                            UpdateIdeaModel(item, tagReader.Value, newIdeaId, planId, errors);
                        }
                    }


                    //添加需要变化的关键词ID
                    mDicIdeaNeedUpdateTag[newGroupId] = newGroupId;
                    // One progress step per source idea.
                    Process();
                }
            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// Idea counterpart of the group update: the status is merged through ConvertLocalErrors,
        /// and only columns that differ are written.
        /// </summary>
        private void UpdateIdeaModel(DataReaderItem sourceReader, DataReaderItem tagReader,
           long groupId, long planId, List<ValidResult> valid)
        {
            try
            {
                ParameterArray para = new ParameterArray();
                string oldStatus = (string)tagReader[IdeaEditor.LocalStatus];
                List<LocalStatusModel> tempOldErros = MyJson.Deserialize<List<LocalStatusModel>>(oldStatus);
                // The merged status is added only when CheckErrors returns false for the old and
                // new pair.
                string newStatus = CsvImportHelper.ConvertLocalErrors(oldStatus, valid);
                if (!CsvImportHelper.CheckErrors(oldStatus, newStatus))
                {
                    para.Add(IdeaEditor.LocalStatus, newStatus);
                }

                foreach (var item in BIdea.mAllColumn)
                {

                    // Same excluded name fragment as in the other update methods; the ID and Tag
                    // columns are excluded as well.
                    if (item.Name.ToLower().Contains(_.輕擘澐廟輕輕擘熖熖灡玖(2261)))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(IdeaEditor.IdeaId.Name.ToLower()))
                    {
                        continue;
                    }
                    if (item.Name.ToLower().Equals(IdeaEditor.Tag.Name.ToLower()))
                    {
                        continue;
                    }

                    // Every other column is compared against the destination idea and added only
                    // when changed.
                    var pValue = CsvImportHelper.CheckParameter(item, sourceReader[item], tagReader[item]);
                    if (pValue != null)
                    {
                        para.Add(item.Column, pValue);
                    }
                }

                // No change means no update and no log row.
                if (para.Count == 0)
                {
                    //没有修改，直接返回
                    return;
                }
                
                //更新标记
                if ((int)tagReader[IdeaEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    para.Add(IdeaEditor.Tag, (int)TagHelper.ETag.Edited);
                }

                //修改
                BIdeaEditor.Update(sIndex, IdeaEditor.IdeaId == (string)tagReader[IdeaEditor.IdeaId], para.ToArray());

                //是否修改日志
                if ((int)tagReader[IdeaEditor.Tag] == (int)TagHelper.ETag.None)
                {
                    // The Update log row is written only when the idea was untouched before this
                    // import.
                    BTag.InsertTag(sIndex, (long)tagReader[IdeaEditor.IdeaId], groupId, planId, ETagType.Update, ELocalMateriayType.Idea, newStatus);
                }
            }
            catch (Exception ex)
            {
                MyLog4Net.Error(ex);
            }
        }

        /// <summary>
        /// 增加任务进度
        /// </summary>
        private void Process()
        {
            // Without a progress sink, nothing is counted.
            if (progress == null)
            {
                return;
            }
            // The lock makes the read, increment and write one step across the parallel workers;
            // otherwise two workers reading 41 could both write 42 and lose a step.
            lock (syncLocker)
            {
                var tempValue = MyConvert.ToInt(progress.Value);
                Interlocked.Increment(ref tempValue);
                progress.SetValue(tempValue);
            }
        }
    }
}
