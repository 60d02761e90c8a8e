/*
 * Lists existing strategies (groups) for every account in BatchAddManager.AccList, filtered by the
 * manager's plan type, scope and OcpxActionType, and returns the ones the user selects. For each
 * account it joins GroupList with Group, Plan and PlanList on that account's database index. It
 * then builds a three-level list in MyJwUnionBox: account, then plan, then group, linked through
 * Parent keys. Within one account a plan entry is created only once, using a dictionary keyed by
 * PlanKeyItem. Group entries carry a BatchAddStrategyPopupData, including gift data, and GetValue
 * returns these Tags without any name check.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Helper;
using GiftHelper = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// Interaction logic for BatchAddStrategyImport.xaml
    /// </summary>
    public partial class BatchAddStrategyImport : UserControlPopup, IResultFilter<List<BatchAddStrategyPopupData>>
    {

        /// <summary>
        /// Shared result object that GetValue fills through Fail or Success.
        /// </summary>
        public Result<List<BatchAddStrategyPopupData>> Result { get; private set; }

        public BatchAddStrategyImport()
        {
            Result = new Result<List<BatchAddStrategyPopupData>>();
            InitializeComponent();

            // Loaded once at construction, using BatchAddManager state as it is at that moment.
            InitNormalList();
        }

        private void InitNormalList()
        {
            var list = InitNormalListData();
            // Receives null when InitNormalListData caught an exception.
            MyJwUnionBox.SetDataSource(list);
        }

        /// <summary>
        /// 初始化List的数据
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> InitNormalListData()
        {
            try
            {
                var data = new List<KeyValueUnionItem>();
                var sqlColumns = new List<SqlColumn>
                    {
                        KuaiShou.Group.Speed,
                        KuaiShou.Group.DayBudgetSchedule,
                        KuaiShou.Group.DayBudget,
                        KuaiShou.Group.BeginTime,
                        KuaiShou.Group.EndTime,
                        KuaiShou.Group.ScheduleTime,
                        KuaiShou.Group.ShowMode,
                        KuaiShou.Group.BidType,
                        KuaiShou.Group.Bid,
                        KuaiShou.Group.CpaBid,
                        KuaiShou.Group.UseAppMarket,
                        KuaiShou.Group.OcpxActionType,
                        KuaiShou.Group.SceneId,
                        KuaiShou.Group.AppStore,
                        KuaiShou.GroupList.GroupName,
                        KuaiShou.GroupList.GroupId,

                        KuaiShou.Plan.PlanType,
                        KuaiShou.PlanList.PlanId,
                        KuaiShou.PlanList.PlanName,
                    };

                var where = new WhereBuilder();
                // This default stays in effect for any plan type the switch does not match.
                var planType = EPlanType.小程序直接下单;
                switch (BatchAddManager.PlanType)
                {

                    case EBatchAddPlanType.小程序:
                        {
                            planType = EPlanType.小程序直接下单;
                            break;
                        }
                    case EBatchAddPlanType.同时升级计划:
                    case EBatchAddPlanType.搜索引擎计划:
                        {
                            planType = EPlanType.搜索引擎投放;
                            break;
                        }
                }
                where.And(KuaiShou.Plan.PlanType == (int)planType);
                // Normal scope keeps only groups whose SceneId text equals the JSON serialization
                // of a list holding 5, and every other scope excludes them. Because this is a text
                // comparison, stored values must use the same serialization to match.
                if (BatchAddManager.Scope == EScope.Normal)
                {
                    where.And(KuaiShou.Group.SceneId == MyJson.SerializeObject(new List<int>() { 5 }));
                }
                else
                {
                    where.And(KuaiShou.Group.SceneId != MyJson.SerializeObject(new List<int>() { 5 }));
                }


                // NONE keeps only groups whose action type is NONE. Any other setting keeps all
                // groups whose type is not NONE, not only those of the selected type.
                if (BatchAddManager.OcpxActionType == EOcpxActionType.NONE)
                {
                    where.And(KuaiShou.Group.OcpxActionType == (int)EOcpxActionType.NONE);
                }
                else
                {
                    where.And(KuaiShou.Group.OcpxActionType != (int)EOcpxActionType.NONE);
                }
                foreach (var item in BatchAddManager.AccList)
                {
                    // Unlike the plan entries built further down, account entries have no Tag, so
                    // selecting one yields no strategy data.
                    var accInfo = new KeyValueUnionItem
                    {
                        Key = "acc_" + item.Aid,
                        Value = $"{item.Aid}-{item.AName}-广告账号"
                    };
                    data.Add(accInfo);

                    var index = DBKeyHelper.GetDBIndex(item.Aid);
                    // A new command is built for each account, but all of them share the same
                    // filter object.
                    var command=KuaiShou.GroupList.Select(sqlColumns.ToArray());
                    // Inner joins drop any group that has no matching Group, Plan or PlanList row.
                    command.InnerJoin(KuaiShou.Group,new ColumnPair(KuaiShou.GroupList.GroupId,KuaiShou.Group.GroupId));
                    command.InnerJoin(KuaiShou.Plan,new ColumnPair(KuaiShou.GroupList.PlanId,KuaiShou.Plan.PlanId));
                    command.InnerJoin(KuaiShou.PlanList,new ColumnPair(KuaiShou.GroupList.PlanId,KuaiShou.PlanList.PlanId));
                    command.WhereBuilder=where;
                    var reader = command.ExecuteDataReader(index).Read();
                    // An account with no rows keeps its entry, because that entry was added before
                    // the query.
                    if (reader == null || reader.Count() <= 0)
                        continue;
                    // A fresh dictionary for each account means the plan deduplication below
                    // applies only within one account.
                    var dicKeyValue = new Dictionary<string, KeyValueUnionItem>();
                    foreach (var plan in reader)
                    {
                        // Each row is one group, and its plan columns repeat for every group of
                        // that plan.
                        var temp = new PlanKeyItem
                        {
                            Id = (long)plan[KuaiShou.PlanList.PlanId],
                            Name = (string)plan[KuaiShou.PlanList.PlanName],
                        };
                        // The first row of a plan creates its entry and later rows reuse it. For
                        // example, plan 7 named "A" with three groups gives one entry under key
                        // "7-A" and three group entries.
                        if (!dicKeyValue.TryGetValue(temp.GetKey(), out KeyValueUnionItem planInfo))
                        {
                            // Plan key is "plan_", then id and name, then a fixed suffix, for
                            // example "plan_7-A-横版小游戏"; groups use it as their Parent.
                            planInfo = new KeyValueUnionItem
                            {
                                Key = $"plan_{temp.Id}-{temp.Name}-横版小游戏",
                                Value = temp.Name,
                                Parent = accInfo.Key
                            };
                            data.Add(planInfo);
                            dicKeyValue[temp.GetKey()] = planInfo;
                        }
                        // DayBudgetSchedule and AppStore are parsed from JSON text. BidType is
                        // cast to a non-nullable int, unlike the other numeric columns. Gift data
                        // is looked up separately for every row, using the account id and the
                        // group id.
                        var groupData = new BatchAddStrategyPopupData
                        {
                            Speed = (int?)plan[KuaiShou.Group.Speed],
                            DayBudgetSchedule = MyJson.Deserialize<double[]>((string)plan[KuaiShou.Group.DayBudgetSchedule]),
                            DayBudget = (double?)plan[KuaiShou.Group.DayBudget],
                            BeginTime = (DateTime?)plan[KuaiShou.Group.BeginTime],
                            EndTime = (DateTime?)plan[KuaiShou.Group.EndTime],
                            ScheduleTime = (string)plan[KuaiShou.Group.ScheduleTime],
                            ShowMode = (int?)plan[KuaiShou.Group.ShowMode],
                            BidType = (int)plan[KuaiShou.Group.BidType],
                            Bid = (double?)plan[KuaiShou.Group.Bid],
                            CpaBid = (double?)plan[KuaiShou.Group.CpaBid],
                            UseAppMarket = (int?)plan[KuaiShou.Group.UseAppMarket],
                            AppStore = MyJson.Deserialize<string[]>((string)plan[KuaiShou.Group.AppStore]),
                            StrategyName=(string)plan[KuaiShou.GroupList.GroupName],
                            GiftData=GiftHelper.GetGiftData(MyConvert.ToLong(item.Aid, 0), (long)plan[KuaiShou.GroupList.GroupId])
                        };
                        // Group key combines plan id, group id and strategy name, for example
                        // "group_7-99-S1", so groups that share a name stay distinct.
                        var groupInfo = new KeyValueUnionItem
                        {
                            Key = $"group_{temp.Id}-{(long)plan[KuaiShou.GroupList.GroupId]}-{groupData.StrategyName}",
                            Value = groupData.StrategyName,
                            Parent = planInfo.Key,
                            Tag = groupData
                        };
                        data.Add(groupInfo);
                    }
                }
                return data;
            }
            catch (Exception ex)
            {
                App.Log.Error("初始化List的数据失败", ex);
                // A null return means no list could be built, not that there are no strategies.
                return null;
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<BatchAddStrategyPopupData> data)
        {
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddStrategyPopupData>> GetValue()
        {
            var objs = new List<BatchAddStrategyPopupData>();
            // Only items at the 策略 select type are requested. Unlike the plan popup, no
            // duplicate-name check is made.
            var items = MyJwUnionBox.GetSelectedItems((int)EBatchTypeSelectType.策略);
            if (items == null || items.Count == 0)
            {
                return this.Result.Fail("请选择数据");
            }
            foreach (var item in items)
            {
                // The as-cast yields null for any item whose Tag is not a
                // BatchAddStrategyPopupData.
                objs.Add(item.Tag as BatchAddStrategyPopupData);
            }
            return this.Result.Success(objs);
        }

        public override IResult ResultFilter()
        {
            // The popup's result is exactly what GetValue produces.
            return GetValue();
        }

        /// <summary>
        /// Holds a plan's id and name only so it can build the deduplication key used while
        /// grouping rows.
        /// </summary>
        internal class PlanKeyItem
        {
            internal string Name { get; set; }

            internal long Id { get; set; }

            internal string GetKey()
            {
                // Joins id and name with a hyphen, so id 7 and name "A" give "7-A".
                return string.Format("{0}-{1}", this.Id, this.Name);
            }
        }
    }
}
