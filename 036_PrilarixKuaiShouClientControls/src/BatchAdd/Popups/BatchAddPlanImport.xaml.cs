/*
 * Lists the plans of the current batch-add plan type for every account in BatchAddManager.AccList
 * and returns the ones the user picks. The constructor queries each account's database index for
 * plans of the matching type whose HostingProjectId compares equal to null. It builds a two-level
 * list of account entries and plan entries, linked through Parent keys, and gives it to
 * MyJwUnionBox. GetValue reads the selection, rejects it if any selected name is a key in
 * DicEditorName, and otherwise returns the Tag objects. DicEditorName must be assigned before
 * GetValue runs, because it is read without a null check.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using System.Linq;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// Interaction logic for BatchAddPlanImport.xaml
    /// </summary>
    public partial class BatchAddPlanImport : UserControlPopup, IResultFilter<List<BatchAddPlanPopupData>>
    {
        /// <summary>
        /// 批量添加的时候，计划名称不允许编辑，处理一下
        /// </summary>
        public Dictionary<string, bool> DicEditorName { get; set; }

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<List<BatchAddPlanPopupData>> Result { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public BatchAddPlanImport()
        {
            // Created before the list loads so that GetValue always has a Result to call Fail or
            // Success on.
            Result = new Result<List<BatchAddPlanPopupData>>();
            InitializeComponent();

            // The list is built once here, so it reflects BatchAddManager.PlanType and AccList as
            // they are when the popup is constructed.
            InitNormalList();
        }

        /// <summary>
        /// 初始化动作列表
        /// </summary>
        private void InitNormalList()
        {
            var list = InitNormalListData();
            // If loading failed, InitNormalListData returns null and that null is passed on
            // unchanged.
            MyJwUnionBox.SetDataSource(list);
        }

        /// <summary>
        /// 初始化List的数据
        /// </summary>
        /// <returns></returns>
        private static List<KeyValueUnionItem> InitNormalListData()
        {
            try
            {
                var data = new List<KeyValueUnionItem>();

                var sqlColumns = new List<SqlColumn>
                    {
                        KuaiShou.Plan.PlanId,
                        KuaiShou.PlanList.PlanName,
                        KuaiShou.Plan.DayBudget,
                        KuaiShou.Plan.DayBudgetSchedule,
                        KuaiShou.Plan.Pause
                    };

                // One filter is built and shared by every account's command below.
                var where = new WhereBuilder();
                // This default stays in effect for any plan type the switch does not match.
                var planType=EPlanType.小程序直接下单;
                switch (BatchAddManager.PlanType)
                {
                    
                    case EBatchAddPlanType.小程序:
                    {
                        planType= EPlanType.小程序直接下单;
                        break;
                    }
                    // Both of these batch types select plans of type 搜索引擎投放.
                    case EBatchAddPlanType.同时升级计划:
                    case EBatchAddPlanType.搜索引擎计划:
                    {
                        planType= EPlanType.搜索引擎投放;
                        break;
                    }
                }
                
                where.And(KuaiShou.Plan.PlanType == (int)planType);
                where.And(KuaiShou.Plan.HostingProjectId == new Value(null));
                foreach (var item in BatchAddManager.AccList)
                {
                    // Account entry key is "acc_" plus Aid, so Aid 123 gives "acc_123"; each plan
                    // entry uses this key as its Parent.
                    var accInfo = new KeyValueUnionItem
                    {
                        Key = "acc_" + item.Aid,
                        Value = $"{item.Aid}-{item.AName}-广告账号",
                        Tag=item
                    };
                    data.Add(accInfo);

                    // Each account's plans are read from the database index that DBKeyHelper
                    // returns for that Aid.
                    var index = DBKeyHelper.GetDBIndex(item.Aid);
                    var command=KuaiShou.Plan.Select(sqlColumns.ToArray());
                    command.WhereBuilder=where;
                    var reader = command.ExecuteDataReader(index).Read();
                    // An account with no plans keeps its entry, because that entry was added
                    // before the query.
                    if (reader == null || reader.Count() <= 0)
                        continue;
                    foreach (var plan in reader)
                    {
                        // The casts expect non-null PlanId, PlanName and DayBudget; any exception
                        // raised here reaches the catch below and discards the whole list.
                        var planData = new BatchAddPlanPopupData
                        {
                            AccId = MyConvert.ToLong(item.Aid, 0),
                            AccName = item.AName,
                            Id = (long)plan[KuaiShou.Plan.PlanId],
                            Name = (string)plan[KuaiShou.PlanList.PlanName],
                            DayBudget = (double)plan[KuaiShou.Plan.DayBudget],
                        };
                        string dayBudgetSchedule = plan[KuaiShou.Plan.DayBudgetSchedule];
                        // When the column is null, DayBudgetSchedule is left unset; otherwise its
                        // JSON text is parsed as an array of doubles.
                        if (dayBudgetSchedule != null)
                        {
                            planData.DayBudgetSchedule = MyJson.Deserialize<double[]>(dayBudgetSchedule);
                        }
                        // The Pause text is parsed as an int, falling back to 0 when it cannot be
                        // converted, and then cast to EPutStatus.
                        planData.PutStatus = (EPutStatus)MyConvert.ToInt((string)plan[KuaiShou.Plan.Pause], 0);
                        
                        // Plan key is "plan_" plus the plan id, for example "plan_456".
                        var planInfo = new KeyValueUnionItem
                        {
                            Key = $"plan_{planData.Id}",
                            Value = planData.Name,
                            Parent = accInfo.Key,
                            Tag = planData
                        };
                        data.Add(planInfo);

                    }
                }
                return data;
            }
            catch (Exception ex)
            {
                App.Log.Error("初始化List的数据失败", ex);
                // A null return means no list could be built, not that there are no plans.
                return null;
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<BatchAddPlanPopupData> data)
        {
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddPlanPopupData>> GetValue()
        {
            var objs = new List<BatchAddPlanPopupData>();
            // Only items at the 计划 select type are requested.
            var items = MyJwUnionBox.GetSelectedItems((int)EBatchTypeSelectType.计划);
            if (items == null || items.Count == 0)
            {
                return this.Result.Fail("请选择数据");
            }
            foreach (var item in items)
            {
                // The check uses item.Value, which is the plan name. The first name found in
                // DicEditorName fails the whole selection and names that plan in the message.
                if (DicEditorName.ContainsKey(item.Value))
                {
                    return this.Result.Fail("计划名称已经存在，不允许批量添加" + item.Value);
                }
                // Tag holds the BatchAddPlanPopupData created in InitNormalListData; the as-cast
                // yields null for any other Tag.
                objs.Add(item.Tag as BatchAddPlanPopupData);
            }
            return this.Result.Success(objs);
        }

        /// <summary>
        /// 结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result is exactly what GetValue produces.
            return GetValue();
        }
    }
}
