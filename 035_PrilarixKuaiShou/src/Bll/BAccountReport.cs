/*
 * Defines two fixed lookup tables that pair Chinese column labels with SqlColumn descriptors for
 * an account report. Both tables start with the same three account identity columns from Account,
 * then list the metric columns under the same labels in the same order. The per-day table takes
 * its metrics from AccountReport and adds a date column and a device column. The other table takes
 * its metrics from AccountReportStatis and has neither of those two. The tables are built once by
 * static field initializers, and the class has no methods, so callers can only read them by label
 * or enumerate them.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;

namespace Prilarix.KuaiShou.Bll
{
    /// <summary>
    /// Has only static members, so all access goes through the class name. Each table maps a label
    /// to exactly one column. A Dictionary collection initializer calls Add for each pair, so
    /// repeating a label in either table throws ArgumentException during type initialization. That
    /// error then surfaces as a TypeInitializationException on the first read of any field here.
    /// Keeping the labels of the two tables aligned means one label names the matching column in
    /// both the day-level table and the aggregated one.
    /// </summary>
    public class BAccountReport
    {
        /// <summary>
        /// 数据按天展示选项
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            {"平台",Account.PlatId},
            {"账户ID",Account.AccountId},
            {"账户名称",Account.AccountName},
            {"日期",AccountReport.Day},
            { "设备",AccountReport.Device},
            { "花费",AccountReport.Cost},
            {"展示",AccountReport.Display },
            {"点击",AccountReport.Click},
            {"有效点击",AccountReport.Aclick},
            {"转化",AccountReport.Conv},
            {"点击率",AccountReport.CTR},
            {"视频3s播放率",AccountReport.Play3sRatio},
            {"转化率",AccountReport.ConvRatio},
            {"千次展示费用",AccountReport.CPM},
            {"平均点击单价",AccountReport.CPC},
            {"平均转化成本",AccountReport.ConvCost},
            {"分享数",AccountReport.Share},
            {"评论数",AccountReport.Comment},
            {"点赞数",AccountReport.Like},
            {"关注数",AccountReport.Follow},
            {"取消关注数",AccountReport.CancelFollow},
            {"举报数",AccountReport.Report},
            {"拉黑数",AccountReport.Block},
            {"负反馈数",AccountReport.Negative},
            {"调研提交数",AccountReport.Submit},
            {"开始下载数",AccountReport.DownloadStarted},
            {"下载完成数",AccountReport.DownloadCompleted},
            {"安装完成数",AccountReport.Activation},
            {"付费订单数(首日)",AccountReport.EventPayFirstDay},
            {"付费金额(首日)",AccountReport.EventPayPurchaseAmountFirstDay},
            {"充值ROI(首日)",AccountReport.EventPayFirstDayRoi},
            {"付费订单数(全量)",AccountReport.EventPay},
            {"付费金额(全量)",AccountReport.EventPayPurchaseAmount},
            {"充值ROI(全量)",AccountReport.EventPayRoi},
            {"新增注册",AccountReport.EventRegister},
            {"新增注册成本",AccountReport.EventRegisterCost},
            {"注册率",AccountReport.EventRegisterRatio},
            {"授权引导(子链)点击",AccountReport.EventJinJianApp},
            {"授权引导(子链)点击成本",AccountReport.EventJinJianAppCost},
            {"授权引导(子链)完成",AccountReport.EventCreditGrantApp},
            {"授权引导(子链)完成成本",AccountReport.EventCreditGrantAppCost},
            {"授权引导(子链)转化率",AccountReport.EventCreditGrantAppRatio},
            {"完成授权用户完成订单",AccountReport.EventOrderPaid},
            {"完成授权用户总充值",AccountReport.EventOrderPaidPurchaseAmount},
            {"完成授权用户完成订单成本",AccountReport.EventOrderPaidCost},
            {"完成授权用户次留",AccountReport.EventNextDayStay},
            {"完成授权用户次留成本",AccountReport.EventNextDayStayCost},
            {"完成授权用户次留率",AccountReport.EventNextDayStayRatio},
            {"留资提交(子链)",AccountReport.FormCount},
            {"留资提交(子链)成本",AccountReport.FormCost},
            {"留资提交(子链)转化率",AccountReport.FormActionRatio},
            { "金剑表单点击(落地页)",AccountReport.EventJinJianLandingPage},
            { "金剑表单点击(落地页)成本",AccountReport.EventJinJianLandingPageCost},
            { "综合表单提交(落地页)",AccountReport.EventCreditGrantLandingPage},
            { "综合表单提交(落地页)成本",AccountReport.EventCreditGrantLandingPageCost},
            { "综合表单提交(落地页)转化率",AccountReport.EventCreditGrantLandingPageRatio},
            { "完成售前留资（有效线索）",AccountReport.EventValidClues},
            { "完成售前留资（有效线索）成本",AccountReport.EventValidCluesCost},
            { "落地页组件引导加微信",AccountReport.EventAddWechat},
            { "落地页组件引导加微信成本",AccountReport.EventAddWechatCost},
            { "落地页组件引导加微信转化率",AccountReport.EventAddWechatRatio},
        };

        /// <summary>
        /// Aggregated counterpart of the per-day table. It keeps the platform, account ID and
        /// account name entries from Account, but takes every metric from AccountReportStatis
        /// instead of AccountReport, and it leaves out the date and device labels. For example,
        /// looking up 花费 here gives AccountReportStatis.Cost, while the per-day table gives
        /// AccountReport.Cost for the same label. Looking up 日期 here finds no entry, so TryGetValue
        /// returns false and the indexer throws KeyNotFoundException. A new metric needs an entry
        /// in both tables under the same label, or the two tables will accept different labels.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
            {"平台",Account.PlatId},
            {"账户ID",Account.AccountId},
            {"账户名称",Account.AccountName},
            { "花费",AccountReportStatis.Cost},
            {"展示",AccountReportStatis.Display },
            {"点击",AccountReportStatis.Click},
            {"有效点击",AccountReportStatis.Aclick},
            {"转化",AccountReportStatis.Conv},
            {"点击率",AccountReportStatis.CTR},
            {"视频3s播放率",AccountReportStatis.Play3sRatio},
            {"转化率",AccountReportStatis.ConvRatio},
            {"千次展示费用",AccountReportStatis.CPM},
            {"平均点击单价",AccountReportStatis.CPC},
            {"平均转化成本",AccountReportStatis.ConvCost},
            {"分享数",AccountReportStatis.Share},
            {"评论数",AccountReportStatis.Comment},
            {"点赞数",AccountReportStatis.Like},
            {"关注数",AccountReportStatis.Follow},
            {"取消关注数",AccountReportStatis.CancelFollow},
            {"举报数",AccountReportStatis.Report},
            {"拉黑数",AccountReportStatis.Block},
            {"负反馈数",AccountReportStatis.Negative},
            {"调研提交数",AccountReportStatis.Submit},
            {"开始下载数",AccountReportStatis.DownloadStarted},
            {"下载完成数",AccountReportStatis.DownloadCompleted},
            {"安装完成数",AccountReportStatis.Activation},
            {"付费订单数(首日)",AccountReportStatis.EventPayFirstDay},
            {"付费金额(首日)",AccountReportStatis.EventPayPurchaseAmountFirstDay},
            {"充值ROI(首日)",AccountReportStatis.EventPayFirstDayRoi},
            {"付费订单数(全量)",AccountReportStatis.EventPay},
            {"付费金额(全量)",AccountReportStatis.EventPayPurchaseAmount},
            {"充值ROI(全量)",AccountReportStatis.EventPayRoi},
            {"新增注册",AccountReportStatis.EventRegister},
            {"新增注册成本",AccountReportStatis.EventRegisterCost},
            {"注册率",AccountReportStatis.EventRegisterRatio},
            {"授权引导(子链)点击",AccountReportStatis.EventJinJianApp},
            {"授权引导(子链)点击成本",AccountReportStatis.EventJinJianAppCost},
            {"授权引导(子链)完成",AccountReportStatis.EventCreditGrantApp},
            {"授权引导(子链)完成成本",AccountReportStatis.EventCreditGrantAppCost},
            {"授权引导(子链)转化率",AccountReportStatis.EventCreditGrantAppRatio},
            {"完成授权用户完成订单",AccountReportStatis.EventOrderPaid},
            {"完成授权用户总充值",AccountReportStatis.EventOrderPaidPurchaseAmount},
            {"完成授权用户完成订单成本",AccountReportStatis.EventOrderPaidCost},
            {"完成授权用户次留",AccountReportStatis.EventNextDayStay},
            {"完成授权用户次留成本",AccountReportStatis.EventNextDayStayCost},
            {"完成授权用户次留率",AccountReportStatis.EventNextDayStayRatio},
            {"留资提交(子链)",AccountReportStatis.FormCount},
            {"留资提交(子链)成本",AccountReportStatis.FormCost},
            {"留资提交(子链)转化率",AccountReportStatis.FormActionRatio},
            { "金剑表单点击(落地页)",AccountReportStatis.EventJinJianLandingPage},
            { "金剑表单点击(落地页)成本",AccountReportStatis.EventJinJianLandingPageCost},
            { "综合表单提交(落地页)",AccountReportStatis.EventCreditGrantLandingPage},
            { "综合表单提交(落地页)成本",AccountReportStatis.EventCreditGrantLandingPageCost},
            { "综合表单提交(落地页)转化率",AccountReportStatis.EventCreditGrantLandingPageRatio},
            { "完成售前留资（有效线索）",AccountReportStatis.EventValidClues},
            { "完成售前留资（有效线索）成本",AccountReportStatis.EventValidCluesCost},
            { "落地页组件引导加微信",AccountReportStatis.EventAddWechat},
            { "落地页组件引导加微信成本",AccountReportStatis.EventAddWechatCost},
            { "落地页组件引导加微信转化率",AccountReportStatis.EventAddWechatRatio},
        };
    }
}
