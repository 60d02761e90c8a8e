/*
 * Turns one grid row of per-plan report statistics into display strings. Each property reads one
 * column through the row's indexer, using a constant from PlanList, Account or PlanReportStatis.
 * It unboxes the value to a nullable type and hands it to a DisplayHelper formatter. Row identity
 * comes from the inherited DBIndex and Key, which feed both GetKey and the id properties. Nothing
 * is cached, so every property read goes back to the indexer and formats again.
 */
using System;
using Prilarix.ExControl;
using Prilarix.Control;

using static Prilarix.Data.V3.KuaiShou;
using Prilarix.Login.V4;
using Prilarix.Data.V3;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// A grid item for one plan's statistics row; every string property is computed from row data
    /// or static state on each read.
    /// </summary>
    public class BaseReportPlanStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account id and the first key value with underscores; for example Plat 3,
        /// ID 1001 and Key[0] holding "42" give "3_1001_42". The explicit string cast means Key[0]
        /// must hold a string or null here, otherwise the cast throws InvalidCastException.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid +"_" + (string)Key[0];
        }
        /// <summary>
        /// Platform and account id are read from the inherited DBIndex rather than from row
        /// columns, so they identify where the row was loaded from.
        /// </summary>
        public int platid => DBIndex.Plat;
        public long accountid => DBIndex.ID;
        /// <summary>
        /// Unboxes Key[0] directly to long; a null or a boxed value of any other type, such as int,
        /// throws at this cast.
        /// </summary>
        public long planid => (long)Key[0];
        /// <summary>
        /// The string cast runs before AsString, so a column holding a non-string value throws
        /// here; only null or string values reach the AsString fallback.
        /// </summary>
        public string planname => ((string)this[PlanList.PlanName]).AsString("");
        public string accountname => ((string)this[Account.AccountName]).AsString("");
        /// <summary>
        /// A constant: every row reports the same device whatever its data contains.
        /// </summary>
        public string device => "Android";
        /// <summary>
        /// Comes from a static call rather than the row, so all items show whatever day
        /// BaseReport_PlanStatic returns at the moment the property is read.
        /// </summary>
        public string day => BaseReport_PlanStatic.GetDay();
        /// <summary>
        /// The pattern for every statistic below is an unboxing cast to double? or long? and then a
        /// formatter. The cast type must match the boxed type stored for that column exactly,
        /// because unboxing a boxed long as double? throws. A null passes through as a null
        /// nullable.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)this[PlanReportStatis.Cost]);
        public string display => DisplayHelper.Long((long?)this[PlanReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[PlanReportStatis.Click]);
        public string aclick => DisplayHelper.Long((long?)this[PlanReportStatis.Aclick]);
        public string conv => DisplayHelper.Long((long?)this[PlanReportStatis.Conv]);
        /// <summary>
        /// Ratio columns such as CTR go through DoublePercent, while cost and amount columns like
        /// cost, cpm and cpc use DisplayHelper.Double.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.CTR]);
        public string play3sratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.Play3sRatio]);
        public string convratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ConvRatio]);
        public string cpm => DisplayHelper.Double((double?)this[PlanReportStatis.CPM]);
        public string cpc => DisplayHelper.Double((double?)this[PlanReportStatis.CPC]);
        public string convcost => DisplayHelper.Double((double?)this[PlanReportStatis.ConvCost]);
        public string share => DisplayHelper.Long((long?)this[PlanReportStatis.Share]);
        public string comment => DisplayHelper.Long((long?)this[PlanReportStatis.Comment]);
        public string like => DisplayHelper.Long((long?)this[PlanReportStatis.Like]);
        public string follow => DisplayHelper.Long((long?)this[PlanReportStatis.Follow]);
        public string cancelfollow => DisplayHelper.Long((long?)this[PlanReportStatis.CancelFollow]);
        public string report => DisplayHelper.Long((long?)this[PlanReportStatis.Report]);
        public string block => DisplayHelper.Long((long?)this[PlanReportStatis.Block]);
        public string negative => DisplayHelper.Long((long?)this[PlanReportStatis.Negative]);
        public string submit => DisplayHelper.Long((long?)this[PlanReportStatis.Submit]);
        public string downloadstarted => DisplayHelper.Long((long?)this[PlanReportStatis.DownloadStarted]);
        public string downloadcompleted => DisplayHelper.Long((long?)this[PlanReportStatis.DownloadCompleted]);
        public string activation => DisplayHelper.Long((long?)this[PlanReportStatis.Activation]);
        public string eventpayfirstday => DisplayHelper.Long((long?)this[PlanReportStatis.EventPayFirstDay]);
        /// <summary>
        /// First-day pay amount and first-day ROI both use DisplayHelper.Double, not DoublePercent,
        /// so the ROI is shown in the same format as a currency amount.
        /// </summary>
        public string eventpaypurchaseamountfirstday => DisplayHelper.Double((double?)this[PlanReportStatis.EventPayPurchaseAmountFirstDay]);
        public string eventpayfirstdayroi => DisplayHelper.Double((double?)this[PlanReportStatis.EventPayFirstDayRoi]);
        public string eventpay => DisplayHelper.Long((long?)this[PlanReportStatis.EventPay]);
        public string eventpaypurchaseamount => DisplayHelper.Double((double?)this[PlanReportStatis.EventPayPurchaseAmount]);
        /// <summary>
        /// EventPayRoi also goes through Double. Changing its formatter changes how it looks next
        /// to the other ROI columns, which use DoublePercent.
        /// </summary>
        public string eventpayroi => DisplayHelper.Double((double?)this[PlanReportStatis.EventPayRoi]);
        /// <summary>
        /// The property name differs from the column it reads, EventRegister, so searching by
        /// column name will not find this property by its own name.
        /// </summary>
        public string register => DisplayHelper.Long((long?)this[PlanReportStatis.EventRegister]);
        public string eventregistercost => DisplayHelper.Double((double?)this[PlanReportStatis.EventRegisterCost]);
        public string eventregisterratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventRegisterRatio]);
        public string eventjinjianapp => DisplayHelper.Long((long?)this[PlanReportStatis.EventJinJianApp]);
        public string eventjinjianappcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventJinJianAppCost]);
        public string eventcreditgrantapp => DisplayHelper.Long((long?)this[PlanReportStatis.EventCreditGrantApp]);
        public string eventcreditgrantappcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventCreditGrantAppCost]);
        public string eventcreditgrantappratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventCreditGrantAppRatio]);
        public string eventorderpaid => DisplayHelper.Long((long?)this[PlanReportStatis.EventOrderPaid]);
        public string eventorderpaidpurchaseamount => DisplayHelper.Double((double?)this[PlanReportStatis.EventOrderPaidPurchaseAmount]);
        public string eventorderpaidcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventOrderPaidCost]);
        public string eventnextdaystay => DisplayHelper.Long((long?)this[PlanReportStatis.EventNextDayStay]);
        public string eventnextdaystaycost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNextDayStayCost]);
        public string eventnextdaystayratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNextDayStayRatio]);
        /// <summary>
        /// Another renamed mapping: the form property reads the FormCount column.
        /// </summary>
        public string form => DisplayHelper.Long((long?)this[PlanReportStatis.FormCount]);
        public string formcost => DisplayHelper.Double((double?)this[PlanReportStatis.FormCost]);
        public string formactionratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.FormActionRatio]);
        public string eventjinjianlandingpage => DisplayHelper.Long((long?)this[PlanReportStatis.EventJinJianLandingPage]);
        public string eventjinjianlandingpagecost => DisplayHelper.Double((double?)this[PlanReportStatis.EventJinJianLandingPageCost]);
        public string eventcreditgrantlandingpage => DisplayHelper.Long((long?)this[PlanReportStatis.EventCreditGrantLandingPage]);
        public string eventcreditgrantlandingpagecost => DisplayHelper.Double((double?)this[PlanReportStatis.EventCreditGrantLandingPageCost]);
        public string eventcreditgrantlandingpageratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventCreditGrantLandingPageRatio]);
        public string eventvalidclues => DisplayHelper.Long((long?)this[PlanReportStatis.EventValidClues]);
        public string eventvalidcluescost => DisplayHelper.Double((double?)this[PlanReportStatis.EventValidCluesCost]);
        /// <summary>
        /// Product count, goods views and merchant fans are integer columns and use Long. Their
        /// cost companions just below use Double.
        /// </summary>
        public string adproductcnt => DisplayHelper.Long((long?)this[PlanReportStatis.AdProductCnt]);
        public string eventgoodsview => DisplayHelper.Long((long?)this[PlanReportStatis.EventGoodsView]);
        public string merchantrecofans => DisplayHelper.Long((long?)this[PlanReportStatis.MerchantRecoFans]);
        public string eventgoodsviewcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventGoodsViewCost]);
        public string merchantrecofanscost => DisplayHelper.Double((double?)this[PlanReportStatis.MerchantRecoFansCost]);
        public string eventnewuserpaycost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNewUserPayCost]);
        public string eventnewuserpayratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNewUserPayRatio]);
        public string eventbuttonclick => DisplayHelper.Long((long?)this[PlanReportStatis.EventButtonClick]);
        public string eventbuttonclickcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventButtonClickCost]);
        public string eventbuttonclickratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventButtonClickRatio]);
        /// <summary>
        /// Play-through ratios for 5 seconds and for full play follow the same DoublePercent path
        /// as play3sratio above.
        /// </summary>
        public string play5sratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.Play5sRatio]);
        public string playendratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.PlayEndRatio]);
        /// <summary>
        /// This ROI and the new-user ROI properties down to eventnewusercreditgrantpageroi are
        /// formatted with DoublePercent. eventpayroi and eventpayfirstdayroi are formatted with
        /// Double.
        /// </summary>
        public string eventorderpaidroi => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventOrderPaidRoi]);
        /// <summary>
        /// New-user application and credit-grant metrics come in groups of three: a Long count, a
        /// Double cost and a DoublePercent ROI. Each group reads matching PlanReportStatis
        /// constants.
        /// </summary>
        public string eventnewuserjinjianapp => DisplayHelper.Long((long?)this[PlanReportStatis.EventNewUserJinjianApp]);
        public string eventnewuserjinjianappcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNewUserJinjianAppCost]);
        public string eventnewuserjinjianapproi => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNewUserJinjianAppRoi]);
        public string eventnewusercreditgrantapp => DisplayHelper.Long((long?)this[PlanReportStatis.EventNewUserCreditGrantApp]);
        public string eventnewusercreditgrantappcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNewUserCreditGrantAppCost]);
        public string eventnewusercreditgrantapproi => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNewUserCreditGrantAppRoi]);
        public string eventnewuserjinjianpage => DisplayHelper.Long((long?)this[PlanReportStatis.EventNewUserJinjianPage]);
        public string eventnewuserjinjianpagecost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNewUserJinjianPageCost]);
        public string eventnewuserjinjianpageroi => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNewUserJinjianPageRoi]);
        public string eventnewusercreditgrantpage => DisplayHelper.Long((long?)this[PlanReportStatis.EventNewUserCreditGrantPage]);
        public string eventnewusercreditgrantpagecost => DisplayHelper.Double((double?)this[PlanReportStatis.EventNewUserCreditGrantPageCost]);
        public string eventnewusercreditgrantpageroi => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventNewUserCreditGrantPageRoi]);
        /// <summary>
        /// The last group follows the count, cost and ratio layout. Adding a column means adding a
        /// property with the cast type that matches what the row stores for it.
        /// </summary>
        public string eventaddwechat => DisplayHelper.Long((long?)this[PlanReportStatis.EventAddWechat]);
        public string eventaddwechatcost => DisplayHelper.Double((double?)this[PlanReportStatis.EventAddWechatCost]);
        public string eventaddwechatratio => DisplayHelper.DoublePercent((double?)this[PlanReportStatis.EventAddWechatRatio]);
    }
}
