using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 批量新建模板数据
    /// </summary> 
    [Serializable]
    public class BatchAddTemp
    {
        public DateTime Time { get; set; }
        public ModuleBatchAdd Data { get; set; }
        public string draftName { get; set; }
    }
    /// <summary>
    /// 批量新建模板数据
    /// </summary>
    [Serializable]
    public class ModuleBatchAdd
    {
        /// <summary>
        /// 账户列表
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();

        /// <summary>
        /// 推广目的
        /// </summary>
        public int ObjectiveType { get; set; }

        /// <summary>
        /// 放量模式
        /// </summary>
        public int[] FTypes { get; set; }
        /// <summary>
        /// 投放平台
        /// </summary>
        public int[] DeliveryType { get; set; }
        /// <summary>
        /// 优化目标
        /// </summary>
        public QuaveNor.Feed.Baidu.EOptTarget OptTarget { get; set; } = (EOptTarget)3;
        /// <summary>
        /// 方案列表
        /// </summary>
        public Dictionary<string, BatchAddPlanGridItem> DicPlans = new Dictionary<string, BatchAddPlanGridItem>();
        /// <summary>
        /// 规则模板 单元
        /// </summary>
        public Dictionary<string, BatchAddRuleStrategyGridItem> DicGroupStrategys = new Dictionary<string, BatchAddRuleStrategyGridItem>();
        /// <summary>
        /// 规则模板 定向
        /// </summary>
        public Dictionary<string, BatchAddRuleTargetGridItem> DicTargetTemplates = new Dictionary<string, BatchAddRuleTargetGridItem>();
        /// <summary>
        /// 规则模板 图片
        /// </summary>
        public Dictionary<string, BatchAddRuleIdeaGridItem> DicIdeas = new Dictionary<string, BatchAddRuleIdeaGridItem>();
        /// <summary>
        /// 品牌专区
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 用户画像
        /// </summary>
        public string UserPortrait { get; set; }
        /// <summary>
        /// 点击监控地址
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        /// <summary>
        /// 展现监控地址
        /// </summary>
        public string DisplayExposureUrl { get; set; }
        /// <summary>
        /// 目标访问网址
        /// </summary>
        public string Url { get; set; }


        /// <summary>
        /// 方案匹配方式
        /// </summary>
        public EBachAddPlanMatch PlanMatch { get; set; }
        /// <summary>
        /// 创意匹配方式
        /// </summary> 
        public EBachAddIdeaMatch IdeaMatch { get; set; }

        /// <summary>
        /// 克隆新的创意
        /// </summary>
        /// <returns></returns>
        public List<BatchAddRuleIdeaGridItem> CopyIdea(string aBrand, string aUserPortrait, string aClickMonitorUrl)
        {
            // Builds one copy per entry of DicIdeas, in the dictionary's enumeration order. An
            // empty DicIdeas gives an empty list, not null.
            List<BatchAddRuleIdeaGridItem> ret = new List<BatchAddRuleIdeaGridItem>();
            foreach (var item in DicIdeas)
            {
                // Each entry is copied before it is filled, so callers get their own objects and
                // the stored template is left unchanged.
                var v = item.Value.Copy(false);
                // A copy without IdeaContent is still added to the result, just with nothing
                // filled in.
                if (v.IdeaContent != null)
                {
                    // A field is filled only when it is null or empty. A value already set on the
                    // template is kept, and a null argument leaves the field as it was.
                    if (string.IsNullOrEmpty(v.IdeaContent.Brand))
                    {
                        v.IdeaContent.Brand = aBrand;
                    }
                    if (string.IsNullOrEmpty(v.IdeaContent.UserPortrait))
                    {
                        v.IdeaContent.UserPortrait = aUserPortrait;
                    }
                    // The content Url is filled from aClickMonitorUrl, the third argument.
                    // ModuleBatchAdd.Url is not read here.
                    if (string.IsNullOrEmpty(v.IdeaContent.Url))
                    {
                        v.IdeaContent.Url = aClickMonitorUrl;
                    }
                }
                // Copies are added whether or not anything was filled in.
                ret.Add(v);
            }
            return ret;
        }
    }

    /// <summary>
    /// 计划匹配方式 
    /// </summary>
    [Serializable]
    public class BatchAddPlanGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Key for the grid row. It is set only in the constructor and has no setter, so it stays
        /// fixed for the life of the object.
        /// </summary>
        string _id;
        public string Guid => _id;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 应用推广类型
        /// </summary>
        public int AppType { get; set; }
        /// <summary>
        /// 方案ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 方案名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 当前方案匹配计划的推广目的
        /// </summary>
        public int CampaignType { get; set; }
        /// <summary>
        /// 应用信息
        /// </summary>
        public QuaveNor.Baidu.Feed.Model.AppinfoType Appinfo { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 显示预算
        /// </summary>
        public string VBudget { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 显示开始时间
        /// </summary>
        public string VStartTime { get; set; }

        /// <summary>
        /// 投放时段
        /// </summary>
        public ScheduleModel Schedule { get; set; }

        /// <summary>
        /// 显示投放时段
        /// </summary>
        public string VSchedule { get; set; }

        /// <summary>
        /// 自动拆分创意的流程图文本1
        /// </summary>
        public string VideoText1 { get; set; }
        /// <summary>
        /// 自动拆分创意的流程图文本2
        /// </summary>
        public string VideoText2 { get; set; }
        /// <summary>
        /// 预算控制方式 
        /// </summary>
        public int BgtctlType { get; set; } = 0;
        /// <summary>
        /// 广告位名称
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// Display text for BgtctlType. It is not part of Copy, so a copy starts with it null.
        /// </summary>
        public string VBgtctlType { get; set; }


        /// <summary>
        /// 获取主键
        /// </summary>
        /// <returns></returns>
        public override string GetKey() => Guid;

        /// <summary>
        /// Each new instance gets a fresh key, including ones made by Copy, so a copy never shares
        /// a key with its source.
        /// </summary>
        public BatchAddPlanGridItem()
        {
            // GetKey returns this value, so two items with the same account and plan still count
            // as distinct rows.
            _id = MyGuid.NewGuid();
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public BatchAddPlanGridItem Copy() => new BatchAddPlanGridItem()
        {
            AccountId = this.AccountId
              ,
            AccountName = this.AccountName
              ,
            CampaignType = this.CampaignType
              ,
            PlanId = this.PlanId
              ,
            PlanName = this.PlanName
              ,
            Budget = this.Budget
              ,
            VBudget = this.VBudget
              ,
            StartTime = this.StartTime
              ,
            EndTime = this.EndTime
              ,
            Schedule = this.Schedule.Copy()
              ,
            BgtctlType = this.BgtctlType
              ,
            Appinfo = this.Appinfo
              ,
            AppType = this.AppType
              ,
            Subtitle = this.Subtitle,
            VideoText2 = this.VideoText2,
            VideoText1 = this.VideoText1


        };
        /// <summary>
        /// Display name for the app. When a channel is set it is appended in parentheses: app "X"
        /// with channel 12 shows "X(12)". With no Appinfo it returns an empty string rather than
        /// null.
        /// </summary>
        public string VAppName
        {
            get
            {
                // Only AppName and ChannelId are read here. A null AppName gives "(12)" when a
                // channel is present, and null when it is not.
                if (Appinfo != null)
                {
                    // ChannelId is nullable. Only a present value adds the parentheses.
                    if (Appinfo.ChannelId.HasValue)
                        return $"{Appinfo.AppName}({Appinfo.ChannelId})";
                    else
                        return Appinfo.AppName;
                }
                else
                    return string.Empty;
            }
        }
    }
    /// <summary>
    /// 批量新建模板随机规则数据
    /// </summary> 
    public class BatchAddRulePlanItem
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public List<string> PlanNames { get; set; }

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 投放时段
        /// </summary>
        public ScheduleModel Schedule { get; set; }

        /// <summary>
        /// 预算控制方式 
        /// </summary>
        public int BgtctlType { get; set; } = 0;

        /// <summary>
        /// 当前方案匹配计划的推广目的
        /// </summary>
        public int CampaignType { get; set; }
    }
}
