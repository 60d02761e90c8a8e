/*
 * Lists each account's plans in a two-level selector and builds batch-add rows from the plans the
 * user ticks. SetValue(accDic, objType) adds the accounts first, then loads each account's plans
 * of the given object type through BPlan.SelectList and adds each one with its account id and
 * name, rebinding the selector after every account. GetValue re-queries each selected plan in full
 * through BPlan.SelectPlan and copies the columns into BatchAddPlanGridItem rows, which
 * ResultFilter returns. The target passed to the three-argument constructor decides whether plans
 * of campaign type 4 are offered. The parameterless constructor leaves the target at All and loads
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModulePlanSelect : UserControlPopup, IResultFilter<List<BatchAddPlanGridItem>>
    {
        public ModulePlanSelect(Dictionary<long, string> accDic, int objType, EOptTarget mOptTarget)
        {
            _optTarget = mOptTarget;
            InitializeComponent();
            SetValue(accDic, objType);
        }
        public ModulePlanSelect()
        {
            InitializeComponent();
        }
        #region
        /// <summary>
        /// Selector data: account entries keyed by account id, followed by plan entries whose third
        /// argument is the owning account id.
        /// </summary>
        List<KeyValueUnionItem> _unionItems = new List<KeyValueUnionItem>();
        BatchAddPlanGridItem _gridItem = new BatchAddPlanGridItem();
        List<BatchAddPlanGridItem> _gridItems = new List<BatchAddPlanGridItem>();
        ScheduleModel _schedule = new ScheduleModel();

        /// <summary>
        /// Stays All unless the three-argument constructor sets it; any other value makes SetValue
        /// skip plans of campaign type 4.
        /// </summary>
        EOptTarget _optTarget = EOptTarget.All;

        public int mSubject;
        #endregion

        #region 全选
        /// <summary>
        /// Selects every item at level 1, the level GetValue reads back as plans.
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }
        #endregion

        public Result<List<BatchAddPlanGridItem>> Result
        {
            get;
            private set;
        } = new Result<List<BatchAddPlanGridItem>>();
        public Result<List<BatchAddPlanGridItem>> GetValue()
        {
            // For each selected item, Parent is parsed as the account id (0 if it can't be
            // parsed), Tag is read as the account name, and Key as the plan id.
            foreach (var item in MyJwUnionBox.GetSelectedItems(1))
            {
                long agcId = MyConvert.ToLong(item.Parent, 0);
                string agcName = item.Tag.ToString();
                var planId = MyConvert.ToLong(item?.Key, 0);
                _gridItem = new BatchAddPlanGridItem();
                // The selector's display name is used first and is replaced by the stored plan
                // name when the query returns a row.
                _gridItem.PlanName = item.Value;
                // Queries the plan by account id and plan id with the listed columns, and fills
                // and adds a row for each returned record.
                foreach (var planListItem in BPlan.SelectPlan(9, agcId, planId, BaiduFeed.PlanList.AccountId, BaiduFeed.PlanList.PlanName, BaiduFeed.Plan.PlanId,
                        BaiduFeed.Plan.Budget, BaiduFeed.Plan.Bgtctltype, BaiduFeed.Plan.Bstype, BaiduFeed.Plan.ChannelId, BaiduFeed.Plan.Endtime, BaiduFeed.Plan.Objective,
                        BaiduFeed.Plan.Openurl, BaiduFeed.Plan.Pause, BaiduFeed.Plan.RepeatTag, BaiduFeed.Plan.Schedule, BaiduFeed.Plan.Starttime, BaiduFeed.Plan.Status,
                        BaiduFeed.Plan.Subject, BaiduFeed.Plan.UpdateTime, BaiduFeed.Plan.ApkName, BaiduFeed.Plan.AppName, BaiduFeed.Plan.AppUrl, BaiduFeed.Plan.DocId,
                        BaiduFeed.Plan.CampaignType))
                {
                    _gridItem.AccountId = planListItem[BaiduFeed.PlanList.AccountId];
                    _gridItem.PlanName = planListItem[BaiduFeed.PlanList.PlanName];
                    _gridItem.CampaignType = planListItem[BaiduFeed.Plan.CampaignType];
                    _gridItem.PlanId = planListItem[BaiduFeed.Plan.PlanId];
                    _gridItem.Budget = planListItem[BaiduFeed.Plan.Budget];
                    // The start time is the moment of reading, not the stored start time. The end
                    // time is copied only when the stored value is non-empty; otherwise it keeps
                    // the item's default.
                    _gridItem.StartTime = System.DateTime.Now;
                    if (!string.IsNullOrEmpty(planListItem[BaiduFeed.Plan.Endtime]))
                        _gridItem.EndTime = MyConvert.ToDateTime(planListItem[BaiduFeed.Plan.Endtime]);
                    // A stored schedule of exactly "{}" becomes an empty model; any other text is
                    // deserialized as a PlanSchedule array.
                    if (planListItem[BaiduFeed.Plan.Schedule] == "{}")
                    {
                        _gridItem.Schedule = new ScheduleModel();
                    }
                    else
                    {
                        _schedule = new ScheduleModel();
                        _schedule.Schedules = MyJson.Deserialize<PlanSchedule[]>(planListItem[BaiduFeed.Plan.Schedule]);
                        _gridItem.Schedule = _schedule;
                    }
                    _gridItem.BgtctlType = MyConvert.ToInt(planListItem[BaiduFeed.Plan.Bgtctltype]);
                    // The account name comes from the selector item, not from the query.
                    _gridItem.AccountName = agcName;
                    _gridItem.Appinfo = new QuaveNor.Baidu.Feed.Model.AppinfoType
                    {
                        ApkName = planListItem[BaiduFeed.Plan.ApkName].ToString(),
                        AppName = planListItem[BaiduFeed.Plan.AppName].ToString(),
                        AppUrl = planListItem[BaiduFeed.Plan.AppUrl].ToString(),
                        DocId = MyConvert.ToLong(planListItem[BaiduFeed.Plan.DocId]),
                        ChannelId = MyConvert.ToLong(planListItem[BaiduFeed.Plan.ChannelId]),
                    };
                    _gridItems.Add(_gridItem);
                }

            }
            return Result.Success(_gridItems);
        }

        public void SetValue(Dictionary<long, string> accDic, int objType)
        {
            // The object type is kept in mSubject and also limits which plans BPlan.SelectList
            // returns for each account.
            mSubject = objType;
            // The select-all button is wired only here, so it does nothing until this method has
            // run.
            JwButton_All_1.Click += JwButton_All_1_Click;
            // Accounts go in first as top-level entries keyed by account id.
            _unionItems.AddRange(accDic.Select(m => new KeyValueUnionItem(m.Key, m.Value)));
            foreach (var f in accDic)
            {
                var planList = BPlan.SelectList(9, f.Key, objType, BaiduFeed.PlanList.PlanId,
                    BaiduFeed.PlanList.PlanName, BaiduFeed.Plan.CampaignType);
                foreach (var planListItem in planList)
                {
                    // With target All every plan is listed; otherwise a plan is listed only when
                    // its campaign type is not 4.
                    if (_optTarget == EOptTarget.All)
                    {
                        // The assignment in the last argument also sets this control's Tag to the
                        // current account name and passes that name to the item.
                        _unionItems.Add(new KeyValueUnionItem(planListItem[BaiduFeed.PlanList.PlanId].ToString(),
                            planListItem[BaiduFeed.PlanList.PlanName].ToString(), f.Key.ToString(),this.Tag = f.Value));
                    }
                    else if ((int)planListItem[BaiduFeed.Plan.CampaignType] != 4)
                    {
                        _unionItems.Add(new KeyValueUnionItem(planListItem[BaiduFeed.PlanList.PlanId].ToString(),
                            planListItem[BaiduFeed.PlanList.PlanName].ToString(), f.Key.ToString(), this.Tag = f.Value));

                    }

                }
                // Rebinds after each account with the accumulated list, so the last binding holds
                // every account and plan loaded.
                MyJwUnionBox.SetDataSource(_unionItems);
            }


        }

        public void SetValue(List<BatchAddPlanGridItem> datas)
        {
        }

        /// <summary>
        /// Passes GetValue's result to the popup base through its filter hook.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
