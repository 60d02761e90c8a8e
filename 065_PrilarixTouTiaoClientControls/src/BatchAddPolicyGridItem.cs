/*
 * Represents one row of a batch ad-creation policy grid. It holds the raw settings (bids, budget,
 * delivery dates, schedule, deep bidding, industry data and creative options) and exposes string
 * cell values built from them. PolicyName, PolicyObject and PolicyPrice are stored strings that
 * call NotifyPropertyChanged when set. PolicyBudget, PolicySchedule and PolicyTime are instead
 * computed on each read from BudgetData, DeliveryDateData and IsAllScheduleTime. The row key is
 * generated once in the constructor, and Copy builds a new row with its own key, duplicating
 * nested setting objects through their own copy methods.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 广告批量新建的 配置
    /// </summary>
    public class BatchAddPolicyGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// 内部对象
        /// </summary>
        private string _guid;

        /// <summary>
        /// 获取 唯一标识符
        /// </summary>
        public string Guid
        {
            get { return _guid; }
        }

        /// <summary>
        /// 获取 广告的唯一性标识（唯一标识符）
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The grid keys rows by this value; _guid has no setter and is only assigned in the
            // constructor, so the key stays fixed for the row's life.
            return Guid;
        }

        /// <summary>
        /// 内部对象
        /// </summary>
        private string _policyName;
        /// <summary>
        /// 获取或设置 解析后的策略名称
        /// </summary>
        public string PolicyName
        {
            get { return _policyName; }
            set
            {
                _policyName = value;
                // The field is stored before the notification is raised, so the property already
                // returns the new name when NotifyPropertyChanged runs.
                this.NotifyPropertyChanged(nameof(PolicyName));
            }
        }    
      
        /// <summary>
        /// 单元格值： 投放对象
        /// </summary>
        public string PolicyObject
        {
            get { return _policyObject; }
            set { _policyObject = value; NotifyPropertyChanged(nameof(PolicyObject)); }
        }
        /// <summary>
        /// 单元格显示值： 日预算
        /// </summary>
        public string PolicyBudget
        {
            // Computed on every read with no change notification of its own, so assigning
            // BudgetData does not by itself raise a change for this cell.
            get
            {
                // Three cases map to "不限": no budget object, an unlimited budget type, or a budget
                // of zero. For example, a non-unlimited type with Budget 0 still shows "不限", while
                // Budget 300 shows "300".
                if (BudgetData == null || BudgetData.BudgetType == EBudgetType.不限 || BudgetData.Budget == 0)
                {
                    return "不限";
                }

                return $"{BudgetData.Budget}";
            }
        }

        /// <summary>
        /// 单元格显示值：投放时间
        /// </summary>
        public string PolicySchedule
        {
            get
            {
                // A missing DeliveryDateData or a scheduletype of EGroupPutInTimeType.DateLimited
                // yields the long-term label; every other scheduletype falls through to the date
                // range below.
                if (DeliveryDateData == null || DeliveryDateData.scheduletype == EGroupPutInTimeType.DateLimited)
                {
                    return "长期投放";
                }
                // Reaching this branch needs both StartDate and EndDate to hold values, since
                // reading Value on an empty nullable throws InvalidOperationException. The result
                // is two yyyy-MM-dd dates joined by a full-width tilde.
                return $"{DeliveryDateData.StartDate.Value.ToString("yyyy-MM-dd")}" +
                    $"～{DeliveryDateData.EndDate.Value.ToString("yyyy-MM-dd")}";
            }
        }
        /// <summary>
        /// 单元格显示值：投放时段
        /// </summary>
        public string PolicyTime
        {
            get
            {
                // Only the IsAllScheduleTime flag is checked; the contents of ScheduleData do not
                // affect this cell text.
                if (IsAllScheduleTime)
                {
                    return "不限时长";
                }
                return "自定义";
            }
        }
        /// <summary>
        /// 单元格值： 出价
        /// </summary>
        public string PolicyPrice
        {
            get { return _policyPrice; }
            set { _policyPrice = value; NotifyPropertyChanged(nameof(PolicyPrice)); }
        }

        /// <summary>
        /// 广告计划Id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 出价
        /// </summary>
        public double Bid { get; set; }
        /// <summary>
        /// CPA出价（元）
        /// </summary>
        public double CpaBid { get; set; }

        /// <summary>
        /// 自动扩大CPA出价范围，(0,1)
        /// </summary>
        public int? AdjustCpa { get; set; }

        /// <summary>
        /// 创意展示方式
        /// </summary>
        public EDisplayMode CreativeDisplayMode { get; set; }

        /// <summary>
        /// 推广目标
        /// </summary>
        public ModelPolicyObjective ObjectiveData { get; set; }

        /// <summary>
        /// 是否开启了衍生创意,0-不开启,1开启。 
        /// </summary>
        public int GenerateDerivedAd { get; set; }

        /// <summary>
        /// 广告来源
        /// </summary>
        public string IdeaSource { get; set; }

        /// <summary>
        /// 组件：应用名称
        /// </summary>
        public string AppName { set; get; }

        /// <summary>
        /// 广告副标题
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// 允许评论，0-允许,1-禁止评论
        /// </summary>
        public int IsCommentDisable { get; set; }

        /// <summary>
        /// 下载状态
        /// </summary>
        public int? AdDownloadStatus { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public string[] Label { get; set; }


        /// <summary>
        /// 加速方式： 均匀投放：标准，加速投放：加速
        /// </summary>
        public EGroupPutInSpeedType PutInSpeedType { get; set; }

        /// <summary>
        /// 是否 全时段
        /// </summary>
        public bool IsAllScheduleTime { get; set; }

        /// <summary>
        /// 创意词
        /// </summary>
        public List<string> IdeaTag { get; set; }


        /// <summary>
        /// 智能出价方式
        /// </summary>
        public EAutoBidType SmartBidType { set; get; }


        /// <summary>
        /// 投放模式
        /// </summary>
        public EGroupPutInSpeedType DeliveryMode { get; set; }

        /// <summary>
        /// 单元格数据值： 日预算
        /// </summary>
        public ModelBudgetType BudgetData { get; set; }

        /// <summary>
        /// 单元格数据值： 投放日期
        /// </summary>
        public ModelDeliveryDate DeliveryDateData { get; set; }


        /// <summary>
        /// 单元格数据值： 投放时段
        /// </summary>
        public ModuleScheduleValue ScheduleData { get; set; }

        

        /// <summary>
        /// 单元格数据值： 深度优化
        /// </summary>
        public ModelDeepBid DeepBidTypeData { get; set; }



        /// <summary>
        /// 内部对象
        /// </summary>
        private ThirdIndustryData _mapRelationData;
        /// <summary>
        /// 获取或设置 解析后的 第三方行业数据
        /// </summary>
        public ThirdIndustryData IndustryData
        {
            // Unlike the stored cell properties above, this property raises no change notification
            // when set.
            get { return _mapRelationData; }
            set { _mapRelationData = value; }
        }

        /// <summary>
        /// 智能流量开关
        /// </summary>
        public string IntelligentFlowSwitch { get; set; }


        /// <summary>
        /// 创意展示方式 修改
        /// </summary>
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }


        /// <summary>
        /// 单元格编辑值： 投放对象
        /// </summary>
        private string _policyObject;

        /// <summary>
        /// 单元格编辑值： 出价
        /// </summary>
        private string _policyPrice;

        /// <summary>
        /// 复制当前配置
        /// </summary>
        /// <returns></returns>
        public BatchAddPolicyGridItem Copy()
        {
            // The constructor gives the copy a newly generated key, so the copy becomes a separate
            // grid row rather than a second entry under the source row's key.
            var result = new BatchAddPolicyGridItem();
            // Assigning through the property setters raises change notifications on the new item
            // before it is returned.
            result.PolicyName = PolicyName;
            result.PolicyObject = PolicyObject;
            result.PolicyPrice = PolicyPrice;
            result.Bid = Bid;
            result.CpaBid = CpaBid;
            result.AdjustCpa = AdjustCpa;
            result.CreativeDisplayMode = CreativeDisplayMode;
            // Nested setting objects are copied only when present; when the source value is null,
            // the copy's property keeps its default null.
            if (ObjectiveData != null)
            {
                result.ObjectiveData = ObjectiveData.GetCopy();
            }

            result.GenerateDerivedAd = GenerateDerivedAd;
            result.IdeaSource = IdeaSource;
            result.AppName = AppName;
            result.Subtitle = Subtitle;
            result.GenerateDerivedAd = GenerateDerivedAd;
            result.IsCommentDisable = IsCommentDisable;
            // Label and DynamicCreativeSwitch are arrays assigned by reference, so the copy and
            // the source share the same array instances and an element change on one shows on the
            // other.
            result.Label = Label;
            result.PutInSpeedType = PutInSpeedType;
            result.SmartBidType = SmartBidType;
            result.AdDownloadStatus = AdDownloadStatus;
            result.IsAllScheduleTime = IsAllScheduleTime;
            result.IntelligentFlowSwitch = IntelligentFlowSwitch;
            result.DynamicCreativeSwitch = DynamicCreativeSwitch;
            if (IdeaTag != null)
            {
                // IdeaTag gets a new list holding the same strings, so adding or removing tags on
                // the copy leaves the source list unchanged.
                result.IdeaTag = new List<string>(IdeaTag);
            }
            result.DeliveryMode = DeliveryMode;
            // Budget, delivery date, schedule, deep bid and industry data each go through their
            // own copy method, and each one is skipped when its source value is null.
            if (BudgetData != null)
            {
                result.BudgetData = BudgetData.GetCopy();
            }
            if (DeliveryDateData != null)
            {
                result.DeliveryDateData = DeliveryDateData.GetCopy();
            }
            if (ScheduleData != null)
            {
                result.ScheduleData = ScheduleData.CopyData();
            }
            if (DeepBidTypeData != null)
            {
                result.DeepBidTypeData = DeepBidTypeData.CopyData();
            }
            if (IndustryData != null)
            {
                result.IndustryData = IndustryData.CopyData();
            }

            return result;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public BatchAddPolicyGridItem()
        {
            // The key is produced here once per instance and never reassigned; Copy relies on this
            // constructor to give each duplicated row a fresh key.
            _guid = MyGuid.NewGuid();
        }
    }
}
