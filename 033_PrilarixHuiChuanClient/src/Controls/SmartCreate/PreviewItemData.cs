/*
 * Holds the smart-create wizard's working data in static, process-wide dictionaries: plans,
 * objectives per account, targeting sets per account, idea templates and idea common settings. It
 * raises events when items are added, changed, deleted or cleared, and it turns the stored data
 * into preview rows. BuildPreviewItems picks one of four builders from the rule's match type and
 * idea match type. Each builder walks the accounts in rule.DicAcc and pairs plans, objectives and
 * targetings either as a full cross product or index by index. It then either crosses or cycles
 * the ideas and calls BuildPreviewItem for each combination. GetPreviewItemCount and
 * GetMatchedItemCount estimate the row count from the same dictionaries without building anything.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Models;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 预览数据
    /// </summary>
    public static class PreviewItemData
    {
        /// <summary>
        /// Plan templates keyed by string. The builders read Values in enumeration order, and the
        /// sequence builders pair the i-th plan with the i-th objective and the i-th targeting, so
        /// the order of Values matters.
        /// </summary>
        public static Dictionary<String, SmartCreatePlanModel> PlanData = new Dictionary<string, SmartCreatePlanModel>();
        /// <summary>
        /// Starts at 1 and is set back to 1 by ClearJwTreeViewItems.
        /// </summary>
        public static Int32 PlanCount = 1;

        /// <summary>
        /// String为账户id
        /// </summary>
        public static Dictionary<String, List<SmartCreateObjectiveModel>> ObjectiveDetaileDate = new Dictionary<String, List<SmartCreateObjectiveModel>>();

        /// <summary>
        /// Long Accid
        /// String SmartCreateTargetingModel.Name
        /// SmartCreateTargetingModel 
        /// </summary>
        public static Dictionary<Int64, Dictionary<String, SmartCreateTargetingModel>> TargetingData = new Dictionary<long, Dictionary<string, SmartCreateTargetingModel>>();

        /// <summary>
        /// 定向临时缓存
        /// </summary>
        public static Dictionary<Int64, List<SmartCreateTargetingModel>> TargetingTempCache = new Dictionary<Int64, List<SmartCreateTargetingModel>>();

        /// <summary>
        /// Starts at 1 and is set back to 1 by ClearJwTreeViewItems, together with TargetingData
        /// and TargetingTempCache.
        /// </summary>
        public static Int32 TargetingCount = 1;

        /// <summary>
        /// String是TemplateName
        /// </summary>
        public static Dictionary<String, SmartCreateIdeaModel> IdeaData = new Dictionary<String, SmartCreateIdeaModel>();
        /// <summary>
        /// Starts at 1 and is set back to 1 by ClearJwTreeViewItems. In the idea-cross modes,
        /// IdeaData.Count is the multiplier used by GetPreviewItemCount.
        /// </summary>
        public static Int32 IdeaCount = 1;

        /// <summary>
        /// 创意设定数据
        /// String是TemplateName
        /// </summary>
        public static Dictionary<string, SmartCreateIdeaCommonModel> IdeaCommonData = new Dictionary<string, SmartCreateIdeaCommonModel>();
        /// <summary>
        /// Starts at 1 and is set back to 1 by ClearJwTreeViewItems. The builders cycle through
        /// IdeaCommonData.Values, so it must hold at least one entry before a preview is built.
        /// </summary>
        public static Int32 IdeaCommonCount = 1;

        #region 增加变更&删除事件
        /// <summary>
        /// 添加或修改项
        /// </summary>
        public static event Action<string, EDistributionLevel, Int64?, String, ItemCollection<IdeaGridItem>> ItemChangedEvent;
        /// <summary>
        /// 项改变
        /// </summary>
        /// <param name="data"></param>
        /// <param name="level"></param>
        /// <param name="accid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ItemChanged(string data, EDistributionLevel level, Int64? accid = null, String accName = null, ItemCollection<IdeaGridItem> imagesPathGroup = null)
        {
            // The null-conditional invoke makes the call a no-op when nothing is subscribed.
            // Handlers run synchronously on the caller's thread, in subscription order.
            ItemChangedEvent?.Invoke(data, level, accid, accName, imagesPathGroup);
        }

        /// <summary>
        /// 删除项事件
        /// </summary>
        public static event Action<string, EDistributionLevel, string> ItemDeleteEvent;
        /// <summary>
        /// 删除项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ItemDelete(string data, EDistributionLevel level, string parentKey = null)
        {
            // Same pattern as ItemChanged: no subscribers means nothing happens, and handlers run
            // before this method returns.
            ItemDeleteEvent?.Invoke(data, level, parentKey);
        }

        /// <summary>
        /// Raised by ClearJwTreeViewItems only after every dictionary and counter has been reset.
        /// </summary>
        public static event Action ClearEvent;
        /// <summary>
        /// Resets the plan, targeting and idea stores, but ObjectiveDetaileDate is left as it is,
        /// so objectives loaded per account survive a clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearJwTreeViewItems()
        {
            // New instances are assigned instead of calling Clear, so any reference taken earlier
            // still points at the old dictionary and its contents.
            PlanData = new Dictionary<string, SmartCreatePlanModel>();
            PlanCount = 1;

            TargetingData = new Dictionary<long, Dictionary<string, SmartCreateTargetingModel>>();
            TargetingTempCache = new Dictionary<long, List<SmartCreateTargetingModel>>();
            TargetingCount = 1;

            IdeaData = new Dictionary<string, SmartCreateIdeaModel>();
            IdeaCount = 1;

            IdeaCommonData = new Dictionary<string, SmartCreateIdeaCommonModel>();
            IdeaCommonCount = 1;

            // Raised last, so handlers that read the static stores already see them empty.
            ClearEvent?.Invoke();
        }
        #endregion

        #region 规则匹配方式
        /// <summary>
        /// 根据规则匹配方式给出预览数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Dictionary<Int64, List<SmartCreatePreviewItemModel>> BuildPreviewItems(Models.SmartCreateRuleModel rule, ModelLevel modelLevel)
        {
            // Any exception thrown during dispatch is logged and turned into a null return. Each
            // builder also has its own catch, so callers must be ready for null.
            try
            {
                // The constant pattern behaves like an equality test. Cross pairs every plan with
                // every objective and every targeting; any other value takes the index-by-index
                // sequence path.
                if (rule.MatchType is ESmartCreateMatch.Cross)
                {
                    if (rule.IdeaMatchType is ESmartCreateIdeaMatch.Cross)
                    {
                        return BuildCrossWithIdeaCross(rule, modelLevel);
                    }
                    else
                    {
                        return BuildCrossWithIdeaSequence(rule, modelLevel);
                    }
                }
                else
                {
                    // IdeaMatchType decides whether every idea template is applied to each
                    // combination (Cross) or the templates are handed out one per row in rotation.
                    if (rule.IdeaMatchType is ESmartCreateIdeaMatch.Cross)
                    {
                        return BuildSequenceWithIdeaCross(rule, modelLevel);
                    }
                    else
                    {
                        return BuildSequenceWithIdeaSequence(rule, modelLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                ELog.Error("构建预览数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 方案、目标、定向匹配 创意序列匹配
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> BuildCrossWithIdeaSequence(Models.SmartCreateRuleModel rule, ModelLevel modelLevel)
        {
            // The outer try covers the set-up steps. Errors inside a single account are caught per
            // account, so one bad account leaves its list partly filled or empty, and the
            // remaining accounts are still built.
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItems = new Dictionary<long, List<SmartCreatePreviewItemModel>>();
                // Both idea cursors live outside the account loop, so the rotation carries on
                // across accounts. With 3 ideas, account A using 4 rows takes ideas 0,1,2,0 and
                // account B starts at idea 1.
                Int32 idx = 0;
                Int32 idx2 = 0;

                // Snapshots of both idea stores as lists, so that the cursors can index into them.
                List<SmartCreateIdeaModel> idealist = IdeaData.Values.ToList();
                List<SmartCreateIdeaCommonModel> ideas = IdeaCommonData.Values.ToList();
                // Shared by every account in this build, so a plan name already used in one
                // account gets a "(n)" suffix when it appears again in another.
                Dictionary<string, int> planNames = new Dictionary<string, int>();
                foreach (Int64 accid in rule.DicAcc.Keys)
                {
                    // Both counters restart at 1 for each account and always advance together.
                    // objCount is passed as planIndex and targetingCount as groupIndex.
                    int targetingCount = 1;
                    int objCount = 1;
                    try
                    {
                        // The entry is created before the checks, so an account that is skipped
                        // still appears in the result with an empty list.
                        previewItems[accid] = new List<SmartCreatePreviewItemModel>();

                        // Objectives are keyed by the account id as a string, while TargetingData
                        // is keyed by the long id. An account missing from either store, or with
                        // an empty set in it, is skipped.
                        if (!ObjectiveDetaileDate.TryGetValue(accid.ToString(), out List<SmartCreateObjectiveModel> target) || target == null || target.Count == 0)
                        {
                            continue;
                        }

                        if (!TargetingData.TryGetValue(accid, out Dictionary<string, SmartCreateTargetingModel> targetings)
                        || targetings == null || targetings.Count == 0)
                        {
                            continue;
                        }

                        // Produces one row per plan × objective × targeting. For example, 2 plans,
                        // 3 objectives and 2 targetings give 12 rows for the account.
                        foreach (var plan in PlanData.Values)
                        {
                            foreach (var obj in target)
                            {
                                foreach (var targeting in targetings.Values)
                                {
                                    // The wrap is checked before indexing, because the cursor may
                                    // equal the count after the previous increment. If a list is
                                    // empty, the wrap yields 0, the indexing throws, and the
                                    // per-account catch logs it.
                                    if (idx == idealist.Count)
                                    {
                                        idx = 0;
                                    }
                                    if (idx2 == ideas.Count)
                                    {
                                        idx2 = 0;
                                    }
                                    // The two cursors cycle over their own list lengths. With 2
                                    // ideas and 3 common settings, the rows get the pairs (0,0),
                                    // (1,1), (0,2), (1,0).
                                    var previewItem = BuildPreviewItem(accid, rule.DicAcc[accid], rule, modelLevel, objCount, targetingCount, plan, obj, targeting, idealist[idx], ideas[idx2], ref planNames);
                                    // BuildPreviewItem returns null on failure. The counters
                                    // advance only for rows that were added, so a failed row uses
                                    // up neither an idea nor a sequence number.
                                    if (previewItem != null)
                                    {
                                        Interlocked.Increment(ref idx);
                                        Interlocked.Increment(ref idx2);
                                        Interlocked.Increment(ref objCount);
                                        Interlocked.Increment(ref targetingCount);
                                        previewItems[accid].Add(previewItem);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged per account, so a failure does not stop the remaining accounts.
                        ELog.Error("构建预览数据时出现错误", ex);
                    }
                }
                return previewItems;
            }
            catch (Exception ex)
            {
                ELog.Error("构建预览数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 方案、目标、定向、创意全匹配
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> BuildCrossWithIdeaCross(Models.SmartCreateRuleModel rule, ModelLevel modelLevel)
        {
            // Unlike the idea-sequence variant, this builder has no per-account catch. An
            // exception thrown in the loops, outside BuildPreviewItem's own catch, aborts the
            // whole build and returns null.
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItems = new Dictionary<long, List<SmartCreatePreviewItemModel>>();
                // These counters are declared outside the account loop, so numbering continues
                // across accounts. targetingCount is passed as planIndex and planCount as
                // groupIndex; both always hold the same value.
                Int32 planCount = 1;
                Int32 targetingCount = 1;
                Int32 idx = 0;

                List<SmartCreateIdeaCommonModel> ideas = IdeaCommonData.Values.ToList();
                Dictionary<string, int> planNames = new Dictionary<string, int>();
                foreach (Int64 accid in rule.DicAcc.Keys)
                {
                    // The entry is created up front, so accounts that fail the checks below appear
                    // with an empty list.
                    previewItems[accid] = new List<SmartCreatePreviewItemModel>();
                    // An account is built only if it has a non-empty objective list (looked up by
                    // the string id) and a non-empty targeting set (looked up by the long id).
                    if (ObjectiveDetaileDate.TryGetValue(accid.ToString(), out List<SmartCreateObjectiveModel> target)
                    && target != null && target.Count != 0
                    && TargetingData.TryGetValue(accid, out Dictionary<string, SmartCreateTargetingModel> targetings)
                    && targetings != null && targetings.Count != 0)
                    {
                        // Produces one row per plan × objective × targeting × idea template. For
                        // example, 2 × 1 × 2 × 3 gives 12 rows.
                        foreach (var plan in PlanData.Values)
                        {
                            foreach (var obj in target)
                            {
                                foreach (var targeting in targetings.Values)
                                {
                                    // Every idea template is applied to each combination. The
                                    // common settings are not crossed: they rotate through idx,
                                    // which runs across all rows and all accounts.
                                    foreach (var item in IdeaData.Values)
                                    {
                                        // Wraps the rotation before indexing. If IdeaCommonData is
                                        // empty, the indexing throws and the outer catch returns
                                        // null for the whole build.
                                        if (idx == ideas.Count)
                                        {
                                            idx = 0;
                                        }
                                        // Counters and the rotation advance only when a row was
                                        // actually built.
                                        var previewItem = BuildPreviewItem(accid, rule.DicAcc[accid], rule, modelLevel, targetingCount, planCount, plan, obj, targeting, item, ideas[idx], ref planNames);
                                        if (previewItem != null)
                                        {
                                            previewItems[accid].Add(previewItem);
                                            Interlocked.Increment(ref targetingCount);
                                            Interlocked.Increment(ref planCount);
                                            Interlocked.Increment(ref idx);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return previewItems;
            }
            catch (Exception ex)
            {
                ELog.Error("构建预览数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 方案、目标、定向序列匹配 创意匹配
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> BuildSequenceWithIdeaCross(Models.SmartCreateRuleModel rule, ModelLevel modelLevel)
        {
            // Sequence mode pairs plans, objectives and targetings by position instead of crossing
            // them, and applies every idea template to each pair.
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItems = new Dictionary<long, List<SmartCreatePreviewItemModel>>();
                Int32 planCount = 1;
                Int32 targetingCount = 1;
                Int32 idx = 0;

                // PlanData is copied to a list so that it can be indexed alongside the objective
                // and targeting lists.
                List<SmartCreatePlanModel> plans = PlanData.Values.ToList();
                List<SmartCreateIdeaCommonModel> ideas = IdeaCommonData.Values.ToList();
                Dictionary<string, int> planNames = new Dictionary<string, int>();
                foreach (Int64 accid in rule.DicAcc.Keys)
                {
                    previewItems[accid] = new List<SmartCreatePreviewItemModel>();
                    // The three lists must have the same length. With 3 plans, 3 objectives and 2
                    // targetings, the account is skipped and keeps an empty list.
                    if (ObjectiveDetaileDate.TryGetValue(accid.ToString(), out List<SmartCreateObjectiveModel> target)
                    && target != null && target.Count != 0 && PlanData.Count == target.Count
                    && TargetingData.TryGetValue(accid, out Dictionary<string, SmartCreateTargetingModel> targetings)
                    && targetings != null && targetings.Count != 0 && PlanData.Count == targetings.Count)
                    {
                        // Positional pairing relies on the enumeration order of targetings.Values.
                        List<SmartCreateTargetingModel> targetingModels = targetings.Values.ToList();
                        // Produces PlanData.Count × IdeaData.Count rows per account. For example,
                        // 3 aligned pairs and 2 idea templates give 6 rows.
                        for (int i = 0; i < PlanData.Count; i++)
                        {
                            SmartCreatePlanModel plan = plans[i];
                            SmartCreateObjectiveModel obj = target[i];
                            SmartCreateTargetingModel targeting = targetingModels[i];
                            foreach (var item in IdeaData.Values)
                            {
                                if (idx == ideas.Count)
                                {
                                    idx = 0;
                                }
                                // planCount and targetingCount continue across accounts, and idx
                                // rotates the common settings over all rows.
                                var previewItem = BuildPreviewItem(accid, rule.DicAcc[accid], rule, modelLevel, targetingCount, planCount, plan, obj, targeting, item, ideas[idx], ref planNames);
                                if (previewItem != null)
                                {
                                    previewItems[accid].Add(previewItem);
                                    Interlocked.Increment(ref targetingCount);
                                    Interlocked.Increment(ref planCount);
                                    Interlocked.Increment(ref idx);
                                }
                            }
                        }
                    }
                }
                return previewItems;
            }
            catch (Exception ex)
            {
                ELog.Error("构建预览数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 方案 创意 定向 序列匹配
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> BuildSequenceWithIdeaSequence(Models.SmartCreateRuleModel rule, ModelLevel modelLevel)
        {
            // Both levels are sequential: each aligned plan/objective/targeting triple becomes one
            // row with one idea template and one common setting.
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItems = new Dictionary<long, List<SmartCreatePreviewItemModel>>();
                Int32 planCount = 1;
                Int32 targetingCount = 1;
                Int32 idx = 0;
                // idx cycles the idea templates and idx2 cycles the common settings. Both continue
                // across accounts.
                Int32 idx2 = 0;

                List<SmartCreatePlanModel> plans = PlanData.Values.ToList();
                List<SmartCreateIdeaCommonModel> ideas = IdeaCommonData.Values.ToList();
                List<SmartCreateIdeaModel> idealist = IdeaData.Values.ToList();
                Dictionary<string, int> planNames = new Dictionary<string, int>();
                foreach (long accid in rule.DicAcc.Keys)
                {
                    previewItems[accid] = new List<SmartCreatePreviewItemModel>();
                    // Applies the same equal-length rule as BuildSequenceWithIdeaCross. Accounts
                    // that fail it keep an empty list.
                    if (ObjectiveDetaileDate.TryGetValue(accid.ToString(), out List<SmartCreateObjectiveModel> target)
                    && target != null && target.Count != 0 && PlanData.Count == target.Count
                    && TargetingData.TryGetValue(accid, out Dictionary<string, SmartCreateTargetingModel> targetings)
                    && targetings != null && targetings.Count != 0 && PlanData.Count == targetings.Count)
                    {
                        List<SmartCreateTargetingModel> targetingModels = targetings.Values.ToList();
                        // Produces exactly one row per index. For example, 3 plans with 2 idea
                        // templates and 1 common setting get ideas 0,1,0 and common setting 0
                        // every time.
                        for (int i = 0; i < PlanData.Count; i++)
                        {
                            SmartCreatePlanModel plan = plans[i];
                            SmartCreateObjectiveModel obj = target[i];
                            SmartCreateTargetingModel targeting = targetingModels[i];

                            // Both wraps happen before indexing. An empty idea store makes the
                            // indexing throw, and the outer catch then returns null.
                            if (idx2 == ideas.Count)
                            {
                                idx2 = 0;
                            }
                            if (idx == idealist.Count)
                            {
                                idx = 0;
                            }
                            // Cursors and counters advance only after a successful row.
                            var previewItem = BuildPreviewItem(accid, rule.DicAcc[accid], rule, modelLevel, targetingCount, planCount, plan, obj, targeting, idealist[idx], ideas[idx2], ref planNames);
                            if (previewItem != null)
                            {
                                previewItems[accid].Add(previewItem);
                                Interlocked.Increment(ref targetingCount);
                                Interlocked.Increment(ref planCount);
                                Interlocked.Increment(ref idx2);
                                Interlocked.Increment(ref idx);
                            }
                        }
                    }
                }
                return previewItems;
            }
            catch (Exception ex)
            {
                ELog.Error("构建预览数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据模型构建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SmartCreatePreviewItemModel BuildPreviewItem(Int64 accid, String accName, Models.SmartCreateRuleModel rule, ModelLevel modelLevel,
            Int32 planIndex, Int32 groupIndex, SmartCreatePlanModel planModel,
            SmartCreateObjectiveModel objModel, SmartCreateTargetingModel targetingModel, SmartCreateIdeaModel ideaModel,
            SmartCreateIdeaCommonModel commonModel, ref Dictionary<string, int> planNames)
        {
            // Fills a preview row from one plan, objective, targeting, idea template and common
            // setting. It returns null on any exception, which the callers treat as "skip this
            // row". planNames is shared across the whole build so that repeated plan names get
            // numbered.
            try
            {
                SmartCreatePreviewItemModel previewItem = new SmartCreatePreviewItemModel();
                previewItem.AccId = accid;
                previewItem.VObjective = modelLevel.ObjType;
                previewItem.AccName = accName;
                //计划
                previewItem.GroupName = GetDynamicName(planModel.TemplateName, objModel.TemplateName, targetingModel.TemplateName, "工作空间~{计划名称}", groupIndex);
                //工作空间
                previewItem.Group = new QuaveNor.Feed.Lanmenia.Model.GroupEdit();
                //工作空间
                previewItem.Group.AccountId = previewItem.AccId;
                // The group name comes from the fixed rule "工作空间~{计划名称}" with the plan's
                // TemplateName substituted. Template "T1" gives "工作空间~T1". The rule has no {序列},
                // so groupIndex does not change it. GroupId is then looked up by account and that
                // name.
                previewItem.Group.GroupId = BGroup.SelectIdValueByName(previewItem.AccId, previewItem.GroupName);
                //工作空间
                previewItem.Group.GroupName = previewItem.GroupName;
                // Budget is left null on the group, so only the plan-level values below carry a
                // budget.
                previewItem.Group.ObjectiveType = modelLevel.ObjType;
                previewItem.Group.Budget = null;
                //方案
                previewItem.PlanName = GetDynamicName("", objModel.TemplateName, targetingModel.TemplateName, planModel.PlanName, planIndex);
                // The plan name uses planModel.PlanName as the naming rule with an empty plan
                // name, so {计划名称} is removed and the other placeholders are filled. A rule
                // "P-{序列}" with planIndex 4 gives "P-4". An empty result, including
                // GetDynamicName's "" on error, falls back to the raw PlanName.
                if (string.IsNullOrEmpty(previewItem.PlanName))
                {
                    previewItem.PlanName = planModel.PlanName;
                }
                // The first occurrence of a name keeps it unchanged. Later occurrences in the same
                // build become "P-4(2)", "P-4(3)" and so on, because the stored count is
                // incremented before the suffix is appended.
                if (!planNames.TryGetValue(previewItem.PlanName, out int count))
                {
                    planNames[previewItem.PlanName] = 1;
                }
                else
                {
                    planNames[previewItem.PlanName]++;
                    previewItem.PlanName += $"({planNames[previewItem.PlanName]})";
                }
                previewItem.OptTarget = modelLevel.OptType;
                // The display text for the optimisation target comes from ToDesc on the enum
                // value.
                previewItem.VOptTarget = previewItem.OptTarget.ToDesc();
                //计划公共配置名称
                previewItem.PublicConfigName = planModel.TemplateName;
                //目标名称
                previewItem.PlanObjName = objModel.TemplateName;
                // A zero budget is shown as an empty string. "0.##" keeps at most two decimals and
                // drops trailing zeros, so 12.50 shows as "12.5".
                previewItem.PlanBudget = planModel.Budget != 0 ? planModel.Budget.ToString("0.##") : "";
                previewItem.PlandBid = planModel.Bid.ToString("0.##");
                //定向套名称
                previewItem.TargetingName = targetingModel.TemplateName;

                //预览数据 -> 计划模板数据
                previewItem.PlanTemplate = planModel.Copy();
                //预览数据 -> 定向套模板数据
                previewItem.TargetingTemplate = targetingModel.CopyTargeting();
                //预览数据 -> 目标模板数据
                previewItem.ObjectiveTemplate = objModel.Copy();

                //计划公共模板转换为修改实体
                previewItem.Plan = previewItem.PlanTemplate.SetPlanEdit(previewItem.Plan, modelLevel.OptType);
                // Set after SetPlanEdit, so the objective type from modelLevel takes precedence
                // over whatever the template wrote.
                previewItem.Plan.Type = modelLevel.ObjType;

                // Only accounts on the configured white list get the CPC bid copied from
                // planModel.Bid and, for conversion targets, the convert info.
                if (AppConfig.GetAccountWhiteList(accid))
                {
                    previewItem.Plan.CpcBid = MyConvert.ToString(planModel.Bid);

                    if (previewItem.OptTarget == EOptTarget.Conversion)
                    {
                        // Returns null when the objective has no convert info type, leaving
                        // ConvertInfoType unset.
                        previewItem.Plan.ConvertInfoType = ConvertModelToGainModel(objModel.planConvertInfoType);
                    }
                }
                //方案名称
                previewItem.Plan.PlanName = previewItem.PlanName;

                //目标转换为webapi修改实体
                previewItem.ObjectiveTemplate.ApplyToPlan(previewItem.Plan, modelLevel.OptType);

                //定向 初始化 Targetings
                previewItem.Plan.Targetings = new Targeting[] { new Targeting() };
                // Exactly one targeting entry is created and then filled from the template. This
                // happens after the plan template and the objective have been applied to the plan.
                previewItem.TargetingTemplate.ApplyToTargeting(previewItem.Plan.Targetings[0]);
                //创意模板
                previewItem.IdealGroupName = ideaModel.TemplateName;
                // Each row works on its own copy of the idea template, so later edits to a row do
                // not reach IdeaData.
                previewItem.IdeaTemplate = ideaModel.CopyIdea();

                if (previewItem.IdeaTemplate.Materials != null)
                {
                    previewItem.IdeaGridItems = new List<IdeaGridItem>();
                    // Each material is copied and stamped with the final plan name, including any
                    // "(n)" suffix, so grid items match their row's plan.
                    foreach (var item in previewItem.IdeaTemplate.Materials.ToList())
                    {
                        var nItem = item.CopyNew();
                        nItem.PlanName = previewItem.PlanName;
                        previewItem.IdeaGridItems.Add(nItem);
                    }
                }
                if (previewItem.IdeaTemplate.ProceduralMaterials != null)
                {
                    // Procedural materials are copied with CopyGrid only when present. Otherwise
                    // ProceduralIdeaGrid stays unset and the text-count branch below is skipped.
                    previewItem.ProceduralIdeaGrid = previewItem.IdeaTemplate.ProceduralMaterials.CopyGrid();
                }

                //预览数据 -> 创意设定数据
                //预览数据 -> 行业标签配置
                previewItem.IdeaLabels = commonModel.IdeaLabel?.ToArray();
                // Null when IdeaItemize is null. Otherwise each entry is converted to an int
                // through MyConvert.ToInt.
                previewItem.IdeaIndustry = commonModel.IdeaItemize?.Select(i => MyConvert.ToInt(i, 0)).ToArray();
                //预览数据 -> logo
                var logoInfo = IdeaAccountData.Instance.GetRandomLogo(accid);
                // A logo is chosen at random per row. When GetRandomLogo returns null, LogoId and
                // IdeaLogo keep their defaults.
                if (logoInfo != null)
                {
                    // The logo key is parsed to a long, with 0 as the fallback.
                    previewItem.LogoId = MyConvert.ToLong(logoInfo.Key, 0L);
                    previewItem.IdeaLogo = logoInfo.Value;
                }
                //预览数据 -> 创意模板数据
                previewItem.CommonSource = commonModel.CommonSource;
                // IdeaGridItems is assigned only when the template has Materials. If it is still
                // null here, this loop throws and the catch below drops the row.
                foreach (IdeaGridItem item in previewItem.IdeaGridItems)
                {
                    item.IdeaContent = item.ConvertIdeaContent();

                    // ToArray gives each grid item its own label and industry arrays rather than
                    // sharing the row's arrays.
                    item.Label = previewItem.IdeaLabels?.ToArray();
                    item.Industry = previewItem.IdeaIndustry?.ToArray();
                    item.CommonSource = commonModel.CommonSource;
                }

                if (previewItem.IdeaGridItems != null)
                {
                    // The summary text is the material count, for example 5 materials give "5 组".
                    previewItem.IdealContentStr = $"{previewItem.IdeaGridItems.Count} 组";
                }
                // When procedural materials exist, the summary is rebuilt from category counts and
                // replaces the text set above.
                if (previewItem.ProceduralIdeaGrid != null && previewItem.ProceduralIdeaGrid.IdeaSource != null)
                {
                    StringBuilder content = new StringBuilder();
                    // List.FindAll returns an empty list rather than null, so the three category
                    // segments are always appended, even with a count of 0.
                    List<IdeaGridItem> imgIdeas = previewItem.ProceduralIdeaGrid.IdeaSource.FindAll(a => a.Style is EIdeaStyle.SmallImage || a.Style is EIdeaStyle.LargeImage || a.Style is EIdeaStyle.VerticalImage);
                    if (imgIdeas != null)
                    {
                        // Segments are concatenated without separators, for example "图片：2 组视频：0
                        // 组组图：1 组标题：3 组".
                        content.Append($"图片：{imgIdeas.Count} 组");
                    }
                    List<IdeaGridItem> videoIdeas = previewItem.ProceduralIdeaGrid.IdeaSource.FindAll(a => a.Style is EIdeaStyle.Video);
                    if (videoIdeas != null)
                    {
                        content.Append($"视频：{videoIdeas.Count} 组");
                    }
                    List<IdeaGridItem> previewIdeas = previewItem.ProceduralIdeaGrid.IdeaSource.FindAll(a => a.Style is EIdeaStyle.ThreeImages || a.Style is EIdeaStyle.GroupImage);
                    if (previewIdeas != null)
                    {
                        content.Append($"组图：{previewIdeas.Count} 组");
                    }
                    // The title segment is added only when TitlesContent exists.
                    if (previewItem.ProceduralIdeaGrid.TitlesContent != null)
                    {
                        content.Append($"标题：{previewItem.ProceduralIdeaGrid.TitlesContent.Count} 组");
                    }
                    previewItem.IdealContentStr = content.ToString();
                }
                //行业、标签
                var industryConfig = IdeaAccountData.Instance.GetIndustryNames(previewItem.AccId, previewItem.IdeaIndustry);
                // Labels are joined with "，". Labels ["a","b"] give "、自定义标签：a，b"; no labels give
                // an empty string.
                String diyLabStr = previewItem.IdeaLabels == null ? "" : "、自定义标签：" + string.Join("，", previewItem.IdeaLabels);
                // The combined text is set only when industry names were found. With labels but no
                // industry names, IdeaLabelAndIndustry stays unset.
                if (industryConfig != null)
                {
                    // Industries ["x","y"] give "行业：x，y。", and the label text is appended after
                    // the full stop.
                    String industryStr = "行业：" + string.Join("，", industryConfig) + "。";
                    previewItem.IdeaLabelAndIndustry = industryStr + diyLabStr;
                }
                // The common setting is copied as the row's final step, after every field that
                // reads from commonModel.
                previewItem.IdeaCommonTemplate = commonModel.Copy();
                return previewItem;
            }
            catch (System.Exception ex)
            {
                // Any failure while building a single row is logged and returns null, so the
                // caller skips the row without advancing its counters.
                ELog.Error("构建预览数据|创建QDataItem数据时出现错误", ex);
                return null;
            }
        }

        /// <summary>
        /// Maps the stored convert info field by field onto the API model. The chain types are
        /// converted separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConvertInfoType ConvertModelToGainModel(Prilarix.HuiChuan.Model.AddModel.PlanConvertInfoType pctm)
        {
            if (pctm == null)
            {
                return null;
            }
            return new ConvertInfoType()
            {
                ConvertChainId = pctm.ConvertChainId,
                ConvertId = pctm.ConvertId,
                SkipFirstStage = pctm.SkipFirstStage,
                TrackMethod = pctm.TrackMethod,
                ConvertChainTypes = ConvertToGainModel(pctm.ConvertChainTypes)
            };

        }

        /// <summary>
        /// Builds one ConvertChainType per entry, in the same order and with the same six values.
        /// An empty array gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConvertChainType[] ConvertToGainModel(Prilarix.HuiChuan.Model.AddModel.PlanConvertChainType[] pct)
        {
            List<ConvertChainType> list = new List<ConvertChainType>();
            for (int i = 0; i < pct.Length; i++)
            {
                list.Add(new ConvertChainType()
                {
                    ConvertType = pct[i].ConvertType,
                    CvrRatio = pct[i].CvrRatio,
                    DeliveryType = pct[i].DeliveryType,
                    RoiDeliveryType = pct[i].RoiDeliveryType,
                    RoiTarget = pct[i].RoiTarget,
                    TCpa = pct[i].TCpa
                });
            }
            return list.ToArray();
        }

        /// <summary>
        /// 动态名称 | 方案、目标、定向、时间、序列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetDynamicName(string aPlanName, string aObjName, string aTargetingName, string aNameRule, Int32 index)
        {
            // Substitutes placeholders in a fixed order: {目标} and {定向} first, then {时间}, {日期} and
            // {序列}, and {计划名称} last. Text inside an objective or targeting name that looks like a
            // later placeholder is therefore also replaced, while text inside aPlanName is not.
            try
            {
                // A rule "{目标}-{定向}-{序列}" with objective "O", targeting "T" and index 3 gives
                // "O-T-3". A null replacement value removes the placeholder.
                var tmpName = aNameRule.Replace("{目标}", aObjName).Replace("{定向}", aTargetingName);
                // The time of day is formatted as hh:mm:ss, for example 09:05:07. The date on the
                // next line is formatted as yyyyMMdd. The two come from separate reads of
                // DateTime.Now.
                var tmpName2 = tmpName.Replace("{时间}", DateTime.Now.TimeOfDay.ToString(@"hh\:mm\:ss"));
                var tmpName3 = tmpName2.Replace("{日期}", DateTime.Now.Date.ToString("yyyyMMdd"));
                return tmpName3.Replace("{序列}", index.ToString()).Replace("{计划名称}", aPlanName);
            }
            catch (Exception)
            {
                // A null rule or another failure returns an empty string. The exception itself is
                // not passed to the log.
                ELog.Error("获取方案名时出现错误");
                return "";
            }
        }

        // SmartCreateDrawer's and SmartCreateMaterialMatch's names for building the preview and counting its rows.
        internal static Dictionary<Int64, List<SmartCreatePreviewItemModel>> CompletePreviewData(Models.SmartCreateRuleModel rule, ModelLevel modelLevel) => BuildPreviewItems(rule, modelLevel);
        /// <summary>
        /// Forwards to GetPreviewItemCount with the same two match types.
        /// </summary>
        internal static int GetResultCount(Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.ESmartCreateMatch rule, Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.ESmartCreateIdeaMatch idea) => GetPreviewItemCount(rule, idea);

        /// <summary>
        /// 获取数据总数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPreviewItemCount(Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.ESmartCreateMatch rule, Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.ESmartCreateIdeaMatch idea)
        {
            // Estimates the row count from dictionary sizes only. Accounts skipped by the
            // builders, rows that fail to build and the equal-length rule of sequence mode are not
            // taken into account.
            try
            {
                int previewItemCount = 0;
                // The base number of plan/objective/targeting combinations for the given match
                // type.
                int objCount = GetMatchedItemCount(rule);
                //创意匹配
                if (idea is ESmartCreateIdeaMatch.Cross)
                {
                    // In idea-cross mode every idea template multiplies the combinations. For
                    // example, 16 combinations and 3 templates give 48.
                    previewItemCount = objCount * IdeaData.Count;
                }
                //创意序列匹配
                else
                {
                    // In idea-sequence mode each combination yields one row.
                    previewItemCount = objCount;
                }
                return previewItemCount;
            }
            catch (Exception ex)
            {
                ELog.Error("createrule mode even build fail.", ex);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMatchedItemCount(Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.ESmartCreateMatch rule)
        {
            // Counts combinations over every account in TargetingData, not only the accounts in a
            // rule. Any exception is logged and gives 0.
            try
            {
                int previewItemCount = 0;
                //方案定向匹配
                if (rule == ESmartCreateMatch.Cross)
                {
                    //其中有一个Count为0时构建数据会出错
                    if (PlanData.Count == 0 || TargetingData.Count == 0 || ObjectiveDetaileDate.Count == 0)
                    {
                        // Returns 0 as soon as any of the three stores is empty.
                        return previewItemCount;
                    }
                    //按照账户批行构建数据
                    foreach (var acc in TargetingData.Keys)
                    {
                        // Accounts with a null or empty targeting set add nothing.
                        if (TargetingData[acc] == null || TargetingData[acc].Count == 0)
                        {
                            continue;
                        }
                        // Objectives are looked up by the account id as a string, the same way the
                        // builders do it.
                        if (!ObjectiveDetaileDate.TryGetValue(acc.ToString(), out List<SmartCreateObjectiveModel> objects)
                        || objects == null || objects.Count == 0)
                        {
                            continue;
                        }
                        // Adds targetings × objectives for each account. For example, account A
                        // with 2 × 3 and account B with 1 × 2 give 8.
                        previewItemCount += TargetingData[acc].Count * objects.Count;
                    }
                    // The per-account sum is multiplied by the plan count once, so 8 combinations
                    // with 2 plans give 16.
                    previewItemCount *= PlanData.Count;
                }
                //方案序列匹配
                else
                {
                    // Sequence mode counts one combination per plan per account with targeting
                    // data. For example, 3 plans and 2 accounts give 6.
                    previewItemCount = PlanData.Count * TargetingData.Keys.Count;
                }
                return previewItemCount;
            }
            catch (Exception ex)
            {
                ELog.Error("createrule mode even build fail.", ex);
                return 0;
            }
        }
        #endregion
    }
}
