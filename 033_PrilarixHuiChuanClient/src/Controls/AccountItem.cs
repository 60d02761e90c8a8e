/*
 * Wraps one advertising account's stored record as a grid row and turns each of its fields and
 * report statistics into display text. Every property is computed on each read from the base
 * indexer, keyed either by an account field or a report statistic, and from the base DBIndex; the
 * class holds no state of its own. Missing values mostly become "-", budget -1 becomes "无限", and
 * most conversion count columns show a value only when the platform number is 0. The formatting
 * helpers DisplayHelper and MyConvert do the number-to-text and type conversion work.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// A grid data item whose properties read from the base indexer, each through one of a few
    /// repeated patterns. Plain statistics are cast to long? or double? and passed to
    /// DisplayHelper.Long, Double or DoublePercent. The two state columns convert a non-null stored
    /// value with MyConvert.ToInt (default 0), cast it to EFinanceStatus or EAuditStatus and show
    /// its ToDesc text, and return "-" otherwise. Balance shows "-" for null and otherwise two
    /// decimals, so 12.3 shows as "12.30". Most count columns, such as deepconv, kfconv1 to
    /// kfconv6, the wx columns and tconv1 to tconv3, return "-" unless platid is 0, but their cost
    /// columns are read on every platform.
    /// </summary>
    public class AccountItem : ExGridDataItem
    {
        // AccountItem.AccountIDKeyString (AccountControl's search watermark "按…搜"): no value is shown; the account
        // id column's name (a choice).
        public const string AccountIDKeyString = "账户ID";

        /// <summary>
        /// Gives the row its identity key, which is the account id as plain decimal text, so an id
        /// of 123456 yields "123456". The key depends only on DBIndex.ID and not on platid, so two
        /// rows with the same id but different platforms produce the same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Goes through the accountid property and so reads DBIndex.ID, not a stored field
            // value; the key is available even when the account's own columns are null.
            return this.accountid.ToString();
        }

        // 平台
        public int platid { [MethodImpl(MethodImplOptions.NoInlining)] get { return base.DBIndex.RealPlat; } }
        // 账户ID
        public long accountid { [MethodImpl(MethodImplOptions.NoInlining)] get { return base.DBIndex.ID; } }
        // 账户名
        public string accountname { [MethodImpl(MethodImplOptions.NoInlining)] get { return (string)base[Prilarix.Data.V3.HuiChuan.Account.AccountName] ?? "-"; } }
        // 余额
        public string balance { [MethodImpl(MethodImplOptions.NoInlining)] get { double? d = (double?)base[Prilarix.Data.V3.HuiChuan.Account.Balance]; return d == null ? "-" : MyConvert.ToDouble(d, 0.0).ToString("0.00"); } }
        // 公司
        public string companyname { [MethodImpl(MethodImplOptions.NoInlining)] get { return base[Prilarix.Data.V3.HuiChuan.Account.CompanyName].Value?.ToString() ?? "-"; } }
        // 账户现金流状态
        public string financestate { [MethodImpl(MethodImplOptions.NoInlining)] get { int? v = null; var stateobj = base[Prilarix.Data.V3.HuiChuan.Account.FinanceState]; if (stateobj.Value != null) { v = MyConvert.ToInt(stateobj, 0); } if (v != null) { return ((EFinanceStatus)v).ToDesc(); } else { return "-"; } } }
        // 账户审核状态
        public string status { [MethodImpl(MethodImplOptions.NoInlining)] get { int? v = null; var stateobj = base[Prilarix.Data.V3.HuiChuan.Account.Status]; if (stateobj.Value != null) { v = MyConvert.ToInt(stateobj, 0); } if (v != null) { return ((EAuditStatus)v).ToDesc(); } else { return "-"; } } }
        // 预算
        public string budget { [MethodImpl(MethodImplOptions.NoInlining)] get { double? budget = (double?)base[Prilarix.Data.V3.HuiChuan.Account.Budget]; var ret = MyConvert.ToDouble(budget, 0.0); if (ret == -1) { return "无限"; } else if (budget == null) { return "-"; } else { return ret.ToString("0.00"); } } }
        public double vbudget { [MethodImpl(MethodImplOptions.NoInlining)] get { return MyConvert.ToDouble(base[Prilarix.Data.V3.HuiChuan.Account.Budget], 0.0); } }

        // 展示量
        public string display { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Display]); } }
        // 点击数
        public string click { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Click]); } }
        // 消耗
        public string cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Cost]); } }
        // 点击率
        public string ctr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.CTR]); } }
        // 点击均价
        public string cpc { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CPC]); } }
        // 千展费用
        public string cpm { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CPM]); } }
        // 优化目标数
        public string deepbindingconversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.DeepBindingConversion]); } }
        // 转化数（优化目标）
        public string bindingconversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.BindingConversion]); } }
        // 应用下载 转化量
        public string downloadcreate_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.DownloadCreate_conversion]); } }
        // 应用下载完成 转化量
        public string downloaded_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Downloaded_conversion]); } }
        // 应用激活 转化量
        public string activate_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Activate_conversion]); } }
        // 应用注册 转化量
        public string completeregistrationapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.CompleteRegistrationApi_conversion]); } }
        // 加入购物车 转化量
        public string addtocartapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.AddToCartApi_conversion]); } }
        // 应用购买 转化量
        public string purchaseapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.PurchaseApi_conversion]); } }
        // 次日回访 转化量
        public string retained_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Retained_conversion]); } }
        // 内容浏览 转化量
        public string viewcontent_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.ViewContent_conversion]); } }
        // 搜索 转化量
        public string search_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Search_conversion]); } }
        // 线索提交 转化量
        public string formsubmit_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.FormSubmit_conversion]); } }
        // 电话拨打 转化量
        public string phone_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Phone_conversion]); } }
        // 表单下载 转化量
        public string download_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Download_conversion]); } }
        // 加入购物车 转化量
        public string addtocart_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.AddToCart_conversion]); } }
        // 加入购物袋 转化量
        public string addtowishlist_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.AddToWishlist_conversion]); } }
        // 发起结算 转化量
        public string initiatecheckout_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.InitiateCheckout_conversion]); } }
        // 购买 转化量
        public string purchase_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Purchase_conversion]); } }
        // 注册 转化量
        public string completeregistration_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.CompleteRegistration_conversion]); } }
        // 电话咨询 转化量
        public string consult_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Consult_conversion]); } }
        // 其他 转化量
        public string other_conversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Other_conversion]); } }
        // 转化量* schemenum
        public string scheme_schemenum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Scheme_schemeNum]); } }
        // 按钮点击数
        public string attachcreative_phoneclick { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.AttachCreative_phoneClick]); } }
        // 按钮提交量
        public string attachcreative_formsubmit { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.AttachCreative_formSubmit]); } }
        // 7日消耗
        public string sevendayconsume { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.SevenDayConsume]); } }
        // 7日转化
        public string sevendayconversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.SevenDayConversion]); } }
        // 7日计费消耗转化
        public string sevendaycoststate { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.SevenDayCostState]); } }
        // 7日深度转化量
        public string sevendaydeepconversion { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.SevenDayDeepConversion]); } }
        // 当日计费消耗转化
        public string daycoststate { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.DayCostState]); } }
        // 抵扣金
        public string acceptamount { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.AcceptAmount]); } }
        // CPA返款转化数
        public string paidstate { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.PaidState]); } }
        // CPA返款总额
        public string amount { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Amount]); } }
        // CPA进度
        public string paidrate { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.PaidRate]); } }
        // 视频播放数
        public string video_playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_playNum]); } }
        // 有效播放数
        public string video_effectplaynum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_effectPlayNum]); } }
        // 视频25%进度播放数
        public string video_p25playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_p25PlayNum]); } }
        // 视频50%进度播放数
        public string video_p50playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_p50PlayNum]); } }
        // 视频75%进度播放数
        public string video_p75playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_p75PlayNum]); } }
        // 视频90%进度播放数
        public string video_p90playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_p90PlayNum]); } }
        // 视频100%进度播放数
        public string video_p100playnum { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Video_p100PlayNum]); } }
        // 视频平均播放比例
        public string video_viewtimecvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Video_viewTimeCvr]); } }
        // 转化率（优化目标）
        public string bindingcvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.BindingCvr]); } }
        // 转化成本（优化目标）
        public string bindingcpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.BindingCpa]); } }
        // 深度转化率（优化目标）
        public string deepbindingcvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.DeepBindingCvr]); } }
        // 深度转化成本（优化目标）
        public string deepbindingcpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DeepBindingCpa]); } }
        // 应用下载 转化率
        public string downloadcreate_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.DownloadCreate_cvr]); } }
        // 应用下载 转化成本
        public string downloadcreate_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DownloadCreate_cpa]); } }
        // 应用下载完成 转化率
        public string downloaded_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Downloaded_cvr]); } }
        // 应用下载完成 转化成本
        public string downloaded_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Downloaded_cpa]); } }
        // 应用激活 转化率
        public string activate_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Activate_cvr]); } }
        // 应用激活 转化成本
        public string activate_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Activate_cpa]); } }
        // 应用注册 转化率
        public string completeregistrationapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.CompleteRegistrationApi_cvr]); } }
        // 应用注册 转化成本
        public string completeregistrationapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CompleteRegistrationApi_cpa]); } }
        // 加入购物车 转化率
        public string addtocartapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.AddToCartApi_cvr]); } }
        // 加入购物车 转化成本
        public string addtocartapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.AddToCartApi_cpa]); } }
        // 应用购买 转化率
        public string purchaseapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.PurchaseApi_cvr]); } }
        // 应用购买 转化成本
        public string purchaseapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.PurchaseApi_cpa]); } }
        // 次日回访 转化率
        public string retained_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Retained_cvr]); } }
        // 次日回访 转化成本
        public string retained_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Retained_cpa]); } }
        // 内容浏览 转化率
        public string viewcontent_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.ViewContent_cvr]); } }
        // 内容浏览 转化成本
        public string viewcontent_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ViewContent_cpa]); } }
        // 搜索 转化率
        public string search_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Search_cvr]); } }
        // 搜索 转化成本
        public string search_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Search_cpa]); } }
        // 线索提交 转化率
        public string formsubmit_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.FormSubmit_cvr]); } }
        // 线索提交 转化成本
        public string formsubmit_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.FormSubmit_cpa]); } }
        // 电话拨打 转化率
        public string phone_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Phone_cvr]); } }
        // 电话拨打 转化成本
        public string phone_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Phone_cpa]); } }
        // 表单下载 转化率
        public string download_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Download_cvr]); } }
        // 表单下载 转化成本
        public string download_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Download_cpa]); } }
        // 加入购物车 转化率
        public string addtocart_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.AddToCart_cvr]); } }
        // 加入购物车 转化成本
        public string addtocart_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.AddToCart_cpa]); } }
        // 加入购物袋 转化率
        public string addtowishlist_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.AddToWishlist_cvr]); } }
        // 加入购物袋 转化成本
        public string addtowishlist_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.AddToWishlist_cpa]); } }
        // 发起结算 转化率
        public string initiatecheckout_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.InitiateCheckout_cvr]); } }
        // 发起结算 转化成本
        public string initiatecheckout_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.InitiateCheckout_cpa]); } }
        // 购买 转化率
        public string purchase_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Purchase_cvr]); } }
        // 购买 转化成本
        public string purchase_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Purchase_cpa]); } }
        // 注册 转化率
        public string completeregistration_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.CompleteRegistration_cvr]); } }
        // 注册 转化成本
        public string completeregistration_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CompleteRegistration_cpa]); } }
        // 电话咨询 转化率
        public string consult_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Consult_cvr]); } }
        // 电话咨询 转化成本
        public string consult_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Consult_cpa]); } }
        // 其他 转化率
        public string other_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Other_cvr]); } }
        // 其他 转化成本
        public string other_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Other_cpa]); } }
        // 带脚本转化 转化率
        public string scheme_cvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Scheme_cvr]); } }
        // 带脚本转化 转化成本
        public string scheme_cpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Scheme_cpa]); } }
        // 7日转化率
        public string sevendaycvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.SevenDayCvr]); } }
        // 7日成本
        public string sevendaycpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.SevenDayCpa]); } }
        // 7日深度转化率
        public string sevendaydeepcvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.SevenDayDeepCvr]); } }
        // 7日深度转化成本
        public string sevendaydeepcpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.SevenDayDeepCpa]); } }
        // 有效播放率
        public string video_effectplaycvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Video_effectPlayCvr]); } }
        // 平均有效播放成本
        public string video_effectplaycpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Video_effectPlayCpa]); } }
        // 视频完播率
        public string video_finishplaycvr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.Video_finishPlayCvr]); } }
        // 平均视频完播成本
        public string video_finishplaycpa { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.Video_finishPlayCpa]); } }
        // 按钮点击率
        public string attachcreative_phonectr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.AttachCreative_phoneCtr]); } }
        // 按钮提交率
        public string attachcreative_formctr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.AttachCreative_formCtr]); } }

        // 转化量
        public string conv { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Conv]); } }
        // 转化成本
        public string convcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ConvCost]); } }
        // 对话成功量
        public string dialogue { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Dialogue]); } }
        // 对话成功成本
        public string dialoguecost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DialogueCost]); } }
        // 对话成功量（总）
        public string totaldialogue { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TotalDialogue]); } }
        // 对话成功成本（总）
        public string totaldialoguecost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TotalDialogueCost]); } }
        // 获客量
        public string guest { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Guest]); } }
        // 获客成本
        public string guestcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.GuestCost]); } }
        // 获客量（总）
        public string totalguest { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TotalGuest]); } }
        // 获客成本（总）
        public string totalguestcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TotalGuestCost]); } }
        // 客资量
        public string fleave { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Fleave]); } }
        // 客资成本
        public string fleavecost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.FleaveCost]); } }
        // 客资量（总）
        public string totalleave { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TotalLeave]); } }
        // 客资成本（总）
        public string totalleavecost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TotalLeaveCost]); } }
        // 互动率
        public string itr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.ITR]); } }
        // 加微率
        public string wsr { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.WSR]); } }
        // 对话转化率
        public string car { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.DoublePercent((double?)base[AccountReportConvertStatis.CAR]); } }

        // 深度转化量
        public string deepconv { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.DeepConv]); } else { return "-"; } } }
        // 深度转化成本
        public string deepconvcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DeepConvCost]); } }
        // 无效转化量
        public string invalidconv { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.InvalidConv]); } else { return "-"; } } }
        // 预约转化量
        public string kfconv1 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv1]); } else { return "-"; } } }
        // 预约转化成本
        public string kfconv1cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv1Cost]); } }
        // 咨询转化量
        public string kfconv2 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv2]); } else { return "-"; } } }
        // 咨询转化成本
        public string kfconv2cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv2Cost]); } }
        // 到店转化量
        public string kfconv3 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv3]); } else { return "-"; } } }
        // 到店转化成本
        public string kfconv3cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv3Cost]); } }
        // 成交转化量
        public string kfconv4 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv4]); } else { return "-"; } } }
        // 成交转化成本
        public string kfconv4cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv4Cost]); } }
        // 其他5转化量
        public string kfconv5 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv5]); } else { return "-"; } } }
        // 其他5转化成本
        public string kfconv5cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv5Cost]); } }
        // 其他6转化量
        public string kfconv6 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.KfConv6]); } else { return "-"; } } }
        // 其他6转化成本
        public string kfconv6cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.KfConv6Cost]); } }
        // 点击微信转化量
        public string clickwx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.ClickWx]); } else { return "-"; } } }
        // 点击微信转化成本
        public string clickwxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ClickWxCost]); } }
        // 按钮点击微信转化量
        public string clickbtnwx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.ClickBtnWx]); } else { return "-"; } } }
        // 按钮点击微信转化成本
        public string clickbtnwxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ClickBtnWxCost]); } }
        // 复制微信转化量
        public string copywx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.CopyWx]); } else { return "-"; } } }
        // 复制微信转化成本
        public string copywxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CopyWxCost]); } }
        // 打开微信转化量
        public string openwx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.OpenWx]); } else { return "-"; } } }
        // 打开微信转化成本
        public string openwxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.OpenWxCost]); } }
        // 扫一扫微信转化量
        public string scanwx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.ScanWx]); } else { return "-"; } } }
        // 扫一扫微信转化成本
        public string scanwxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ScanWxCost]); } }
        // 提交表单转化量
        public string submit { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Submit]); } else { return "-"; } } }
        // 提交表单成本
        public string submitcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.SubmitCost]); } }
        // 拨打电话转化量
        public string phone { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Phone]); } else { return "-"; } } }
        // 拨打电话成本
        public string phonecost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.PhoneCost]); } }
        // 下载
        public string download { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Download]); } else { return "-"; } } }
        // 下载成本
        public string downloadcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DownloadCost]); } }
        // 注册量
        public string register { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Register]); } else { return "-"; } } }
        // 注册成本
        public string registercost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.RegisterCost]); } }
        // 登录量
        public string login { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Login]); } else { return "-"; } } }
        // 登录成本
        public string logincost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.LoginCost]); } }
        // 在线咨询量
        public string dialoguezx { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.DialogueZx]); } else { return "-"; } } }
        // 在线咨询成本
        public string dialoguezxcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.DialogueZxCost]); } }
        // 加入购物袋量
        public string cart { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Cart]); } else { return "-"; } } }
        // 加入购物袋成本
        public string cartcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.CartCost]); } }
        // 下单量
        public string forder { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Order]); } else { return "-"; } } }
        // 下单成本
        public string ordercost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.OrderCost]); } }
        // 支付量
        public string payment { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Payment]); } else { return "-"; } } }
        // 支付成本
        public string paymentcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.PaymentCost]); } }
        // 报名量
        public string signup { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Signup]); } else { return "-"; } } }
        // 报名成本
        public string signupcost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.SignupCost]); } }
        // 活跃量
        public string activity { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.Activity]); } else { return "-"; } } }
        // 活跃成本
        public string activitycost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.ActivityCost]); } }
        // 自定义转化1
        public string tconv1 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TConv1]); } else { return "-"; } } }
        // 自定义转化成本1
        public string tconv1cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TConv1Cost]); } }
        // 自定义转化2
        public string tconv2 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TConv2]); } else { return "-"; } } }
        // 自定义转化成本2
        public string tconv2cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TConv2Cost]); } }
        // 自定义转化3
        public string tconv3 { [MethodImpl(MethodImplOptions.NoInlining)] get { if (platid == 0) { return DisplayHelper.Long((long?)base[AccountReportConvertStatis.TConv3]); } else { return "-"; } } }
        // 自定义转化成本3
        public string tconv3cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return DisplayHelper.Double((double?)base[AccountReportConvertStatis.TConv3Cost]); } }
    }

}
