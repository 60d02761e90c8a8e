/*
 * Exposes one grid row of ad-idea data as read-only properties, each reading a single column from
 * the row through the inherited indexer and turning it into display text or a number. The row's
 * identity comes from two places: the account id from DBIndex.ID and the idea id from the first
 * element of Key, and GetKey joins them into the row key. Descriptive columns come from several
 * tables (account, plan, group, idea and their list tables) and are shown as plain text, numeric
 * ids, enum labels or a presence marker. Report metrics are passed whole to one of three
 * DisplayHelper formatters, chosen per column as count, decimal or percentage. The class declares
 * no fields, so every getter re-reads its column on each call.
 */
using System;
using Prilarix.Common.Extensions;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Overrides only GetKey from ExGridDataItem; everything else is a getter, so the row's values
    /// can only be changed through the base row, not through this class.
    /// </summary>
    public class IdeaItem : ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins account id and idea id with a hyphen. For example, account 1001 and idea 7 give
        /// "1001-7". Because the account id is part of the key, two rows from different accounts
        /// that share an idea id still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "-" + ideaid.ToString();
        }

        #region 广告账户
        /// <summary>
        /// Taken from DBIndex.ID rather than from a column, so there is no null-to-default step
        /// here, unlike the other id getters; it supplies the first half of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// Reads the name column from the Account table; a null cell becomes the empty string, and
        /// any other value is returned as its ToString() text without trimming or conversion.
        /// </summary>
        public string accountname
        {
            get
            {
                var v = this[Data.V3.TouTiao.Account.AccountName].Value;
                return v == null ? "" : v.ToString();
            }
        }
        #endregion

        #region 广告计划
        /// <summary>
        /// The plan id is read from the IdeaList table's column, while planname below reads the
        /// PlanList table. A null cell gives 0, so a result of 0 cannot be told apart from a
        /// missing plan; any other value goes through MyConvert.ToLong.
        /// </summary>
        public long planid
        {
            get
            {
                var v = this[Data.V3.TouTiao.IdeaList.PlanId].Value;
                return v == null ? 0 : Prilarix.Common.MyConvert.ToLong(v);
            }
        }
        /// <summary>
        /// Plan name text from PlanList; null gives the empty string rather than null, so bound
        /// text never sees a null here.
        /// </summary>
        public string planname
        {
            get
            {
                var v = this[Data.V3.TouTiao.PlanList.PlanName].Value;
                return v == null ? "" : v.ToString();
            }
        }
        #endregion

        #region 创意
        /// <summary>
        /// Converts the stored code with MyConvert.ToInt, casts it to EIdeaStatus and returns that
        /// value's GetAttachBinderData() text. A C# enum cast does not check that the number is a
        /// defined member, so an unknown code still reaches GetAttachBinderData. A null cell
        /// returns the empty string before any conversion.
        /// </summary>
        public string status
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.Status].Value;
                return v == null ? "" : ((QuaveNor.Toutiao.EIdeaStatus)Prilarix.Common.MyConvert.ToInt(v)).GetAttachBinderData();
            }
        }
        //推广组
        public long groupid
        {
            get
            {
                // The group id comes from the Group table, while groupname reads GroupList. A null
                // cell gives 0; any other value is converted with MyConvert.ToLong.
                var v = this[Data.V3.TouTiao.Group.GroupId].Value;
                return v == null ? 0 : Prilarix.Common.MyConvert.ToLong(v);
            }
        }
        /// <summary>
        /// Group name text from GroupList, with null mapped to the empty string.
        /// </summary>
        public string groupname
        {
            get
            {
                var v = this[Data.V3.TouTiao.GroupList.GroupName].Value;
                return v == null ? "" : v.ToString();
            }
        }

        /// <summary>
        /// Not read from a column: it converts the first element of Key with MyConvert.ToLong, and
        /// GetKey uses the result as the second half of the row key.
        /// </summary>
        public long ideaid
        {
            get
            {
                return Prilarix.Common.MyConvert.ToLong(Key[0]);
            }
        }
        /// <summary>
        /// Idea title from the IdeaList table, with null mapped to the empty string.
        /// </summary>
        public string title
        {
            get
            {
                var v = this[Data.V3.TouTiao.IdeaList.Title].Value;
                return v == null ? "" : v.ToString();
            }
        }



        /// <summary>
        /// Two cases give the empty string: a null cell, and a value that converts to 0. Any other
        /// number is cast to EIdeaOperateStatus and shown by its GetAttachBinderData() text. For
        /// example, a stored 0 shows nothing, while a nonzero code shows that member's text. vpause
        /// below reads the same column as a raw number.
        /// </summary>
        public string pause
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.Pause].Value;
                return v == null ? "" : Prilarix.Common.MyConvert.ToInt(v) == 0 ? "" : ((QuaveNor.Toutiao.EIdeaOperateStatus)Prilarix.Common.MyConvert.ToInt(v)).GetAttachBinderData();
            }
        }
        /// <summary>
        /// Reads the same Pause column as pause but returns the integer from MyConvert.ToInt with
        /// no null check or enum mapping of its own, so this is the value to compare against status
        /// codes in logic.
        /// </summary>
        public int vpause
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.Pause].Value;
                return Prilarix.Common.MyConvert.ToInt(v);
            }
        }
        /// <summary>
        /// Reports only whether the value is present. Null, or exactly the text "[]", gives the
        /// empty string, and anything else gives the marker "有". The comparison is on the exact
        /// string, so an empty list written with a space inside, such as "[ ]", counts as present.
        /// </summary>
        public string creativewordids
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.CreativeWordIds].Value;
                return v == null ? "" : (v.ToString() == "[]" ? "" : "有");
            }
        }

        /// <summary>
        /// Same pattern as status but with EMaterialType1: null gives empty text, otherwise the
        /// value is converted to int, cast and labelled by GetAttachBinderData().
        /// </summary>
        public string imagemode
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.ImageMode].Value;
                return v == null ? "" : ((QuaveNor.Toutiao.EMaterialType1)Prilarix.Common.MyConvert.ToInt(v)).GetAttachBinderData();
            }
        }
        /// <summary>
        /// Uses the same presence rule as creativewordids: only null or the exact text "[]" counts
        /// as absent.
        /// </summary>
        public string imageids
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.ImageIds].Value;
                return v == null ? "" : (v.ToString() == "[]" ? "" : "有");
            }
        }
        /// <summary>
        /// Unlike imageids and videoid, any non-null value produces the marker, even an empty
        /// string or zero; only a null cell gives empty text.
        /// </summary>
        public string imageid
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.ImageId].Value;
                return v == null ? "" : "有";
            }
        }

        /// <summary>
        /// Presence is decided by number here. Null, or a value that MyConvert.ToInt turns into 0,
        /// gives the empty string, and any other integer gives the marker. For example, a stored 0
        /// shows blank and 12 shows "有".
        /// </summary>
        public string videoid
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.Videoid].Value;
                return v == null ? "" : (Prilarix.Common.MyConvert.ToInt(v) == 0 ? "" : "有");
            }
        }

        /// <summary>
        /// Returned as text with no numeric conversion, so whatever string form the cell holds is
        /// shown as is; null becomes the empty string.
        /// </summary>
        public string thirdpartyid
        {
            get
            {
                var v = this[Data.V3.TouTiao.Idea.ThirdPartyId].Value;
                return v == null ? "" : v.ToString();
            }
        }
        #endregion

        #region 创意报表
        /// <summary>
        /// Each report metric passes the whole indexer result, not its Value, to a DisplayHelper
        /// method, so empty-cell handling for these columns is done in that helper, not here.
        /// Counts such as impressions go through DisplayHelper.Long.
        /// </summary>
        public string display
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// Count column, formatted by DisplayHelper.Long like display.
        /// </summary>
        public string click
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// Spend goes through DisplayHelper.Double, the formatter this class also uses for
        /// per-action costs, amounts and averages.
        /// </summary>
        public string cost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Rates go through DisplayHelper.DoublePercent. The value is read from its own stored
        /// column; it is not computed here from click and display, so it only matches them if the
        /// source data does.
        /// </summary>
        public string ctr
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// Cost per click is read from the CPC column and formatted by Double; it is not derived
        /// from cost divided by click in this class.
        /// </summary>
        public string cpc
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// Read from its own column, like cpc, and formatted as a Double.
        /// </summary>
        public string cpm
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// Download-finish count via DisplayHelper.Long; the matching cost and ratio are separate
        /// columns further down, each read on its own.
        /// </summary>
        public string downloadfinish
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.DownloadFinish]);
            }
        }

        /// <summary>
        /// Activation count via Long; activecost and activeratio further down are read from their
        /// own columns.
        /// </summary>
        public string active
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Active]);
            }
        }
        public string form
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Form]);
            }
        }
        public string register
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Register]);
            }
        }
        public string conv
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Conv]);
            }
        }
        public string deepconv
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.DeepConv]);
            }
        }
        /// <summary>
        /// The only report getter that bypasses DisplayHelper. It returns the cell's ToString()
        /// text and yields null, not the empty string used by the descriptive getters, when the
        /// cell has no value, so callers must handle a null result.
        /// </summary>
        public string updatetime
        {
            get
            {
                var v = this[Data.V3.TouTiao.IdeaReportStatis.UpdateTime].Value;
                return v == null ? null : v.ToString();
            }
        }
        /// <summary>
        /// Engagement counts from here on follow the same single-column pattern, each passed to
        /// DisplayHelper.Long.
        /// </summary>
        public string share
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Share]);
            }
        }
        public string comment
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Comment]);
            }
        }
        public string like
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Like]);
            }
        }
        public string follow
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Follow]);
            }
        }
        public string downloadstart
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.DownloadStart]);
            }
        }
        public string clickinstall
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickInstall]);
            }
        }
        public string install
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Install]);
            }
        }
        /// <summary>
        /// Count of next-day opens; its cost and ratio come from the separate
        /// AttributionNextDayOpenCost and AttributionNextDayOpenRatio columns.
        /// </summary>
        public string attributionnextdayopencnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionNextDayOpenCnt]);
            }
        }
        public string gameaddiction
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.GameAddiction]);
            }
        }
        /// <summary>
        /// Payment count via Long; the matching cost and ratio getters further down read their own
        /// columns.
        /// </summary>
        public string paycount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PayCount]);
            }
        }
        public string loancompletion
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LoanCompletion]);
            }
        }
        public string preloancredit
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PreLoanCredit]);
            }
        }
        public string loancredit
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LoanCredit]);
            }
        }
        /// <summary>
        /// In-app funnel counts (uv, detail uv, cart, pay, order) are each a separate column
        /// formatted by Long; none is derived from another.
        /// </summary>
        public string inappuv
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.InAppUv]);
            }
        }
        public string inappdetailuv
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.InAppDetailUv]);
            }
        }
        public string inappcart
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.InAppCart]);
            }
        }
        public string inapppay
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.InAppPay]);
            }
        }
        public string inapporder
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.InAppOrder]);
            }
        }
        public string phone
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Phone]);
            }
        }
        public string mapsearch
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.MapSearch]);
            }
        }
        public string button
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Button]);
            }
        }
        public string view
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.View]);
            }
        }
        public string download
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Download]);
            }
        }
        public string qq
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Qq]);
            }
        }
        public string lottery
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Lottery]);
            }
        }
        public string vote
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Vote]);
            }
        }
        public string message
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Message]);
            }
        }
        public string redirect
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Redirect]);
            }
        }
        public string consult
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Consult]);
            }
        }
        public string wechat
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Wechat]);
            }
        }
        public string phoneconfirm
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PhoneConfirm]);
            }
        }
        public string phoneconnect
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PhoneConnect]);
            }
        }
        public string consulteffective
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ConsultEffective]);
            }
        }
        public string coupon
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Coupon]);
            }
        }
        public string couponsinglepage
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.CouponSinglePage]);
            }
        }
        /// <summary>
        /// Play counts are whole numbers and go through Long; the play ratios further down use
        /// DoublePercent.
        /// </summary>
        public string totalplay
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.TotalPlay]);
            }
        }
        public string validplay
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ValidPlay]);
            }
        }
        /// <summary>
        /// The four play-progress columns (25, 50, 75 and 100) are read separately and each
        /// formatted by Long.
        /// </summary>
        public string play25feedbreak
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Play25FeedBreak]);
            }
        }
        public string play50feedbreak
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Play50FeedBreak]);
            }
        }
        public string play75feedbreak
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Play75FeedBreak]);
            }
        }
        public string play100feedbreak
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Play100FeedBreak]);
            }
        }
        /// <summary>
        /// Although not a cost, this average uses DisplayHelper.Double, because it is a fractional
        /// value rather than a count.
        /// </summary>
        public string averageplaytimeperplay
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AveragePlayTimePerPlay]);
            }
        }
        public string wifiplay
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.WifiPlay]);
            }
        }
        /// <summary>
        /// Summed duration also goes through Double rather than Long, so fractional totals are
        /// passed on to the helper as stored.
        /// </summary>
        public string playdurationsum
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.PlayDurationSum]);
            }
        }
        public string advancedcreativephoneclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AdvancedCreativePhoneClick]);
            }
        }
        public string advancedcreativecounselclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AdvancedCreativeCounselClick]);
            }
        }
        public string advancedcreativeformclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AdvancedCreativeFormClick]);
            }
        }
        public string advancedcreativecouponaddition
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AdvancedCreativeCouponAddition]);
            }
        }
        public string homevisited
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.HomeVisited]);
            }
        }
        public string ieschallengeclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.IesChallengeClick]);
            }
        }
        public string iesmusicclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.IesMusicClick]);
            }
        }
        public string locationclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LocationClick]);
            }
        }
        public string shopping
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.Shopping]);
            }
        }
        /// <summary>
        /// Conversion ratio via DoublePercent, read directly from its column rather than computed
        /// from conv and click.
        /// </summary>
        public string convratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.ConvRatio]);
            }
        }
        public string shoppingcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.ShoppingCost]);
            }
        }
        /// <summary>
        /// Cost per conversion via Double, read from its own column.
        /// </summary>
        public string convcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.ConvCost]);
            }
        }
        /// <summary>
        /// Activation cost, formatted by Double.
        /// </summary>
        public string activecost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.ActiveCost]);
            }
        }
        public string registercost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.RegisterCost]);
            }
        }
        public string registerratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.RegisterRatio]);
            }
        }
        public string shoppingratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.ShoppingRatio]);
            }
        }
        public string deepconvratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.DeepConvRatio]);
            }
        }
        public string deepconvcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.DeepConvCost]);
            }
        }
        public string downloadstartratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.DownloadStartRatio]);
            }
        }
        public string downloadstartcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.DownloadStartCost]);
            }
        }
        public string downloadratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.DownloadRatio]);
            }
        }
        public string downloadcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.DownloadCost]);
            }
        }
        public string installcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.InstallCost]);
            }
        }
        public string installratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.InstallRatio]);
            }
        }
        /// <summary>
        /// Activation ratio via DoublePercent; with active and activecost it forms a count, cost
        /// and ratio trio of independent columns.
        /// </summary>
        public string activeratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.ActiveRatio]);
            }
        }
        /// <summary>
        /// Attributed conversions are a count via Long; the attributed costs that follow use
        /// Double.
        /// </summary>
        public string attributionconvert
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionConvert]);
            }
        }
        public string attributiondeepconvert
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionDeepConvert]);
            }
        }
        public string attributionconvertcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionConvertCost]);
            }
        }
        public string attributiondeepconvertcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionDeepConvertCost]);
            }
        }
        public string attributionnextdayopencost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionNextDayOpenCost]);
            }
        }
        public string attributionnextdayopenratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.AttributionNextDayOpenRatio]);
            }
        }
        public string attributionwechatlogin30dcount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatLogin30dCount]);
            }
        }
        public string wechatlogincount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.WechatLoginCount]);
            }
        }
        /// <summary>
        /// Per-order cost via Double; the live-room counts that follow mostly use Long, and the
        /// gift amount uses Double.
        /// </summary>
        public string lubanlivepayorderstatcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LubanLivePayOrderStatCost]);
            }
        }
        public string lubanlivepayordercount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLivePayOrderCount]);
            }
        }
        public string lubanliveclickproductcnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveClickProductCnt]);
            }
        }
        public string lubanliveslidecartclickcnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        public string lubanlivegiftamount
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveGiftAmount]);
            }
        }
        public string lubanlivegiftcnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveGiftCnt]);
            }
        }
        public string lubanlivesharecnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveShareCnt]);
            }
        }
        public string lubanlivecommentcnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveCommentCnt]);
            }
        }
        public string livefansclubjoincnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LiveFansClubJoinCnt]);
            }
        }
        public string lubanlivefollowcnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveFollowCnt]);
            }
        }
        public string livewatchoneminutecount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        public string lubanliveentercnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanLiveEnterCnt]);
            }
        }
        /// <summary>
        /// This ROI column is formatted by DisplayHelper.Double, not by the DoublePercent used for
        /// the ratio columns.
        /// </summary>
        public string lubanorderroi
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LubanOrderRoi]);
            }
        }
        public string lubanorderstatamount
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LubanOrderStatAmount]);
            }
        }
        public string lubanordercnt
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.LubanOrderCnt]);
            }
        }
        public string poiaddressclick
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PoiAddressClick]);
            }
        }
        public string poicollect
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PoiCollect]);
            }
        }
        public string redirecttoshop
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.RedirectToShop]);
            }
        }
        public string attributiongamepay7dcount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionGamePay7dCount]);
            }
        }
        public string attributiongamepay7dcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionGamePay7dCost]);
            }
        }
        public string attributionactivepay7dpercount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionActivePay7dPerCount]);
            }
        }
        public string gameaddictioncost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.GameAddictionCost]);
            }
        }
        /// <summary>
        /// The column name is used as it stands; it is formatted by DoublePercent like the other
        /// ratio columns.
        /// </summary>
        public string gameaddictionration
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.GameAddictionRation]);
            }
        }
        public string activepaycost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.ActivePayCost]);
            }
        }
        public string activepayratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.ActivePayRatio]);
            }
        }
        public string loancompletioncost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LoanCompletionCost]);
            }
        }
        public string loancompletionratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.LoanCompletionRatio]);
            }
        }
        public string preloancreditcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.PreLoanCreditCost]);
            }
        }
        public string loancreditcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.LoanCreditCost]);
            }
        }
        public string loancreditratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.LoanCreditRatio]);
            }
        }
        public string gamepaycost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.GamePayCost]);
            }
        }
        public string gamepaycount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.GamePayCount]);
            }
        }
        public string wechatlogincost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.WechatLoginCost]);
            }
        }
        public string attributionwechatlogin30dcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatLogin30dCost]);
            }
        }
        public string wechatfirstpaycount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.WechatFirstPayCount]);
            }
        }
        public string attributionwechatfirstpay30dcount
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }
        public string wechatfirstpaycost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.WechatFirstPayCost]);
            }
        }
        public string attributionwechatfirstpay30dcost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }
        public string wechatfirstpayratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.WechatFirstPayRatio]);
            }
        }
        public string attributionwechatfirstpay30dratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }
        public string wechatpayamount
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.WechatPayAmount]);
            }
        }
        public string attributionwechatpay30damount
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatPay30dAmount]);
            }
        }
        /// <summary>
        /// This ROI also goes through Double rather than DoublePercent, matching lubanorderroi.
        /// </summary>
        public string attributionwechatpay30droi
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.AttributionWechatPay30dRoi]);
            }
        }
        public string phoneeffective
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.PhoneEffective]);
            }
        }
        /// <summary>
        /// Valid-play cost via Double; validplayratio below reads a separate column through
        /// DoublePercent.
        /// </summary>
        public string validplaycost
        {
            get
            {
                return Control.DisplayHelper.Double(this[Data.V3.TouTiao.IdeaReportStatis.ValidPlayCost]);
            }
        }
        public string validplayratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.ValidPlayRatio]);
            }
        }
        public string wifiplayratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.WifiPlayRatio]);
            }
        }
        public string playoverratio
        {
            get
            {
                return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.IdeaReportStatis.PlayOverRatio]);
            }
        }
        /// <summary>
        /// Form submissions and the click counts that follow are whole numbers, each formatted by
        /// Long.
        /// </summary>
        public string advancedcreativeformsubmit
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.AdvancedCreativeFormSubmit]);
            }
        }
        public string cardshow
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.CardShow]);
            }
        }
        public string messageaction
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.MessageAction]);
            }
        }
        public string clicklandingpage
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickLandingPage]);
            }
        }
        public string clickshopwindow
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickShopwindow]);
            }
        }
        public string clickwebsite
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickWebsite]);
            }
        }
        public string clickdownload
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickDownload]);
            }
        }
        /// <summary>
        /// Last getter drawn from IdeaReportStatis; those below read a different table.
        /// </summary>
        public string clickcalldy
        {
            get
            {
                return Control.DisplayHelper.Long(this[Data.V3.TouTiao.IdeaReportStatis.ClickCallDy]);
            }
        }

        /// <summary>
        /// These final one-line getters read columns defined under AccountReportStatis rather than
        /// IdeaReportStatis, through the same indexer, and keep the same Long, Double and
        /// DoublePercent split.
        /// </summary>
        public string livecomponentclickcount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount]); } }
        public string livecomponentclickcost { get { return Control.DisplayHelper.Double(this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost]); } }
        /// <summary>
        /// Rate column, so it uses DoublePercent; the click count and cost above it are read from
        /// separate columns.
        /// </summary>
        public string livecomponentclickrate { get { return Control.DisplayHelper.DoublePercent(this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate]); } }
        public string approvalcount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.ApprovalCount]); } }
        public string firstrentalordercount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount]); } }
        public string firstordercount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.FirstOrderCount]); } }
        public string commutefirstpaycount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount]); } }
        /// <summary>
        /// Count via Long, like the other AccountReportStatis counts in this block.
        /// </summary>
        public string submitcertificationcount { get { return Control.DisplayHelper.Long(this[Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount]); } }


        #endregion
    }
}
