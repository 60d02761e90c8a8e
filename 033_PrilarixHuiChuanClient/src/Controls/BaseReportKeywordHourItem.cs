/*
 * Wraps one row of an hourly keyword report so that a grid can show it. Each public property reads
 * a value through the base item's indexer, using column identifiers from the tables brought in by
 * the static HuiChuan import, and turns that value into display text. The row's identity has two
 * sources. Platform and account come from DBIndex, and a three-part Key holds a day number, an
 * hour and the keyword ID as text. GetKey joins those five parts into one string. Missing text
 * columns become "-", numeric columns go through DisplayHelper, and the group and plan IDs are
 * unboxed with no fallback.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    using System;
    using Prilarix.Common;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.ExControl;
    using Prilarix.Control;
    using Prilarix.HuiChuan.Client.Controls;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 报表
    /// </summary>
    public class BaseReportKeywordHourItem : ExGridDataItem
    {
        /// <summary>
        /// 数据比较的Key
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Joins the platform ID, the account ID and the three key parts with '_' in that
            // order. For example, platform 3, account 1001 and key parts "a", "b" and "c" give
            // "3_1001_a_b_c". The '_' char joins as text because the left operand is already a
            // string. Reordering the parts or changing the separator changes every key this method
            // produces.
            return this.platid.ToString() + '_' + this.accountid.ToString() + '_' + (string)this.Key[0] + '_' + (string)this.Key[1] + '_' + (string)this.Key[2];
        }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int platid
        {
            // Read from DBIndex.Plat on each access and not stored in a field, so it follows
            // whatever index object the base item holds at that moment.
            get
            {
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // Comes from the same DBIndex object that supplies platid, so the platform and the
                // account are read from one index.
                return base.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The explicit cast to string throws InvalidCastException if the stored value has
                // another type. A null becomes "-", while an empty string is returned unchanged.
                return ((string)base[Account.AccountName] ?? "-").ToString();
            }
        }
        /// <summary>
        /// 设备
        /// </summary>
        public string device
        {
            get
            {
                // A constant that does not depend on the row's data, so every row shows "*" in
                // this column.
                return  "*";
            }
        }

        /// <summary>
        /// 小时
        /// </summary>
        public string hour
        {
            get
            {
                // Key[1] must be a boxed int; a key part of any other type makes this unboxing
                // cast throw.
                var hour = (int)this.Key[1];
                var hour2 = hour + 1;
                // The label is the hour followed by the next hour, joined by '~'. So 9 gives
                // "9~10" and 23 gives "23~24", since no wrap back to 0 is applied.
                return  hour.ToString()+ "~" + hour2.ToString();;
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            get
            {
                // Key[0] is unboxed as an int day number and converted with
                // DateTimeHelper.GetDateTimeByDay. The result is formatted as a four-digit year, a
                // two-digit month and a two-digit day separated by dashes, so months and days
                // below 10 get a leading zero.
                return DateTimeHelper.GetDateTimeByDay((int)this.Key[0]).ToString("yyyy-MM-dd");;
            }
        }

        public long keywordid {
            get
            {
                // Parses the third key part as text through MyConvert.ToLong, passing 0 as the
                // second argument; the cast to string requires that key part to be stored as a
                // string.
                return MyConvert.ToLong((string)this.Key[2],0);;
            }
        }

        public String keyword
        {
            get
            {
                // The keyword text is read from a KeywordList column, while targeturl below reads
                // a KeywordReportHour column. Both go through the same indexer, so one item
                // carries fields that come from several tables.
                return ((string)base[KeywordList.Keyword] ?? "-").ToString();
            }
        }
        public String targeturl
        {
            get
            {
                // Uses the same null-to-"-" fallback as the other text columns; an empty URL
                // string stays empty.
                return ((string)base[KeywordReportHour.TargetUrl] ?? "-").ToString();
            }
        }
        public long  groupid
        {
            get
            {
                // Unlike the text columns, this has no fallback. A null value makes the unboxing
                // cast throw, and so does a value boxed as any type other than long, such as int.
                return (long)base[GroupList.GroupId];
            }
        }

        public String groupname
        {
            get
            {
                // The group name keeps the "-" fallback even though groupid above has none, so a
                // row can show a name placeholder while its ID read still needs a value.
                return ((string)base[GroupList.GroupName] ?? "-").ToString();
            }
        }
        public long  planid
        {
            get
            {
                // Uses the same direct unboxing as groupid, so the PlanId column must hold a boxed
                // long whenever this property is read.
                return (long)base[PlanList.PlanId];
            }
        }
        public String planname
        {
            get
            {
                return ((string)base[PlanList.PlanName] ?? "-").ToString();
            }
        }

        public string display
        {
            get
            {
                // Count columns are unboxed to long?, so a null value reaches DisplayHelper.Long
                // as null and does not throw. A value boxed as int or double would still throw
                // InvalidCastException at this cast.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Display]);
            }
        }
        public string click
        {
            get
            {
                // Uses the same long? pattern as display, so the Click column has to be stored as
                // a long or as null.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Click]);
            }
        }
        public string cost
        {
            get
            {
                // Money-like values are unboxed to double? and formatted by DisplayHelper.Double.
                // The null pass-through and the exact-type rule from the counts apply here too, so
                // a stored decimal or float would throw.
                return DisplayHelper.Double((double?)base[KeywordReportHour.Cost]);
            }
        }
        public string ctr
        {
            get
            {
                // Rate columns are formatted with DoublePercent, not Double. Which of the two
                // helpers a property calls is the only thing that decides whether its ratio is
                // shown as a percentage, and the stored value is left as it is.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                // Cost per click is formatted as a plain double, like cost, not as a percentage.
                return DisplayHelper.Double((double?)base[KeywordReportHour.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                // Cost per mille uses the same Double formatting as cpc.
                return DisplayHelper.Double((double?)base[KeywordReportHour.CPM]);
            }
        }
        public string deepbindingconversion
        {
            get
            {
                // From here down to other_conversion, each property is a conversion count read
                // from its own KeywordReportHour column and formatted with DisplayHelper.Long.
                // Each property name is the column name in lower case.
                return DisplayHelper.Long((long?)base[KeywordReportHour.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                // The binding and deep-binding counts read two separate columns, so neither is
                // derived from the other here.
                return DisplayHelper.Long((long?)base[KeywordReportHour.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                // The download-create, downloaded and activate counts each read their own column.
                // This code does not combine them or check their order.
                return DisplayHelper.Long((long?)base[KeywordReportHour.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Activate_conversion]);
            }
        }

        public string completeregistrationapi_conversion
        {
            get
            {
                // The API variants read columns separate from the plain ones further down. For
                // example, PurchaseApi_conversion and Purchase_conversion are two distinct fields,
                // and each needs its own property.
                return DisplayHelper.Long((long?)base[KeywordReportHour.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                // Search, form-submit and phone counts follow the same long? rule, so a null shows
                // whatever DisplayHelper.Long produces for null.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                // The wishlist, checkout and purchase counts are separate columns; this code
                // neither totals nor compares them.
                return DisplayHelper.Long((long?)base[KeywordReportHour.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                // Other_conversion is the last plain count in this block, and the metrics that
                // follow mix counts, states and amounts.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Other_conversion]);
            }
        }

        public string scheme_schemenum
        {
            get
            {
                // The scheme count is formatted as a whole number through the same long? unboxing
                // as the conversion counts.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                // The phone-click and form-submit counts for attached creatives are read as longs,
                // while their click-through rates near the end of the class are percentages.
                return DisplayHelper.Long((long?)base[KeywordReportHour.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.AttachCreative_formSubmit]);
            }
        }
        public string sevendayconsume
        {
            get
            {
                // The seven-day consume value is formatted as a whole number with
                // DisplayHelper.Long. Its column must therefore hold a boxed long, and a stored
                // double would make this cast throw.
                return DisplayHelper.Long((long?)base[KeywordReportHour.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                // The state columns that follow, for seven-day cost, day cost and paid, are also
                // formatted as longs, so each must be stored as an integer value of type long.
                return DisplayHelper.Long((long?)base[KeywordReportHour.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.DayCostState]);
            }
        }

        public string acceptamount
        {
            get
            {
                // The accepted amount uses DisplayHelper.Double, so fractional values keep their
                // decimals, unlike the long-formatted columns above.
                return DisplayHelper.Double((double?)base[KeywordReportHour.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                // The paid state is a long, like the other state columns, even though the paid
                // amount next to it is a double.
                return DisplayHelper.Long((long?)base[KeywordReportHour.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Amount]);
            }
        }
        public string paidrate
        {
            get
            {
                // The paid rate goes through DisplayHelper.Double, not DoublePercent, so it is
                // shown in the same style as the amounts and not as a percentage.
                return DisplayHelper.Double((double?)base[KeywordReportHour.PaidRate]);
            }
        }
        public string video_playnum
        {
            get
            {
                // The video play counts, from total plays through the quartile and completion
                // counts, are all longs. Each reads its own column, so a lower quartile count is
                // not derived from a higher one.
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[KeywordReportHour.Video_p100PlayNum]);
            }
        }
        public string video_viewtimecvr
        {
            get
            {
                // Although the name ends in cvr, this value is formatted with
                // DisplayHelper.Double, not DoublePercent, so it is shown as a plain number.
                return DisplayHelper.Double((double?)base[KeywordReportHour.Video_viewTimeCvr]);
            }
        }
        public string bindingcvr
        {
            get
            {
                // From here the properties come in pairs for each conversion type: the _cvr member
                // formats a ratio with DoublePercent and the _cpa member formats a cost with
                // Double. Adding a new conversion type therefore means adding both properties and
                // both report columns.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                // The cost per binding conversion is read from the BindingCpa column as stored;
                // this code does not compute it from cost and the binding count.
                return DisplayHelper.Double((double?)base[KeywordReportHour.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.DeepBindingCpa]);
            }
        }
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                // The API conversion pairs mirror the API counts above, and each rate and cost is
                // read from its own column and not calculated from those counts.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                // As in every pair, a null rate or cost reaches the helper as null, while a value
                // of the wrong boxed type throws at the cast.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                // These download rate and cost fields are separate from the downloadcreate and
                // downloaded pairs above, because each reads its own column.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                // The purchase pair is separate from the purchaseapi pair, which matches how the
                // counts are split.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                // The scheme rate and cost pair matches the scheme_schemenum count above, and both
                // are formatted like the other pairs.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Scheme_cpa]);
            }
        }
        public string sevendaycvr
        {
            get
            {
                // The seven-day and seven-day-deep rates use DoublePercent and their costs use
                // Double, which is how the daily pairs are formatted too.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.SevenDayDeepCpa]);
            }
        }
        public string video_effectplaycvr
        {
            get
            {
                // The effective-play and finish-play rates are percentages, unlike
                // video_viewtimecvr above, which is formatted as a plain double.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[KeywordReportHour.Video_finishPlayCpa]);
            }
        }
        public string attachcreative_phonectr
        {
            get
            {
                // The click-through rates for attached creatives are percentages built from the
                // same double? pattern, and they sit next to the long counts for phone clicks and
                // form submits.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                // Form CTR is the last column; any new metric added after it must use the same
                // cast as its helper, long? for Long and double? for Double or DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[KeywordReportHour.AttachCreative_formCtr]);
            }
        }
    }
}
