/*
 * Presents one row of a per-group report as read-only text properties for a grid. The class
 * extends ExGridDataItem and reads raw cell values through the inherited indexer, using keys from
 * GroupList, Account, GroupReport, GroupReportStatis and GroupReportConvertStatis. Each value goes
 * through a DisplayHelper formatter, and the formatter is picked by the kind of value: Long for
 * counts, Double for amounts and per-action costs, DoublePercent for most rates. The row's
 * identity comes from DBIndex (plat and account) plus the first element of Key, and GetKey joins
 * them. No getter stores anything, so every read looks up and formats again. Most conversion
 * counts in the last region are shown only when the plat id is 0.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Adds no fields of its own. Every property depends only on inherited state: the indexer, Key
    /// and DBIndex.
    /// </summary>
    public class BaseReportGroupStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Every accessor in this class carries NoInlining, which stops the JIT from inlining it
        /// into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins three parts with a pipe: plat id, account id, then Key[0] converted by an
            // explicit cast to string. For plat 0, account 1001 and a first key element "55", the
            // result is "0|1001|55". Two rows get the same key only when all three parts match.
            // The separator keeps different splits of the digits apart, so plat 1 with account 23
            // gives "1|23|…" while plat 12 with account 3 gives "12|3|…".
            return this.platid + "|" + this.accountid + "|" + (string)this.Key[0];
        }

        /// <summary>
        /// Read from DBIndex on every access, with no copy kept. The same value is the first part
        /// of GetKey and the switch that decides, in the conversion region, whether count columns
        /// show a value or an empty string.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.Plat; }
        }
        /// <summary>
        /// Comes from DBIndex.ID each time it is read. Widened to Int64 to match that source, and
        /// used as the middle part of GetKey.
        /// </summary>
        public Int64 accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Unboxes the first element of Key as a non-nullable Int64. By C# unboxing rules this
        /// throws InvalidCastException if the element is boxed as any other type, such as Int32 or
        /// string, and NullReferenceException if the element is null.
        /// </summary>
        public Int64 groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Int64)Key[0]; }
        }

        /// <summary>
        /// The group's display name, taken from the GroupList.GroupName cell, with an empty string
        /// in place of a missing value.
        /// </summary>
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The explicit cast accepts null but throws InvalidCastException if the cell holds
                // a non-string object. A non-string cell therefore fails here instead of being
                // converted.
                String str = (String)this[GroupList.GroupName];
                // Calling ToString on a string returns that same string, so this branch passes the
                // cell text through unchanged.
                if (str != null)
                    return str.ToString();
                // A null cell becomes an empty string, so the grid never receives null from this
                // property.
                return "";
            }
        }

        /// <summary>
        /// Account display name from the Account.AccountName cell. It follows the same
        /// null-to-empty rule as groupname.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same cast rule applies: null is allowed, and any other non-string type
                // throws.
                String str = (String)this[Account.AccountName];
                if (str != null)
                    return str.ToString();
                return "";
            }
        }

        /// <summary>
        /// Returns a fixed dash for every row, whatever the cell data. Rows from this class never
        /// report a per-device breakdown.
        /// </summary>
        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Constant placeholder. No cell is read.
                return "-";
            }
        }

        /// <summary>
        /// The date text comes from a static method on BaseReport_GroupStatic, not from this row's
        /// cells. Every row built from this class shows the same value at a given moment.
        /// </summary>
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Called again on every read. If the shared date state behind it changes, rows
                // already on screen show the new value the next time the grid asks.
                return BaseReport_GroupStatic.GetDateDisplay();
            }
        }

        /// <summary>
        /// Maps the numeric objective code in GroupReport.ObjectiveType to a Chinese label. Any
        /// code outside the table, and a missing cell, give an empty string.
        /// </summary>
        public string objectivetype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Declared as a nullable int so that an empty cell can be told apart from a real
                // code.
                Int32? test = null;
                // The unboxing cast needs the cell to be a boxed Int32 or null. A boxed Int64 or
                // any other type throws InvalidCastException here, before the switch is reached.
                test = (Int32?)this[GroupReport.ObjectiveType];
                // Only non-null codes reach the switch. A null skips straight to the empty-string
                // return below.
                if (test != null)
                {
                    // Each label is tied to one power of two: 1, 2, 4, 8, 16 or 32. Only an exact
                    // match returns a label. A value that mixes bits, such as 3 (1 plus 2), or a
                    // code such as 64, matches no case and falls out of the switch.
                    switch (test)
                    {
                        // Code 1 gives the ordinary-sales label.
                        case 1:
                            return "普通销售";
                        // Code 2 gives the phone-marketing label.
                        case 2:
                            return "电话营销";
                        // Code 4 gives the off-site-marketing label.
                        case 4:
                            return "站外营销";
                        // Code 8 gives the video label.
                        case 8:
                            return "视频传播";
                        // Code 16 gives the on-site-marketing label.
                        case 16:
                            return "站内营销";
                        // Code 32 gives the general-marketing label, the highest code in the
                        // table.
                        case 32:
                            return "通用营销";
                    }
                }
                // Reached for a null cell and for any code the switch does not list. Both show as
                // a blank cell, not an error.
                return "";
            }
        }

        #region 营销数据
        /// <summary>
        /// The first marketing column. Impressions are an integer count read from
        /// GroupReportStatis.Display and formatted with Long. The Int64? cast needs the cell to be
        /// a boxed long or null.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Display]); }
        }
        /// <summary>
        /// Click count, read and formatted the same way as display.
        /// </summary>
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Click]); }
        }
        /// <summary>
        /// Spend is a floating value. It is unboxed as Double?, which throws if the cell holds a
        /// boxed float or decimal instead of a double, and is then passed to the Double formatter.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Cost]); }
        }
        /// <summary>
        /// Click-through rate is the first column to use DoublePercent. The cell value goes in
        /// unchanged; any scaling to a percent happens inside that helper, not here.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.CTR]); }
        }
        /// <summary>
        /// Cost per click. It is read ready-made from its own cell and is not derived here from
        /// cost and click.
        /// </summary>
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.CPC]); }
        }
        /// <summary>
        /// Cost per thousand impressions. Like cpc, it comes ready-made from a stored cell.
        /// </summary>
        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.CPM]); }
        }
        #endregion

        #region 过程数据
        /// <summary>
        /// The process-data region starts here. Each count in it reads one GroupReportStatis cell
        /// as Int64? and formats it with Long. None of these counts depend on platid, unlike the
        /// conversion region.
        /// </summary>
        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.DeepBindingConversion]); }
        }
        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.BindingConversion]); }
        }
        /// <summary>
        /// The cell key is DownloadCreate_conversion. The property name keeps the underscore but is
        /// all lowercase, the same naming rule every column in this class follows.
        /// </summary>
        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.DownloadCreate_conversion]); }
        }
        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Downloaded_conversion]); }
        }
        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Activate_conversion]); }
        }
        /// <summary>
        /// The api-suffixed counts (registration, add-to-cart, purchase) are read from cells
        /// separate from their counterparts without the suffix further down. The two are never
        /// combined in this class.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.CompleteRegistrationApi_conversion]); }
        }
        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.AddToCartApi_conversion]); }
        }
        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.PurchaseApi_conversion]); }
        }
        /// <summary>
        /// Retained count. It is a plain cell read with no adjustment.
        /// </summary>
        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Retained_conversion]); }
        }
        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.ViewContent_conversion]); }
        }
        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Search_conversion]); }
        }
        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.FormSubmit_conversion]); }
        }
        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Phone_conversion]); }
        }

        /// <summary>
        /// The second family of conversion counts starts here. Its keys have no Api suffix and stay
        /// separate from the api family above.
        /// </summary>
        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Download_conversion]); }
        }
        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.AddToCart_conversion]); }
        }
        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.AddToWishlist_conversion]); }
        }
        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.InitiateCheckout_conversion]); }
        }
        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Purchase_conversion]); }
        }
        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.CompleteRegistration_conversion]); }
        }
        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Consult_conversion]); }
        }
        /// <summary>
        /// The catch-all conversion count. It is taken as stored and not computed from the other
        /// counts.
        /// </summary>
        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Other_conversion]); }
        }
        /// <summary>
        /// Read through the mixed-case key Scheme_schemeNum. The property keeps only the lowercase
        /// form.
        /// </summary>
        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Scheme_schemeNum]); }
        }
        /// <summary>
        /// The attached-creative pair reads phone-click and form-submit counts from their own
        /// cells. They do not reuse phone_conversion or formsubmit_conversion.
        /// </summary>
        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.AttachCreative_phoneClick]); }
        }
        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.AttachCreative_formSubmit]); }
        }
        /// <summary>
        /// Even seven-day consumption is unboxed as Int64? and formatted with Long. A cell holding
        /// a double would throw InvalidCastException here, not be rounded.
        /// </summary>
        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.SevenDayConsume]); }
        }
        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.SevenDayConversion]); }
        }
        /// <summary>
        /// Seven-day cost state is shown through the Long formatter as a number; no mapping to text
        /// happens here.
        /// </summary>
        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.SevenDayCostState]); }
        }
        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.SevenDayDeepConversion]); }
        }
        /// <summary>
        /// Day cost state is treated the same way as the seven-day state: a raw integer through
        /// Long.
        /// </summary>
        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.DayCostState]); }
        }
        /// <summary>
        /// Accepted amount is a Double cell and uses the plain Double formatter, like cost.
        /// </summary>
        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.AcceptAmount]); }
        }
        /// <summary>
        /// The paid state is also a raw integer shown through Long, with no lookup like the one
        /// objectivetype does.
        /// </summary>
        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.PaidState]); }
        }
        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Amount]); }
        }
        /// <summary>
        /// Paid rate goes through the plain Double formatter rather than DoublePercent, so it is
        /// displayed in the same form as amounts.
        /// </summary>
        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.PaidRate]); }
        }
        /// <summary>
        /// Play count is the first of the video columns. Every video count reads its own
        /// GroupReportStatis cell as Int64?.
        /// </summary>
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_playNum]); }
        }
        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_effectPlayNum]); }
        }

        /// <summary>
        /// The p25, p50, p75, p90 and p100 play counts come from five separate cells. No ordering
        /// between them is checked here.
        /// </summary>
        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_p25PlayNum]); }
        }
        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_p50PlayNum]); }
        }
        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_p75PlayNum]); }
        }
        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_p90PlayNum]); }
        }
        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Long((Int64?)this[GroupReportStatis.Video_p100PlayNum]); }
        }
        /// <summary>
        /// View-time cvr is read as Double? but formatted with Double rather than DoublePercent. It
        /// is shown in the same form as costs, unlike the other cvr columns.
        /// </summary>
        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// The cvr/cpa pairs start here. Each cvr is formatted with DoublePercent and each cpa with
        /// Double, and both come from their own stored cells rather than being divided out of
        /// counts and spend here.
        /// </summary>
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.BindingCvr]); }
        }
        /// <summary>
        /// Binding cpa uses the plain Double formatter, following the cost-per-action half of each
        /// pair.
        /// </summary>
        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.BindingCpa]); }
        }
        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.DeepBindingCvr]); }
        }
        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.DeepBindingCpa]); }
        }
        /// <summary>
        /// Every pair from here down uses the same two formatters. Only the GroupReportStatis key
        /// changes, so a new pair needs just a cell key and the matching formatter.
        /// </summary>
        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.DownloadCreate_cvr]); }
        }
        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.DownloadCreate_cpa]); }
        }
        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Downloaded_cvr]); }
        }
        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Downloaded_cpa]); }
        }
        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Activate_cvr]); }
        }
        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Activate_cpa]); }
        }
        /// <summary>
        /// The api-family rates have their own cells, separate from the cvr and cpa of the counts
        /// without the suffix.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.CompleteRegistrationApi_cvr]); }
        }
        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.CompleteRegistrationApi_cpa]); }
        }
        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.AddToCartApi_cvr]); }
        }
        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.AddToCartApi_cpa]); }
        }
        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.PurchaseApi_cvr]); }
        }
        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.PurchaseApi_cpa]); }
        }
        /// <summary>
        /// Retained rate and its cost are read separately. Neither is worked out from
        /// retained_conversion.
        /// </summary>
        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Retained_cvr]); }
        }
        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Retained_cpa]); }
        }
        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.ViewContent_cvr]); }
        }
        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.ViewContent_cpa]); }
        }
        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Search_cvr]); }
        }
        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Search_cpa]); }
        }
        /// <summary>
        /// The form-submit rate pair reads FormSubmit_cvr and FormSubmit_cpa.
        /// </summary>
        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.FormSubmit_cvr]); }
        }
        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.FormSubmit_cpa]); }
        }
        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Phone_cvr]); }
        }
        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Phone_cpa]); }
        }
        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Download_cvr]); }
        }
        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Download_cpa]); }
        }
        /// <summary>
        /// The add-to-cart pair without the suffix is kept separate from the addtocartapi pair
        /// above.
        /// </summary>
        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.AddToCart_cvr]); }
        }
        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.AddToCart_cpa]); }
        }
        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.AddToWishlist_cvr]); }
        }
        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.AddToWishlist_cpa]); }
        }
        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.InitiateCheckout_cvr]); }
        }
        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.InitiateCheckout_cpa]); }
        }
        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Purchase_cvr]); }
        }
        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Purchase_cpa]); }
        }
        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.CompleteRegistration_cvr]); }
        }
        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.CompleteRegistration_cpa]); }
        }
        /// <summary>
        /// The consult rate uses DoublePercent, and its cpa right after uses Double.
        /// </summary>
        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Consult_cvr]); }
        }
        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Consult_cpa]); }
        }
        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Other_cvr]); }
        }
        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Other_cpa]); }
        }
        /// <summary>
        /// The scheme rate pair comes from Scheme_cvr and Scheme_cpa. It is separate from the
        /// scheme_schemenum count.
        /// </summary>
        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Scheme_cvr]); }
        }
        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Scheme_cpa]); }
        }
        /// <summary>
        /// Seven-day cvr and cpa, and the deep variants below, are stored values. Nothing here
        /// derives them from the seven-day counts.
        /// </summary>
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.SevenDayCvr]); }
        }
        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.SevenDayCpa]); }
        }
        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.SevenDayDeepCvr]); }
        }
        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.SevenDayDeepCpa]); }
        }
        /// <summary>
        /// Effective-play and finish-play video rates follow the same pattern: a percent for cvr, a
        /// plain number for cpa.
        /// </summary>
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Video_effectPlayCvr]); }
        }
        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Video_effectPlayCpa]); }
        }
        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.Video_finishPlayCvr]); }
        }
        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportStatis.Video_finishPlayCpa]); }
        }
        /// <summary>
        /// The attached-creative click-through rates are both formatted as percents. These two are
        /// the last columns of the process region.
        /// </summary>
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.AttachCreative_phoneCtr]); }
        }
        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportStatis.AttachCreative_formCtr]); }
        }




        #endregion

        #region 转化数据
        /// <summary>
        /// The conversion-data region starts here, with cells read from GroupReportConvertStatis.
        /// This total count is not gated by platid and shows for every plat.
        /// </summary>
        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Conv]); }
        }
        /// <summary>
        /// Conversion cost is a Double cell with the plain formatter. Like every cost in this
        /// region, it is shown whatever the plat id.
        /// </summary>
        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.ConvCost]); }
        }
        /// <summary>
        /// The dialogue, guest and fleave counts further down are also shown for every plat. They
        /// are not wrapped in the platid check used later.
        /// </summary>
        public string dialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Dialogue]); }
        }
        public string dialoguecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.DialogueCost]); }
        }
        public string guest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Guest]); }
        }
        public string guestcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.GuestCost]); }
        }
        public string fleave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Fleave]); }
        }
        public string fleavecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.FleaveCost]); }
        }
        /// <summary>
        /// The three rate columns here (itr, wsr, car) are formatted with DoublePercent and read
        /// from their own cells.
        /// </summary>
        public string itr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportConvertStatis.ITR]); }
        }
        public string wsr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportConvertStatis.WSR]); }
        }
        public string car
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return DisplayHelper.DoublePercent((Double?)this[GroupReportConvertStatis.CAR]); }
        }
        /// <summary>
        /// From here on, most counts are plat-gated. When platid is 0 the cell is read and
        /// formatted with Long. For any other plat id, say 2, the getter returns an empty string
        /// and does not touch the cell. The gated counts that follow use this same rule.
        /// </summary>
        public string deepconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.DeepConv]); } else { return ""; } }
        }
        /// <summary>
        /// The cost beside a gated count is not itself gated. For plat 2, deepconv shows blank
        /// while deepconvcost still formats its cell.
        /// </summary>
        public string deepconvcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.DeepConvCost]); }
        }
        /// <summary>
        /// The invalid-conversion count is gated by plat 0 like deepconv. It has no matching cost
        /// column.
        /// </summary>
        public string invalidconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.InvalidConv]); } else { return ""; } }
        }
        /// <summary>
        /// The six numbered kf counts are each gated by plat 0, and each has an ungated cost column
        /// right after it.
        /// </summary>
        public string kfconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv1]); } else { return ""; } }
        }
        /// <summary>
        /// Reads KfConv1Cost on every plat. A cell that is null or holds a non-double type behaves
        /// as described for cost above.
        /// </summary>
        public string kfconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv1Cost]); }
        }
        public string kfconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv2]); } else { return ""; } }
        }
        public string kfconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv2Cost]); }
        }
        public string kfconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv3]); } else { return ""; } }
        }
        public string kfconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv3Cost]); }
        }
        public string kfconv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv4]); } else { return ""; } }
        }
        public string kfconv4cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv4Cost]); }
        }
        public string kfconv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv5]); } else { return ""; } }
        }
        public string kfconv5cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv5Cost]); }
        }
        public string kfconv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.KfConv6]); } else { return ""; } }
        }
        public string kfconv6cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.KfConv6Cost]); }
        }
        /// <summary>
        /// The WeChat action counts (click, button click, copy, open, scan) follow the gated count
        /// and ungated cost pattern.
        /// </summary>
        public string clickwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.ClickWx]); } else { return ""; } }
        }
        public string clickwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.ClickWxCost]); }
        }
        public string clickbtnwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.ClickBtnWx]); } else { return ""; } }
        }
        public string clickbtnwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.ClickBtnWxCost]); }
        }
        public string copywx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.CopyWx]); } else { return ""; } }
        }
        public string copywxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.CopyWxCost]); }
        }
        public string openwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.OpenWx]); } else { return ""; } }
        }
        public string openwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.OpenWxCost]); }
        }
        public string scanwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.ScanWx]); } else { return ""; } }
        }
        public string scanwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.ScanWxCost]); }
        }
        /// <summary>
        /// Submit, phone, download, register and login counts are gated by plat 0. Their cost
        /// columns are not.
        /// </summary>
        public string submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Submit]); } else { return ""; } }
        }
        public string submitcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.SubmitCost]); }
        }
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Phone]); } else { return ""; } }
        }
        public string phonecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.PhoneCost]); }
        }
        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Download]); } else { return ""; } }
        }
        public string downloadcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.DownloadCost]); }
        }
        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Register]); } else { return ""; } }
        }
        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.RegisterCost]); }
        }
        public string login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Login]); } else { return ""; } }
        }
        public string logincost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.LoginCost]); }
        }
        /// <summary>
        /// The dialogue zx count is gated, separate from the ungated dialogue count above.
        /// </summary>
        public string dialoguezx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.DialogueZx]); } else { return ""; } }
        }
        public string dialoguezxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.DialogueZxCost]); }
        }
        public string cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Cart]); } else { return ""; } }
        }
        public string cartcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.CartCost]); }
        }
        /// <summary>
        /// The property is named forder, but it reads the Order cell. Its cost column is ordercost.
        /// </summary>
        public string forder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Order]); } else { return ""; } }
        }
        public string ordercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.OrderCost]); }
        }
        /// <summary>
        /// The payment, signup and activity counts are gated by plat 0, with ungated cost columns
        /// after each.
        /// </summary>
        public string payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Payment]); } else { return ""; } }
        }
        public string paymentcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.PaymentCost]); }
        }
        public string signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Signup]); } else { return ""; } }
        }
        public string signupcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.SignupCost]); }
        }
        public string activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.Activity]); } else { return ""; } }
        }
        public string activitycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.ActivityCost]); }
        }
        /// <summary>
        /// The three tconv counts are the last gated columns. Each shows blank for any plat other
        /// than 0.
        /// </summary>
        public string tconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.TConv1]); } else { return ""; } }
        }
        public string tconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.TConv1Cost]); }
        }
        public string tconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.TConv2]); } else { return ""; } }
        }
        public string tconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.TConv2Cost]); }
        }
        public string tconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { if (this.platid == 0) { return DisplayHelper.Long((Int64?)this[GroupReportConvertStatis.TConv3]); } else { return ""; } }
        }
        /// <summary>
        /// The final cost column. It is ungated like the rest, so it formats its cell even when
        /// tconv3 is blank.
        /// </summary>
        public string tconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((Double?)this[GroupReportConvertStatis.TConv3Cost]); }
        }

        #endregion
        /// <summary>
        /// The constructor is empty and sets nothing up. Whatever the getters read comes through
        /// the base type's members, and no getter is guarded against reading before those members
        /// are filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseReportGroupStaticItem()
        {

        }
    }
}
