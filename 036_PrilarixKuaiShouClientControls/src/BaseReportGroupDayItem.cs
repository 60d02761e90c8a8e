/*
 * Wraps one stored row of per-day ad group report data so that a grid can bind to it. The row's
 * identity comes from its database index and key parts. Names come from the account, plan and
 * group columns. Each metric property reads one report column and passes it to DisplayHelper,
 * which turns it into text. Three formatters are used: DisplayHelper.Long for counts,
 * DisplayHelper.Double for costs, amounts and some ROI values, and DisplayHelper.DoublePercent for
 * ratios. Every getter reads the base item again on each call, so this class keeps no state of its
 * own beyond what ExGridDataItem holds.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.ExControl;

namespace Prilarix.KuaiShou.Client.Controls
{
    using static Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// Key position 1 holds the day number and key position 2 holds the group id, as the day,
    /// groupid and GetKey members read them. Key position 0 is not read anywhere in this class.
    /// </summary>
    public class BaseReportGroupDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining four parts with commas: platform, account, key part 1
        /// and key part 2. For example, platform 1, account 42 and key parts "a" and "b" give
        /// "1,42,a,b". Two rows that share all four parts produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return this.platid.ToString() + "," + this.accountid.ToString() + "," + (string)base.Key[1] + "," + (string)base.Key[2];
        }

        /// <summary>
        /// The platform number comes from the row's DBIndex, not from a data column, and it forms
        /// the first part of GetKey.
        /// </summary>
        public int platid
        {
            get
            {
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// The account id comes from DBIndex.ID and forms the second part of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The cast requires the stored value to be a string or null. Any other type throws
                // InvalidCastException here instead of being converted.
                string obj = (string)base[Account.AccountName];

                // A missing account name becomes an empty string, so the bound cell never receives
                // null.
                if (obj == null)
                    return "";

                // Calling ToString on a string returns that same string, so this line simply hands
                // back the stored name.
                return obj.ToString();
            }
        }

        public string device
        {
            get
            {
                // The same fixed label is returned for every row, and no stored column is
                // consulted.
                return "移动端-无线";
            }

        }

        public string day
        {
            get
            {
                // Key part 1 is unboxed as an int day number, so it must be stored as a boxed int.
                // DateTimeHelper.GetDateTimeByDay turns that number into a date, which is then
                // formatted as zero-padded year, month and day separated by dashes.
                return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
            }
        }
        public long planid
        {
            get
            {
                // The plan id column is stored as text and converted to a number here, with 0
                // passed as the second argument of MyConvert.ToLong.
                return Prilarix.Common.MyConvert.ToLong((string)base[PlanList.PlanId], 0);
            }
        }
        public string planname
        {
            get
            {
                // Uses the same null-to-empty fallback as accountname, applied to the plan name
                // column.
                string obj = (string)base[PlanList.PlanName];

                if (obj == null)
                    return "";

                return obj.ToString();
            }
        }
        public long groupid
        {
            get
            {
                // Unlike planid, the group id is taken from key part 2 rather than from a column.
                // It therefore always agrees with the last segment of GetKey.
                return Prilarix.Common.MyConvert.ToLong((string)base.Key[2], 0);
            }
        }
        public string groupname
        {
            get
            {
                // Uses the same null-to-empty fallback as accountname, applied to the group name
                // column.
                string obj = (string)base[GroupList.GroupName];

                if (obj == null)
                    return "";

                return obj.ToString();
            }
        }
        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            get
            {
                // The cast unboxes to double?, so the stored value must be a boxed double or null.
                // A boxed int or decimal would throw InvalidCastException. A null value reaches
                // DisplayHelper.Double unchanged.
                return DisplayHelper.Double((double?)base[GroupReport.Cost]);
            }
        }
        /// <summary>
        /// 展示
        /// </summary>
        public string display
        {
            get
            {
                // Count columns are unboxed as long?, so the stored value must be a boxed long or
                // null. A boxed int throws InvalidCastException even though the number would fit.
                return DisplayHelper.Long((long?)base[GroupReport.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Reads the Click column as a count, following the same boxed-long rule as
                // display.
                return DisplayHelper.Long((long?)base[GroupReport.Click]);
            }
        }
        /// <summary>
        /// 组成功点击数
        /// </summary>
        public string aclick
        {
            get
            {
                // Reads a separate Aclick column, which is stored independently of the Click
                // column used by the click property.
                return DisplayHelper.Long((long?)base[GroupReport.Aclick]);
            }
        }
        public string conv
        {
            get
            {
                // Reads the conversion count column. Its cost and rate are read from their own
                // columns by convcost and convratio, not derived from this value.
                return DisplayHelper.Long((long?)base[GroupReport.Conv]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Ratio columns are unboxed as double? and formatted with DoublePercent. The
                // helper, not this property, decides how the percent text looks.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.CTR]);
            }
        }
        /// <summary>
        /// 3秒有效观看率
        /// </summary>
        public string play3sratio
        {
            get
            {
                // Reads the stored three-second play ratio as-is; nothing here divides plays by
                // displays.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.Play3sRatio]);
            }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public string convratio
        {
            get
            {
                // The stored conversion ratio is shown as it is and is not recomputed from conv
                // and click.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.ConvRatio]);
            }
        }
        /// <summary>
        /// 平均千次展示费用
        /// </summary>
        public string cpm
        {
            get
            {
                // CPM, CPC and conversion cost are all read as stored values. Nothing here divides
                // cost by displays, clicks or conversions, so these can differ from a value
                // recomputed from the other columns.
                return DisplayHelper.Double((double?)base[GroupReport.CPM]);
            }
        }
        /// <summary>
        /// 平均点击费用
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.CPC]);
            }
        }
        /// <summary>
        /// 平均转化费用
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ConvCost]);
            }
        }
        public string share
        {
            get
            {
                // Reads the share count column, under the same boxed-long rule as the other
                // counts.
                return DisplayHelper.Long((long?)base[GroupReport.Share]);
            }
        }
        /// <summary>
        /// 评论数
        /// </summary>
        public string comment
        {
            get
            {
                // Reads the comment count column as a long count.
                return DisplayHelper.Long((long?)base[GroupReport.Comment]);
            }
        }
        /// <summary>
        /// 点赞数
        /// </summary>
        public string like
        {
            get
            {
                return DisplayHelper.Long((long?)base[GroupReport.Like]);
            }
        }
        /// <summary>
        /// 关注数
        /// </summary>
        public string follow
        {
            get
            {
                // Follows and cancelled follows come from two separate columns. No net figure is
                // computed here.
                return DisplayHelper.Long((long?)base[GroupReport.Follow]);
            }
        }
        /// <summary>
        /// 取消关注数
        /// </summary>
        public string cancelfollow
        {
            get
            {
                return DisplayHelper.Long((long?)base[GroupReport.CancelFollow]);
            }
        }
        public string report
        {
            get
            {
                // Reads the Report column as a count. This is one metric among the others, not the
                // whole report row.
                return DisplayHelper.Long((long?)base[GroupReport.Report]);
            }
        }
        /// <summary>
        /// 拉黑数
        /// </summary>
        public string block
        {
            get
            {
                // Reads the block count, which is formatted like the other engagement counts.
                return DisplayHelper.Long((long?)base[GroupReport.Block]);
            }
        }
        /// <summary>
        /// 不感兴趣数
        /// </summary>
        public string negative
        {
            get
            {
                return DisplayHelper.Long((long?)base[GroupReport.Negative]);
            }
        }
        public string submit
        {
            get
            {
                // Reads the submit count column under the same unboxing rule as the counts above.
                return DisplayHelper.Long((long?)base[GroupReport.Submit]);
            }
        }
        public string downloadstarted
        {
            get
            {
                // Download started and download completed come from separate columns, and no
                // completion rate is derived from them.
                return DisplayHelper.Long((long?)base[GroupReport.DownloadStarted]);
            }
        }
        public string downloadcompleted
        {
            get
            {
                return DisplayHelper.Long((long?)base[GroupReport.DownloadCompleted]);
            }
        }
        public string activation
        {
            get
            {
                // Reads the activation count column as a long.
                return DisplayHelper.Long((long?)base[GroupReport.Activation]);
            }
        }
        /// <summary>
        /// 付费次数 （三日内）
        /// </summary>
        public string eventpayfirstday
        {
            get
            {
                // Reads the first-day pay count column as stored.
                return DisplayHelper.Long((long?)base[GroupReport.EventPayFirstDay]);
            }
        }
        /// <summary>
        /// 付费金额（三日内）
        /// </summary>
        public string eventpaypurchaseamountfirstday
        {
            get
            {
                // The pay amount is a double column, so it goes through DisplayHelper.Double
                // rather than Long.
                return DisplayHelper.Double((double?)base[GroupReport.EventPayPurchaseAmountFirstDay]);
            }
        }
        /// <summary>
        /// 付费ROI（三日内）
        /// </summary>
        public string eventpayfirstdayroi
        {
            get
            {
                // This ROI goes through Double, not DoublePercent, so it is displayed as a plain
                // number. Compare eventorderpaidroi and the new-user roi properties, which use
                // DoublePercent.
                return DisplayHelper.Double((double?)base[GroupReport.EventPayFirstDayRoi]);
            }
        }
        public string eventpay
        {
            get
            {
                // Reads the pay count column that has no first-day qualifier, which is separate
                // from the EventPayFirstDay column.
                return DisplayHelper.Long((long?)base[GroupReport.EventPay]);
            }
        }
        public string eventpaypurchaseamount
        {
            get
            {
                // Reads the pay amount that pairs with eventpay and is formatted as a double.
                return DisplayHelper.Double((double?)base[GroupReport.EventPayPurchaseAmount]);
            }
        }
        public string eventpayroi
        {
            get
            {
                // Like eventpayfirstdayroi, this ROI is shown with Double rather than as a
                // percentage.
                return DisplayHelper.Double((double?)base[GroupReport.EventPayRoi]);
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string register
        {
            get
            {
                // The property is named register but reads the EventRegister column.
                return DisplayHelper.Long((long?)base[GroupReport.EventRegister]);
            }
        }
        /// <summary>
        /// 注册成本
        /// </summary>
        public string eventregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventRegisterCost]);
            }
        }
        /// <summary>
        /// 注册转化比
        /// </summary>
        public string eventregisterratio
        {
            get
            {
                // Reads the stored register ratio as a percentage; it is not computed from
                // register and click.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventRegisterRatio]);
            }
        }
        public string eventjinjianapp
        {
            get
            {
                // Reads the App jinjian count column as a long count.
                return DisplayHelper.Long((long?)base[GroupReport.EventJinJianApp]);
            }
        }
        public string eventjinjianappcost
        {
            get
            {
                // Reads the cost for the App jinjian count above from its own column.
                return DisplayHelper.Double((double?)base[GroupReport.EventJinJianAppCost]);
            }
        }
        public string eventcreditgrantapp
        {
            get
            {
                // Reads the App credit-grant count, which has matching cost and ratio properties
                // below.
                return DisplayHelper.Long((long?)base[GroupReport.EventCreditGrantApp]);
            }
        }
        public string eventcreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventCreditGrantAppCost]);
            }
        }
        public string eventcreditgrantappratio
        {
            get
            {
                // The credit-grant ratio is formatted as a percentage like the other ratio
                // columns.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventCreditGrantAppRatio]);
            }
        }
        public string eventorderpaid
        {
            get
            {
                // Reads the order-paid count. Its amount, cost and ROI come from three further
                // columns.
                return DisplayHelper.Long((long?)base[GroupReport.EventOrderPaid]);
            }
        }
        public string eventorderpaidpurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventOrderPaidPurchaseAmount]);
            }
        }
        public string eventorderpaidcost
        {
            get
            {
                // Reads the order-paid cost as stored; it is not computed from the amount or the
                // count.
                return DisplayHelper.Double((double?)base[GroupReport.EventOrderPaidCost]);
            }
        }
        /// <summary>
        /// 次留
        /// </summary>
        public string eventnextdaystay
        {
            get
            {
                // Reads the next-day stay count, which is paired with the cost and ratio
                // properties that follow.
                return DisplayHelper.Long((long?)base[GroupReport.EventNextDayStay]);
            }
        }
        /// <summary>
        /// 次留成本
        /// </summary>
        public string eventnextdaystaycost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventNextDayStayCost]);
            }
        }
        /// <summary>
        /// 次留转化比
        /// </summary>
        public string eventnextdaystayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNextDayStayRatio]);
            }
        }
        /// <summary>
        /// 表单数
        /// </summary>
        public string form
        {
            get
            {
                // The property form reads the FormCount column.
                return DisplayHelper.Long((long?)base[GroupReport.FormCount]);
            }
        }
        /// <summary>
        /// 表单成本
        /// </summary>
        public string formcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.FormCost]);
            }
        }
        /// <summary>
        /// 表单转化比
        /// </summary>
        public string formactionratio
        {
            get
            {
                // The form ratio comes from the FormActionRatio column.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.FormActionRatio]);
            }
        }
        public string eventjinjianlandingpage
        {
            get
            {
                // Reads the landing-page jinjian count, which is kept separate from the App
                // jinjian count above.
                return DisplayHelper.Long((long?)base[GroupReport.EventJinJianLandingPage]);
            }
        }
        public string eventjinjianlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventJinJianLandingPageCost]);
            }
        }
        public string eventcreditgrantlandingpage
        {
            get
            {
                // Reads the landing-page credit-grant count, which pairs with the cost and ratio
                // properties below.
                return DisplayHelper.Long((long?)base[GroupReport.EventCreditGrantLandingPage]);
            }
        }
        /// <summary>
        /// 授信通过成本（页面）
        /// </summary>
        public string eventcreditgrantlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventCreditGrantLandingPageCost]);
            }
        }
        /// <summary>
        /// 授信通过转化比（页面）
        /// </summary>
        public string eventcreditgrantlandingpageratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventCreditGrantLandingPageRatio]);
            }
        }
        /// <summary>
        /// 有效线索
        /// </summary>
        public string eventvalidclues
        {
            get
            {
                // Reads the valid clue count as a long.
                return DisplayHelper.Long((long?)base[GroupReport.EventValidClues]);
            }
        }
        /// <summary>
        /// 有效线索成本
        /// </summary>
        public string eventvalidcluescost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventValidCluesCost]);
            }
        }
        public string adproductcnt
        {
            get
            {
                // Reads the AdProductCnt column as a count.
                return DisplayHelper.Long((long?)base[GroupReport.AdProductCnt]);
            }
        }
        public string eventgoodsview
        {
            get
            {
                // Reads the goods view count; its cost is read separately by eventgoodsviewcost.
                return DisplayHelper.Long((long?)base[GroupReport.EventGoodsView]);
            }
        }
        /// <summary>
        /// 组件挂载曝光（关注积累用户）
        /// </summary>
        public string merchantrecofans
        {
            get
            {
                // Reads the merchant recommendation fans count as a long.
                return DisplayHelper.Long((long?)base[GroupReport.MerchantRecoFans]);
            }
        }
        public string eventgoodsviewcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventGoodsViewCost]);
            }
        }
        /// <summary>
        /// 关注成本
        /// </summary>
        public string merchantrecofanscost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.MerchantRecoFansCost]);
            }
        }
        public string eventnewuserpaycost
        {
            get
            {
                // Reads the new-user pay cost; there is no matching new-user pay count property in
                // this class.
                return DisplayHelper.Double((double?)base[GroupReport.EventNewUserPayCost]);
            }
        }
        public string eventnewuserpayratio
        {
            get
            {
                // Reads the new-user pay ratio and formats it as a percentage.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNewUserPayRatio]);
            }
        }
        /// <summary>
        /// 营销组件点击量
        /// </summary>
        public string eventbuttonclick
        {
            get
            {
                // Reads the button click count, which has matching cost and ratio properties.
                return DisplayHelper.Long((long?)base[GroupReport.EventButtonClick]);
            }
        }
        /// <summary>
        /// 营销组件点击成本
        /// </summary>
        public string eventbuttonclickcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventButtonClickCost]);
            }
        }
        /// <summary>
        /// 营销组件点击转化比
        /// </summary>
        public string eventbuttonclickratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventButtonClickRatio]);
            }
        }
        /// <summary>
        /// 5秒有效播放率
        /// </summary>
        public string play5sratio
        {
            get
            {
                // Reads the stored five-second play ratio, formatted like play3sratio.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.Play5sRatio]);
            }
        }
        /// <summary>
        /// 视频播放结束率
        /// </summary>
        public string playendratio
        {
            get
            {
                // Reads the stored play-end ratio, formatted as a percentage.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.PlayEndRatio]);
            }
        }
        /// <summary>
        /// 付费ROI（当日）
        /// </summary>
        public string eventorderpaidroi
        {
            get
            {
                // Unlike eventpayroi and eventpayfirstdayroi, this ROI is formatted with
                // DoublePercent, so it is displayed as a percentage.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventOrderPaidRoi]);
            }
        }
        /// <summary>
        /// 新用户进件数（App）
        /// </summary>
        public string eventnewuserjinjianapp
        {
            get
            {
                // Reads the new-user App jinjian count, which is a separate column from the
                // overall App jinjian count above.
                return DisplayHelper.Long((long?)base[GroupReport.EventNewUserJinjianApp]);
            }
        }
        /// <summary>
        /// 新用户进件成本（App）
        /// </summary>
        public string eventnewuserjinjianappcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventNewUserJinjianAppCost]);
            }
        }
        /// <summary>
        /// 新用户进件转化（App）
        /// </summary>
        public string eventnewuserjinjianapproi
        {
            get
            {
                // Although the name ends in roi, this property and the other new-user roi
                // properties are formatted with DoublePercent, the same as the ratio columns.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNewUserJinjianAppRoi]);
            }
        }
        /// <summary>
        /// 新用户授信通过数（App）
        /// </summary>
        public string eventnewusercreditgrantapp
        {
            get
            {
                return DisplayHelper.Long((long?)base[GroupReport.EventNewUserCreditGrantApp]);
            }
        }
        /// <summary>
        /// 新用户授信通过成本（App）
        /// </summary>
        public string eventnewusercreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventNewUserCreditGrantAppCost]);
            }
        }
        /// <summary>
        /// 新用户授信通过转化比（App）
        /// </summary>
        public string eventnewusercreditgrantapproi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNewUserCreditGrantAppRoi]);
            }
        }
        /// <summary>
        /// 新用户进件数（页面）
        /// </summary>
        public string eventnewuserjinjianpage
        {
            get
            {
                // Reads the new-user page jinjian count, which is kept separate from the App
                // version above.
                return DisplayHelper.Long((long?)base[GroupReport.EventNewUserJinjianPage]);
            }
        }
        /// <summary>
        /// 新用户进件成本（页面）
        /// </summary>
        public string eventnewuserjinjianpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventNewUserJinjianPageCost]);
            }
        }
        /// <summary>
        /// 新用户进件转化比（页面）
        /// </summary>
        public string eventnewuserjinjianpageroi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNewUserJinjianPageRoi]);
            }
        }
        /// <summary>
        /// 新用户授信通过数（页面）
        /// </summary>
        public string eventnewusercreditgrantpage
        {
            get
            {
                // Reads the new-user page credit-grant count as a long.
                return DisplayHelper.Long((long?)base[GroupReport.EventNewUserCreditGrantPage]);
            }
        }
        /// <summary>
        /// 新用户授信通过成本数（页面）
        /// </summary>
        public string eventnewusercreditgrantpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.EventNewUserCreditGrantPageCost]);
            }
        }
        /// <summary>
        /// 新用户授信通过转化比（页面）
        /// </summary>
        public string eventnewusercreditgrantpageroi
        {
            get
            {
                // Reads the page credit-grant ratio and formats it as a percentage.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventNewUserCreditGrantPageRoi]);
            }
        }
        public string eventaddwechat
        {
            get
            {
                // Reads the WeChat add count, which pairs with the cost and ratio properties that
                // close the class.
                return DisplayHelper.Long((long?)base[GroupReport.EventAddWechat]);
            }
        }
        public string eventaddwechatcost
        {
            get
            {
                // Reads the cost for the WeChat add count from its own column.
                return DisplayHelper.Double((double?)base[GroupReport.EventAddWechatCost]);
            }
        }
        public string eventaddwechatratio
        {
            get
            {
                // Reads the WeChat add ratio as a stored percentage and follows the same double?
                // unboxing rule as the other ratios.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.EventAddWechatRatio]);
            }
        }
    }
}
