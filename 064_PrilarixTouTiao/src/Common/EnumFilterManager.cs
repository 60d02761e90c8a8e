/*
 * Builds fixed option lists for filter controls, each a static readonly list of MEnumFilterItem
 * that pairs a display Text with an integer Value. Most items take their Text from an enum
 * member's ToDesc() and their Value from that member cast to int. SmartBidType is the exception
 * that takes its Text from GetAttachBinderData(). GroupPause, PlanPause and KeywordPause hard-code
 * their numbers: GroupPause maps 有效 to 0 and 暂停 to 1, PlanPause maps 暂停 to 2 and 有效 to 1, and
 * KeywordPause gives 是 the value 1 and 否 the value 0 rather than casting EOptStatus. Items appear
 * in the order written.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace Prilarix.TouTiao.Common
{
    /// <summary>
    /// All members are static fields, so every caller shares the same list objects. readonly only
    /// stops a field from being reassigned, and a List can still be changed with Add or Remove, so
    /// a change made through one caller shows up for all the others. The Text strings are computed
    /// once, when the type is first initialized, and are not looked up again later. An exception
    /// thrown by ToDesc or GetAttachBinderData during that initialization would leave the whole
    /// class unusable. Some lists share an enum but pick different members: BudgetMode holds 日预算
    /// where PlanBudgetMode holds 总预算, and Pause includes 不限定 where IdeaPause does not.
    /// </summary>
    public class EnumFilterManager
    {
        /// <summary>
        /// 预算类型
        /// </summary>
        public static readonly List<MEnumFilterItem> BudgetMode = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text=EBudgetType.不限定.ToDesc(),Value=(int)EBudgetType.不限定},
            new MEnumFilterItem{ Text=EBudgetType.日预算.ToDesc(),Value=(int)EBudgetType.日预算}
        };

        /// <summary>
        /// 预算类型
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanBudgetMode = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text=EBudgetType.不限定.ToDesc(),Value=(int)EBudgetType.不限定},
            new MEnumFilterItem{ Text=EBudgetType.总预算.ToDesc(),Value=(int)EBudgetType.总预算}
        };

        /// <summary>
        /// 暂停之筛选
        /// </summary>
        public static readonly List<MEnumFilterItem> Pause = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EOptStatus.不限定.ToDesc(),Value=(int)EOptStatus.不限定},
                new MEnumFilterItem{ Text=EOptStatus.是.ToDesc(),Value=(int)EOptStatus.是},
                new MEnumFilterItem{ Text=EOptStatus.否.ToDesc(),Value=(int)EOptStatus.否}
            };

        /// <summary>
        /// 暂停之筛选
        /// </summary>
        public static readonly List<MEnumFilterItem> GroupPause = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text="有效",Value=0},
                new MEnumFilterItem{ Text="暂停",Value=1}
            };
        /// <summary>
        /// 暂停之筛选
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanPause = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text="暂停",Value=2},
                new MEnumFilterItem{ Text="有效",Value=1}
            };
        /// <summary>
        /// 暂停之筛选
        /// </summary>
        public static readonly List<MEnumFilterItem> IdeaPause = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EOptStatus.是.ToDesc(),Value=(int)EOptStatus.是},
                new MEnumFilterItem{ Text=EOptStatus.否.ToDesc(),Value=(int)EOptStatus.否}

            };

        /// <summary>
        /// 暂停之筛选
        /// </summary>
        public static readonly List<MEnumFilterItem> KeywordPause = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EOptStatus.是.ToDesc(),Value=1},
                new MEnumFilterItem{ Text=EOptStatus.否.ToDesc(),Value=0}
            };

        /// <summary>
        /// 竞价模式
        /// </summary>
        public static readonly List<MEnumFilterItem> KeywordBidType = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EKeywordBidType.兼容双阶段模式.ToDesc(),Value=(int)EKeywordBidType.兼容双阶段模式},
                new MEnumFilterItem{ Text=EKeywordBidType.第一阶段.ToDesc(),Value=(int)EKeywordBidType.第一阶段},
                new MEnumFilterItem{ Text=EKeywordBidType.第二阶段.ToDesc(),Value=(int)EKeywordBidType.第二阶段}
            };

        /// <summary>
        /// 匹配类型
        /// </summary>
        public static readonly List<MEnumFilterItem> KeywordMatchType = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EMatchType.精确匹配.ToDesc(),Value=(int)EMatchType.精确匹配},
                new MEnumFilterItem{ Text=EMatchType.模糊匹配.ToDesc(),Value=(int)EMatchType.模糊匹配},
                new MEnumFilterItem{ Text=EMatchType.否定匹配.ToDesc(),Value=(int)EMatchType.否定匹配}
            };

        /// <summary>
        /// 推广类型
        /// </summary>
        public static readonly List<MEnumFilterItem> CampaignType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=ECampaignType.新客.ToDesc(),Value=(int)ECampaignType.新客},
                new MEnumFilterItem{ Text=ECampaignType.直达会话.ToDesc(),Value=(int)ECampaignType.直达会话}
            };

        /// <summary>
        /// 计划/组状态
        /// </summary>
        public static readonly List<MEnumFilterItem> GroupStatus = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EPlanStatus.合同续签.ToDesc(),Value=(int)EPlanStatus.合同续签},
                new MEnumFilterItem{ Text=EPlanStatus.账户待审核.ToDesc(),Value=(int)EPlanStatus.账户待审核},
                new MEnumFilterItem{ Text=EPlanStatus.账户余额0元.ToDesc(),Value=(int)EPlanStatus.账户余额0元},
                new MEnumFilterItem{ Text=EPlanStatus.账户余额不足.ToDesc(),Value=(int)EPlanStatus.账户余额不足},
                new MEnumFilterItem{ Text=EPlanStatus.有效.ToDesc(),Value=(int)EPlanStatus.有效},
                new MEnumFilterItem{ Text=EPlanStatus.暂停.ToDesc(),Value=(int)EPlanStatus.暂停}
            };

        /// <summary>
        /// 落地页
        /// </summary>
        public static readonly List<MEnumFilterItem> LandingType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=ELandingType.应用详情页.ToDesc(),Value=(int)ELandingType.应用详情页},
                new MEnumFilterItem{ Text=ELandingType.应用落地页.ToDesc(),Value=(int)ELandingType.应用落地页},
                new MEnumFilterItem{ Text=ELandingType.表单页.ToDesc(),Value=(int)ELandingType.表单页},
                new MEnumFilterItem{ Text=ELandingType.商品详情页.ToDesc(),Value=(int)ELandingType.商品详情页},
                new MEnumFilterItem{ Text=ELandingType.微页面.ToDesc(),Value=(int)ELandingType.微页面},
                new MEnumFilterItem{ Text=ELandingType.小程序.ToDesc(),Value=(int)ELandingType.小程序},
                new MEnumFilterItem{ Text=ELandingType.微信扩展.ToDesc(),Value=(int)ELandingType.微信扩展}
            };

        /// <summary>
        /// 推广目的
        /// </summary>
        public static readonly List<MEnumFilterItem> MarketingType = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EMarketingPurpose.应用推广.ToDesc(),Value=(int)EMarketingPurpose.应用推广},
                new MEnumFilterItem{ Text=EMarketingPurpose.链接推广.ToDesc(),Value=(int)EMarketingPurpose.链接推广},
                new MEnumFilterItem{ Text=EMarketingPurpose.POI推广.ToDesc(),Value=(int)EMarketingPurpose.POI推广}
            };

        /// <summary>
        /// 商品类型
        /// </summary>
        public static readonly List<MEnumFilterItem> DeliveryreLatedNum = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=EGoodsType.不限定.ToDesc(),Value=(int)EGoodsType.不限定},
                new MEnumFilterItem{ Text=EGoodsType.淘宝.ToDesc(),Value=(int)EGoodsType.淘宝},
                new MEnumFilterItem{ Text=EGoodsType.京东.ToDesc(),Value=(int)EGoodsType.京东}
            };

        /// <summary>
        /// 投放方式
        /// </summary>
        public static readonly List<MEnumFilterItem> DeliveryMode = new List<MEnumFilterItem>
            {
                new MEnumFilterItem{ Text=ELaunchType.默认.ToDesc(),Value=(int)ELaunchType.默认},
                new MEnumFilterItem{ Text=ELaunchType.自定义计划.ToDesc(),Value=(int)ELaunchType.自定义计划}
            };

        /// <summary>
        /// 组图
        /// </summary>
        public static readonly List<MEnumFilterItem> ImageMode = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EMaterialType1.大图.ToDesc(),Value=(int)EMaterialType1.大图},
                new MEnumFilterItem{ Text=EMaterialType1.三小图.ToDesc(),Value=(int)EMaterialType1.三小图},
                new MEnumFilterItem{ Text=EMaterialType1.组图.ToDesc(),Value=(int)EMaterialType1.组图},
                new MEnumFilterItem{ Text=EMaterialType1.竖组图.ToDesc(),Value=(int)EMaterialType1.竖组图},
                new MEnumFilterItem{ Text=EMaterialType1.视频.ToDesc(),Value=(int)EMaterialType1.视频},
                new MEnumFilterItem{ Text=EMaterialType1.右边视频.ToDesc(),Value=(int)EMaterialType1.右边视频},
                new MEnumFilterItem{ Text=EMaterialType1.横组图.ToDesc(),Value=(int)EMaterialType1.横组图},
                new MEnumFilterItem{ Text=EMaterialType1.横向展示的组图.ToDesc(),Value=(int)EMaterialType1.横向展示的组图},
                new MEnumFilterItem{ Text=EMaterialType1.图文.ToDesc(),Value=(int)EMaterialType1.图文},
                new MEnumFilterItem{ Text=EMaterialType1.头条问答.ToDesc(),Value=(int)EMaterialType1.头条问答},
                new MEnumFilterItem{ Text=EMaterialType1.内容组.ToDesc(),Value=(int)EMaterialType1.内容组},
                new MEnumFilterItem{ Text=EMaterialType1.长图文.ToDesc(),Value=(int)EMaterialType1.长图文},
                new MEnumFilterItem{ Text=EMaterialType1.大组图.ToDesc(),Value=(int)EMaterialType1.大组图}
            };

        /// <summary>
        /// 创意状态
        /// </summary>
        public static readonly List<MEnumFilterItem> IdeaStatus = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EIdeaStatus.创意_过审.ToDesc(),Value=(int)EIdeaStatus.创意_过审},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核中.ToDesc(),Value=(int)EIdeaStatus.创意_审核中},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_合同续签.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_合同续签},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_暂停审核.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_暂停审核},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_账户待审核.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_账户待审核},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_账户余额0元.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_账户余额0元},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_账户余额不足.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_账户余额不足},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_过期无效.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_过期无效},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_审核不通过_非正常创意.ToDesc(),Value=(int)EIdeaStatus.创意_审核不通过_非正常创意},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_审核不通过.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_审核不通过},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_合同续签.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_合同续签},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_暂停投放.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_暂停投放},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_账户待审核.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_账户待审核},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_账户余额0元.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_账户余额0元},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_账户余额不足.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_账户余额不足},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_非正常创意_判定为非正常状态.ToDesc(),Value=(int)EIdeaStatus.创意_非正常创意_判定为非正常状态},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_组件_待审核.ToDesc(),Value=(int)EIdeaStatus.创意_组件_待审核},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_组件_审核不通过.ToDesc(),Value=(int)EIdeaStatus.创意_组件_审核不通过},
                new MEnumFilterItem{ Text=EIdeaStatus.创意_组件_过审.ToDesc(),Value=(int)EIdeaStatus.创意_组件_过审},
            };

        /// <summary>
        /// 推广状态
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanStatus = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EGroupPutInType.不限定.ToDesc(),Value=(int)EGroupPutInType.不限定},
                new MEnumFilterItem{ Text=EGroupPutInType.投放中.ToDesc(),Value=(int)EGroupPutInType.投放中},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__账户待审核.ToDesc(),Value=(int)EGroupPutInType.已暂停__账户待审核},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__账户余额不足.ToDesc(),Value=(int)EGroupPutInType.已暂停__账户余额不足},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__计划预算不足.ToDesc(),Value=(int)EGroupPutInType.已暂停__计划预算不足},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__审核不通过.ToDesc(),Value=(int)EGroupPutInType.已暂停__审核不通过},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__暂停审核中.ToDesc(),Value=(int)EGroupPutInType.已暂停__暂停审核中},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__暂停销售.ToDesc(),Value=(int)EGroupPutInType.已暂停__暂停销售},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__合同续签.ToDesc(),Value=(int)EGroupPutInType.已暂停__合同续签},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__创意审核不通过.ToDesc(),Value=(int)EGroupPutInType.已暂停__创意审核不通过},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__价格过高.ToDesc(),Value=(int)EGroupPutInType.已暂停__价格过高},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__无标签或创意过审.ToDesc(),Value=(int)EGroupPutInType.已暂停__无标签或创意过审},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__无价.ToDesc(),Value=(int)EGroupPutInType.已暂停__无价},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__账户余额0元.ToDesc(),Value=(int)EGroupPutInType.已暂停__账户余额0元},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__账户余额不足0关闭直投.ToDesc(),Value=(int)EGroupPutInType.已暂停__账户余额不足0关闭直投},
                new MEnumFilterItem{ Text=EGroupPutInType.已暂停__不在投放时段.ToDesc(),Value=(int)EGroupPutInType.已暂停__不在投放时段}
            };

        /// <summary>
        /// 推广范围
        /// </summary>
        public static readonly List<MEnumFilterItem> DeliveryRange = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=ELaunchRange.默认.ToDesc(),Value=(int)ELaunchRange.默认},
                new MEnumFilterItem{ Text=ELaunchRange.通投智选.ToDesc(),Value=(int)ELaunchRange.通投智选},
                new MEnumFilterItem{ Text=ELaunchRange.自定义.ToDesc(),Value=(int)ELaunchRange.自定义}
            };

        /// <summary>
        /// 下载类型
        /// </summary>
        public static readonly List<MEnumFilterItem> DownloadType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EDownloadType.应用_已投放点击监测.ToDesc(),Value=(int)EDownloadType.应用_已投放点击监测},
                new MEnumFilterItem{ Text=EDownloadType.应用_已投放应用下载.ToDesc(),Value=(int)EDownloadType.应用_已投放应用下载},
                new MEnumFilterItem{ Text=EDownloadType.应用_未投放.ToDesc(),Value=(int)EDownloadType.应用_未投放}
            };

        /// <summary>
        /// 投放位置
        /// </summary>
        public static readonly List<MEnumFilterItem> InventoryType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EInventoryType.开屏.ToDesc(),Value=(int)EInventoryType.开屏},
                new MEnumFilterItem{ Text=EInventoryType.应用详情页.ToDesc(),Value=(int)EInventoryType.应用详情页},
                new MEnumFilterItem{ Text=EInventoryType.应用首页大图.ToDesc(),Value=(int)EInventoryType.应用首页大图},
                new MEnumFilterItem{ Text=EInventoryType.应用首页Feed.ToDesc(),Value=(int)EInventoryType.应用首页Feed},
                new MEnumFilterItem{ Text=EInventoryType.应用首页banner.ToDesc(),Value=(int)EInventoryType.应用首页banner},
                new MEnumFilterItem{ Text=EInventoryType.视频片头.ToDesc(),Value=(int)EInventoryType.视频片头},
                new MEnumFilterItem{ Text=EInventoryType.信息流.ToDesc(),Value=(int)EInventoryType.信息流},
                new MEnumFilterItem{ Text=EInventoryType.embed_html.ToDesc(),Value=(int)EInventoryType.embed_html},
                new MEnumFilterItem{ Text=EInventoryType.搜索框联想词.ToDesc(),Value=(int)EInventoryType.搜索框联想词},
                new MEnumFilterItem{ Text=EInventoryType.暂停.ToDesc(),Value=(int)EInventoryType.暂停},
                new MEnumFilterItem{ Text=EInventoryType.弹窗广告.ToDesc(),Value=(int)EInventoryType.弹窗广告},
                new MEnumFilterItem{ Text=EInventoryType.切换动画.ToDesc(),Value=(int)EInventoryType.切换动画},
                new MEnumFilterItem{ Text=EInventoryType.切换动画下方Tips.ToDesc(),Value=(int)EInventoryType.切换动画下方Tips},
                new MEnumFilterItem{ Text=EInventoryType.矩阵.ToDesc(),Value=(int)EInventoryType.矩阵},
                new MEnumFilterItem{ Text=EInventoryType.激励视频.ToDesc(),Value=(int)EInventoryType.激励视频},
                new MEnumFilterItem{ Text=EInventoryType.其他.ToDesc(),Value=(int)EInventoryType.其他}
            };

        /// <summary>
        /// 监测控量
        /// </summary>
        public static readonly List<MEnumFilterItem> FlowControlMode = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EGroupPutInSpeedType.正常投放.ToDesc(),Value=(int)EGroupPutInSpeedType.正常投放},
                new MEnumFilterItem{ Text=EGroupPutInSpeedType.匀速投放.ToDesc(),Value=(int)EGroupPutInSpeedType.匀速投放},
                new MEnumFilterItem{ Text=EGroupPutInSpeedType.分时段20_匀速投放.ToDesc(),Value=(int)EGroupPutInSpeedType.分时段20_匀速投放},
                new MEnumFilterItem{ Text=EGroupPutInSpeedType.分时段10_匀速投放.ToDesc(),Value=(int)EGroupPutInSpeedType.分时段10_匀速投放}
            };

        /// <summary>
        /// 智能出价
        /// </summary>
        public static readonly List<MEnumFilterItem> SmartBidType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EAutoBidType.常规出价.GetAttachBinderData(),Value=(int)EAutoBidType.常规出价},
                new MEnumFilterItem{ Text=EAutoBidType.oCPM.GetAttachBinderData(),Value=(int)EAutoBidType.oCPM}
            };

        /// <summary>
        /// 投放时间
        /// </summary>
        public static readonly List<MEnumFilterItem> ScheduleType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EGroupPutInTimeType.表示设置几天投放期.ToDesc(),Value=(int)EGroupPutInTimeType.表示设置几天投放期},
                new MEnumFilterItem{ Text=EGroupPutInTimeType.固定.ToDesc(),Value=(int)EGroupPutInTimeType.固定}
            };

        /// <summary>
        /// 出价方式
        /// </summary>
        public static readonly List<MEnumFilterItem> Pricing = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EPlanBidType.展示出价.ToDesc(),Value=(int)EPlanBidType.展示出价},
                new MEnumFilterItem{ Text=EPlanBidType.点击出价.ToDesc(),Value=(int)EPlanBidType.点击出价},
                new MEnumFilterItem{ Text=EPlanBidType.下载出价.ToDesc(),Value=(int)EPlanBidType.下载出价},
                new MEnumFilterItem{ Text=EPlanBidType.产生电话或表单出价.ToDesc(),Value=(int)EPlanBidType.产生电话或表单出价},
            };

        /// <summary>
        /// 深度转化类型
        /// </summary>
        public static readonly List<MEnumFilterItem> DeepConversionType = new List<MEnumFilterItem> {
                new MEnumFilterItem{ Text=EDeepOpt.唤起应用.ToDesc(),Value=(int)EDeepOpt.唤起应用},
                new MEnumFilterItem{ Text=EDeepOpt.应用首次启动.ToDesc(),Value=(int)EDeepOpt.应用首次启动},

                new MEnumFilterItem{ Text=EDeepOpt.应用次日激活.ToDesc(),Value=(int)EDeepOpt.应用次日激活},
                new MEnumFilterItem{ Text=EDeepOpt.应用关键行为.ToDesc(),Value=(int)EDeepOpt.应用关键行为},
                new MEnumFilterItem{ Text=EDeepOpt.表单提交.ToDesc(),Value=(int)EDeepOpt.表单提交},

               new MEnumFilterItem{ Text=EDeepOpt.应用付费.ToDesc(),Value=(int)EDeepOpt.应用付费},

                new MEnumFilterItem{ Text=EDeepOpt.中级应用付费.ToDesc(),Value=(int)EDeepOpt.中级应用付费},

                new MEnumFilterItem{ Text=EDeepOpt.高级应用付费.ToDesc(),Value=(int)EDeepOpt.高级应用付费},

                new MEnumFilterItem{ Text=EDeepOpt.应用次留.ToDesc(),Value=(int)EDeepOpt.应用次留},

                new MEnumFilterItem{ Text=EDeepOpt.广告变现价值.ToDesc(),Value=(int)EDeepOpt.广告变现价值}
            };
    }
}
