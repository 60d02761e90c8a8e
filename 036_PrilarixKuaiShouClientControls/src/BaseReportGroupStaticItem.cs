/*
 * Turns one row of an ad-group statistics report into display text for a grid. Each property reads
 * a raw value from the row's own indexer, keyed by a column constant from the imported KuaiShou
 * data types, and formats it. Names fall back to a placeholder resource string when null. Counts
 * go through DisplayHelper.Long, amounts and costs through DisplayHelper.Double, and most ratios
 * through DisplayHelper.DoublePercent. The row's identity is built from DBIndex (platform and
 * account) plus Key[0], while the day column comes from a static call on BaseReport_GroupStatic
 * rather than from the row's data.
 */
#region

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using static Prilarix.Data.V3.KuaiShou;

#endregion

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Grid item for the group report, where every public property is a read-only view over the
    /// values held by the base ExGridDataItem, and nothing is cached.
    /// </summary>
    public class BaseReportGroupStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds a unique key by joining platform, account id and the first key element, with
        /// resource string 11058 between each part; for platform 1, account 42 and Key[0] "77" the
        /// result is "1", separator, "42", separator, "77". Key[0] is read as a string here.
        /// </summary>
        public override string GetKey()
        {
            return
                platid + StringResources.Get(11058) + accountid + StringResources.Get(11058) + (string) Key[0];
        }

        /// <summary>
        /// Platform number taken from the row's DBIndex, not from the row's column values.
        /// </summary>
        public int platid => DBIndex.Plat;

        /// <summary>
        /// Account id, also taken from DBIndex, so it is fixed by where the row is stored rather
        /// than by its columns.
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary>
        /// Group id read from the same first key element that GetKey uses, but cast to long here,
        /// so Key[0] must hold a boxed long when this property is read.
        /// </summary>
        public long groupid => (long) Key[0];

        /// <summary>
        /// The plan id is stored as a string column and parsed with MyConvert.ToLong, with 0 given
        /// as the second argument.
        /// </summary>
        public long planid => MyConvert.ToLong((string) this[PlanList.PlanId], 0);

        public string planname
        {
            get
            {
                // The as-is cast means the column must hold a string or null; only null triggers
                // the placeholder, and an empty string is shown unchanged.
                var str = (string) this[PlanList.PlanName];
                return str != null ? str : StringResources.Get(4088);
            }
        }

        public string groupname
        {
            get
            {
                // Same null-to-placeholder rule as planname, applied to the group name column.
                var str = (string) this[GroupList.GroupName];
                return str != null ? str : StringResources.Get(4088);
            }
        }

        public string accountname
        {
            get
            {
                // Same null-to-placeholder rule, applied to the account name column.
                var str = (string) this[Account.AccountName];
                return str != null ? str : StringResources.Get(4088);
            }
        }

        /// <summary>
        /// A constant resource string, identical for every row, so the device column never reflects
        /// row data.
        /// </summary>
        public string device => StringResources.Get(44388);

        public string day
        {
            // Delegates to a static, argument-free method, so the value depends on
            // BaseReport_GroupStatic's own state and not on this row.
            get { return BaseReport_GroupStatic.GetDay(); }
        }

        /// <summary>
        /// The unboxing cast to double? needs the stored value to be a boxed double or null; a
        /// boxed value of another numeric type would throw InvalidCastException.
        /// </summary>
        public string cost => DisplayHelper.Double((double?) this[GroupReportStatis.Cost]);

        /// <summary>
        /// Count columns unbox to long? before formatting, so they must be stored as boxed long or
        /// null.
        /// </summary>
        public string display => DisplayHelper.Long((long?) this[GroupReportStatis.Display]);

        public string click => DisplayHelper.Long((long?) this[GroupReportStatis.Click]);

        public string aclick => DisplayHelper.Long((long?) this[GroupReportStatis.Aclick]);

        public string conv => DisplayHelper.Long((long?) this[GroupReportStatis.Conv]);

        /// <summary>
        /// Ratio columns like CTR unbox to double? and are passed to DoublePercent instead of
        /// Double.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.CTR]);

        /// <summary>
        /// Same percent formatting as ctr, for the 3-second play ratio.
        /// </summary>
        public string play3sratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.Play3sRatio]);

        public string convratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.ConvRatio]);

        public string cpm => DisplayHelper.Double((double?) this[GroupReportStatis.CPM]);

        public string cpc => DisplayHelper.Double((double?) this[GroupReportStatis.CPC]);

        public string convcost => DisplayHelper.Double((double?) this[GroupReportStatis.ConvCost]);

        public string share => DisplayHelper.Long((long?) this[GroupReportStatis.Share]);

        public string comment => DisplayHelper.Long((long?) this[GroupReportStatis.Comment]);

        public string like => DisplayHelper.Long((long?) this[GroupReportStatis.Like]);

        public string follow => DisplayHelper.Long((long?) this[GroupReportStatis.Follow]);

        public string cancelfollow => DisplayHelper.Long((long?) this[GroupReportStatis.CancelFollow]);

        public string report => DisplayHelper.Long((long?) this[GroupReportStatis.Report]);

        public string block => DisplayHelper.Long((long?) this[GroupReportStatis.Block]);

        public string negative => DisplayHelper.Long((long?) this[GroupReportStatis.Negative]);

        public string submit => DisplayHelper.Long((long?) this[GroupReportStatis.Submit]);

        public string downloadstarted => DisplayHelper.Long((long?) this[GroupReportStatis.DownloadStarted]);

        public string downloadcompleted => DisplayHelper.Long((long?) this[GroupReportStatis.DownloadCompleted]);

        public string activation => DisplayHelper.Long((long?) this[GroupReportStatis.Activation]);

        public string eventpayfirstday => DisplayHelper.Long((long?) this[GroupReportStatis.EventPayFirstDay]);

        /// <summary>
        /// A purchase amount, so it is formatted with Double like the cost columns.
        /// </summary>
        public string eventpaypurchaseamountfirstday =>
            DisplayHelper.Double((double?) this[GroupReportStatis.EventPayPurchaseAmountFirstDay]);

        /// <summary>
        /// This ROI is formatted as a plain number through Double, not as a percentage.
        /// </summary>
        public string eventpayfirstdayroi => DisplayHelper.Double((double?) this[GroupReportStatis.EventPayFirstDayRoi]);

        public string eventpay => DisplayHelper.Long((long?) this[GroupReportStatis.EventPay]);

        public string eventpaypurchaseamount => DisplayHelper.Double((double?) this[GroupReportStatis.EventPayPurchaseAmount]);

        /// <summary>
        /// Also formatted through Double, like eventpayfirstdayroi.
        /// </summary>
        public string eventpayroi => DisplayHelper.Double((double?) this[GroupReportStatis.EventPayRoi]);

        /// <summary>
        /// The property is named register but reads the EventRegister column.
        /// </summary>
        public string register => DisplayHelper.Long((long?) this[GroupReportStatis.EventRegister]);

        public string eventregistercost => DisplayHelper.Double((double?) this[GroupReportStatis.EventRegisterCost]);

        /// <summary>
        /// Registration ratio uses percent formatting.
        /// </summary>
        public string eventregisterratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventRegisterRatio]);

        public string eventjinjianapp => DisplayHelper.Long((long?) this[GroupReportStatis.EventJinJianApp]);

        public string eventjinjianappcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventJinJianAppCost]);

        public string eventcreditgrantapp => DisplayHelper.Long((long?) this[GroupReportStatis.EventCreditGrantApp]);

        public string eventcreditgrantappcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventCreditGrantAppCost]);

        /// <summary>
        /// Credit-grant ratio is shown as a percentage, while its count and cost neighbours use
        /// Long and Double.
        /// </summary>
        public string eventcreditgrantappratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventCreditGrantAppRatio]);

        public string eventorderpaid => DisplayHelper.Long((long?) this[GroupReportStatis.EventOrderPaid]);

        public string eventorderpaidpurchaseamount =>
            DisplayHelper.Double((double?) this[GroupReportStatis.EventOrderPaidPurchaseAmount]);

        public string eventorderpaidcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventOrderPaidCost]);

        public string eventnextdaystay => DisplayHelper.Long((long?) this[GroupReportStatis.EventNextDayStay]);

        public string eventnextdaystaycost => DisplayHelper.Double((double?) this[GroupReportStatis.EventNextDayStayCost]);

        public string eventnextdaystayratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNextDayStayRatio]);

        /// <summary>
        /// The property is named form but reads the FormCount column.
        /// </summary>
        public string form => DisplayHelper.Long((long?) this[GroupReportStatis.FormCount]);

        public string formcost => DisplayHelper.Double((double?) this[GroupReportStatis.FormCost]);

        /// <summary>
        /// Form action ratio uses percent formatting.
        /// </summary>
        public string formactionratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.FormActionRatio]);

        public string eventjinjianlandingpage => DisplayHelper.Long((long?) this[GroupReportStatis.EventJinJianLandingPage]);

        public string eventjinjianlandingpagecost => DisplayHelper.Double((double?) this[GroupReportStatis.EventJinJianLandingPageCost]);

        public string eventcreditgrantlandingpage => DisplayHelper.Long((long?) this[GroupReportStatis.EventCreditGrantLandingPage]);

        public string eventcreditgrantlandingpagecost =>
            DisplayHelper.Double((double?) this[GroupReportStatis.EventCreditGrantLandingPageCost]);

        public string eventcreditgrantlandingpageratio =>
            DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventCreditGrantLandingPageRatio]);

        public string eventvalidclues => DisplayHelper.Long((long?) this[GroupReportStatis.EventValidClues]);

        public string eventvalidcluescost => DisplayHelper.Double((double?) this[GroupReportStatis.EventValidCluesCost]);

        /// <summary>
        /// Product count, stored as a long and formatted through Long.
        /// </summary>
        public string adproductcnt => DisplayHelper.Long((long?) this[GroupReportStatis.AdProductCnt]);

        public string eventgoodsview => DisplayHelper.Long((long?) this[GroupReportStatis.EventGoodsView]);

        public string merchantrecofans => DisplayHelper.Long((long?) this[GroupReportStatis.MerchantRecoFans]);

        public string eventgoodsviewcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventGoodsViewCost]);

        public string merchantrecofanscost => DisplayHelper.Double((double?) this[GroupReportStatis.MerchantRecoFansCost]);

        public string eventnewuserpaycost => DisplayHelper.Double((double?) this[GroupReportStatis.EventNewUserPayCost]);

        /// <summary>
        /// New-user pay ratio uses percent formatting, while its cost neighbour uses Double.
        /// </summary>
        public string eventnewuserpayratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNewUserPayRatio]);

        public string eventbuttonclick => DisplayHelper.Long((long?) this[GroupReportStatis.EventButtonClick]);

        public string eventbuttonclickcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventButtonClickCost]);

        public string eventbuttonclickratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventButtonClickRatio]);

        public string play5sratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.Play5sRatio]);

        public string playendratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.PlayEndRatio]);

        /// <summary>
        /// Unlike eventpayroi, this ROI goes through DoublePercent, so it is displayed as a
        /// percentage.
        /// </summary>
        public string eventorderpaidroi => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventOrderPaidRoi]);

        public string eventnewuserjinjianapp => DisplayHelper.Long((long?) this[GroupReportStatis.EventNewUserJinjianApp]);

        public string eventnewuserjinjianappcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventNewUserJinjianAppCost]);

        /// <summary>
        /// Each new-user ROI column from here on uses DoublePercent, in the same way as
        /// eventorderpaidroi.
        /// </summary>
        public string eventnewuserjinjianapproi => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNewUserJinjianAppRoi]);

        public string eventnewusercreditgrantapp => DisplayHelper.Long((long?) this[GroupReportStatis.EventNewUserCreditGrantApp]);

        public string eventnewusercreditgrantappcost =>
            DisplayHelper.Double((double?) this[GroupReportStatis.EventNewUserCreditGrantAppCost]);

        public string eventnewusercreditgrantapproi =>
            DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNewUserCreditGrantAppRoi]);

        public string eventnewuserjinjianpage => DisplayHelper.Long((long?) this[GroupReportStatis.EventNewUserJinjianPage]);

        public string eventnewuserjinjianpagecost => DisplayHelper.Double((double?) this[GroupReportStatis.EventNewUserJinjianPageCost]);

        /// <summary>
        /// Same three-column pattern of count, cost and ROI, here for the landing-page variant.
        /// </summary>
        public string eventnewuserjinjianpageroi => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNewUserJinjianPageRoi]);

        public string eventnewusercreditgrantpage => DisplayHelper.Long((long?) this[GroupReportStatis.EventNewUserCreditGrantPage]);

        public string eventnewusercreditgrantpagecost =>
            DisplayHelper.Double((double?) this[GroupReportStatis.EventNewUserCreditGrantPageCost]);

        /// <summary>
        /// Percent-formatted ROI, which closes the new-user credit-grant page group.
        /// </summary>
        public string eventnewusercreditgrantpageroi =>
            DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventNewUserCreditGrantPageRoi]);

        public string eventaddwechat => DisplayHelper.Long((long?) this[GroupReportStatis.EventAddWechat]);

        public string eventaddwechatcost => DisplayHelper.Double((double?) this[GroupReportStatis.EventAddWechatCost]);

        /// <summary>
        /// The last ratio column, formatted as a percentage like the other ratio properties.
        /// </summary>
        public string eventaddwechatratio => DisplayHelper.DoublePercent((double?) this[GroupReportStatis.EventAddWechatRatio]);
    }
}
