/*
 * Supplies the built-in default column lists for each of ColumnConfigHelper's grids, plus the log
 * text that helper writes. Each list is an expression-bodied static property backed by the Cols
 * factory. Every read runs Cols again and returns a new list, so a caller may reorder, resize or
 * hide columns in what it receives without changing what the next read returns. Cols turns an
 * ordered run of names into column models whose position serves as both the current and the
 * original index. As a result, a freshly built default list always has the two orders in
 * agreement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 列配置帮助类
    /// The default column lists ColumnConfigHelper's table names. No file holds them, so each is
    /// the plainest list its grid can show (a choice): the names of the columns the grid's Bll
    /// offers for display (BAccount.DisplayColumn, BGroup.DisplayColumn, BIdea.DisplaySqlColumn),
    /// in that order, each shown, unpinned, 120 wide; the names are written out, so reading the
    /// defaults does not start those Bll classes. Lists no screen reads are empty. They are
    /// properties, so the table in the other piece never reads a list before it is made.
    /// </summary>
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// Column order on screen follows the order of these names, because Cols derives Index from
        /// position: "AccountId" gets Index 0, "AccountName" 1, and so on down the list.
        /// </summary>
        static List<ExColumnConfigModel> acc2_columnconfig_p => Cols(
            "AccountId", "AccountName", "AccountDesc", "Budget", "Balance", "Status", "BalancePackage",
            "UaStatus", "ValidFlows", "Tags", "Display", "Click", "Cost", "CTR", "CPC", "CPM",
            "AggrFormSubmitSuccess", "AggrOrderSubmitSuccess", "OrderSubmitCost", "AggrEffectiveConsults",
            "HighqualityConsults", "AggrFormClickSuccess", "AggrReverseClicks", "AggrConcultClicks",
            "AggrPhoneClicks", "ActiveConversions", "ActiveCost", "AppRegisterConversions",
            "AppRegisterCost", "AppPayConversions", "AppPayCost", "AggrPageViews", "AggrTongJiConversions",
            "EffectiveClient", "EffectiveClientCost", "WeiXinCopyConversions", "WeiXinCopyConversionsCost",
            "EcBuy", "EcBuyCost", "EcShoppingCart", "EcShoppingCartCost", "EcFavorite", "EcFavoriteCost",
            "EcPageArrival", "EcPageArrivalCost", "ReserveDownloadConversions", "EcPaidSuccess",
            "EcPaidSuccessCost", "PhoneDialUpConversions", "PhoneDialUpConversionsCost", "Retentions",
            "RetentionsCost", "KeyBehavior", "KeyBehaviorCost", "OrderSubmit", "DeepOrderSubmitCost",
            "AggrMiniProgramFormSubmit", "AggrMiniProgramFormSubmitCost", "MpOrderSuccess",
            "MpOrderSuccessCost", "MpCallButtonClicks", "MpCallButtonClicksCost", "MpEffectiveConsults",
            "MpEffectiveConsultsCost", "MpThreeConsults", "MpThreeConsultsCost", "AdvisoryClueCount",
            "AdvisoryClueCountCost", "DeepPageVisitConversions", "DeepPageVisitConversionsCost", "Conv",
            "ConvCost", "ConvRatio");
        /// <summary>
        /// Calling Cols with no names yields an empty list, never null, so callers can enumerate or
        /// count it without a null check.
        /// </summary>
        static List<ExColumnConfigModel> plan2_columnconfig_p => Cols();
        /// <summary>
        /// The names here are the grid's own identifiers and mix casing freely. Both "keywords" and
        /// "KeyWords" appear, and Cols keeps them as two separate columns because it never compares
        /// names.
        /// </summary>
        static List<ExColumnConfigModel> group2_columnconfig_p => Cols(
            "accountid", "userid", "username", "campaignid", "campaignType", "campaignSubject",
            "campaignName", "unitid", "unitname", "pause", "status", "blockPrice", "actualPrice", "bidtype",
            "Age", "excludeTrans", "excludeTransFilterTime", "region", "ftypes", "DeliveryType",
            "aDeeplinkOnly", "aExcludeTrans", "AdvertiserExcludeTransFilterTime", "TargetId", "Gender",
            "Android", "IOS", "Education", "IntentionWordPackage", "IntentionWordPackages", "keywords",
            "KeyWords", "ArticleName", "Scenario", "BusinessArea", "Community", "behaviorType", "ChargeFee",
            "network", "operator", "Crowd", "ApplicationAction", "CustomWhiteCrowd", "CustomBlackCrowd",
            "mediaBindType", "mediaCategoriesBindType", "mediaCategories", "mediaidsBindType", "MediumBaoId",
            "eShopCrowd", "deeplinkOnly", "mediaids", "Interest", "AndroidVersion", "IosVersion",
            "lifestage", "MediumCustomPackage", "CustomAge", "AutoExpansion", "AppTransId", "TransFrom",
            "OcpcBid", "LpUrl", "TransType", "MontiorURL", "OcpcLevel", "IsSkipStageOne", "PayMode",
            "OptimizeDeepTrans", "DeepOcpcBid", "DeepTransType", "AutoOptStrategies", "AutoOptMaxBid",
            "convert_shows", "convert_clicks", "convert_cost", "convert_ctr", "convert_cpc", "convert_cpm",
            "convert_valuable_transforms", "convert_valuable_transforms_order",
            "convert_valuable_transforms_order_value", "convert_valid_consult_cnt",
            "convert_highquality_consult", "convert_form_cnt", "convert_stay_cnt", "convert_key_page_cnt",
            "convert_phone_cnt", "convert_active_cnt", "convert_active_value", "convert_register_cnt",
            "convert_register_value", "convert_pay_cnt", "convert_pay_value", "convert_pv_cnt",
            "convert_tongjicnt", "ec_click", "ec_click_value", "wechat_copy", "wechat_copy_value",
            "ec_order", "ec_order_value", "ec_shopping_cart", "ec_shopping_cart_value", "ec_favorite",
            "ec_favorite_value", "ec_page_arrival", "ec_page_arrival_value", "reserve_download",
            "ec_paid_success_event", "ec_paid_success_value", "phone_dialUp", "phone_dialUp_value",
            "RetentionsEffectiveConsults", "RetentionsEffectiveConsultsValue", "norelatedcrm",
            "norelatedcrmvalue", "order_submit", "order_submit_value",
            "convert_smartprogram_valuable_transforms", "convert_smartprogram_valuable_transforms_value",
            "miniProgramOrderSuccess", "miniProgramOrderSuccessValue", "miniProgramCallButtonClicks",
            "miniProgramCallButtonClicksValue", "miniProgramEffectiveConsults",
            "miniProgramEffectiveConsultsValue", "miniProgramThreeConsults", "miniProgramThreeConsultsValue",
            "AdvisoryClueCount", "AdvisoryClueCountCost", "deepPageVisitConversions",
            "deepPageVisitConversionsCost", "convert", "convert_conv_cost", "convert_ratio");
        /// <summary>
        /// Unlike the account and group lists, this list passes the header labels themselves as
        /// names. Name and ColumnName therefore both hold the displayed text.
        /// </summary>
        static List<ExColumnConfigModel> idea2_columnconfig_p => Cols(
            "平台", "账户Id", "账户", "推广计划Id", "推广计划", "营销目标", "推广单元Id", "推广单元", "暂停推广", "状态", "创意Id", "创意名称",
            "创意主标题", "长标题", "创意类型", "创意样式", "是否可展示", "代码", "品牌", "建议主标题2", "建议用户画像", "图片URL", "图片宽", "图片高",
            "落地页", "下载地址链接", "视频apkid", "视频封面URL", "美化分析URL", "CLICK监控URL", "曝光为反点击的URL", "元素合集", "标题合集",
            "图1", "图2", "图3", "横版视频", "竖版视频", "品牌名称", "用户画像", "样式URL", "尺寸提示已关闭", "下载链接提示已关闭", "素材", "展示",
            "点击", "花费", "点击率", "点击均价", "千次展现消费", "聚合表单提交成功数", "聚合订单提交成功数", "订单提交成本", "聚合有效咨询数", "聚合高质量咨询数",
            "聚合表单点击成功数", "聚合反向点击数", "聚合咨询点击数", "聚合电话点击数", "有效咨询", "有效咨询成本", "App注册量", "App注册成本", "App付费量",
            "App付费成本", "聚合页面访问数", "聚合统计转化数", "有效到店", "有效到店成本", "微信复制次数", "微信复制成本", "电商购买数", "电商购买成本",
            "电商加购物车数", "电商加购物车成本", "电商收藏数", "电商收藏成本", "电商页面到达数", "电商页面到达成本", "预约下载转化数", "电商付款数", "电商付款成本",
            "拨打电话数", "拨打电话成本", "留资数", "留资成本", "聚合关键行为数", "聚合关键行为成本", "订单提交", "深度订单提交成本", "聚合小程序表单提交数",
            "聚合小程序表单提交成本", "小程序下单数", "小程序下单成本", "小程序点击拨打按钮量", "小程序点击拨打按钮量成本", "小程序有效咨询量", "小程序有效咨询量成本",
            "小程序三方咨询量", "小程序三方咨询量成本", "聚客线索量", "聚客线索量成本", "深度页面访问转化数", "深度页面访问转化成本", "转化数", "转化成本", "转化率");
        /// <summary>
        /// Every property from here to the end of the class returns an empty list in the same way
        /// as the plan list.
        /// </summary>
        static List<ExColumnConfigModel> basic2_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchacc3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchplan3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchgroup3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchidea3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchfiliter_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportacc3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportplan3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportgroup3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportidea3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> importoption_columnconfig_p => Cols();

        /// <summary>
        /// With params, a call with no arguments receives a zero-length array rather than null,
        /// which is what makes the empty defaults work. Example: Cols("A", "B") gives A with Index
        /// 0 and OriIndex 0, and B with 1 and 1. Both are 120 wide and shown by default.
        /// </summary>
        static List<ExColumnConfigModel> Cols(params string[] names)
        {
            // The index-taking Select overload supplies each name's position. ToList materialises
            // the models at once, so each call returns a list that no other read shares.
            return names.Select((n, i) => new ExColumnConfigModel
            {
                Name = n, ColumnName = n, Index = i, OriIndex = i, Width = 120, IsShow = true, IsDefaultShow = true
            }).ToList();
        }
    }

    /// <summary>
    /// The log texts ColumnConfigHelper writes (LogConst in no file); the text is a choice, as
    /// NewColumnConfigHelper words the same failure.
    /// </summary>
    internal static class LogConst
    {
        /// <summary>
        /// Being an internal const, the text is substituted at compile time into each place in this
        /// assembly that reads it.
        /// </summary>
        internal const string GetColumnError = "方法名：GetColumnConfig";
    }
}
