/*
 * A popup that lets the user pick existing TouTiao ad plans from a three-level tree of accounts,
 * their groups and those groups' plans, and returns each picked plan as a BatchAddPolicyGridItem.
 * The constructor derives the landing type and then calls SetValue, which queries groups and plans
 * for each account and hands one flat, parent-linked list to MyJwUnionBox. ResultFilter delegates
 * to GetValue, which walks the selected level-2 entries, reloads each plan's settings through
 * ConvertType and fills in the industry description. When no plan ends up in the list, the result
 * is a failed Result rather than an empty list.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Toutiao;
using log4net;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
// The industry reader is BIdea.GetThirdIndustry (the account's stored industry at level 3); the log is the
// TouTiao log; the plan schedule is the TouTiao one the schedule editors keep (Models.ModuleScheduleValue).
using ModuleVariable = global::Prilarix.TouTiao.Log;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using TouTiao = global::Prilarix.Data.V3.TouTiao;

	public partial class ModulePolicySelect : UserControlPopup, IResultFilter<List<BatchAddPolicyGridItem>>
	{
        #region 参数

        /// <summary>
        /// Landing filter passed to the group and plan queries in SetValue, so it must be assigned
        /// before SetValue runs.
        /// </summary>
        public ELandingType _Landing { get; set; }

        /// <summary>
        /// Scratch holder that GetValue reuses for the item being built; after the loop it keeps
        /// whatever the last iteration assigned, which may be null.
        /// </summary>
        private BatchAddPolicyGridItem returnvalue = new BatchAddPolicyGridItem();
        /// <summary>
        /// Backing list for GetValue's result; it is cleared at the start of each GetValue call, so
        /// its contents reflect only the latest call.
        /// </summary>
        private List<BatchAddPolicyGridItem> result_list = new List<BatchAddPolicyGridItem>();
        /// <summary>
        /// Flat data source for MyJwUnionBox: account entries have no parent, group entries take
        /// the account id as parent and plan entries take their group id as parent, and this parent
        /// link forms the tree levels.
        /// </summary>
        List<KeyValueUnionItem> planlist = new List<KeyValueUnionItem>();

        #endregion


        #region 构造函数

        public ModulePolicySelect(Dictionary<long, string> accDic, EBatchAddLanding landing, EMarketingPurpose mMarketingPurpose, ECampaignType mGroupType)
		{
			InitializeComponent();
            // Only the two Android landing kinds map to APP; every other value falls through to
            // WAP.
            if(landing == EBatchAddLanding.Android || landing == EBatchAddLanding.AndroidDirect)
            {
                _Landing = ELandingType.APP;
            }
            else
            {
                _Landing = ELandingType.WAP;
            }
            // Button 1 selects every entry at level 1 (the groups), and button 2 selects every
            // entry at level 2 (the plans).
            JwButton_All_1.Click += btnAll_Click;
            JwButton_All_2.Click += btnAllPolicy_Click;
            // Runs after _Landing is assigned because SetValue's queries filter on it.
            SetValue(accDic, mMarketingPurpose, mGroupType);
        }

        #endregion


        #region 成员

        //
        // 摘要:
        //     结果
        public Result<List<BatchAddPolicyGridItem>> Result { get; private set; } = new Result<List<BatchAddPolicyGridItem>>();


        #endregion


        #region 公开方法


        //
        // 摘要:
        //     返回结果的基类
        //
        // 返回结果:
        //     返回结果(IResult)
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        //
        // 摘要:
        //     获取结果
        //
        // 返回结果:
        //     返回结果(IResult)
        public Result<List<BatchAddPolicyGridItem>> GetValue()
        {
            // Level 2 holds the plan entries: a selected item's Parent is its group key, and that
            // group's Parent is the account id, which is why the account is found two hops up.
            var allocationItem = MyJwUnionBox.GetSelectedItems(2);
            result_list.Clear();
            foreach (var item in allocationItem)
            {
                var group = MyJwUnionBox.GetItemByKey(item.Parent);

                // ConvertType can return null; such a plan is skipped.
                returnvalue = ConvertType(group.Parent.ConvertToLong(), item.Key.ConvertToLong());
                if (returnvalue == null)
                {
                    continue;
                }
                // The lookup takes the account id and the third-level industry id that ConvertType
                // read from the plan; when it returns nothing, Desc is left unset.
                var description = BIdea.GetThirdIndustry(group.Parent.ConvertToLong(),
                    returnvalue.IndustryData.Id,
                    3);
                if (description.Count > 0)
                {
                    returnvalue.IndustryData.Desc = description[0].Value;
                }
                result_list.Add(returnvalue);
            }
            // Fails both when nothing at level 2 was selected and when every selected plan was
            // skipped because ConvertType returned null.
            if (result_list == null || result_list.Count <= 0)
            {
                return Result.Fail("请选择广告组！");
            }
            return Result.Success(result_list);
        }

        //
        // 摘要:
        //     设置数据
        //
        // 参数:
        //   accDic:
        //     设置账户
        //
        //   mMarketingPurpose:
        //     获取推广方式
        //
        //   mGroupType:
        //     获取营销场景
        public void SetValue(Dictionary<long, string> accDic, EMarketingPurpose mMarketingPurpose, ECampaignType mGroupType)
        {
            // Accounts go in first as root entries, keyed by account id, with the account name as
            // text.
            planlist.AddRange(accDic.Select(x => new KeyValueUnionItem(x.Key, x.Value)));
            foreach (var accid in accDic)
            {
                // Groups are fetched per account using the landing type, marketing purpose and
                // campaign type filters, reading only the id and name columns.
                var Grouplist = BGroup.SelectList(accid.Key,
                    _Landing,
                    mMarketingPurpose,
                    mGroupType,
                    TouTiao.GroupList.GroupId,
                    TouTiao.GroupList.GroupName
                    ).Read();
                planlist.AddRange(Grouplist.Select(x =>
                {
                    Tag = accid;
                    // The account id string becomes the group's parent key, and the fourth
                    // argument attaches the whole account pair to each group entry.
                    return new KeyValueUnionItem(x[TouTiao.GroupList.GroupId].ToString(), x[TouTiao.GroupList.GroupName].ToString(), accid.Key.ToString(), accid);
                }));
                // Plans are filtered by landing type and marketing purpose only, not by campaign
                // type; each plan is linked to its group through the GroupId column.
                var policyList = BPlan.SelectList(accid.Key,
                    _Landing,
                    mMarketingPurpose,
                    TouTiao.PlanList.GroupId,
                    TouTiao.PlanList.PlanId,
                    TouTiao.PlanList.PlanName,
                    TouTiao.PlanIdea.PlanId
                    ).Read();
                planlist.AddRange(policyList.Select(x => new KeyValueUnionItem(x[TouTiao.PlanList.PlanId].ToString(), x[TouTiao.PlanList.PlanName].ToString(), x[TouTiao.PlanList.GroupId].ToString())));
            }
            // Binding happens once, after every account's groups and plans have been appended.
            MyJwUnionBox.SetDataSource(planlist);
        }

        public void SetValue(List<BatchAddPolicyGridItem> item)
        {

        }


        #endregion


        #region 私有方法

        private void btnAll_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }

        private void btnAllPolicy_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(2);
        }

        /// <summary>
        /// Loads one plan's settings by account and plan id; a null reader yields null, and
        /// otherwise the row mapping decides the result, which can also be null.
        /// </summary>
        public BatchAddPolicyGridItem ConvertType(long accid, long planid)
        {
            DataReader data = Prilarix.TouTiao.Bll.BPlan.SelectList(accid, planid,
                TouTiao.PlanList.PlanId,
                TouTiao.PlanList.PlanName,
                TouTiao.Plan.SmartBidType,
                TouTiao.Plan.FlowControlMode,
                TouTiao.Plan.BudgetMode,
                TouTiao.Plan.Budget,
                TouTiao.Plan.ScheduleType,
                TouTiao.Plan.StartDate,
                TouTiao.Plan.EndDate,
                TouTiao.Plan.Schedule,
                TouTiao.Plan.IntelligentFlowSwitch,
                TouTiao.PlanIdea.Source,
                TouTiao.PlanIdea.IsCommentDisable,
                TouTiao.PlanIdea.AdDownloadStatus,
                TouTiao.PlanIdea.CreativeDisplayMode,
                TouTiao.PlanIdea.ThirdIndustryId,
                TouTiao.PlanIdea.AdKeywords,
                TouTiao.PlanIdea.DynamicCreativeSwitch);
            if (data == null)
            {
                return null;
            }
            return ConvertType(data);
        }
        /// <summary>
        /// 点转换  广告组添加广告
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static BatchAddPolicyGridItem ConvertType(DataReader data)
        {
            try
            {
                // All nested parts are created up front so the row loop can assign their members
                // directly, and so a reader with no rows still returns a non-null item with
                // default values.
                var item = new BatchAddPolicyGridItem();
                item.ObjectiveData = new ModelPolicyObjective();
                item.BudgetData = new ModelBudgetType();
                item.ScheduleData = new Client.Controls.Models.ModuleScheduleValue();
                item.DeliveryDateData = new ModelDeliveryDate();
                item.IndustryData = new ThirdIndustryData();
                item.DeepBidTypeData = new ModelDeepBid();
                // Values are read through the reader's indexer rather than through row, and each
                // pass overwrites the same item, so with several rows the last one wins.
                foreach (DataReaderItem row in data.Read())
                {
                    // The direct string casts throw if a column holds a non-string value; the
                    // catch below then turns the whole plan into null.
                    item.PlanId = ((string)data[TouTiao.PlanList.PlanId]).ConvertToLong();
                    item.PolicyName = data[TouTiao.PlanList.PlanName].ToString();
                    item.IntelligentFlowSwitch = (string)data[TouTiao.Plan.IntelligentFlowSwitch];
                    item.SmartBidType = (EAutoBidType)((string)data[TouTiao.Plan.SmartBidType]).ConvertToInt(0);
                    item.PutInSpeedType = (EGroupPutInSpeedType)((string)data[TouTiao.Plan.FlowControlMode]).ConvertToInt(0);
                    item.BudgetData.BudgetType = (EBudgetType)((string)data[TouTiao.Plan.BudgetMode]).ConvertToInt(0);
                    item.BudgetData.Budget = ((string)data[TouTiao.Plan.Budget]).ConvertToDouble(0);
                    item.DeliveryDateData.scheduletype = (EGroupPutInTimeType)((string)data[TouTiao.Plan.ScheduleType]).ConvertToInt(0);
                    item.DeliveryDateData.StartDate = ((string)data[TouTiao.Plan.StartDate]).ConvertToDateTime();
                    item.DeliveryDateData.EndDate = ((string)data[TouTiao.Plan.EndDate]).ConvertToDateTime();
                    item.ScheduleData.Schedule = ((string)data[TouTiao.Plan.Schedule]).MyJsonDeserialize<List<PlanSchedule>>();
                    // A null deserialization leaves DynamicCreativeSwitch null; otherwise each
                    // integer is cast to the enum, so [1,2] becomes an array of the enum values 1
                    // and 2.
                    item.DynamicCreativeSwitch = ((string)data[TouTiao.PlanIdea.DynamicCreativeSwitch]).MyJsonDeserialize<List<int>>()?.Select(x => (EDynamicCreativeSwitch)x).ToArray();
                    item.IdeaSource = data[TouTiao.PlanIdea.Source].ToString();
                    item.IsCommentDisable = ((string)data[TouTiao.PlanIdea.IsCommentDisable]).ConvertToInt(0);
                    item.AdDownloadStatus = ((string)data[TouTiao.PlanIdea.AdDownloadStatus]).ConvertToInt(0);
                    item.CreativeDisplayMode = (EDisplayMode)((string)data[TouTiao.PlanIdea.CreativeDisplayMode]).ConvertToInt(0);
                    // This id is what GetValue later passes to the industry lookup.
                    item.IndustryData.Id = ((string)data[TouTiao.PlanIdea.ThirdIndustryId]).ConvertToInt(0);
                    item.IdeaTag = ((string)data[TouTiao.PlanIdea.AdKeywords]).MyJsonDeserialize<List<string>>();
                }

                return item;
            }
            catch (System.Exception ex)
            {
                // Logs the error and returns null, which GetValue treats as a plan to skip.
                ModuleVariable.Logger.Error("广告获取失败", ex);
                return null;
            }
        }
        #endregion

    }
}
