/*
 * Reads idea rows of the Baidu feed store for single lookups, group listings, exports, material
 * edits and title copies. It also holds caption-to-column maps for display, summary aggregates and
 * export. Each query method follows the same path: it builds a select on an idea table,
 * inner-joins up through the idea list, group and plan tables where its filter or columns need
 * them, and picks a database index from the account (and platform) through DBKeyHelper. It then
 * executes the query and maps the rows it reads. Shared static state is limited to the column
 * maps, SelectedSqlColumn and the lock that Copy uses around progress updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// One value of an idea (the idea pause popup reads the current state with it); null when
        /// the idea has no row. Hands on to Select.
        /// </summary>
        public static object GetIdea(int plat, long accId, long ideaId, Column column)
        {
            // Only the one column passed in is selected, so the value wanted sits at position 0 of
            // the row.
            var row = Select(plat, accId, ideaId, column);
            // A null row and a row with no Data both come back as null. Callers therefore cannot
            // tell "no idea" apart from "no reader".
            return row?.Data == null ? null : row.Value[0];
        }

        /// <summary>
        /// Static, so every Copy call in the process contends on this one lock, including calls
        /// that run in parallel on different accounts. It keeps each read-increment-write of a
        /// shared Progress from interleaving.
        /// </summary>
        private static readonly object copyLock = new object();

        /// <summary>
        /// Join chain from the idea list up to the account: idea list to idea and to group list,
        /// group list to group and to plan list, plan list to plan and to account. Each link is an
        /// inner join, so an idea missing any parent row drops out of a query built from it.
        /// </summary>
        public static JoinTable[] Joins = new JoinTable[]
        {
            new JoinTable(BaiduFeed.IdeaList, TableJoin.InnerJoin, BaiduFeed.Idea),
            new JoinTable(BaiduFeed.IdeaList, TableJoin.InnerJoin, BaiduFeed.GroupList),
            new JoinTable(BaiduFeed.GroupList, TableJoin.InnerJoin, BaiduFeed.Group),
            new JoinTable(BaiduFeed.GroupList, TableJoin.InnerJoin, BaiduFeed.PlanList),
            new JoinTable(BaiduFeed.PlanList, TableJoin.InnerJoin,BaiduFeed.Plan),
            new JoinTable(BaiduFeed.PlanList, TableJoin.InnerJoin, BaiduFeed.Account)
        };

        /// <summary>
        /// Caption-keyed map of raw, per-row columns for grid display. It runs from account, plan
        /// and group fields through idea attributes to the idea report statistics columns. Its keys
        /// match those of SummaryColumn for the statistics, so a caption can be looked up in either
        /// map.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplaySqlColumn = new Dictionary<string, SqlColumn>
        {
            { "平台", BaiduFeed.Account.PlatId },

            { "账户Id", BaiduFeed.Account.AccountId },
            { "账户", BaiduFeed.Account.AccountName },
            { "推广计划Id", BaiduFeed.Plan.PlanId },
            { "推广计划", BaiduFeed.PlanList.PlanName },
            { "营销目标", BaiduFeed.Plan.CampaignType },
            { "推广单元Id", BaiduFeed.Group.GroupId },
            { "推广单元", BaiduFeed.GroupList.GroupName },
            { "暂停推广", BaiduFeed.Idea.Pause },
            { "状态", BaiduFeed.Idea.Status },

            { "创意Id", BaiduFeed.Idea.IdeaId },
            { "创意名称", BaiduFeed.IdeaList.Name },
            { "创意主标题", BaiduFeed.IdeaList.Title },
            { "长标题", BaiduFeed.Idea.NegativeReason },
            { "创意类型", BaiduFeed.Idea.MaterialStyle },
            { "创意样式", BaiduFeed.Idea.IdeaType },
            { "是否可展示", BaiduFeed.Idea.ShowMt },
            { "代码", BaiduFeed.Idea.Pageid },
            { "品牌", BaiduFeed.Idea.Brand },
            { "建议主标题2", BaiduFeed.Idea.Subtitle },
            { "建议用户画像", BaiduFeed.Idea.UserPortrait },
            { "图片URL", BaiduFeed.Idea.Pictures },
            { "图片宽", BaiduFeed.Idea.PictureWidth },
            { "图片高", BaiduFeed.Idea.PictureHeight },

            { "落地页", BaiduFeed.Idea.Url },
            { "下载地址链接", BaiduFeed.Idea.DownloadUrl },
            { "视频apkid", BaiduFeed.Idea.Videoid },
            { "视频封面URL", BaiduFeed.Idea.Poster },
            { "美化分析URL", BaiduFeed.Idea.NaUrl },
            { "CLICK监控URL", BaiduFeed.Idea.MonitorUrl },
            { "曝光为反点击的URL", BaiduFeed.Idea.ExposureUrl },
            { "元素合集", BaiduFeed.Idea.Elements },
            { "标题合集", BaiduFeed.Idea.Titles },
            { "图1", BaiduFeed.Idea.SinglePic },
            { "图2", BaiduFeed.Idea.LargePic },
            { "图3", BaiduFeed.Idea.Package3Pic },
            { "横版视频", BaiduFeed.Idea.HorizontalVideos },
            { "竖版视频", BaiduFeed.Idea.VerticalVideos },
            { "品牌名称", BaiduFeed.Idea.BrandEshop },
            { "用户画像", BaiduFeed.Idea.UserPortraitEshop },
            { "样式URL", BaiduFeed.Idea.UrlEshop },
            { "尺寸提示已关闭", BaiduFeed.Idea.IsDeprecatePictureSize },
            { "下载链接提示已关闭", BaiduFeed.Idea.IsDeleteDownloadUrl },

            { "素材", BaiduFeed.Idea.Material },
            { "展示", BaiduFeed.IdeaReportConvertStatis.Display },
            { "点击", BaiduFeed.IdeaReportConvertStatis.Click },
            { "花费", BaiduFeed.IdeaReportConvertStatis.Cost },
            { "点击率", BaiduFeed.IdeaReportConvertStatis.CTR },
            { "点击均价", BaiduFeed.IdeaReportConvertStatis.CPC },
            { "千次展现消费", BaiduFeed.IdeaReportConvertStatis.CPM },
            { "聚合表单提交成功数", BaiduFeed.IdeaReportConvertStatis.AggrFormSubmitSuccess },
            { "聚合订单提交成功数", BaiduFeed.IdeaReportConvertStatis.AggrOrderSubmitSuccess },
            { "订单提交成本", BaiduFeed.IdeaReportConvertStatis.OrderSubmitCost },
            { "聚合有效咨询数", BaiduFeed.IdeaReportConvertStatis.AggrEffectiveConsults },
            { "聚合高质量咨询数", BaiduFeed.IdeaReportConvertStatis.HighqualityConsults },
            { "聚合表单点击成功数", BaiduFeed.IdeaReportConvertStatis.AggrFormClickSuccess },
            { "聚合反向点击数", BaiduFeed.IdeaReportConvertStatis.AggrReverseClicks },
            { "聚合咨询点击数", BaiduFeed.IdeaReportConvertStatis.AggrConcultClicks },
            { "聚合电话点击数", BaiduFeed.IdeaReportConvertStatis.AggrPhoneClicks },
            { "有效咨询", BaiduFeed.IdeaReportConvertStatis.ActiveConversions },
            { "有效咨询成本", BaiduFeed.IdeaReportConvertStatis.ActiveCost },
            { "App注册量", BaiduFeed.IdeaReportConvertStatis.AppRegisterConversions },
            { "App注册成本", BaiduFeed.IdeaReportConvertStatis.AppRegisterCost },
            { "App付费量", BaiduFeed.IdeaReportConvertStatis.AppPayConversions },
            { "App付费成本", BaiduFeed.IdeaReportConvertStatis.AppPayCost },
            { "聚合页面访问数", BaiduFeed.IdeaReportConvertStatis.AggrPageViews },
            { "聚合统计转化数", BaiduFeed.IdeaReportConvertStatis.AggrTongJiConversions },
            { "有效到店", BaiduFeed.IdeaReportConvertStatis.EffectiveClient },
            { "有效到店成本", BaiduFeed.IdeaReportConvertStatis.EffectiveClientCost },
            { "微信复制次数", BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversions },
            { "微信复制成本", BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversionsCost },
            { "电商购买数", BaiduFeed.IdeaReportConvertStatis.EcBuy },
            { "电商购买成本", BaiduFeed.IdeaReportConvertStatis.EcBuyCost },
            { "电商加购物车数", BaiduFeed.IdeaReportConvertStatis.EcShoppingCart },
            { "电商加购物车成本", BaiduFeed.IdeaReportConvertStatis.EcShoppingCartCost },
            { "电商收藏数", BaiduFeed.IdeaReportConvertStatis.EcFavorite },
            { "电商收藏成本", BaiduFeed.IdeaReportConvertStatis.EcFavoriteCost },
            { "电商页面到达数", BaiduFeed.IdeaReportConvertStatis.EcPageArrival },
            { "电商页面到达成本", BaiduFeed.IdeaReportConvertStatis.EcPageArrivalCost },
            { "预约下载转化数", BaiduFeed.IdeaReportConvertStatis.ReserveDownloadConversions },
            { "电商付款数", BaiduFeed.IdeaReportConvertStatis.EcPaidSuccess },
            { "电商付款成本", BaiduFeed.IdeaReportConvertStatis.EcPaidSuccessCost },
            { "拨打电话数", BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversions },
            { "拨打电话成本", BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversionsCost },
            { "留资数", BaiduFeed.IdeaReportConvertStatis.Retentions },
            { "留资成本", BaiduFeed.IdeaReportConvertStatis.RetentionsCost },
            { "聚合关键行为数", BaiduFeed.IdeaReportConvertStatis.KeyBehavior },
            { "聚合关键行为成本", BaiduFeed.IdeaReportConvertStatis.KeyBehaviorCost },
            { "订单提交", BaiduFeed.IdeaReportConvertStatis.OrderSubmit },
            { "深度订单提交成本", BaiduFeed.IdeaReportConvertStatis.DeepOrderSubmitCost },
            { "聚合小程序表单提交数", BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmit },
            { "聚合小程序表单提交成本", BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost },
            { "小程序下单数", BaiduFeed.IdeaReportConvertStatis.MpOrderSuccess },
            { "小程序下单成本", BaiduFeed.IdeaReportConvertStatis.MpOrderSuccessCost },
            { "小程序点击拨打按钮量", BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicks },
            { "小程序点击拨打按钮量成本", BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicksCost },
            { "小程序有效咨询量", BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsults },
            { "小程序有效咨询量成本", BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsultsCost },
            { "小程序三方咨询量", BaiduFeed.IdeaReportConvertStatis.MpThreeConsults },
            { "小程序三方咨询量成本", BaiduFeed.IdeaReportConvertStatis.MpThreeConsultsCost },
            { "聚客线索量", BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCount },
            { "聚客线索量成本", BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCountCost },
            { "深度页面访问转化数", BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversions },
            { "深度页面访问转化成本", BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversionsCost },
            { "转化数", BaiduFeed.IdeaReportConvertStatis.Conv },
            { "转化成本", BaiduFeed.IdeaReportConvertStatis.ConvCost },
            { "转化率", BaiduFeed.IdeaReportConvertStatis.ConvRatio },
        };

        /// <summary>
        /// Aggregate versions of the report statistics. Each expression is aliased with its own
        /// caption, so result columns come back under the same key used to look them up. Counts are
        /// plain SUMs. Cost-per-result entries divide summed cost by the summed count: cost 500
        /// over 250 clicks gives a click average of 2. The conversion rate multiplies summed
        /// conversions by 100 before dividing by summed clicks: 5 conversions over 250 clicks gives
        /// 2. The click rate wraps summed clicks in Column.ToRound before dividing by summed
        /// display.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> SummaryColumn = new Dictionary<string, SqlColumn>
        {
            { "展示", BaiduFeed.IdeaReportConvertStatis.Display.SUM().As("展示") },
            { "点击", BaiduFeed.IdeaReportConvertStatis.Click.SUM().As("点击") },
            { "转化成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.Conv.SUM()).As("转化成本") },
            { "花费", BaiduFeed.IdeaReportConvertStatis.Cost.SUM().As("花费") },
            { "点击率", Column.To(Column.ToRound(BaiduFeed.IdeaReportConvertStatis.Click.SUM()) / BaiduFeed.IdeaReportConvertStatis.Display.SUM()).As("点击率") },
            { "点击均价", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.Click.SUM()).As("点击均价") },
            { "聚合表单提交成功数", BaiduFeed.IdeaReportConvertStatis.AggrFormSubmitSuccess.SUM().As("聚合表单提交成功数") },
            { "聚合订单提交成功数",  BaiduFeed.IdeaReportConvertStatis.AggrOrderSubmitSuccess.SUM().As("聚合订单提交成功数") },
            { "订单提交成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.AggrOrderSubmitSuccess.SUM()).As("订单提交成本") },
            { "聚合有效咨询数",   BaiduFeed.IdeaReportConvertStatis.AggrEffectiveConsults.SUM().As("聚合有效咨询数") },
            { "聚合高质量咨询数",  BaiduFeed.IdeaReportConvertStatis.HighqualityConsults.SUM().As("聚合高质量咨询数") },
            { "聚合表单点击成功数",  BaiduFeed.IdeaReportConvertStatis.AggrFormClickSuccess.SUM().As("聚合表单点击成功数") },
            { "聚合反向点击数",  BaiduFeed.IdeaReportConvertStatis.AggrReverseClicks.SUM().As("聚合反向点击数") },
            { "聚合咨询点击数",   BaiduFeed.IdeaReportConvertStatis.AggrConcultClicks.SUM().As("聚合咨询点击数") },
            { "聚合电话点击数",  BaiduFeed.IdeaReportConvertStatis.AggrPhoneClicks.SUM().As("聚合电话点击数") },
            { "有效咨询",  BaiduFeed.IdeaReportConvertStatis.ActiveConversions.SUM().As("有效咨询") },
            { "有效咨询成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.ActiveConversions.SUM()).As("有效咨询成本") },
            { "App注册量",  BaiduFeed.IdeaReportConvertStatis.AppRegisterConversions.SUM().As("App注册量") },
            { "App注册成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.AppRegisterConversions.SUM()).As("App注册成本") },
            { "App付费量",  BaiduFeed.IdeaReportConvertStatis.AppPayConversions.SUM().As("App付费量") },
            { "App付费成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.AppPayConversions.SUM()).As("App付费成本") },
            { "聚合页面访问数",   BaiduFeed.IdeaReportConvertStatis.AggrPageViews.SUM().As("聚合页面访问数") },
            { "聚合统计转化数",  BaiduFeed.IdeaReportConvertStatis.AggrTongJiConversions.SUM().As("聚合统计转化数") },
            { "有效到店",   BaiduFeed.IdeaReportConvertStatis.EffectiveClient.SUM().As("有效到店") },
            { "有效到店成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EffectiveClient.SUM()).As("有效到店成本") },
            { "微信复制次数",    BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversions.SUM().As("微信复制次数") },
            { "微信复制成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversions.SUM()).As("微信复制成本") },
            { "电商购买数",  BaiduFeed.IdeaReportConvertStatis.EcBuy.SUM().As("电商购买数") },
            { "电商购买成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EcBuy.SUM()).As("电商购买成本") },
            { "电商加购物车数",  BaiduFeed.IdeaReportConvertStatis.EcShoppingCart.SUM().As("电商加购物车数") },
            { "电商加购物车成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EcShoppingCart.SUM()).As("电商加购物车成本") },
            { "电商收藏数",  BaiduFeed.IdeaReportConvertStatis.EcFavorite.SUM().As("电商收藏数") },
            { "电商收藏成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EcFavorite.SUM()).As("电商收藏成本") },
            { "电商页面到达数",  BaiduFeed.IdeaReportConvertStatis.EcPageArrival.SUM().As("电商页面到达数") },
            { "电商页面到达成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EcPageArrival.SUM()).As("电商页面到达成本") },
            { "预约下载转化数",  BaiduFeed.IdeaReportConvertStatis.ReserveDownloadConversions.SUM().As("预约下载转化数") },
            { "电商付款数",   BaiduFeed.IdeaReportConvertStatis.EcPaidSuccess.SUM().As("电商付款数") },
            { "电商付款成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.EcPaidSuccess.SUM()).As("电商付款成本") },
            { "拨打电话数",  BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversions.SUM().As("拨打电话数") },
            { "拨打电话成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversions.SUM()).As("拨打电话成本") },
            { "留资数",  BaiduFeed.IdeaReportConvertStatis.Retentions.SUM().As("留资数") },
            { "留资成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.Retentions.SUM()).As("留资成本") },

            { "聚合关键行为数", BaiduFeed.IdeaReportConvertStatis.KeyBehavior.SUM().As("聚合关键行为数") },
            { "聚合关键行为成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.KeyBehavior.SUM()).As("聚合关键行为成本") },
            { "订单提交", BaiduFeed.IdeaReportConvertStatis.OrderSubmit.SUM().As("订单提交") },
            { "深度订单提交成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.OrderSubmit.SUM()).As("深度订单提交成本") },
            { "聚合小程序表单提交数",  BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As("聚合小程序表单提交数") },
            { "聚合小程序表单提交成本",  Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).As("聚合小程序表单提交成本") },
            { "小程序下单数", BaiduFeed.IdeaReportConvertStatis.MpOrderSuccess.SUM().As("小程序下单数") },
            { "小程序下单成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.MpOrderSuccess.SUM()).As("小程序下单成本") },
            { "小程序点击拨打按钮量", BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicks.SUM().As("小程序点击拨打按钮量") },
            { "小程序点击拨打按钮量成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicks.SUM()).As("小程序点击拨打按钮量成本") },
            { "小程序有效咨询量", BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsults.SUM().As("小程序有效咨询量") },
            { "小程序有效咨询量成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsults.SUM()).As("小程序有效咨询量成本") },
            { "小程序三方咨询量", BaiduFeed.IdeaReportConvertStatis.MpThreeConsults.SUM().As("小程序三方咨询量") },
            { "小程序三方咨询量成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.MpThreeConsults.SUM()).As("小程序三方咨询量成本") },
            { "聚客线索量", BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCount.SUM().As("聚客线索量") },
            { "聚客线索量成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCount.SUM()).As("聚客线索量成本") },
            { "深度页面访问转化数", BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversions.SUM().As("深度页面访问转化数") },
            { "深度页面访问转化成本", Column.To(BaiduFeed.IdeaReportConvertStatis.Cost.SUM() / BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversions.SUM()).As("深度页面访问转化成本") },

            { "转化数", BaiduFeed.IdeaReportConvertStatis.Conv.SUM().As("转化数") },
            { "转化率", Column.To(Column.ToRound(BaiduFeed.IdeaReportConvertStatis.Conv.SUM()) * Column.ToValue((Value)100) / BaiduFeed.IdeaReportConvertStatis.Click.SUM()).As("转化率") },
        };

        /// <summary>
        /// Attribute-only subset of the display map, with no report statistics. The export overload
        /// of Select selects its values as the column list. The 营销目标 entry sits after 状态 here
        /// rather than among the plan fields.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            { "平台",BaiduFeed.Account.PlatId },

            { "账户Id",BaiduFeed.Account.AccountId },
            { "账户",BaiduFeed.Account.AccountName },
            { "推广计划Id",BaiduFeed.Plan.PlanId },
            { "推广计划",BaiduFeed.PlanList.PlanName },
            { "推广单元Id",BaiduFeed.Group.GroupId },
            { "推广单元",BaiduFeed.GroupList.GroupName },
            { "暂停推广",BaiduFeed.Idea.Pause },
            { "状态",BaiduFeed.Idea.Status },
            { "营销目标", BaiduFeed.Plan.CampaignType},

            { "创意Id",BaiduFeed.Idea.IdeaId },
            { "创意名称",BaiduFeed.IdeaList.Name },
            { "创意主标题",BaiduFeed.IdeaList.Title },
            { "长标题",BaiduFeed.Idea.NegativeReason },
            { "创意类型",BaiduFeed.Idea.MaterialStyle },
            { "创意样式",BaiduFeed.Idea.IdeaType },
            { "是否可展示",BaiduFeed.Idea.ShowMt },
            { "代码",BaiduFeed.Idea.Pageid },
            { "品牌",BaiduFeed.Idea.Brand },
            { "建议主标题2",BaiduFeed.Idea.Subtitle },
            { "建议用户画像",BaiduFeed.Idea.UserPortrait },
            { "图片URL",BaiduFeed.Idea.Pictures },
            { "图片宽",BaiduFeed.Idea.PictureWidth },
            { "图片高",BaiduFeed.Idea.PictureHeight },

            { "落地页",BaiduFeed.Idea.Url },
            { "下载地址链接",BaiduFeed.Idea.DownloadUrl },
            { "视频apkid",BaiduFeed.Idea.Videoid },
            { "视频封面URL",BaiduFeed.Idea.Poster },
            { "美化分析URL",BaiduFeed.Idea.NaUrl },
            { "CLICK监控URL",BaiduFeed.Idea.MonitorUrl },
            { "曝光为反点击的URL",BaiduFeed.Idea.ExposureUrl },
            { "元素合集",BaiduFeed.Idea.Elements },
            { "标题合集",BaiduFeed.Idea.Titles },
            { "图1",BaiduFeed.Idea.SinglePic },
            { "图2",BaiduFeed.Idea.LargePic },
            { "图3",BaiduFeed.Idea.Package3Pic },
            { "横版视频",BaiduFeed.Idea.HorizontalVideos },
            { "竖版视频",BaiduFeed.Idea.VerticalVideos },
            { "品牌名称",BaiduFeed.Idea.BrandEshop },
            { "用户画像",BaiduFeed.Idea.UserPortraitEshop },
            { "样式URL",BaiduFeed.Idea.UrlEshop },
            { "尺寸提示已关闭",BaiduFeed.Idea.IsDeprecatePictureSize },
            { "下载链接提示已关闭",BaiduFeed.Idea.IsDeleteDownloadUrl },
        };

        /// <summary>
        /// Static and settable by any caller, so one assignment is seen process-wide. It stays null
        /// until something sets it.
        /// </summary>
        public static SqlColumn[] SelectedSqlColumn { get; set; } = null;

        public static JoinTable[] GetIdeaJoins(DBIndex dBIndex)
        {
            return null;
        }

        /// <summary>
        /// 子线程执行
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="sqlColumns"></param>
        /// <returns></returns>
        public static DataReaderItem? Select(int plat, long accId, long ideaId, params SqlColumn[] sqlColumns)
        {
            // The filter touches only the idea table, so no join is added. Any column passed in
            // must come from that table.
            var cmd = BaiduFeed.Idea.Select(sqlColumns);
            cmd.WhereBuilder = BaiduFeed.Idea.IdeaId == ideaId;
            // Platform and account together choose the table index, so the same idea id under
            // another platform or account reads a different store.
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId));
            if (dr == null)
                return null;
            // Both a missing reader and a null read yield null rather than an exception.
            var list = dr.Read();
            if (list == null)
                return null;
            // With several matches only the first row is kept; with none, FirstOrDefault supplies
            // the default item.
            return list.FirstOrDefault();
        }

        public static IEnumerable<DataReaderItem> SelectList(int plat, long accId, long groupId, params SqlColumn[] SqlColumns)
        {
            // Selects idea-table columns but filters on the idea list's group id. The join below
            // is what lets that filter apply.
            var cmd = BaiduFeed.Idea.Select(SqlColumns);
            cmd.WhereBuilder = BaiduFeed.IdeaList.GroupId == groupId;
            cmd.InnerJoin(BaiduFeed.Idea, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaList.IdeaId, BaiduFeed.Idea.IdeaId));
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId));
            // Never returns null: a missing reader or a null read becomes an empty array, so
            // callers can enumerate directly.
            return dr?.Read() ?? Array.Empty<DataReaderItem>();
        }

        public static IEnumerable<DataReaderItem> Select(long accId, long? ideaId, long? groupId)
        {
            // Routing uses the account alone, unlike the platform-and-account index of the other
            // Select overloads.
            var dBIndex = DBKeyHelper.GetDBIndex(accId);
            // The column list is the full export set, so each row carries every caption in
            // ExportColumn.
            var cmd = BaiduFeed.Idea.Select(ExportColumn.Values.ToArray());
            // Joins run idea to idea list, idea list to group, and group to group list, giving
            // access to group ids and names.
            cmd.InnerJoin(BaiduFeed.Idea, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            cmd.InnerJoin(BaiduFeed.IdeaList, BaiduFeed.Group, new ColumnPair(BaiduFeed.IdeaList.GroupId, BaiduFeed.Group.GroupId));
            cmd.InnerJoin(BaiduFeed.Group, BaiduFeed.GroupList, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupList.GroupId));
            // An idea id takes precedence: when both ids are given, groupId is ignored. The group
            // filter applies only when ideaId is null.
            if (ideaId.HasValue)
                cmd.WhereBuilder = BaiduFeed.Idea.IdeaId == ideaId;
            else
                cmd.WhereBuilder = BaiduFeed.IdeaList.GroupId == groupId;
            // The reader is read straight away, so the returned sequence holds the rows already
            // fetched.
            return cmd.ExecuteDataReader(dBIndex).Read();
        }

        /// <summary>
        /// 子线程执行
        /// </summary>
        /// <param name="_accountId"></param>
        /// <param name="_groupId"></param>
        /// <param name="_ideaName"></param>
        /// <returns></returns>
        public static long SelectIdByName(long _accountId, long _groupId, string _ideaName)
        {
            // The platform argument is fixed at 9 here instead of being taken as a parameter, so
            // only that platform's table index is searched.
            var dBIndex = DBKeyHelper.GetTableIndex(9, _accountId);
            var cmd = BaiduFeed.Idea.Select(BaiduFeed.Idea.IdeaId);
            cmd.InnerJoin(BaiduFeed.Idea, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            // Names are matched exactly and only within the given group. The same name in another
            // group does not match.
            cmd.WhereBuilder = BaiduFeed.IdeaList.Name == _ideaName;
            cmd.WhereBuilder.And(BaiduFeed.IdeaList.GroupId == _groupId);
            // Returns the idea id as a long; the scalar is converted through MyConvert.ToLong.
            return MyConvert.ToLong(cmd.ExecuteScalar(dBIndex));
        }

        /// <summary>
        /// 子线程中执行
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="subject"></param>
        /// <param name="ideaType"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> SelectListGroupPlanIdea(int plat, long accId, int subject, int? ideaType = null)
        {
            // The index follows the platform and account passed in.
            var dBIndex = DBKeyHelper.GetTableIndex(plat, accId);
            // Only plan and group identity columns are selected, so the rows describe where
            // matching ideas live, not the ideas themselves.
            var cmd = BaiduFeed.Idea.Select(BaiduFeed.PlanList.PlanId, BaiduFeed.PlanList.PlanName, BaiduFeed.GroupList.GroupId, BaiduFeed.GroupList.GroupName);
            // Single-table InnerJoin form. The idea list is reached from the idea, and group list,
            // plan list and plan are all keyed off the idea list's ids.
            cmd.InnerJoin(BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            cmd.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.IdeaList.GroupId, BaiduFeed.GroupList.GroupId));
            cmd.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.IdeaList.PlanId, BaiduFeed.PlanList.PlanId));
            cmd.InnerJoin(BaiduFeed.Plan,new ColumnPair(BaiduFeed.IdeaList.PlanId, BaiduFeed.Plan.PlanId));
            // The subject filter sits on the plan table, so an idea qualifies through its plan's
            // subject.
            cmd.WhereBuilder = BaiduFeed.Plan.Subject == subject;
            // The idea type filter is ANDed on only when a type is supplied. With null, every idea
            // type under the subject counts.
            if (ideaType.HasValue)
                cmd.WhereBuilder.And(BaiduFeed.Idea.IdeaType == ideaType.Value);
            // Grouping by group id collapses the ideas of one group into one row, yielding a
            // distinct list of groups with their plan.
            cmd.Group = new GroupBy(BaiduFeed.GroupList.GroupId);
            cmd.GetSqlText(dBIndex);
            // A null reader or null read gives an empty array, never null.
            return cmd.ExecuteDataReader(dBIndex)?.Read() ?? Array.Empty<DataReaderItem>();
        }

        public static List<IdeaEdit> ConvertIdeaMaterial(long accId, params long[] ideaIds)
        {
            // Selects the raw material text with the ids needed to place each edit in its group.
            var cmd = BaiduFeed.Idea.Select(BaiduFeed.Idea.Material, BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.GroupId);
            cmd.InnerJoin(BaiduFeed.Idea, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            // The whole id array is the comparison value, so one query covers every requested
            // idea.
            cmd.WhereBuilder = BaiduFeed.Idea.IdeaId == ideaIds;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dr == null)
                return new List<IdeaEdit>();
            // Each row becomes an edit whose Material is parsed from the stored JSON text. Rows
            // follow the reader's order, not the order of ideaIds.
            return dr.Read().Select(o => new IdeaEdit
            {
                IdeaId = o[BaiduFeed.Idea.IdeaId],
                GroupId = o[BaiduFeed.IdeaList.GroupId],
                Material = MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.Material>(o[BaiduFeed.Idea.Material])
            }).ToList();
        }

        public static IdeaEdit ConvertIdeaMaterial(long accId, long ideaId)
        {
            // Wraps the single id in an array and reuses the batch query, so both paths share one
            // mapping.
            var list = ConvertIdeaMaterial(accId, new long[] { ideaId });
            if (list == null)
                return null;
            // Yields null when the idea has no row.
            return list.FirstOrDefault();
        }

        public static Dictionary<long, (int BidType, int Subject)> GetSubjectAndBidType(long accountId, params long[] ideaId)
        {
            // Starts from the idea list and reaches bid type through the group and subject through
            // the plan.
            var cmd = BaiduFeed.IdeaList.Select(BaiduFeed.Idea.IdeaId, BaiduFeed.Group.Bidtype, BaiduFeed.Plan.Subject);
            cmd.InnerJoin(BaiduFeed.Idea, new ColumnPair(BaiduFeed.IdeaList.IdeaId, BaiduFeed.Idea.IdeaId));
            cmd.InnerJoin(BaiduFeed.Group, new ColumnPair(BaiduFeed.IdeaList.GroupId, BaiduFeed.Group.GroupId));
            cmd.InnerJoin(BaiduFeed.Plan, new ColumnPair(BaiduFeed.IdeaList.PlanId, BaiduFeed.Plan.PlanId));
            // One query for all ids passed in.
            cmd.WhereBuilder = BaiduFeed.IdeaList.IdeaId == ideaId;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            if (dr == null)
                return new Dictionary<long, (int BidType, int Subject)>();
            var d = new Dictionary<long, (int BidType, int Subject)>();
            // An empty result gives an empty dictionary, just as a null reader does.
            foreach (var o in dr.Read())
            {
                // Indexer assignment rather than Add, so a repeated idea id overwrites the earlier
                // entry instead of throwing.
                d[o[BaiduFeed.Idea.IdeaId]] = (o[BaiduFeed.Group.Bidtype], o[BaiduFeed.Plan.Subject]);

            }
            return d;
        }

        public static int[] SelectFtypes(long accountId, long ideaId)
        {
            // Ftypes is read from the group that owns the idea, not from the idea itself.
            var cmd = BaiduFeed.IdeaList.Select(BaiduFeed.Group.Ftypes);
            cmd.InnerJoin(BaiduFeed.Group, new ColumnPair(BaiduFeed.IdeaList.GroupId, BaiduFeed.Group.GroupId));
            cmd.WhereBuilder = BaiduFeed.IdeaList.IdeaId == ideaId;
            // The scalar comes from the first result of the query, the one group row for the idea.
            var value = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            // Starts as an empty string so that a null scalar still passes a string, not null, to
            // the deserializer.
            var ftypes = string.Empty;
            if (value != null)
                ftypes = value.ToString();
            // The stored value is parsed as a JSON array of integers.
            return MyJson.Deserialize<int[]>(ftypes);
        }

        public static StringBuilder Copy(int plat, long acc, List<long> list, Progress aProgress, bool _Key = false)
        {
            try
            {
                // Created before the cancel check so that a cancelled call still returns a builder
                // rather than null.
                var strBuilder = new StringBuilder();

                // A null progress skips both the cancel checks and the counting. The copy then
                // runs to the end unreported.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                        return strBuilder;
                }

                // The index comes from platform and account, as in the single-idea Select.
                var dBIndex = DBKeyHelper.GetTableIndex(plat, acc);
                var cmd = BaiduFeed.IdeaList.Select(BaiduFeed.IdeaList.Title);
                // Only titles are read, filtered by every idea id in the list at once.
                cmd.WhereBuilder = BaiduFeed.IdeaList.IdeaId == list.ToArray();
                var dr = cmd.ExecuteDataReader(dBIndex);
                var aData = AppConfig.AccountList.Find(o => o.Aid == acc);
                string aName = aData?.AName;

                // Titles are appended one per row in reader order. For three ideas the result is
                // three lines, each ending in a line break.
                foreach (DataReaderItem eAdr in dr.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return strBuilder;
                        // Read, increment and SetValue happen under copyLock. Concurrent copies
                        // sharing one Progress therefore each add their own rows without losing a
                        // count: three rows starting from 10 leave the value at 13.
                        lock (copyLock)
                        {
                            // A value that cannot be converted counts as 0, so counting restarts
                            // from 1.
                            var Value = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref Value);
                            aProgress.SetValue(Value);
                        }
                    }

                    // MyConvert.ToString turns the title cell into text before it is appended.
                    strBuilder.Append(MyConvert.ToString(eAdr[BaiduFeed.IdeaList.Title]));
                    strBuilder.AppendLine();
                }

                // On cancellation mid-loop the titles gathered so far are returned as they stand,
                // without a final marker.
                return strBuilder;
            }
            catch (Exception ex)
            {
                // Any failure is logged and turned into a null result, so callers must check for
                // null as well as for a cancelled, partial builder.
                LogHelper.Log.Error("复制单个推广计划错误 ", ex);
                return null;
            }
        }
    }
}
