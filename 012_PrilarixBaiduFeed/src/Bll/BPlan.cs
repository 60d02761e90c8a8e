/*
 * Builds and runs database queries for one account's feed advertising plans, picking the database
 * or table through DBKeyHelper from the platform and account id. Three label-keyed dictionaries
 * map header labels to columns: plain columns for display, aggregated columns for a totals row,
 * and plan attributes for export. The lookup methods return raw reader rows or a single scalar,
 * and the subject and campaign-type helpers fall back to 1 when no value comes back. GetPlan
 * narrows SelectPlan to the first row's values. Copy gathers plan names line by line and advances
 * an optional progress counter under a shared lock.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// One value of a plan (the online edit popups read the current budget, pause or schedule
        /// with it); null when the plan has no row. Hands on to SelectPlan.
        /// </summary>
        public static object GetPlan(int plat, long accId, long planId, Column column)
            => GetPlan(plat, accId, planId, new[] { column })?[0];

        /// <summary> The given values of a plan, in the order asked; null when it has no row. </summary>
        public static object[] GetPlan(int plat, long accId, long planId, Column[] columns)
        {
            // Each Column is cast to SqlColumn so SelectPlan can build the query. Only the first
            // returned row is used, so a plan id that matches several rows still yields one
            // result.
            var row = SelectPlan(plat, accId, planId, columns.Select(c => (SqlColumn)c).ToArray())?.FirstOrDefault();
            // Values are read by position: for columns {Budget, Pause}, row.Value[0] is the budget
            // and row.Value[1] is the pause flag. A null reader, no row, or a row whose Data is
            // null all give null.
            return row?.Data == null ? null : columns.Select((c, i) => row.Value[i]).ToArray();
        }

        /// <summary>
        /// One lock object is shared by every BPlan call in the process, so progress updates from
        /// concurrent Copy runs are serialized against each other.
        /// </summary>
        private static object locker = "locker";

        public static Column[] SelectedColumn { get; set; }
        /// <summary>
        /// Describes two inner joins from PlanList, one to Plan and one to Account, so a query
        /// built on them can read plan attributes and account fields next to the plan name.
        /// </summary>
        public static JoinTable[] Joins = new JoinTable[] {

            new JoinTable(BaiduFeed.PlanList,TableJoin.INNER_JOIN,BaiduFeed.Plan),
            new JoinTable(BaiduFeed.PlanList,TableJoin.INNER_JOIN,BaiduFeed.Account),
        };
        /// <summary>
        /// Maps each header label to the column shown under it, drawn from Account, Plan, PlanList
        /// and the PlanReportConvertStatis report table. SummaryColumn reuses the same labels as
        /// aliases for its totals: counts become SUM, and costs become SUM(Cost) divided by the
        /// summed count, so cost 500 over 20 conversions gives 25. The conversion rate multiplies
        /// by 100, so 3 conversions on 30 clicks give 10. The click rate does not, so 30 clicks on
        /// 1000 displays give 0.03. Labels with no summary form, such as the CPM one, have no
        /// SummaryColumn entry.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplaySqlColumn = new Dictionary<string, SqlColumn>
        {
            ["平台名称"] = BaiduFeed.Account.PlatId,
            ["账户ID"] = BaiduFeed.Account.AccountId,
            ["账户名称"] = BaiduFeed.Account.AccountName,
            ["推广状态"] = BaiduFeed.Plan.Pause,
            ["审核状态"] = BaiduFeed.Plan.Status,
            ["推广类型"] = BaiduFeed.Plan.CampaignType,
            ["推广计划ID"] = BaiduFeed.Plan.PlanId,
            ["推广计划名称"] = BaiduFeed.PlanList.PlanName,
            ["推广预算(元)"] = BaiduFeed.Plan.Budget,
            ["推广计划排期"] = BaiduFeed.Plan.Schedule,
            ["推广主体"] = BaiduFeed.Plan.Subject,
            ["开始时间"] = BaiduFeed.Plan.Starttime,
            ["结束时间"] = BaiduFeed.Plan.Endtime,
            ["推广计划预算消费控制"] = BaiduFeed.Plan.Bgtctltype,
            ["应用名称"] = BaiduFeed.Plan.AppName,
            ["apk包名"] = BaiduFeed.Plan.ApkName,
            ["apk链接"] = BaiduFeed.Plan.AppUrl,
            ["文件ID"] = BaiduFeed.Plan.DocId,
            ["推广渠道编号"] = BaiduFeed.Plan.ChannelId,
            ["优化目标"] = BaiduFeed.Plan.Openurl,
            ["展现数"] =BaiduFeed.PlanReportConvertStatis.Display,
            ["点击数"] = BaiduFeed.PlanReportConvertStatis.Click,
            ["消费(元)"] = BaiduFeed.PlanReportConvertStatis.Cost,
            ["点击率(%)"] = BaiduFeed.PlanReportConvertStatis.CTR,
            ["平均点击价格(元)"] = BaiduFeed.PlanReportConvertStatis.CPC,
            ["千次展现消费(元)"] = BaiduFeed.PlanReportConvertStatis.CPM,
            ["表单提交数"] = BaiduFeed.PlanReportConvertStatis.AggrFormSubmitSuccess,
            ["下单量"] = BaiduFeed.PlanReportConvertStatis.AggrOrderSubmitSuccess,
            ["下单成本"] = BaiduFeed.PlanReportConvertStatis.OrderSubmitCost,
            ["有效咨询"] = BaiduFeed.PlanReportConvertStatis.AggrEffectiveConsults,
            ["高质量咨询"] = BaiduFeed.PlanReportConvertStatis.HighqualityConsults,
            ["表单点击数"] = BaiduFeed.PlanReportConvertStatis.AggrFormClickSuccess,
            ["反查"] = BaiduFeed.PlanReportConvertStatis.AggrReverseClicks,
            ["资讯点击数"] = BaiduFeed.PlanReportConvertStatis.AggrConcultClicks,
            ["电话拨打数"] = BaiduFeed.PlanReportConvertStatis.AggrPhoneClicks,
            ["老客留资数"] = BaiduFeed.PlanReportConvertStatis.ActiveConversions,
            ["老客留资成本"] = BaiduFeed.PlanReportConvertStatis.ActiveCost,
            ["应用激活数/应用注册数"] = BaiduFeed.PlanReportConvertStatis.AppRegisterConversions,
            ["应用激活成本/应用注册成本"] = BaiduFeed.PlanReportConvertStatis.AppRegisterCost,
            ["应用付费数"] = BaiduFeed.PlanReportConvertStatis.AppPayConversions,
            ["应用付费成本"] = BaiduFeed.PlanReportConvertStatis.AppPayCost,
            ["网页深访量"] = BaiduFeed.PlanReportConvertStatis.AggrPageViews,
            ["网页停留量+网页预约量+网页留资量+网页购买量"] = BaiduFeed.PlanReportConvertStatis.AggrTongJiConversions,
            ["总有效客户量"] = BaiduFeed.PlanReportConvertStatis.EffectiveClient,
            ["总有效客户量成本"] = BaiduFeed.PlanReportConvertStatis.EffectiveClientCost,
            ["微信复制口令数"] = BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversions,
            ["微信复制口令成本"] = BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversionsCost,
            ["立即购买数"] = BaiduFeed.PlanReportConvertStatis.EcBuy,
            ["立即购买成本"] = BaiduFeed.PlanReportConvertStatis.EcBuyCost,
            ["加入购物车"] = BaiduFeed.PlanReportConvertStatis.EcShoppingCart,
            ["加入购物车成本"] = BaiduFeed.PlanReportConvertStatis.EcShoppingCartCost,
            ["收藏"] = BaiduFeed.PlanReportConvertStatis.EcFavorite,
            ["收藏成本"] = BaiduFeed.PlanReportConvertStatis.EcFavoriteCost,
            ["页面到达次数"] = BaiduFeed.PlanReportConvertStatis.EcPageArrival,
            ["页面到达次数成本"] = BaiduFeed.PlanReportConvertStatis.EcPageArrivalCost,
            ["下载预约成功"] = BaiduFeed.PlanReportConvertStatis.ReserveDownloadConversions,
            ["支付成功"] = BaiduFeed.PlanReportConvertStatis.EcPaidSuccess,
            ["支付成功成本"] = BaiduFeed.PlanReportConvertStatis.EcPaidSuccessCost,
            ["电话拨打接通"] = BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversions,
            ["电话拨打接通成本"] = BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversionsCost,
            ["老客跟进"] = BaiduFeed.PlanReportConvertStatis.Retentions,
            ["老客回头报价"] = BaiduFeed.PlanReportConvertStatis.RetentionsCost,
            ["有效神策事件量"] = BaiduFeed.PlanReportConvertStatis.KeyBehavior,
            ["有效神策事件量成本"] = BaiduFeed.PlanReportConvertStatis.KeyBehaviorCost,
            ["订单提交量"] = BaiduFeed.PlanReportConvertStatis.OrderSubmit,
            ["订单提交成本"] = BaiduFeed.PlanReportConvertStatis.DeepOrderSubmitCost,
            ["小程序表单提交量"] = BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmit,
            ["小程序表单提交成本"] = BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmitCost,
            ["小程序下单成功"] = BaiduFeed.PlanReportConvertStatis.MpOrderSuccess,
            ["小程序下单成功成本"] = BaiduFeed.PlanReportConvertStatis.MpOrderSuccessCost,

            ["小程序拨打热线"] = BaiduFeed.PlanReportConvertStatis.MpCallButtonClicks,
            ["小程序拨打热线成本"] = BaiduFeed.PlanReportConvertStatis.MpCallButtonClicksCost,
            ["小程序有效咨询量（页面访问+口令复制+微聊发起+热线呼叫）"] = BaiduFeed.PlanReportConvertStatis.MpEffectiveConsults,
            ["小程序有效咨询量（页面访问+口令复制+发起微聊+热线呼叫）成本"] = BaiduFeed.PlanReportConvertStatis.MpEffectiveConsultsCost,
            ["小程序2个及以上咨询量"] = BaiduFeed.PlanReportConvertStatis.MpThreeConsults,
            ["小程序2个及以上咨询量成本"] = BaiduFeed.PlanReportConvertStatis.MpThreeConsultsCost,
            ["小程序到访咨询量"] = BaiduFeed.PlanReportConvertStatis.AdvisoryClueCount,
            ["小程序线索量"] = BaiduFeed.PlanReportConvertStatis.AdvisoryClueCountCost,
            ["网页到访咨询量"] = BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversions,
            ["网页线索量"] = BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversionsCost,
            ["转化量（神策+电话+在线）"] = BaiduFeed.PlanReportConvertStatis.Conv,
            ["转化成本（神策+电话+在线）"] = BaiduFeed.PlanReportConvertStatis.ConvCost,
            ["转化率（神策+电话+在线）"] = BaiduFeed.PlanReportConvertStatis.ConvRatio,
        };
        /// <summary>
        /// 汇总统计
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> SummaryColumn = new Dictionary<string, SqlColumn>
        {
            ["推广预算(元)"] = BaiduFeed.Plan.Budget.SUM().As("推广预算(元)"),
            ["展现数"] = BaiduFeed.PlanReportConvertStatis.Display.SUM().As("展现数"),
            ["点击数"] = BaiduFeed.PlanReportConvertStatis.Click.SUM().As("点击数"),
            ["转化成本（神策+电话+在线）"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.Conv.SUM()).As("转化成本（神策+电话+在线）"),
            ["消费(元)"] = BaiduFeed.PlanReportConvertStatis.Cost.SUM().As("消费(元)"),
            ["点击率(%)"] = Column.To(Column.ToRound(BaiduFeed.PlanReportConvertStatis.Click.SUM()) / BaiduFeed.PlanReportConvertStatis.Display.SUM()).As("点击率(%)"),
            ["平均点击价格(元)"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.Click.SUM()).As("平均点击价格(元)"),

            ["表单提交数"] = BaiduFeed.PlanReportConvertStatis.AggrFormSubmitSuccess.SUM().As("表单提交数"),
            ["下单量"] = BaiduFeed.PlanReportConvertStatis.AggrOrderSubmitSuccess.SUM().As("下单量"),
            ["下单成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.AggrOrderSubmitSuccess.SUM()).As("下单成本"),

            ["有效咨询"] = BaiduFeed.PlanReportConvertStatis.AggrEffectiveConsults.SUM().As("有效咨询"),
            ["高质量咨询"] = BaiduFeed.PlanReportConvertStatis.HighqualityConsults.SUM().As("高质量咨询"),
            ["表单点击数"] = BaiduFeed.PlanReportConvertStatis.AggrFormClickSuccess.SUM().As("表单点击数"),
            ["反查"] = BaiduFeed.PlanReportConvertStatis.AggrReverseClicks.SUM().As("反查"),
            ["资讯点击数"] = BaiduFeed.PlanReportConvertStatis.AggrConcultClicks.SUM().As("资讯点击数"),
            ["电话拨打数"] = BaiduFeed.PlanReportConvertStatis.AggrPhoneClicks.SUM().As("电话拨打数"),
            ["老客留资数"] = BaiduFeed.PlanReportConvertStatis.ActiveConversions.SUM().As("老客留资数"),
            ["老客留资成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.ActiveConversions.SUM()).As("老客留资成本"),
            ["应用激活数/应用注册数"] = BaiduFeed.PlanReportConvertStatis.AppRegisterConversions.SUM().As("应用激活数/应用注册数"),
            ["应用激活成本/应用注册成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.AppRegisterConversions.SUM()).As("应用激活成本/应用注册成本"),
            ["应用付费数"] = BaiduFeed.PlanReportConvertStatis.AppPayConversions.SUM().As("应用付费数"),
            ["应用付费成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.AppPayConversions.SUM()).As("应用付费成本"),
            ["网页深访量"] = BaiduFeed.PlanReportConvertStatis.AggrPageViews.SUM().As("网页深访量"),
            ["网页停留量+网页预约量+网页留资量+网页购买量"] = BaiduFeed.PlanReportConvertStatis.AggrTongJiConversions.SUM().As("网页停留量+网页预约量+网页留资量+网页购买量"),
            ["总有效客户量"] = BaiduFeed.PlanReportConvertStatis.EffectiveClient.SUM().As("总有效客户量"),
            ["总有效客户量成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EffectiveClient.SUM()).As("总有效客户量成本"),
            ["微信复制口令数"] = BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversions.SUM().As("微信复制口令数"),
            ["微信复制口令成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.WeiXinCopyConversions.SUM()).As("微信复制口令成本"),

            ["立即购买数"] = BaiduFeed.PlanReportConvertStatis.EcBuy.SUM().As("立即购买数"),
            ["立即购买成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EcBuy.SUM()).As("立即购买成本"),
            ["加入购物车"] = BaiduFeed.PlanReportConvertStatis.EcShoppingCart.SUM().As("加入购物车"),
            ["加入购物车成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EcShoppingCart.SUM()).As("加入购物车成本"),
            ["收藏"] = BaiduFeed.PlanReportConvertStatis.EcFavorite.SUM().As("收藏"),
            ["收藏成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EcFavorite.SUM()).As("收藏成本"),
            ["页面到达次数"] = BaiduFeed.PlanReportConvertStatis.EcPageArrival.SUM().As("页面到达次数"),
            ["页面到达次数成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EcPageArrival.SUM()).As("页面到达次数成本"),
            ["下载预约成功"] = BaiduFeed.PlanReportConvertStatis.ReserveDownloadConversions.SUM().As("下载预约成功"),
            ["支付成功"] = BaiduFeed.PlanReportConvertStatis.EcPaidSuccess.SUM().As("支付成功"),
            ["支付成功成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.EcPaidSuccess.SUM()).As("支付成功成本"),
            ["电话拨打接通"] = BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversions.SUM().As("电话拨打接通"),
            ["电话拨打接通成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.PhoneDialUpConversions.SUM()).As("电话拨打接通成本"),
            ["老客跟进"] = BaiduFeed.PlanReportConvertStatis.Retentions.SUM().As("老客跟进"),
            ["老客回头报价"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.Retentions.SUM()).As("老客回头报价"),
            ["有效神策事件量"] = BaiduFeed.PlanReportConvertStatis.KeyBehavior.SUM().As("有效神策事件量"),
            ["有效神策事件量成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.KeyBehavior.SUM()).As("有效神策事件量成本"),
            ["订单提交量"] = BaiduFeed.PlanReportConvertStatis.OrderSubmit.SUM().As("订单提交量"),
            ["订单提交成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.OrderSubmit.SUM()).As("订单提交成本"),
            ["小程序表单提交量"] = BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As("小程序表单提交量"),
            ["小程序表单提交成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).As("小程序表单提交成本"),
            ["小程序下单成功"] = BaiduFeed.PlanReportConvertStatis.MpOrderSuccess.SUM().As("小程序下单成功"),
            ["小程序下单成功成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.MpOrderSuccess.SUM()).As("小程序下单成功成本"),

            ["小程序拨打热线"] = BaiduFeed.PlanReportConvertStatis.MpCallButtonClicks.SUM().As("小程序拨打热线"),
            ["小程序拨打热线成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.MpCallButtonClicks.SUM()).As("小程序拨打热线成本"),
            ["小程序有效咨询量（页面访问+口令复制+微聊发起+热线呼叫）"] = BaiduFeed.PlanReportConvertStatis.MpEffectiveConsults.SUM().As("小程序有效咨询量（页面访问+口令复制+微聊发起+热线呼叫）"),
            ["小程序有效咨询量（页面访问+口令复制+发起微聊+热线呼叫）成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.MpEffectiveConsults.SUM()).As("小程序有效咨询量（页面访问+口令复制+发起微聊+热线呼叫）成本"),
            ["小程序2个及以上咨询量"] = BaiduFeed.PlanReportConvertStatis.MpThreeConsults.SUM().As("小程序2个及以上咨询量"),
            ["小程序2个及以上咨询量成本"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.MpThreeConsults.SUM()).As("小程序2个及以上咨询量成本"),
            ["小程序到访咨询量"] = BaiduFeed.PlanReportConvertStatis.AdvisoryClueCount.SUM().As("小程序到访咨询量"),
            ["小程序线索量"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.AdvisoryClueCount.SUM()).As("小程序线索量"),
            ["网页到访咨询量"] = BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversions.SUM().As("网页到访咨询量"),
            ["网页线索量"] = Column.To(BaiduFeed.PlanReportConvertStatis.Cost.SUM() / BaiduFeed.PlanReportConvertStatis.DeepPageVisitConversions.SUM()).As("网页线索量"),
            ["转化量（神策+电话+在线）"] = BaiduFeed.PlanReportConvertStatis.Conv.SUM().As("转化量（神策+电话+在线）"),
            ["转化率（神策+电话+在线）"] = Column.To(Column.ToRound(BaiduFeed.PlanReportConvertStatis.Conv.SUM()) * Column.ToValue((Value)100) / BaiduFeed.PlanReportConvertStatis.Click.SUM()).As("转化率（神策+电话+在线）"),
        };

        /// <summary>
        /// Holds the same plan and account attribute labels as the head of DisplaySqlColumn, plus
        /// the e-shop link type, and no report statistics. Select(accId, planId) reads all of these
        /// values.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            {"平台名称"    ,BaiduFeed.Account.PlatId },
            {"账户ID"  ,BaiduFeed.Account.AccountId },
            {"账户名称" ,BaiduFeed.Account.AccountName  },
            {"推广状态" ,BaiduFeed.Plan.Pause   },
            {"审核状态"  ,BaiduFeed.Plan.Status   },
            {"推广类型"  ,BaiduFeed.Plan.CampaignType   },
            {"推广计划ID"  ,BaiduFeed.Plan.PlanId   },
            {"推广计划名称"    ,BaiduFeed.PlanList.PlanName },
            {"推广预算(元)"    ,BaiduFeed.Plan.Budget },
            { "电商链接类型" ,BaiduFeed.Plan.EshopType    },
            {"推广计划排期"    ,BaiduFeed.Plan.Schedule },
            {"推广主体"   ,BaiduFeed.Plan.Subject },
            {"开始时间" ,BaiduFeed.Plan.Starttime  },
            {"结束时间"    ,BaiduFeed.Plan.Endtime },
            {"推广计划预算消费控制"   ,BaiduFeed.Plan.Bgtctltype },
            {"应用名称"    ,BaiduFeed.Plan.AppName },
            {"apk包名",BaiduFeed.Plan.ApkName  },
            {"apk链接"   ,BaiduFeed.Plan.AppUrl },
            {"文件ID"   ,BaiduFeed.Plan.DocId },
            {"推广渠道编号" ,BaiduFeed.Plan.ChannelId  },
            {"优化目标"    ,BaiduFeed.Plan.Openurl },
        };

        /// <summary>
        /// Reads the given columns from every plan row in the table index chosen from both plat and
        /// accId, with no filter. A null reader yields an empty array instead of null.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(int plat, long accId, params SqlColumn[] planSqlColumns)
        {
            DBIndex tableindex = DBKeyHelper.GetTableIndex(plat, accId);
            DataReader dr = BaiduFeed.Plan.Select(planSqlColumns).ExecuteDataReader(tableindex);
            return dr?.Read() ?? new DataReaderItem[0];
        }
        /// <summary>
        /// 账户获取计划信息
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> Select(long accId, long planId)
        {
            // Unlike the other plan lookups, this one resolves the database from the account id
            // alone through GetDBIndex, so no platform is needed.
            var cmd = BaiduFeed.Plan.Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = BaiduFeed.Plan.PlanId == planId;
            DataReader dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return dr.Read();
        }

        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="subject"></param>
        /// <param name="groupSqlColumns"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> SelectList(int plat, long accId, int subject, params SqlColumn[] groupSqlColumns)
        {
            // Lists the plans of one subject. The inner join on PlanId keeps only plans that also
            // have a PlanList row, so the caller's columns may come from either table.
            var cmd = BaiduFeed.Plan.Select(groupSqlColumns);
            cmd.InnerJoin(BaiduFeed.Plan, BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));
            cmd.WhereBuilder = BaiduFeed.Plan.Subject == subject;
            // Rows come back ordered on PlanId, with false passed as the second argument of Sort.
            cmd.Sort = new Sort(BaiduFeed.Plan.PlanId, false);
            DataReader dr = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId));
            // A null reader becomes an empty array, so callers can enumerate the result without a
            // null check.
            return dr?.Read() ?? new DataReaderItem[0];
        }

        /// <summary>
        /// Reads the plan's subject through GroupList, so a plan with no GroupList row gives no
        /// scalar and the method returns 1.
        /// </summary>
        public static int GetSubjectByPlanId(long accountId, long planId)
        {
            var cmd = BaiduFeed.GroupList.Select(BaiduFeed.Plan.Subject);
            cmd.InnerJoin(BaiduFeed.Plan, new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.Plan.PlanId));
            cmd.WhereBuilder = BaiduFeed.GroupList.PlanId == planId;
            object o = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            var subject = 1;
            if (o != null)
            {
                // This unboxing cast succeeds only if the scalar comes back boxed as a short; any
                // other boxed type throws InvalidCastException.
                subject = (short)o;
            }
            return subject;
        }

        /// <summary>
        /// Reads the campaign type straight from the Plan table and returns 1 when no value comes
        /// back for the plan id.
        /// </summary>
        public static int GetCampaignTypeByPlanId(long accountId, long planId)
        {
            var cmd = BaiduFeed.Plan.Select(BaiduFeed.Plan.CampaignType);
            cmd.WhereBuilder = BaiduFeed.Plan.PlanId == planId;
            object o = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            var type = 1;
            if (o != null)
            {
                // As with the subject lookups, the cast requires the scalar to be a boxed short.
                type = (short)o;
            }
            return type;
        }

        /// <summary>
        /// 获取单个计划详情
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="SqlColumns"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> SelectPlan(int plat, long accId, long planId, params SqlColumn[] SqlColumns)
        {
            // Filters on PlanId alone within the table picked by plat and accId. Unlike Select and
            // SelectList, a null reader is passed on as null, which GetPlan absorbs with its
            // null-conditional calls.
            var cmd = BaiduFeed.Plan.Select(SqlColumns);
            cmd.WhereBuilder = (BaiduFeed.Plan.PlanId == planId);
            DataReader dr = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId));
            return dr?.Read();
        }

        /// <summary>
        /// Finds a plan id by its exact PlanList name, joining Plan to PlanList on PlanId.
        /// </summary>
        public static long SelectIdByName(long _accountId, string _planName)
        {
            // The platform passed to GetTableIndex is fixed at 9 here, whatever the account's own
            // platform is.
            var tableindex = DBKeyHelper.GetTableIndex(9, _accountId);
            Command cmd = BaiduFeed.Plan.Select(BaiduFeed.Plan.PlanId);
            cmd.InnerJoin(BaiduFeed.Plan, BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));
            cmd.WhereBuilder = BaiduFeed.PlanList.PlanName == _planName;
            // The scalar, which may be null when no name matches, is turned into a long by
            // MyConvert.ToLong with 0 passed as its second argument.
            return MyConvert.ToLong(cmd.ExecuteScalar(tableindex), 0);
        }

        /// <summary>
        /// Walks from an idea to its plan through IdeaList.PlanId and returns that plan's subject
        /// as a short, or 1 when no value comes back.
        /// </summary>
        public static short GetSubjectByIdeaId(long accountId, long ideaId)
        {
            var cmd = BaiduFeed.IdeaList.Select(BaiduFeed.Plan.Subject);
            cmd.InnerJoin(BaiduFeed.Plan, new ColumnPair(BaiduFeed.IdeaList.PlanId, BaiduFeed.Plan.PlanId));
            cmd.WhereBuilder = BaiduFeed.IdeaList.IdeaId == ideaId;
            object o = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            short subject = 1;
            if (o != null)
            {
                subject = (short)o;
            }
            return subject;
        }

        /// <summary>
        /// Same lookup as GetSubjectByPlanId but keyed on the group id, so only that group's plan
        /// is consulted; 1 when nothing matches.
        /// </summary>
        public static int GetSubjectByGroupId(long accountId, long groupId)
        {
            var cmd = BaiduFeed.GroupList.Select(BaiduFeed.Plan.Subject);
            cmd.InnerJoin(BaiduFeed.Plan, new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.Plan.PlanId));
            cmd.WhereBuilder = BaiduFeed.GroupList.GroupId == groupId;
            object o = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            var subject = 1;
            if (o != null)
            {
                subject = (short)o;
            }
            return subject;
        }
        
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        public static StringBuilder Copy(int plat, long acc, List<long> list, Progress aProgress, bool _Key = false)
        {
            // Any exception from the query or the progress updates is logged and turns into a null
            // result. Callers must therefore tell null, meaning failure, apart from an empty
            // builder, meaning cancelled or no names found.
            try
            {
                var sb = new StringBuilder();

                // A cancel requested before the query runs returns an empty builder without
                // touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }

                // The table index depends on both plat and acc, so the same id list can match
                // different plans on different platforms.
                var tableindex = DBKeyHelper.GetTableIndex(plat, acc);

                var nameCmd = BaiduFeed.PlanList.Select(BaiduFeed.PlanList.PlanName);
                // The whole id list goes into one condition, so one query fetches every requested
                // name rather than one query per id.
                nameCmd.WhereBuilder = BaiduFeed.PlanList.PlanId == list.ToArray();
                DataReader nameReader = nameCmd.ExecuteDataReader(tableindex);
                var accName = AppConfig.AccountList.Find(o => o.Aid == acc)?.AName;
                // Each reader row carries only the PlanName column, which is all the loop reads.
                foreach (DataReaderItem group in nameReader.Read())
                {
                    #region MyRegion
                    // Progress advances once per name read, before that name is appended. A cancel
                    // seen mid-loop returns the names gathered so far instead of an empty result.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return sb;
                        }
                        // The lock keeps the read, bump and write of the progress value together.
                        // Two Copy runs sharing one Progress therefore cannot both read 4 and both
                        // write 5, losing a step.
                        lock (locker)
                        {
                            var val = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref val);
                            aProgress.SetValue(val);
                        }
                    }
                    #endregion

                    // Each name goes on its own line; MyConvert.ToString turns the reader value
                    // into text.
                    sb.Append(MyConvert.ToString(group[BaiduFeed.PlanList.PlanName]));
                    sb.AppendLine();

                }

                // The returned builder holds one line per matched PlanList row. Ids with no
                // PlanList row add nothing, and a list that matches no rows gives an empty
                // builder.
                return sb;

            }
            catch (Exception e)
            {
                LogHelper.Log.Error("BPlan.Copy()", e);
                return null;
            }

        }

        
        public static JoinTable[] GetPlanJoins(DBIndex dBIndex)
        {
            return null;
        }


    }
}
