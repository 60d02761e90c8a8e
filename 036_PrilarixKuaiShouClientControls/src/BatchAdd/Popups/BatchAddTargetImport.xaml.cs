/*
 * Builds a popup that lets the user pick targeting for a batch add, either from saved targeting
 * templates or from the ad groups of existing plans, across every account in
 * BatchAddManager.AccList. On construction it fills a tree box with account, plan and group nodes
 * from a database query, and hands the template grid a loader delegate that queries each account's
 * templates. When the popup's result is requested, ResultFilter calls GetValue, which reads
 * whichever tab is selected and turns the selection into a list of BatchAddTargetPopupData or a
 * failure message.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.KuaiShou.Helper;
using JwData = Prilarix.Data.V3;
using Target = QuaveNor.Feed.Kuaishou.Model.Target;
using TargetHelper = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddTargetImport.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTargetImport : UserControlPopup, IResultFilter<List<BatchAddTargetPopupData>>
    {
        #region 属性

        /// <summary>
        /// Created in the constructor before anything else, so GetValue can always report success
        /// or failure through it.
        /// </summary>
        private Result<List<BatchAddTargetPopupData>> _Result;
        public Result<List<BatchAddTargetPopupData>> Result { get => _Result; private set => _Result = value; }

        #endregion 属性

        #region 构造方法

        public BatchAddTargetImport()
        {
            // Must exist before DealInit runs, and DealInit must follow InitializeComponent
            // because it uses the named controls built from the XAML.
            this.Result = new Result<List<BatchAddTargetPopupData>>();
            InitializeComponent();
            this.DealInit();
        }

        #endregion 构造方法

        #region 方法

        //
        // 摘要:
        //     获取最终结果
        public Result<List<BatchAddTargetPopupData>> GetValue()
        {
            var vRetResult = new List<BatchAddTargetPopupData>();
            // Tab index 0 is the template grid; any other tab reads from the plan/group tree box.
            if (this.MyJwTabControl.SelectedIndex == 0)
            {
                ///定向包
                var vSelectList = this.ExGridMem_TargetTemplate.GetSelectedDataList<TargetGridData>();
                // An empty selection returns a failure message at once, so the caller never gets
                // an empty success list.
                if (vSelectList == null || vSelectList.Count == 0)
                {
                    return this.Result.Fail("请选择定向包");
                }

                foreach (var vItem in vSelectList)
                {
                    var vPopData = new Models.BatchAddTargetPopupData();
                    vPopData.Name = vItem.TargetName;
                    vPopData.Target = vItem.Target;
                    // The grid row's IsAutoTaregt flag is carried over as IsAutoTarget on the
                    // result.
                    vPopData.IsAutoTarget = vItem.IsAutoTaregt;
                    vRetResult.Add(vPopData);
                }
            }
            else
            {
                ///选择直投计划
                var vSelectList = this.MyJwUnionBox_Group.GetSelectedItems(2);
                if (vSelectList == null || vSelectList.Count == 0)
                {
                    return this.Result.Fail("请选择附加定向(计划/单元)");
                }

                foreach (var vItem in vSelectList)
                {
                    vRetResult.Add(vItem.Tag as BatchAddTargetPopupData);
                }
            }

            return this.Result.Success(vRetResult);
        }

        //
        // 摘要:
        //     根据得到的结果做一些事情
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup's result check fails with the same messages when
            // nothing is selected.
            return this.GetValue();
        }

        //
        // 摘要:
        //     设置值
        public void SetValue(List<BatchAddTargetPopupData> data)
        {
        }

        #endregion 方法

        #region 自定义方法

        private void DealInit()
        {
            // The tree box is filled at once, while the grid is only given a loader and then asked
            // to refresh, which makes it call LoadTargetGridData.
            var vPlanList = GetGroupUnionItems();
            this.MyJwUnionBox_Group.SetDataSource(vPlanList);
            this.ExGridMem_TargetTemplate.LoadDataSource = this.LoadTargetGridData;
            this.ExGridMem_TargetTemplate.ToRefreshData();
        }

        private IExGridMemItem[] LoadTargetGridData()
        {
            var vRetList = new List<TargetGridData>();
            // Queries one account at a time and concatenates the rows, so rows from several
            // accounts sit in one grid; each row records its account name.
            foreach (var vAccItem in BatchAddManager.AccList)
            {
                var vGridDataList = this.Popup_GetAccTargetTemplate(vAccItem.Aid.ToLong(0), vAccItem.AName);
                if (vGridDataList != null && vGridDataList.Count > 0)
                {
                    vRetList.AddRange(vGridDataList);
                }
            }

            var vRetArray = vRetList.ToArray();
            return vRetArray;
        }

        /// <summary>
        /// 附加定向列表-可以已计划为主
        /// 单元-广告点击类型
        /// </summary>
        /// <returns></returns>
        private static List<KeyValueUnionItem> GetGroupUnionItems()
        {
            try
            {
                var vRetList = new List<KeyValueUnionItem>();
                ///要获取的下拉字段
                var vColumns = new List<JwData.SqlColumn>();
                vColumns.Add(JwData.KuaiShou.Group.AutoTarget);
                vColumns.Add(JwData.KuaiShou.GroupList.GroupName);
                vColumns.Add(JwData.KuaiShou.GroupList.GroupId);
                vColumns.Add(JwData.KuaiShou.Plan.PlanType);
                vColumns.Add(JwData.KuaiShou.PlanList.PlanId);
                vColumns.Add(JwData.KuaiShou.PlanList.PlanName);

                // One WhereBuilder is built once and assigned to every account's command in the
                // loop below, so all accounts share the same plan type, scene and optimization
                // filters.
                var vWhereBuilder = new JwData.WhereBuilder();
                ///获取计划，以计划为主
                var vPlanType = EPlanType.QueenLoad;
                ///查询筛选条件
                switch (BatchAddManager.PlanType)
                {
                    case EBatchAddPlanType.Promotion_Retain:
                        vPlanType = EPlanType.QueenLoad;
                        break;

                    case EBatchAddPlanType.Promotion_More_Develop:
                    case EBatchAddPlanType.Promotion_Activate:
                        vPlanType = EPlanType.OcpmOrOcpc;
                        break;
                }

                vWhereBuilder.And(JwData.KuaiShou.Plan.PlanType == (int)vPlanType);
                ///推广范围
                if (BatchAddManager.Scope == EScope.GoldenSevenPreferred)
                {
                    // SceneId is compared as text against the JSON serialization of a one-element
                    // list, so only groups whose stored scene list is exactly that string match.
                    vWhereBuilder.And(JwData.KuaiShou.Group.SceneId == MyJson.SerializeObject(new List<int>() { 5 }));
                }
                else
                {
                    vWhereBuilder.And(JwData.KuaiShou.Group.SceneId != MyJson.SerializeObject(new List<int>() { 5 }));
                }

                ///优化目标
                if (BatchAddManager.OcpxActionType == EOcpxActionType.EffectCostControl)
                {
                    // The effect-cost-control goal selects groups whose OcpxActionType is 0; every
                    // other goal selects groups with a non-zero value.
                    vWhereBuilder.And(JwData.KuaiShou.Group.OcpxActionType == 0);
                }
                else
                {
                    vWhereBuilder.And(JwData.KuaiShou.Group.OcpxActionType != 0);
                }

                ///获取视频板块
                foreach (var vItem in BatchAddManager.AccList)
                {
                    // The account node is added before its query, so an account with no matching
                    // groups still shows as an empty top-level node.
                    var vKVP = new KeyValueUnionItem();
                    vKVP.Key = "Account_" + vItem.Aid;
                    vKVP.Value = $"{vItem.Aid}--{vItem.AName}";
                    vRetList.Add(vKVP);

                    ///得到dbindex
                    var vDBIndex = DBKeyHelper.GetDBIndex(vItem.Aid);
                    ///构建查询
                    var vCommand = JwData.KuaiShou.GroupList.Select(vColumns.ToArray());
                    // Joins GroupList to Group by group id, to PlanList by plan id, and PlanList
                    // to Plan, so each row carries both group and plan columns.
                    vCommand.InnerJoin(JwData.KuaiShou.Group, new JwData.ColumnPair(JwData.KuaiShou.GroupList.GroupId, JwData.KuaiShou.Group.GroupId));
                    vCommand.InnerJoin(JwData.KuaiShou.PlanList, new JwData.ColumnPair(JwData.KuaiShou.GroupList.PlanId, JwData.KuaiShou.PlanList.PlanId));
                    vCommand.InnerJoin(JwData.KuaiShou.Plan, new JwData.ColumnPair(JwData.KuaiShou.PlanList.PlanId, JwData.KuaiShou.Plan.PlanId));
                    vCommand.WhereBuilder = vWhereBuilder;
                    ///查询
                    var vReader = vCommand.ExecuteDataReader(vDBIndex).Read();
                    if (vReader == null || vReader.Count() == 0)
                    {
                        continue;
                    }

                    // Per-account map from PlanData.GetKey to the plan node, so rows that share a
                    // plan create the plan node once and attach all their groups to it.
                    var vPlanKVP = new Dictionary<string, KeyValueUnionItem>();
                    ///绑定数据
                    foreach (var v2 in vReader)
                    {
                        PlanData vPlanData = new PlanData
                        {
                            Id = (long)v2[JwData.KuaiShou.PlanList.PlanId],
                            Name = (string)v2[JwData.KuaiShou.PlanList.PlanName],
                        };

                        if (!vPlanKVP.TryGetValue(vPlanData.GetKey(), out KeyValueUnionItem vPlanKVP2))
                        {
                            ///生成计划Key value
                            vPlanKVP2 = new KeyValueUnionItem();
                            // For plan 9 named P under account 123, the key is "Plan_9--小计划--P"
                            // with parent "Account_123".
                            vPlanKVP2.Key = $"Plan_{vPlanData.Id}--小计划--{vPlanData.Name}";
                            vPlanKVP2.Value = vPlanData.Name;
                            vPlanKVP2.Parent = vKVP.Key;
                            vRetList.Add(vPlanKVP2);
                            vPlanKVP.Add(vPlanData.GetKey(), vPlanKVP2);
                        }

                        ///获取单元数据
                        var vGroupName = (string)v2[JwData.KuaiShou.GroupList.GroupName];
                        var vGroupId = (long)v2[JwData.KuaiShou.GroupList.GroupId];
                        // Fetches the full target for the group from the account id and group id,
                        // so each group node holds a ready result object in its Tag.
                        var vAutoTarget = (bool)v2[JwData.KuaiShou.Group.AutoTarget];

                        BatchAddTargetPopupData vTargetPopData = new BatchAddTargetPopupData();
                        vTargetPopData.IsAutoTarget = vAutoTarget;
                        vTargetPopData.Target = TargetHelper.GetGroupTarget(vItem.Aid.ToLong(0), vGroupId);
                        vTargetPopData.Name = vGroupName;

                        ///组装数据
                        var vKVP2 = new KeyValueUnionItem();
                        // Group 77 named G under plan 9 gets key "Group_9--77--单元--G" and points
                        // to the plan node's key as its parent.
                        vKVP2.Key = $"Group_{vPlanData.Id}--{vGroupId}--单元--{vGroupName}";
                        vKVP2.Value = vGroupName;
                        vKVP2.Parent = vPlanKVP2.Key;
                        vKVP2.Tag = vTargetPopData;
                        vRetList.Add(vKVP2);
                    }
                }

                return vRetList;
            }
            catch (Exception xEx)
            {
                // Any exception drops the whole partially built list: it is logged and null is
                // returned to DealInit.
                JwLog.Error("查询同满计划", xEx);
            }

            return null;
        }

        /// <summary>
        /// 获取模版广告定向包列表
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aAccName"></param>
        /// <returns></returns>
        private List<TargetGridData> Popup_GetAccTargetTemplate(long aAccId, string aAccName)
        {
            // Declared outside the try so that on an exception the rows already read are still
            // returned.
            var vRetList = new List<TargetGridData>();
            try
            {
                var vColumns = new JwData.SqlColumn[]
              {
                 JwData.KuaiShou.MaterialTargetTemplate.TemplateId,
                 JwData.KuaiShou.MaterialTargetTemplate.TemplateName,
                 JwData.KuaiShou.MaterialTargetTemplate.AutoTarget,
              };
                // No filter is applied, so every template row in the account's database is read.
                var vCmd = JwData.KuaiShou.MaterialTargetTemplate.Select(vColumns);
                ///拿dbindex
                var vDBIndex = DBKeyHelper.GetDBIndex(aAccId);
                ///查询
                var vReader = vCmd.ExecuteDataReader(vDBIndex).Read();
                ///组装数据
                foreach (var vItem in vReader)
                {
                    var vGridData = new TargetGridData();
                    vGridData.AccName = aAccName;
                    vGridData.TargetId = (long)vItem[JwData.KuaiShou.MaterialTargetTemplate.TemplateId];
                    vGridData.TargetName = vItem[JwData.KuaiShou.MaterialTargetTemplate.TemplateName].ToString();
                    // Each row fetches its full target from the account id and template id.
                    vGridData.Target = TargetHelper.GetTemplateTarget(aAccId, vGridData.TargetId);
                    vGridData.IsAutoTaregt = (bool)vItem[JwData.KuaiShou.MaterialTargetTemplate.AutoTarget];
                    ///类型
                    if (vGridData.IsAutoTaregt)
                    {
                        // TargetType is derived only from the auto-target flag: true gives the
                        // programmatic label, false the ordinary label.
                        vGridData.TargetType = "程序化创意";
                    }
                    else
                    {
                        vGridData.TargetType = "普通创意";
                    }

                    vRetList.Add(vGridData);
                }
            }
            catch (Exception xEx)
            {
                JwLog.Error("查询账户定向包信息-获取", xEx);
            }

            return vRetList;
        }

        #region 内部类

        /// <summary>
        /// Identifies a plan inside one account's query results while grouping group rows under
        /// plan nodes.
        /// </summary>
        internal class PlanData
        {
            internal string Name { get; set; }

            internal long Id { get; set; }

            internal string GetKey()
            {
                // The key joins Id and Name, so plan 9 named P gives "9-P"; the same id with a
                // different name would produce a separate plan node.
                return $"{Id}-{Name}";
            }
        }

        #endregion 内部类

        #endregion 自定义方法

        /// <summary>
        /// Row model for the template grid; only the four backed properties raise change
        /// notifications, while Guid, Target and IsAutoTaregt do not.
        /// </summary>
        public class TargetGridData : ExGridMemItem
        {
            private string _TargetName;
            private long _TargetId;
            private string _AccName;
            private string _TargetType;

            public string Guid { get; set; }

            public Target Target { get; set; }

            public bool IsAutoTaregt { get; set; }

            public string TargetName { get => _TargetName; set { _TargetName = value; base.NotifyPropertyChanged("TargetName"); } }

            public long TargetId { get => _TargetId; set { _TargetId = value; base.NotifyPropertyChanged("TargetId"); } }

            public string AccName { get => _AccName; set { _AccName = value; base.NotifyPropertyChanged("AccName"); } }

            public string TargetType { get => _TargetType; set { _TargetType = value; base.NotifyPropertyChanged("TargetType"); } }

            public override string GetKey()
            {
                // Rows are keyed by a per-instance Guid rather than TargetId, so templates with
                // the same id in different accounts stay separate rows.
                return this.Guid;
            }

            public override object GetColumnValue(string aColumnName)
            {
                // Maps only the TargetName, TargetId and TargetType column names to values; any
                // other name yields an empty string.
                switch (aColumnName)
                {
                    case "TargetName":
                        return this.TargetName;

                    case "TargetId":
                        return this.TargetId;

                    case "TargetType":
                        return this.TargetType;
                }

                return string.Empty;
            }

            public TargetGridData()
            {
                // Assigns the Guid on creation, so every row has its key before it is added to the
                // grid.
                this.Guid = MyGuid.NewGuid();
            }
        }
    }
}
