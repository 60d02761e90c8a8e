/*
 * Exposes one row of an hourly report for a single group as string properties that a grid can bind
 * to, built on ExGridDataItem. The row's identity comes from two places: the platform and account
 * come from DBIndex, and the day, hour and group id come from positions 1 to 3 of the Key
 * collection. GetKey joins all of these into one comma-separated key. Every metric property reads
 * one column through the item's indexer, casts it to a nullable number and passes it to a
 * DisplayHelper formatter, so the grid always gets text. Most count columns in the last region
 * return text only when platid is 0.
 */
using System;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// The indexer this[column] supplies every column value this class shows. The static import of
    /// Prilarix.Data.V3.HuiChuan brings the nested Account, GroupList, GroupReport, GroupReportHour
    /// and GroupReportConvertHour types into scope, so column descriptors are written without a
    /// prefix.
    /// </summary>
    public class BaseReportGroupHourItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining platid, accountid and Key[0] through Key[3] with
        /// commas, using each part's default string conversion. Example: platid 0, accountid 123
        /// and Key holding x, 20000, 9 and "456" give "0,123,x,20000,9,456". Two rows for the same
        /// group on the same day but at different hours get different keys, because Key[2] differs.
        /// The method indexes up to Key[3], so Key must hold at least four entries.
        /// </summary>
        public override string GetKey()
        {
            return platid + "," + accountid + "," + Key[0] + "," + Key[1] + "," + Key[2] + "," + Key[3];
        }

        #region 保存键值的Property

        /// <summary>
        /// Read from DBIndex on every access rather than cached. The conversion-detail getters
        /// further down compare this value with 0 to decide whether to show a count or an empty
        /// string.
        /// </summary>
        public int platid
        {
            // Comes straight from DBIndex.Plat, so it changes only when DBIndex does.
            get { return this.DBIndex.Plat; }
        }

        /// <summary>
        /// Account identifier taken from DBIndex.ID. Together with platid, it forms the first two
        /// parts of GetKey.
        /// </summary>
        public long accountid
        {
            get { return this.DBIndex.ID; }
        }

        public string accountname
        {
            get
            {
                // Checks the cell's Value for null before calling ToString on the cell. A row with
                // no account name therefore shows an empty string instead of whatever the cell
                // would render for a missing value.
                if (this[Account.AccountName].Value != null)
                    return this[Account.AccountName].ToString();
                return "";
            }
        }

        public string device
        {
            // Returns the same constant for every row. It does not depend on Key, DBIndex or any
            // column.
            get { return "Android"; }
        }

        public string hour
        {
            get { 
                // Builds a one-hour range label from the hour in Key[2]. Example: 9 gives "9-10".
                // The end is not wrapped, so 23 gives "23-24" rather than "23-0".
                int h = (int)Key[2];
                int h2 = h + 1;
                return h.ToString() + "-" + h2.ToString();
            }
        }

        public string day
        {
            // Converts the day number in Key[1] into a date with DateTimeHelper.GetDateTimeByDay.
            // In a .NET custom format string, "/" is replaced by the current culture's date
            // separator, so the printed text can differ between machines with different regional
            // settings.
            get { return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy/MM/dd"); }
        }

        public long groupid
        {
            // Key[3] holds the group id as a string. MyConvert.ToLong converts it, with 0L passed
            // as the fallback value.
            get { return MyConvert.ToLong((string)Key[3], 0L); }
        }

        public string groupname
        {
            get
            {
                // Uses the same null-Value check as accountname, so a missing group name shows as
                // an empty string.
                if (this[GroupList.GroupName].Value != null)
                    return this[GroupList.GroupName].ToString();
                return "";
            }
        }

        public string objectivetype
        {
            get
            {
                int? type = null;
                // The column is read as int?, so the null check below can tell a missing objective
                // type apart from a real value.
                type = (int?)this[GroupReport.ObjectiveType];
                // Only the six values 1, 2, 4, 8, 16 and 32 get text. Each branch passes the same
                // value to GetObjectiveTypeText. Example: 8 returns the text for 8, while 3, 0 or
                // 64 skip every branch.
                if (type != null)
                {
                    if (type == 1)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                    else if (type == 2)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                    else if (type == 4)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                    else if (type == 8)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                    else if (type == 16)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                    else if (type == 32)
                    {
                        return GroupReport.GetObjectiveTypeText((int)type);
                    }
                }
                // Reached when the column is null or holds a value outside the six listed, so such
                // rows show a blank cell.
                return "";
            }
        }

        #endregion

        #region 统计数据的property

        /// <summary>
        /// Counts in this region are cast to long? and formatted by DisplayHelper.Long. The
        /// nullable cast hands the formatter a value that may be absent, and the formatter decides
        /// how to show it.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Click]); }
        }

        public string cost
        {
            // Money and average values such as cost, cpc and cpm are cast to double? and go
            // through DisplayHelper.Double instead of the long formatter.
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Cost]); }
        }
        public string ctr
        {
            // ctr is the first ratio column. It goes through DisplayHelper.DoublePercent, which is
            // a separate formatter from the one used for cpc and cpm below.
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.CTR]); }
        }

        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.CPM]); }
        }

        public string deepbindingconversion
        {
            // From here to other_conversion, each property shows one conversion-type count from
            // GroupReportHour. All of them use the same long? cast and DisplayHelper.Long,
            // whatever the platform.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.DownloadCreate_conversion]); }
        }
        public string downloaded_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Downloaded_conversion]); }
        }
        public string activate_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Activate_conversion]); }
        }

        /// <summary>
        /// The api-suffixed counts read their own columns, separate from the similarly named
        /// non-api ones such as addtocart_conversion and purchase_conversion further down.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.CompleteRegistrationApi_conversion]); }
        }

        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Phone_conversion]); }
        }

        public string download_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Consult_conversion]); }
        }

        public string other_conversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Other_conversion]); }
        }

        public string scheme_schemenum
        {
            // The scheme count and the two attach-creative counts are also whole numbers, so they
            // use the long formatter.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.AttachCreative_formSubmit]); }
        }

        public string sevendayconsume
        {
            // The seven-day consume and conversion figures are read as long? and shown as whole
            // numbers through DisplayHelper.Long.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.SevenDayConversion]); }
        }

        public string sevendaycoststate
        {
            // This state column is formatted as a raw number by DisplayHelper.Long. It is not
            // mapped to text the way objectivetype is.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            // The daily state column is likewise shown as a plain number, not as a label.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.DayCostState]); }
        }

        public string acceptamount
        {
            // The amount columns, acceptamount here and amount below, are read as double? and
            // shown with the plain double formatter.
            get { return DisplayHelper.Double((double?)this[GroupReportHour.AcceptAmount]); }
        }

        public string paidstate
        {
            // The paid state is shown as a raw whole number, like the other state columns.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.PaidState]); }
        }

        public string amount
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Amount]); }
        }

        public string paidrate
        {
            // paidrate is cast to double? and goes through DisplayHelper.Double, not the
            // DoublePercent formatter used for the _cvr columns.
            get { return DisplayHelper.Double((double?)this[GroupReportHour.PaidRate]); }
        }

        public string video_playnum
        {
            // The video play counts, from total plays through the percentile plays, all use the
            // long formatter.
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            get { return DisplayHelper.Long((long?)this[GroupReportHour.Video_p100PlayNum]); }
        }

        public string video_viewtimecvr
        {
            // video_viewtimecvr is read as double? and formatted with DisplayHelper.Double. Its
            // name ends in cvr, but it does not use DoublePercent like the _cvr columns that
            // follow.
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Video_viewTimeCvr]); }
        }
        /// <summary>
        /// From here, most conversion types have a pair: a _cvr property formatted by DoublePercent
        /// and a _cpa property formatted by Double. Each reads its own GroupReportHour column.
        /// </summary>
        public string bindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.BindingCvr]); }
        }
        public string bindingcpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.DeepBindingCvr]); }
        }
        public string deepbindingcpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.DeepBindingCpa]); }
        }

        /// <summary>
        /// The download-related pairs for downloadcreate, downloaded and activate follow the same
        /// rate-and-cost pattern.
        /// </summary>
        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.DownloadCreate_cvr]); }
        }
        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.DownloadCreate_cpa]); }
        }
        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Downloaded_cvr]); }
        }
        public string downloaded_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Downloaded_cpa]); }
        }
        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Activate_cvr]); }
        }
        public string activate_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Activate_cpa]); }
        }

        /// <summary>
        /// The api-suffixed pairs read columns separate from the non-api pairs further down, so the
        /// two sets can hold different values.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.CompleteRegistrationApi_cvr]); }
        }
        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.AddToCartApi_cvr]); }
        }
        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.PurchaseApi_cvr]); }
        }
        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.PurchaseApi_cpa]); }
        }

        /// <summary>
        /// The retained, viewcontent and search pairs follow the same pattern: a percent rate and a
        /// plain cost per action.
        /// </summary>
        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Retained_cvr]); }
        }
        public string retained_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.ViewContent_cvr]); }
        }
        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.ViewContent_cpa]); }
        }

        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Search_cvr]); }
        }
        public string search_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Search_cpa]); }
        }

        /// <summary>
        /// The form submit and phone pairs keep the pattern. They are separate from the
        /// attachcreative columns at the end of this region.
        /// </summary>
        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.FormSubmit_cvr]); }
        }
        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Phone_cvr]); }
        }
        public string phone_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Phone_cpa]); }
        }

        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Download_cvr]); }
        }
        public string download_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Download_cpa]); }
        }

        /// <summary>
        /// The shopping-related pairs for addtocart, addtowishlist, initiatecheckout and purchase
        /// use the same two formatters.
        /// </summary>
        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.AddToCart_cvr]); }
        }
        public string addtocart_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.AddToWishlist_cvr]); }
        }
        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.InitiateCheckout_cvr]); }
        }
        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.InitiateCheckout_cpa]); }
        }

        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Purchase_cvr]); }
        }
        public string purchase_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.CompleteRegistration_cvr]); }
        }
        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.CompleteRegistration_cpa]); }
        }

        /// <summary>
        /// The consult, other and scheme pairs are the last single-event pairs before the seven-day
        /// figures.
        /// </summary>
        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Consult_cvr]); }
        }
        public string consult_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Consult_cpa]); }
        }

        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Other_cvr]); }
        }
        public string other_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Other_cpa]); }
        }

        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Scheme_cvr]); }
        }
        public string scheme_cpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Scheme_cpa]); }
        }

        /// <summary>
        /// The seven-day rate and cost pairs read their own columns, separate from the hourly
        /// conversion pairs above.
        /// </summary>
        public string sevendaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.SevenDayCvr]); }
        }
        public string sevendaycpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.SevenDayDeepCvr]); }
        }
        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// The video effect-play and finish-play pairs also split into a percent rate and a plain
        /// cost.
        /// </summary>
        public string video_effectplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Video_effectPlayCvr]); }
        }
        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double((double?)this[GroupReportHour.Video_finishPlayCpa]); }
        }
        /// <summary>
        /// Both attach-creative ratios are percent-formatted. No cost property matches them.
        /// </summary>
        public string attachcreative_phonectr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.AttachCreative_phoneCtr]); }
        }
        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportHour.AttachCreative_formCtr]); }
        }
        #endregion

        #region 微推客转化明细

        /// <summary>
        /// The columns in this region come from GroupReportConvertHour, not GroupReportHour. conv,
        /// dialogue, guest and fleave are shown for every platform and have no platid check.
        /// </summary>
        public string conv
        {
            get { return DisplayHelper.Long((long?)this[GroupReportConvertHour.Conv]); }
        }

        /// <summary>
        /// Each cost column here is cast to double? and formatted with DisplayHelper.Double,
        /// whatever the platform.
        /// </summary>
        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.ConvCost]); }
        }

        public string dialogue
        {
            get { return DisplayHelper.Long((long?)this[GroupReportConvertHour.Dialogue]); }
        }

        public string dialoguecost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.DialogueCost]); }
        }

        public string guest
        {
            get { return DisplayHelper.Long((long?)this[GroupReportConvertHour.Guest]); }
        }

        public string guestcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.GuestCost]); }
        }

        public string fleave
        {
            get { return DisplayHelper.Long((long?)this[GroupReportConvertHour.Fleave]); }
        }

        public string fleavecost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.FleaveCost]); }
        }

        /// <summary>
        /// The itr, wsr and car ratios go through DoublePercent and have no platid check.
        /// </summary>
        public string itr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportConvertHour.ITR]); }
        }

        public string wsr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportConvertHour.WSR]); }
        }

        public string car
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReportConvertHour.CAR]); }
        }

        public string deepconv
        {
            get
            {
                // When platid is not 0, an empty string is returned and the column is never read,
                // so the grid shows a blank cell for every platform other than 0.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.DeepConv]);
                else
                    return "";
            }
        }

        public string deepconvcost
        {
            // Unlike deepconv, this cost property has no platid check, so it is formatted for
            // every platform.
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.DeepConvCost]); }
        }

        public string invalidconv
        {
            get
            {
                // invalidconv has the same rule: it shows a count only when platid is 0. It has no
                // cost counterpart.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.InvalidConv]);
                else
                    return "";
            }
        }

        public string kfconv1
        {
            get
            {
                // The six kfconv counts each return text only for platform 0. Their matching cost
                // properties are read for all platforms.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv1]);
                else
                    return "";
            }
        }

        public string kfconv1cost
        {
            // The cost properties for the kfconv counts have no platid check. On other platforms
            // this cost can therefore show while its count is blank.
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv1Cost]); }
        }

        public string kfconv2
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv2]);
                else
                    return "";
            }
        }

        public string kfconv2cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv2Cost]); }
        }

        public string kfconv3
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv3]);
                else
                    return "";
            }
        }

        public string kfconv3cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv3Cost]); }
        }

        public string kfconv4
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv4]);
                else
                    return "";
            }
        }

        public string kfconv4cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv4Cost]); }
        }

        public string kfconv5
        {
            get
            {
                // kfconv5 and kfconv6 follow the same platform-0 rule as kfconv1 through kfconv4.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv5]);
                else
                    return "";
            }
        }

        public string kfconv5cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv5Cost]); }
        }

        public string kfconv6
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.KfConv6]);
                else
                    return "";
            }
        }

        public string kfconv6cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.KfConv6Cost]); }
        }

        public string clickwx
        {
            get {
                // The counts from clickwx through tconv3 all use the same platform-0 check before
                // reading their column. Any other platform gets an empty string.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.ClickWx]);
                else
                    return "";
            }
        }

        public string clickwxcost
        {
            // Like every cost in this region, clickwxcost is formatted on all platforms.
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.ClickWxCost]); }
        }

        public string clickbtnwx
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.ClickBtnWx]);
                else
                    return "";
            }
        }

        public string clickbtnwxcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.ClickBtnWxCost]); }
        }

        public string copywx
        {
            get {
                // The copy, open and scan counts follow the same platform-0 rule as clickwx.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.CopyWx]);
                else
                    return "";
            }
        }

        public string copywxcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.CopyWxCost]); }
        }

        public string openwx
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.OpenWx]);
                else
                    return "";
            }
        }

        public string openwxcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.OpenWxCost]); }
        }

        public string scanwx
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.ScanWx]);
                else
                    return "";
            }
        }

        public string scanwxcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.ScanWxCost]); }
        }

        public string submit
        {
            get {
                // The submit, phone, download, register and login counts read
                // GroupReportConvertHour columns. They are separate from the GroupReportHour
                // conversion counts with similar names in the previous region.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Submit]);
                else
                    return "";
            }
        }

        public string submitcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.SubmitCost]); }
        }

        public string phone
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Phone]);
                else
                    return "";
            }
        }

        public string phonecost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.PhoneCost]); }
        }

        public string download
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Download]);
                else
                    return "";
            }
        }

        public string downloadcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.DownloadCost]); }
        }

        public string register
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Register]);
                else
                    return "";
            }
        }

        public string registercost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.RegisterCost]); }
        }

        public string login
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Login]);
                else
                    return "";
            }
        }

        public string logincost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.LoginCost]); }
        }

        public string dialoguezx
        {
            get {
                // The dialoguezx count is also limited to platform 0, while the plain dialogue
                // count above is shown everywhere.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.DialogueZx]);
                else
                    return "";
            }
        }

        public string dialoguezxcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.DialogueZxCost]); }
        }

        public string cart
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Cart]);
                else
                    return "";
            }
        }

        public string cartcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.CartCost]); }
        }

        public string forder
        {
            get {
                // The property named forder reads the Order column. Its cost property, ordercost,
                // reads OrderCost with no platid check.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Order]);
                else
                    return "";
            }
        }

        public string ordercost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.OrderCost]); }
        }

        public string payment
        {
            get {
                // The payment, signup and activity counts keep the platform-0 rule. Their costs do
                // not.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Payment]);
                else
                    return "";
            }
        }

        public string paymentcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.PaymentCost]); }
        }

        public string signup
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Signup]);
                else
                    return "";
            }
        }

        public string signupcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.SignupCost]); }
        }

        public string activity
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.Activity]);
                else
                    return "";
            }
        }

        public string activitycost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.ActivityCost]); }
        }

        public string tconv1
        {
            get {
                // The three tconv counts are the last platform-gated columns. Each returns an
                // empty string for any platid other than 0.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.TConv1]);
                else
                    return "";
            }
        }

        public string tconv1cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.TConv1Cost]); }
        }

        public string tconv2
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.TConv2]);
                else
                    return "";
            }
        }

        public string tconv2cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.TConv2Cost]); }
        }

        public string tconv3
        {
            get {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[GroupReportConvertHour.TConv3]);
                else
                    return "";
            }
        }

        public string tconv3cost
        {
            // Like every other cost property, tconv3cost reads its column without a platid check.
            get { return DisplayHelper.Double((double?)this[GroupReportConvertHour.TConv3Cost]); }
        }

        #endregion
    }
}
