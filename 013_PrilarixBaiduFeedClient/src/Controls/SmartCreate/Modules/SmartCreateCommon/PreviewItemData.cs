/*
 * Keeps the smart-create session state in static fields and turns it into preview rows. The small
 * wrapper methods forward change notifications to static events so other controls can react. The
 * targeting and strategy templates are keyed by account id, while the plan, idea and public
 * templates are shared by all accounts. GetPreview routes to one of two builders by match type.
 * The mapping builder emits a row for every combination of plan, ticked strategy, targeting, idea
 * and public template in an account; the other builder pairs each plan, strategy and targeting
 * with one idea taken in turn and one public template picked at random. Both hand each combination
 * to upd_SmartCreatePreview_Tar, which fills in the plan, group, targeting, idea and public data
 * and builds the names through LConvert.
 */
using Prilarix.Baidu.Client.Controls;
using Prilarix.Baidu.Client.Controls.SmartCreate.Model;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using EMatchType = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.ESmartCreateMatch;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    /// <summary>
    /// 公共数据类
    /// </summary>
    public static class PreviewItemData
    {
        #region 事件
        /// <summary>
        /// Raised by StrategyRefresh, not by a method of the same name. Handlers added to these
        /// static events stay attached until removed with -=, because the class holding them is
        /// never collected.
        /// </summary>
        public static event Action<StrategyDistri, string> StrategyClearEvent;
        /// <summary>
        /// 计划修改
        /// </summary>
        public static event Action<EDistributionLevel> PlanSubChangedEvent;
        /// <summary>
        /// 创意删除
        /// </summary>
        public static event Action<string> IdeaDeleteEvent;
        /// <summary>
        /// 公共参数修改
        /// </summary>
        public static event Action<EDistributionLevel> PublicChangedEvent;
        /// <summary>
        /// 添加/修改/启用/停用某条数据
        /// </summary>
        public static event Action<string, EDistributionLevel, long?, string, ModelLevel> ItemChangedEvent;

        /// <summary>
        /// 修改定向
        /// </summary>
        public static event Action<Dictionary<long, List<MDataGridItem>>, EDistributionLevel> TargetingChangedEvent;
        /// <summary>
        /// Raised by EditTargetingChanged with the targeting model, its level and a name.
        /// </summary>
        public static event Action<SmartCreateTargetingModel, EDistributionLevel, string> EditTargetingChangedEvent;

        /// <summary>
        /// 统计总数
        /// </summary>
        public static event Action<EDistributionLevel, int> SumStatisticEvent;

        /// <summary>
        /// 删除数据
        /// </summary>
        public static event Action<string, EDistributionLevel> ItemDeleteEvent;

        /// <summary>
        /// Raised by ClearJwTreeViewItems with no arguments.
        /// </summary>
        public static event Action ClearEvent;

        /// <summary>
        /// 具体某一项变化，触发事件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="level"></param>
        public static void ItemChanged(string data, EDistributionLevel level, long? accid = null, string accName = null, ModelLevel modelLevel = null)
        {
            // Each raise method uses ?.Invoke, so with no subscriber the call does nothing.
            // Handlers run synchronously on the caller's thread, in the order they were added.
            ItemChangedEvent?.Invoke(data, level, accid, accName, modelLevel);
        }

        /// <summary>
        /// 定向修改
        /// </summary>
        /// <param name="data"></param>
        /// <param name="level"></param>
        public static void TargetingChanged(Dictionary<long, List<MDataGridItem>> data, EDistributionLevel level)
        {
            TargetingChangedEvent?.Invoke(data, level);
        }

        /// <summary>
        /// 策略刷新
        /// </summary>
        /// <param name="_strategy"></param>
        /// <param name="_name"></param>
        public static void StrategyRefresh(StrategyDistri _strategy, string _name)
        {
            // Only forwards to StrategyClearEvent; no data in this class is changed here.
            StrategyClearEvent?.Invoke(_strategy, _name);
        }

        /// <summary>
        /// 计划触发
        /// </summary>
        /// <param name="level"></param>
        public static void PlanSubChanged(EDistributionLevel level)
        {
            PlanSubChangedEvent?.Invoke(level);
        }

        /// <summary>
        /// 公共参数触发
        /// </summary>
        /// <param name="level"></param>
        public static void PublicChanged(EDistributionLevel level)
        {
            PublicChangedEvent?.Invoke(level);
        }

        /// <summary>
        /// 编辑推广定向组触发
        /// </summary>
        /// <param name="data"></param>
        /// <param name="level"></param>
        public static void EditTargetingChanged(SmartCreateTargetingModel data, EDistributionLevel level, string name)
        {
            EditTargetingChangedEvent?.Invoke(data, level, name);
        }

        /// <summary>
        /// 数据删除触发
        /// </summary>
        /// <param name="data"></param>
        /// <param name="level"></param>
        public static void ItemDelete(string data, EDistributionLevel level)
        {
            ItemDeleteEvent?.Invoke(data, level);
        }

        /// <summary>
        /// 创意编辑触发
        /// </summary>
        /// <param name="keyName"></param>
        public static void IdeaDelete(string keyName)
        {
            IdeaDeleteEvent?.Invoke(keyName);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public static void ClearJwTreeViewItems()
        {
            // Only notifies subscribers; the static dictionaries below are left untouched by this
            // call.
            ClearEvent?.Invoke();
        }

        /// <summary>
        /// 统计总数触发
        /// </summary>
        /// <param name="level"></param>
        /// <param name="sum"></param>
        public static void SumStatistic(EDistributionLevel level, int sum)
        {
            SumStatisticEvent?.Invoke(level, sum);
        }
        #endregion

        /// <summary>
        /// The preview builders choose their path from ruleModel.MatchType, not from this field.
        /// </summary>
        public static DistributionMethod Method = DistributionMethod.All;
        #region 定向

        /// <summary>
        /// Targeting templates per account id. An account with no entry, a null list or an empty
        /// list gets an empty preview list, and each template must also name that account in aAccid
        /// to be used.
        /// </summary>
        public static Dictionary<long, List<SmartCreateTargetingModel>> TargetingData = new Dictionary<long, List<SmartCreateTargetingModel>>();
        public static int TargetingCount = 1;

        #endregion

        #region 推广组

        /// <summary>
        /// Strategy templates per account id. Only entries with IsAddTick set and AccID equal to
        /// the key take part in the preview; an account without entries gets no rows.
        /// </summary>
        public static Dictionary<long, List<StrategyDistri>> GroupStrategyData = new Dictionary<long, List<StrategyDistri>>();
        public static int StrategyCount = 1;

        #endregion

        #region 计划

        /// <summary>
        /// Plan templates are not tied to an account: both builders combine every entry with every
        /// account in ruleModel.DicAcc.
        /// </summary>
        public static Dictionary<string, SmartCreatePlanModel> PlanData = new Dictionary<string, SmartCreatePlanModel>();
        public static int PlanCount = 1;

        #endregion

        #region 创意

        /// <summary>
        /// <Key>创意条件key,逗号分隔</Key>
        /// </summary>
        public static Dictionary<string, SmartCreateIdeaModel> IdeaData = new Dictionary<string, SmartCreateIdeaModel>();
        public static int IdeaCount = 1;

        #endregion

        #region 公共

        /// <summary>
        /// Public templates. The mapping builder pairs every entry with each combination, while the
        /// other builder draws one at random per row and uses a blank SmartCreatePublicModel when
        /// this is empty.
        /// </summary>
        public static Dictionary<string, SmartCreatePublicModel> PubData = new Dictionary<string, SmartCreatePublicModel>();
        public static int PubCount = 1;

        #endregion

        #region 预览结果
        /// <summary>
        /// These are public delegate fields rather than events, so any caller can replace the whole
        /// handler list by assignment or invoke it directly.
        /// </summary>
        public static Action<int, long> RefreshLeftTree;
        /// <summary>
        /// 数据项删除事件
        /// </summary>
        public static Action DataClerDeleteEvent;
        #endregion

        /// <summary>
        /// The preview rows SmartCreateDrawer's next step shows (PreviewItemData.GetPreview): the
        /// rows Upd_SmartCreatePreview builds.
        /// </summary>
        internal static Dictionary<long, List<SmartCreatePreviewItemModel>> GetPreview(SmartCreateRuleModel ruleModel, ModelLevel modelLevel)
        {
            // May return null when the chosen builder fails, so callers must check the result
            // before iterating it.
            return Upd_SmartCreatePreview(ruleModel, modelLevel);
        }

        /// <summary>
        /// 刷新预览详情面板
        /// </summary>
        internal static Dictionary<long, List<SmartCreatePreviewItemModel>> Upd_SmartCreatePreview(SmartCreateRuleModel ruleModel, ModelLevel modelLevel)
        {
            try
            {
                // Mapping builds the full cross product; every other match type goes to the
                // builder that rotates ideas and draws public templates at random.
                if(ruleModel.MatchType == EMatchType.Mapping)
                {
                    return upd_SmartCreatePreview_EMatchTypeMappingul(ruleModel, modelLevel);
                }
                else
                {
                    return upd_SmartCreatePreview_EMatchTypeNetwork(ruleModel, modelLevel);
                }              
            }
            catch (Exception e)
            {
                LogHelper.logSmartCreate.Error("预览数据处理异常", e);
            }
            // Reached only after an exception escapes a builder; on failure the caller gets null
            // either way.
            return null;
        }

        /// <summary>
        /// 对应关系处理
        /// </summary>
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> upd_SmartCreatePreview_EMatchTypeMappingul(SmartCreateRuleModel ruleModel, ModelLevel modelLevel)
        {
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItem = new Dictionary<long, List<SmartCreatePreviewItemModel>>();

                // Both counters start at 1 and are never reset per account, so name numbering
                // continues across accounts: if the first account yields 4 rows, the second starts
                // at 5. They rise together, so their swapped order in the call below gives the
                // same values.
                int countStarter = 1;
                int countSeconds = 1;

                foreach (long item in ruleModel.DicAcc.Keys)
                {
                    // Every account key gets a list even when it produces no rows, so the result
                    // holds one entry per account in DicAcc.
                    previewItem[item] = new List<SmartCreatePreviewItemModel>();
                    if (!(GroupStrategyData.TryGetValue(item, out List<StrategyDistri> strategyDistris))
                        || strategyDistris == null || strategyDistris.Count == 0)
                    {
                        continue;
                    }

                    if (!(TargetingData.TryGetValue(item, out List<SmartCreateTargetingModel> targetings))
                        || targetings == null || targetings.Count == 0)
                    {
                        continue;
                    }

                    // Rows = plans × ticked strategies × matching targetings × ideas × publics.
                    // For example, 2 plans, 1 ticked strategy, 3 targetings of this account, 2
                    // ideas and 1 public template give 12 rows; an empty IdeaData or PubData gives
                    // none.
                    foreach (var itemPlan in PlanData.Values)
                    {
                        /*因为账户下没有组的依赖事件，这个可能为空*/
                        foreach (var itemStrategy in strategyDistris.Where(x => x.IsAddTick && x.AccID == item).ToList())
                        {
                            foreach (var itemTar in targetings)
                            {
                                foreach (var itemIde in IdeaData.Values)
                                {
                                    foreach (var itemPub in PubData.Values)
                                    {
                                        // The strategy check repeats the Where filter above. The
                                        // targeting check drops targetings whose aAccid names
                                        // another account even though they are stored under this
                                        // key.
                                        if (itemStrategy.AccID == item && itemTar.aAccid == item)
                                        {
                                            SmartCreatePreviewItemModel model = upd_SmartCreatePreview_Tar(item, ruleModel.DicAcc[item], ruleModel, modelLevel, countSeconds, countStarter, itemPlan, itemStrategy, itemTar, itemIde, itemPub);
                                            // A null model means upd_SmartCreatePreview_Tar failed
                                            // and logged the error. The row is skipped without
                                            // advancing the counters, so the next row reuses the
                                            // same number.
                                            if (model != null)
                                            {
                                                previewItem[item].Add(model);
                                                Interlocked.Increment(ref countSeconds);
                                                Interlocked.Increment(ref countStarter);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return previewItem;
            }
            catch (Exception e)
            {
                LogHelper.logSmartCreate.Error("预览数据处理异常", e);
                // Any error here discards the rows already built for every account.
                return null;
            }
        }

        /// <summary>
        /// 处理投放单元预览数据
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="accountName"></param>
        /// <param name="ruleModel"></param>
        /// <param name="modelLevel"></param>
        /// <param name="countStarter"></param>
        /// <param name="countSeconds"></param>
        /// <param name="pl"></param>
        /// <param name="st"></param>
        /// <param name="tg"></param>
        /// <param name="il"></param>
        /// <param name="pu"></param>
        /// <returns></returns>
        private static SmartCreatePreviewItemModel upd_SmartCreatePreview_Tar(long accid, string accountName, SmartCreateRuleModel ruleModel, ModelLevel modelLevel, int countStarter, int countSeconds, SmartCreatePlanModel pl, StrategyDistri st, SmartCreateTargetingModel tg, SmartCreateIdeaModel il, SmartCreatePublicModel pu)
        {
            try
            {
                SmartCreatePreviewItemModel model = new SmartCreatePreviewItemModel();
                model.Accid = accid;
                // VObjective and Subject both come from modelLevel.SubjectType: one as the SDK
                // enum, the other as its integer written as text.
                model.VObjective = (SDK.Feed.Baidu.ESubject)modelLevel.SubjectType;
                model.Subject = ((int)modelLevel.SubjectType).ToString();
                model.AccName = accountName;

                // countStarter numbers the plan name and countSeconds the group name. Both names
                // follow the template text in ruleModel.DynamicModel.
                string plName = LConvert(pl.TemplateName, st.StrategyName, tg.AudienceName, ruleModel.DynamicModel.PlanName, countStarter);
                // A trailing underscore appears when the last template segment adds nothing. For
                // example, "{Create2}_{Create13}" becomes "{Create2}_", LConvert turns it into
                // "P_", and this trims it to "P". Only one underscore is removed.
                if (plName.Length > 0 && plName.EndsWith("_"))
                {
                    // Drops a trailing separator from the generated name. An empty name is left as it
                    // is.
                    plName = plName.Remove(plName.Length - 1);
                }
                // Every plan is created paused. A budget below 50 is sent as null, so a template
                // budget of 30 leaves the plan without a budget, while 50 is kept.
                model.Plan = new PlanEdit()
                {
                    CampaignType = (int)modelLevel.CampaignType,
                    PlanName = plName,
                    Budget = pl._planModel.Budget < 50 ? null : pl._planModel.Budget,
                    StartTime = pl._planModel.StartTime,
                    EndTime = pl._planModel.EndTime,
                    Schedule = pl._planModel.Schedule,
                    Bgtctltype = pl._planModel.Bgtctltype,//预算周期
                    Pause = true,
                    Subject = (int)modelLevel.SubjectType,
                    EshopType = modelLevel.SubjectType == EType.ESubjectType.Shop ? "hao123_yingxiao" : null,
                };

                model.PlanName = plName;
                model.PlanTempName = pl.TemplateName;
                model.Plan.PlanName = plName;
                // The plan id is looked up by the generated name in this account. The group lookup
                // below runs only when this id is positive.
                model.Plan.PlanId = BPlan.SelectIdByName(accid, model.PlanName);
                model.Plan.Subject = (int)modelLevel.SubjectType;
                model.PlanTemplate = new SmartCreatePlanModel();
                model.PlanTemplate._planModel = pl._planModel.Copy();
                model.PlanTemplate.TemplateName = pl.TemplateName;


                // The group's PlanId takes the looked-up plan id, and its optimisation target
                // comes from the strategy's OcpcType.
                model.Group = new GroupEdit()
                {
                    AtpFeedId = tg.AudienceId,
                    Audience = tg.Audience,
                    PlanId = model.Plan.PlanId,
                    Type = (int)modelLevel.SubjectType,
                    Ocpc = st.OcpcType//优化目标
                };
                string grName = LConvert(pl.TemplateName, st.StrategyName, tg.AudienceName, ruleModel.DynamicModel.GroupName, countSeconds);
                // Same trailing-separator trim as for the plan name, applied to the group name.
                if (grName.Length > 0 && grName.EndsWith("_"))
                {
                    grName = grName.Remove(grName.Length - 1);
                }
                model.GroupName = grName;
                model.Group.GroupName = grName;
                model.GroupTempName = st.StrategyName;
                // Groups are looked up by name only under an existing plan; otherwise GroupId
                // keeps its default value.
                if (model.Plan.PlanId > 0)
                {
                    model.Group.GroupId = BGroup.SelectIdByName(accid, model.Plan.PlanId, model.GroupName);
                }
                // The label follows modelLevel.OptType: ShortTarget picks the conversion-cost
                // label, LongTarget the deep-conversion-cost label, and any other value the
                // click-bid label.
                model.BidtypeName = modelLevel.OptType == SDK.Feed.Baidu.EOptTarget.ShortTarget ? "转化成本优化" : modelLevel.OptType == SDK.Feed.Baidu.EOptTarget.LongTarget ? "深度转化成本优化" : "点击出价优化";
                model.StrategyDistriTemplate = st.Copy();
                // Only IOS subjects get app info, taken from the copied strategy's AppinfoType.
                if (modelLevel.SubjectType == EType.ESubjectType.IOS)
                {
                    model.Plan.Appinfo = model.StrategyDistriTemplate.AppinfoType.Copy();
                }
                model.Bid = st.Bid.ToString();
                model.Bidtype = ((int)modelLevel.OptType).ToString();

                model.AtpFeedName = tg.AudienceName;
                model.AtpFeedId = tg.AudienceId;
                model.TargetingTemplate = new SmartCreateTargetingModel();
                model.TargetingName = tg.AudienceName;
                model.TargetingTemplate.AudienceName = tg.AudienceName;
                // From here on, the template is the object returned by tg.Copy(), so its
                // AudienceName is whatever that copy carries.
                model.TargetingTemplate = tg.Copy();
                // A null Ftypes becomes an empty array so later readers can enumerate it.
                if (model.TargetingTemplate.Ftypes == null)
                {
                    model.TargetingTemplate.Ftypes = new int[0];
                }


                #region 创意相关

                model.IdeaName = il.TemplateName;
                model.IdeaTemplate = il.Copy();
                // Materialstyle is serialized here, before the public fields below are written
                // into the idea contents, so the string holds the contents as they are at this
                // point.
                model.Materialstyle =  MyJson.SerializeObject(model.IdeaTemplate.IdeaContents, "");
                model.Idea = model.IdeaTemplate.IdeaContents;
                // The count text is set only when the idea contents are not null.
                if (model.Idea != null)
                {
                    model.IdealContentStr = string.Format("已添加{0}套创意", model.IdeaTemplate.IdeaContents.Count);
                }

                #endregion

                #region 公共处理
                model.PublicName = pu.TemplateName;
                model.PublicTemplate = pu;

                //处理公共部分
                foreach (IdeaContent item in model.IdeaTemplate.IdeaContents)
                {
                    // Contents marked IsDepend keep their own brand, portrait and URL; all others
                    // take them from the public template. A null IdeaContents makes this loop
                    // throw, and the catch then returns null, so the caller drops the row.
                    if (!item.IsDepend)
                    {
                        item.Brand = pu.Model.Brand;
                        item.UserPortrait = pu.Model.UserPortrait;
                        item.Url = pu.Model.ClickMonitorUrl;
                    }
                    else
                    {
                        continue;
                    }
                }

                #endregion

                return model;
            }
            catch (Exception e)
            {
                LogHelper.logSmartCreate.Error("预览数据Tar处理异常", e);
                // Returning null lets both builders skip this combination without stopping.
                return null;
            }

        }

        /// <summary>
        /// 名称
        /// </summary>
        /// <param name="planModel"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string LConvert(string planModel, string model2, string targetingType, string templatemodel, int count)
        {
            try
            {
                // Removes the {Create13} token and any "_Create10" text before splitting. A null
                // template skips this step and then fails at Split, which the catch turns into an
                // empty name.
                if (templatemodel != null)
                {
                    templatemodel = templatemodel.Replace("{" + ERuleItemMode.Create13 + "}", "").Replace("_" + ERuleItemMode.Create10, "");
                }

                // Split always returns at least one segment, so an empty template yields one empty
                // segment and therefore an empty name.
                string[] names = templatemodel.Split('_');
                if (names == null || names.Length == 0)
                {
                    return "";
                }

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < names.Length; i++)
                {
                    // Braces are stripped so that {Create2} and Create2 both match. Create1
                    // becomes the targeting name, Create2 the plan template name, Create3 the
                    // strategy name, Create02 today's date, Create03 the time of day and Create04
                    // the counter. Any other text appends nothing, so literal words in the
                    // template are dropped.
                    string str = names[i].Replace("{", "").Replace("}", "").Replace("_", "");
                    switch (str)
                    {
                        case nameof(ERuleMode.Create1):
                            sb.Append(targetingType);
                            break;
                        case nameof(ERuleMode.Create2):
                            sb.Append(planModel);
                            break;
                        case nameof(ERuleMode.Create3):
                            sb.Append(model2);
                            break;
                        case nameof(ERuleItemMode.Create02):
                            // Uses the local clock at the time the preview is built, so names
                            // built on different days differ.
                            sb.Append(DateTime.Now.Date.ToString("yyyyMMdd"));
                            break;
                        case nameof(ERuleItemMode.Create03):
                            sb.Append(DateTime.Now.TimeOfDay.ToString(@"hh\:mm\:ss"));
                            break;
                        case nameof(ERuleItemMode.Create04):
                            sb.Append(count);
                            break;
                    }
                    // Separators go between all segments, including empty ones. For example,
                    // "{Create2}_{Create04}" with plan name P and count 3 gives "P_3", while
                    // "{Create2}_x_{Create04}" gives "P__3".
                    if (i != names.Length - 1)
                    {
                        sb.Append("_");
                    }
                }

                return sb.ToString();
            }
            catch (Exception)
            {
                LogHelper.logSmartCreate.Error("规则名称转换失败");
                // A failure yields an empty name; the callers' trim step leaves an empty name as
                // it is.
                return "";
            }
        }

        /// <summary>
        /// 对应关系处理 - 多账户
        /// </summary>
        private static Dictionary<long, List<SmartCreatePreviewItemModel>> upd_SmartCreatePreview_EMatchTypeNetwork(SmartCreateRuleModel ruleModel, ModelLevel modelLevel)
        {
            try
            {
                Dictionary<long, List<SmartCreatePreviewItemModel>> previewItem = new Dictionary<long, List<SmartCreatePreviewItemModel>>();

                // These two start at 0 and carry over across accounts. countIdeaSeconds indexes
                // ideaModels, so the idea rotation continues into the next account.
                int countIdeaSeconds = 0;
                int countStarter = 0;

                //创意
                List<SmartCreateIdeaModel> ideaModels = IdeaData.Values.ToList();


                //账户
                foreach (long item in ruleModel.DicAcc.Keys)
                {
                    // Errors are caught per account: a failing account keeps the rows built before
                    // the failure, and the loop moves on to the next account.
                    try
                    {
                        // Per-account counters start at 1, so each account's names are numbered
                        // from 1 again, unlike in the mapping builder.
                        int countSeconds = 1;
                        int countItemStarter = 1;

                        previewItem[item] = new List<SmartCreatePreviewItemModel>();
                        if (!(GroupStrategyData.TryGetValue(item, out List<StrategyDistri> strategyDistris))
                            || strategyDistris == null || strategyDistris.Count == 0)
                        {
                            continue;
                        }

                        if (!(TargetingData.TryGetValue(item, out List<SmartCreateTargetingModel> targetings))
                            || targetings == null || targetings.Count == 0)
                        {
                            continue;
                        }

                        // A new Random is created for each account, so the public-template picks
                        // differ from run to run.
                        Random random = new Random();

                        foreach (var itemPlan in PlanData.Values)
                        {
                            /*因为账户下没有组的依赖事件，这个可能为空*/
                            foreach (var itemStrategy in strategyDistris.Where(x => x.IsAddTick && x.AccID == item).ToList())
                            {
                                foreach (var itemTar in targetings)
                                {
                                    // As in the mapping builder, targetings whose aAccid names
                                    // another account are skipped.
                                    if (itemStrategy.AccID == item && itemTar.aAccid == item)
                                    {
                                        int pck = 0;
                                        // pck is a random position in PubData; with 3 entries it
                                        // is 0, 1 or 2. The loop below walks the dictionary in its
                                        // enumeration order and keeps the entry at that position,
                                        // and with PubData empty, pu stays a new blank model.
                                        if (PubData.Count > 0)
                                        {
                                            pck = random.Next(0, PubData.Count);
                                        }
                                        SmartCreatePublicModel pu = new SmartCreatePublicModel();
                                        int pub = 0;
                                        foreach (KeyValuePair<string, SmartCreatePublicModel> pukv in PubData)
                                        {
                                            if (pub == pck)
                                            {
                                                pu = pukv.Value;
                                            }
                                            pub++;
                                        }

                                        //轮训获取创意
                                        if (countIdeaSeconds == ideaModels.Count)
                                        {
                                            // Wraps the idea index: with 3 ideas, successive rows
                                            // use ideas 0, 1, 2, 0, 1.
                                            countIdeaSeconds = 0;
                                        }


                                        // With IdeaData empty the index stays 0, so ideaModels[0]
                                        // throws and the account's catch leaves its list empty.
                                        SmartCreatePreviewItemModel model = upd_SmartCreatePreview_Tar(item, ruleModel.DicAcc[item], ruleModel, modelLevel, countItemStarter, countSeconds, itemPlan, itemStrategy, itemTar, ideaModels[countIdeaSeconds], pu);
                                        if (model != null)
                                        {
                                            // Counters advance only for a built row, so after a
                                            // failed combination the next one gets the same idea
                                            // and number.
                                            Interlocked.Increment(ref countIdeaSeconds);
                                            Interlocked.Increment(ref countStarter);
                                            Interlocked.Increment(ref countItemStarter);
                                            Interlocked.Increment(ref countSeconds);

                                            previewItem[item].Add(model);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.logSmartCreate.Error("预览数据处理异常", e);
                    }
                }

                return previewItem;
            }
            catch (Exception e)
            {
                LogHelper.logSmartCreate.Error("预览数据处理异常", e);
                // Reached only for errors outside the per-account try, such as while building
                // ideaModels or reading DicAcc.
                return null;
            }

        }
    }
}
