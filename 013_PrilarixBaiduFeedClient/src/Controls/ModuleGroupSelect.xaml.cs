/*
 * Builds a popup that lets the user pick ad groups from an account, plan and group tree, then
 * reads each chosen group's bid, OCPC and optimisation settings into grid rows. SetValue fills
 * lData with one entry per account, then queries plan and group rows for each account and hands
 * the whole flat list to MyJwUnionBox. GetValue takes the plan key from JwUnionBoxList_0 and the
 * selected keys from MyJwUnionBox, queries those groups with a fixed column list and maps each row
 * to a BatchAddRuleStrategyGridItem. ResultFilter just calls GetValue, so SetValue must have run
 * first, either directly or through the three-argument constructor, for the box to hold any data.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls {

    /// <summary>
    /// ModuleGroupSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleGroupSelect : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>> {

        /// <summary>
        /// Set by SetValue from objType, which is also the level passed to
        /// BGroup.SelectListGroupPlan for every account.
        /// </summary>
        public int ObjectiveType = 0;   //所选投放标识


        public QuaveNor.Feed.Baidu.EOptTarget OptTarget = QuaveNor.Feed.Baidu.EOptTarget.默认;

        /// <summary>
        /// Flat list holding account, plan and group items side by side. Each item's third
        /// constructor argument is null for an account, the account key for a plan, and the plan id
        /// for a group.
        /// </summary>
        private List<KeyValueUnionItem> lData = new List<KeyValueUnionItem>();

        /// <summary>
        /// 选择结果
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> Result {
            // The same Result instance is returned by every GetValue call, with Success or Fail
            // applied to it each time.
            get;
            private set;
        } = new Result<List<BatchAddRuleStrategyGridItem>>();


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="accDic">账户字典集合</param>
        /// <param name="objType">投放标识等级</param>
        /// <param name="eOpt">出价方式</param>
        public ModuleGroupSelect(Dictionary<long, string> accDic, int objType, QuaveNor.Feed.Baidu.EOptTarget eOpt) {
            InitializeComponent();
            SetValue(accDic, objType, eOpt);
        }


        public ModuleGroupSelect() {
            InitializeComponent();
        }



        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue() {
            var sDt = JwUnionBoxList_0.SelectedItem as JwUnionBoxItem;
            // A missing selection gives a null Key, and 0 is passed as the fallback value for the
            // conversion.
            long liPlanId = MyConvert.ToLong(sDt?.Key, 0);
            //投放标识设置
            var liGroupIds = MyJwUnionBox.GetSelectedKeys<long>(-2);
            var dtGroupList = BGroup.SelectGroup(
                        9, liPlanId, liGroupIds.ToArray(),
                        new SqlColumn[] {
                            BaiduFeed.GroupList.GroupId,
                            BaiduFeed.GroupList.PlanId,
                            BaiduFeed.GroupList.GroupName,
                            BaiduFeed.Group.AutoOpt,//优化开关
                            BaiduFeed.Group.AutoOptStrategies,//优化策略列表
                            BaiduFeed.Group.Bid,//出价价格
                            BaiduFeed.Group.Bidtype,//出价方式
                            BaiduFeed.Group.Ftypes,//定向类型
                            BaiduFeed.Group.Producttypes,//优选推广单元类型
                            BaiduFeed.Group.Status,//推广组状态
                            BaiduFeed.Group.UpdateTime,
                            BaiduFeed.Group.RepeatTag,//更新标签
                            BaiduFeed.Group.Pause,//暂停
                            BaiduFeed.Group.AutoOptMaxBid,//出价上限
                            BaiduFeed.GroupOcpcSetting.OcpcBid,//OCPC目标转化价格
                            BaiduFeed.GroupOcpcSetting.LpUrl,//OCPC落地页URL
                            BaiduFeed.GroupOcpcSetting.OcpcLevel,//转化层级
                            BaiduFeed.GroupOcpcSetting.IsSkipStageOne,//是否跳过系统冷启动阶段
                            BaiduFeed.GroupOcpcSetting.PayMode,//结算方式
                        }
                        );
            // Both checks return a failed Result before any row is built, so callers only get
            // Success with at least one item.
            if (dtGroupList == null)
                return this.Result
                        .Fail("dtPlan==null");
            if (dtGroupList.Count() == 0)
                return this.Result
                        .Fail("请先选择推广组!");
            List<BatchAddRuleStrategyGridItem> lresult = new List<BatchAddRuleStrategyGridItem>();

            foreach (var kv in dtGroupList) {
                BatchAddRuleStrategyGridItem row = new BatchAddRuleStrategyGridItem() {};
                // Each column is unboxed to its exact type. Bid is cast to a non-nullable double
                // and Bidtype to int, so those columns must hold values, while the nullable casts
                // also accept null.
                row.GroupStrategyName = (string)kv[BaiduFeed.GroupList.GroupName];//推广组名称
                row.Bid = (double)kv[BaiduFeed.Group.Bid];//出价价格
                row.OcpcBid = (double?)kv[BaiduFeed.GroupOcpcSetting.OcpcBid];//OCPC目标转化价格
                row.LpUrl = kv[BaiduFeed.GroupOcpcSetting.LpUrl].ToString();
                row.OcpcLevel = (int?)kv[BaiduFeed.GroupOcpcSetting.OcpcLevel];//转化层级
                row.IsSkipStageOne = (bool?)kv[BaiduFeed.GroupOcpcSetting.IsSkipStageOne];//是否跳过系统冷启动阶段
                row.PayMode = (int?)kv[BaiduFeed.GroupOcpcSetting.PayMode];//结算方式
                // The stored int is reinterpreted as the EOptTarget enum without checking that it
                // is a defined member.
                row.OptTarget = (QuaveNor.Feed.Baidu.EOptTarget)(int)kv[BaiduFeed.Group.Bidtype];//推广计划优化目标
                // Optimisation strategies and targeting types are stored as JSON array text, such
                // as "[1,3]", and become int[] here.
                row.AutoOptStrategies = MyJson.Deserialize<int[]>((string)kv[BaiduFeed.Group.AutoOptStrategies]);//优化策略列表
                row.AutoOptPrice = (double?)kv[BaiduFeed.Group.AutoOptMaxBid];//自动优化出价上限
                row.Ftypes = MyJson.Deserialize<int[]>((string)kv[BaiduFeed.Group.Ftypes]);//定向类型
                lresult.Add(row);

            }
            return this.Result
                .Success(lresult);
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="accDic">账户字典集合</param>
        /// <param name="objType">投放标识等级</param>
        /// <param name="eOpt">出价方式</param>
        public void SetValue(Dictionary<long, string> accDic, int objType, QuaveNor.Feed.Baidu.EOptTarget eOpt) {
            // Each call appends to lData, adding to whatever earlier calls put there.
            this.ObjectiveType = objType;
            // Account entries go in first, keyed by account id, with the display name taken from
            // the dictionary value.
            this.lData.AddRange(accDic.Select(x => new KeyValueUnionItem(x.Key, x.Value, null, null)));
            foreach (var kv in accDic) {
                // A fresh set for each account records which plan ids have already been added for
                // that account.
                var sdict = new HashSet<long>();
                // Every returned row carries both plan and group columns, so the same plan repeats
                // across its groups. For example, rows (plan 5, group 11) and (plan 5, group 12)
                // add plan 5 once and then both groups under it.
                foreach (var dr in BGroup.SelectListGroupPlan(9, kv.Key, objType)) {
                    long liPlanId = (long)dr[BaiduFeed.PlanList.PlanId];
                    if (!sdict.Contains(liPlanId)) {
                        sdict.Add(liPlanId);
                        this.lData.Add(new KeyValueUnionItem(
                            liPlanId, (string)dr[BaiduFeed.PlanList.PlanName], kv.Key.ToString(), this.Tag = kv
                            ));
                    }
                    // Group items are added for every row, keyed by the group id as a string and
                    // linked to the plan by its id string.
                    this.lData.Add(new KeyValueUnionItem(
                        dr[BaiduFeed.GroupList.GroupId].ToString(), dr[BaiduFeed.GroupList.GroupName].ToString(), liPlanId.ToString(), null
                        ));
                }

            }
            // The box receives the complete list only after every account has been queried.
            MyJwUnionBox.SetDataSource(this.lData);
        }

        /// <summary>
        /// 设置当前控件的值
        /// </summary>
        /// <param name="datas"></param>
        public void SetValue(List<BatchAddRuleStrategyGridItem> datas) {
        }

        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() {
            // Returns the same Result that GetValue fills, so a failure message from GetValue
            // reaches the popup's caller unchanged.
            return this.GetValue();
        }
    }
}
