/*
 * Wraps one grid row of per-day report data for a single idea and exposes it as properties a grid
 * can display. Platform and account come from DBIndex, and the Key array supplies the rest of the
 * identity: element 1 holds an int day value and element 2 holds the idea id as a string. GetKey
 * joins these four parts into the row key. Names and ids for the account, package, group and plan
 * are read through the inherited indexer by column descriptor. Each metric property casts its
 * stored value to long? or double? and passes it to DisplayHelper.Long, Double or DoublePercent,
 * recomputing the text on every read with nothing cached.
 */
using System;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.Control;
using Prilarix.Common;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Adds no fields of its own; every value comes from the inherited indexer, the Key array or
    /// DBIndex, so an item is only meaningful once the base class has been filled.
    /// </summary>
    public class BaseReportAdvProgramIdeaDayItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account id, Key[1] and Key[2] in that order, with the same looked-up
        /// string placed between each pair. For platid 2, accountid 1001, Key[1] 19000 and Key[2]
        /// "55", the result is "2", the string, "1001", the string, "19000", the string, "55".
        /// Key[0] plays no part, because the platform and account are taken from DBIndex. Changing
        /// the order or the joining string changes every key produced.
        /// </summary>
        public override string GetKey()
        {
            return platid + y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(11058) + accountid + y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(11058) + Key[1] + y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(11058) + Key[2];
        }

        #region base

        /// <summary>
        /// Read from DBIndex.Plat on each call rather than from the Key array, so GetKey and this
        /// property always agree.
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.Plat;
            }
        }

        /// <summary>
        /// Like platid, this comes from DBIndex (its ID member), not from Key, and feeds the second
        /// part of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// The cast requires the stored value to be a string or null, and throws
        /// InvalidCastException for anything else. Appending "" turns a null into an empty string,
        /// so this property never returns null. The other name properties use the same pattern.
        /// </summary>
        public string accountname
        {
            get
            {
                return (string) this[Account.AccountName]+"";
            }
        }

        /// <summary>
        /// Returns the same looked-up string for every row; no row data influences it.
        /// </summary>
        public string device
        {
            get
            {
                return y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(44388);
            }
        }

        /// <summary>
        /// Key[1] must be a boxed int: the (int) cast throws InvalidCastException for any other
        /// type and NullReferenceException for null. The int goes to
        /// DateTimeHelper.GetDateTimeByDay, and the resulting DateTime is formatted with a
        /// looked-up format string. GetKey appends the raw Key[1] value rather than this formatted
        /// text.
        /// </summary>
        public string day
        {
            get
            {
                return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString( y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(31274));
            }
        }

        /// <summary>
        /// Key[2] is held as a string, so the cast throws InvalidCastException if a number was
        /// stored there. It is converted with MyConvert.ToLong, passing 0 as the second argument.
        /// GetKey uses the raw string, not this converted number.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong((string)Key[2], 0);
            }
        }

        /// <summary>
        /// Same null-to-empty rule as accountname, applied to the AdvProgramIdea package name
        /// column.
        /// </summary>
        public string packagename
        {
            get
            {
                return (string)this[AdvProgramIdea.PackageName] + "";
            }
        }

        /// <summary>
        /// Unlike the name properties, this property casts to non-nullable long. A null value
        /// throws NullReferenceException on read, and a value boxed as int rather than long throws
        /// InvalidCastException.
        /// </summary>
        public long groupid
        {
            get
            {
                return (long)this[GroupList.GroupId];
            }
        }

        public string groupname
        {
            get
            {
                // Null-safe like the other names: a missing group name reads as an empty string,
                // while groupid above throws.
                return (string)this[GroupList.GroupName] + "";
            }
        }

        /// <summary>
        /// Same non-nullable cast as groupid, so the plan id column must hold a boxed long for
        /// every row that gets displayed.
        /// </summary>
        public long planid
        {
            get
            {
                return (long)this[PlanList.PlanId];
            }
        }

        public string planname
        {
            get
            {
                return (string)this[PlanList.PlanName] + "";
            }
        }

        #endregion

        #region base report

        /// <summary>
        /// Every metric property from here down follows this pattern. The indexer value is cast to
        /// a nullable type, so a null reaches the formatter unchanged, while a value boxed as a
        /// different numeric type (an int for long?, a float for double?) throws
        /// InvalidCastException. What a null looks like on screen is decided inside DisplayHelper.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.Cost]);
            }
        }

        /// <summary>
        /// Integer counts go through DisplayHelper.Long, and the stored object must be exactly a
        /// boxed long or null for the long? cast to succeed.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Click]);
            }
        }

        public string aclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Aclick]);
            }
        }

        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Conv]);
            }
        }

        /// <summary>
        /// Ratio columns use DisplayHelper.DoublePercent instead of Double. The stored value is
        /// passed without any scaling here, so any conversion to percent happens in the formatter.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.CTR]);
            }
        }

        public string play3sratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.Play3sRatio]);
            }
        }

        public string convratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.ConvRatio]);
            }
        }

        /// <summary>
        /// Money-style values such as this one are passed to DisplayHelper.Double as stored; no
        /// division by display or click counts happens in this class.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.CPM]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.CPC]);
            }
        }

        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.ConvCost]);
            }
        }

        public string share
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Share]);
            }
        }

        public string comment
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Comment]);
            }
        }

        public string like
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Like]);
            }
        }

        public string follow
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Follow]);
            }
        }

        public string cancelfollow
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.CancelFollow]);
            }
        }

        public string report
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Report]);
            }
        }

        public string block
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Block]);
            }
        }

        public string negative
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Negative]);
            }
        }

        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Submit]);
            }
        }

        public string downloadstarted
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.DownloadStarted]);
            }
        }

        public string downloadcompleted
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.DownloadCompleted]);
            }
        }

        public string activation
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.Activation]);
            }
        }

        public string eventpayfirstday
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventPayFirstDay]);
            }
        }

        public string eventpaypurchaseamountfirstday
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventPayPurchaseAmountFirstDay]);
            }
        }

        /// <summary>
        /// This ROI and eventpayroi below go through DisplayHelper.Double, while eventorderpaidroi
        /// and the new-user ROI properties use DoublePercent. Moving a property to the other
        /// formatter changes how its column reads.
        /// </summary>
        public string eventpayfirstdayroi
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventPayFirstDayRoi]);
            }
        }

        public string eventpay
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventPay]);
            }
        }

        public string eventpaypurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventPayPurchaseAmount]);
            }
        }

        public string eventpayroi
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventPayRoi]);
            }
        }

        /// <summary>
        /// The property name and the column differ: register reads the EventRegister column.
        /// Renaming either one does not rename the other.
        /// </summary>
        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventRegister]);
            }
        }

        public string eventregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventRegisterCost]);
            }
        }

        public string eventregisterratio
        {
            get
            {
                // Formatted as a percentage, like every other property whose column name ends in
                // Ratio.
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventRegisterRatio]);
            }
        }

        public string eventjinjianapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventJinJianApp]);
            }
        }

        public string eventjinjianappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventJinJianAppCost]);
            }
        }

        public string eventcreditgrantapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventCreditGrantApp]);
            }
        }

        public string eventcreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventCreditGrantAppCost]);
            }
        }

        public string eventcreditgrantappratio
        {
            get
            {
                // The cost and ratio for this event come from their own stored columns; nothing
                // here derives them from eventcreditgrantapp or cost.
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventCreditGrantAppRatio]);
            }
        }

        public string eventorderpaid
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventOrderPaid]);
            }
        }

        public string eventorderpaidpurchaseamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventOrderPaidPurchaseAmount]);
            }
        }

        public string eventorderpaidcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventOrderPaidCost]);
            }
        }

        public string eventnextdaystay
        {
            get
            {
                // A stored long? count; the matching cost and ratio columns follow as separate
                // double values.
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventNextDayStay]);
            }
        }

        public string eventnextdaystaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNextDayStayCost]);
            }
        }

        public string eventnextdaystayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNextDayStayRatio]);
            }
        }

        /// <summary>
        /// Another name mismatch: form reads the FormCount column.
        /// </summary>
        public string form
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.FormCount]);
            }
        }

        public string formcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.FormCost]);
            }
        }

        /// <summary>
        /// The action ratio is a stored double shown through DoublePercent, not computed from form
        /// and click.
        /// </summary>
        public string formactionratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.FormActionRatio]);
            }
        }

        public string eventjinjianlandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventJinJianLandingPage]);
            }
        }

        public string eventjinjianlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventJinJianLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventCreditGrantLandingPage]);
            }
        }

        public string eventcreditgrantlandingpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventCreditGrantLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpageratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventCreditGrantLandingPageRatio]);
            }
        }

        public string eventvalidclues
        {
            get
            {
                // Last property inside the base report region; the properties after the region end
                // follow exactly the same cast-and-format rules.
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventValidClues]);
            }
        }

        public string eventvalidcluescost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventValidCluesCost]);
            }
        }

        #endregion

        /// <summary>
        /// Declared outside any region but read the same way, from AdvProgramIdeaReport columns
        /// through the indexer.
        /// </summary>
        public string adproductcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.AdProductCnt]);
            }
        }

        public string eventgoodsview
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventGoodsView]);
            }
        }

        public string merchantrecofans
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.MerchantRecoFans]);
            }
        }

        public string eventgoodsviewcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventGoodsViewCost]);
            }
        }

        public string merchantrecofanscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.MerchantRecoFansCost]);
            }
        }

        /// <summary>
        /// This cost has a matching ratio property below but no count property of its own in this
        /// class.
        /// </summary>
        public string eventnewuserpaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNewUserPayCost]);
            }
        }

        public string eventnewuserpayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNewUserPayRatio]);
            }
        }

        public string eventbuttonclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventButtonClick]);
            }
        }

        public string eventbuttonclickcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventButtonClickCost]);
            }
        }

        public string eventbuttonclickratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventButtonClickRatio]);
            }
        }

        /// <summary>
        /// Play-through ratios (3-second above, 5-second and end here) are all shown with
        /// DoublePercent.
        /// </summary>
        public string play5sratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.Play5sRatio]);
            }
        }

        public string playendratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.PlayEndRatio]);
            }
        }

        /// <summary>
        /// Unlike eventpayroi and eventpayfirstdayroi, this ROI is shown with DoublePercent.
        /// </summary>
        public string eventorderpaidroi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventOrderPaidRoi]);
            }
        }

        /// <summary>
        /// The new-user properties from here on come in triples: a long? count, a double? cost
        /// shown with Double, and a double? ROI shown with DoublePercent.
        /// </summary>
        public string eventnewuserjinjianapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventNewUserJinjianApp]);
            }
        }

        public string eventnewuserjinjianappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNewUserJinjianAppCost]);
            }
        }

        public string eventnewuserjinjianapproi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNewUserJinjianAppRoi]);
            }
        }

        public string eventnewusercreditgrantapp
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventNewUserCreditGrantApp]);
            }
        }

        public string eventnewusercreditgrantappcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNewUserCreditGrantAppCost]);
            }
        }

        public string eventnewusercreditgrantapproi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNewUserCreditGrantAppRoi]);
            }
        }

        /// <summary>
        /// Page-based counterpart of the app triple above, read from its own columns and following
        /// the same three formatter choices.
        /// </summary>
        public string eventnewuserjinjianpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventNewUserJinjianPage]);
            }
        }

        public string eventnewuserjinjianpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNewUserJinjianPageCost]);
            }
        }

        public string eventnewuserjinjianpageroi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNewUserJinjianPageRoi]);
            }
        }

        public string eventnewusercreditgrantpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventNewUserCreditGrantPage]);
            }
        }

        public string eventnewusercreditgrantpagecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventNewUserCreditGrantPageCost]);
            }
        }

        public string eventnewusercreditgrantpageroi
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventNewUserCreditGrantPageRoi]);
            }
        }

        /// <summary>
        /// Count, cost and ratio for this event again come from three independent stored columns.
        /// </summary>
        public string eventaddwechat
        {
            get
            {
                return DisplayHelper.Long((long?)this[AdvProgramIdeaReport.EventAddWechat]);
            }
        }

        public string eventaddwechatcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AdvProgramIdeaReport.EventAddWechatCost]);
            }
        }

        /// <summary>
        /// As with every metric in the class, the value is neither cached nor validated; each read
        /// casts the current indexer value and formats it again.
        /// </summary>
        public string eventaddwechatratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AdvProgramIdeaReport.EventAddWechatRatio]);
            }
        }

    }
}
