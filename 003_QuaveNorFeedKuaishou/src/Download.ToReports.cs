/*
 * Turns incoming advertising statistics into this program's report models. ToAdvIdeaReports walks
 * the details list of a deserialized creative report and builds one AdvIdeaReport per entry,
 * renaming and narrowing each source field. ToGroupReport and ToIdeaReport each turn a single
 * CsvItems row into one model by reading every property from the key equal to that property's own
 * name. No state is shared between them, so they can be called in any order and each stands alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Interface;
using QuaveNor.Kuaishou.Report;

namespace QuaveNor.Feed.Kuaishou
{
public partial class Download : BasicApi, IDownload {
    /// <summary>
    /// The attribute stops the JIT from inlining this method into its callers, so it keeps its own
    /// frame in stack traces.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private AdvIdeaReport[] ToAdvIdeaReports(ProgramCreativeReport.Data data)
    {
        // A null data object and a null details list both give null, not an empty array, so
        // callers must check for null. A details list that is present but empty gives an empty
        // array.
        if (data?.details == null)
            return null;

        // Each entry in details becomes exactly one report, in source order, with no filtering or
        // merging of duplicate ids.
        var reports = new List<AdvIdeaReport>();
        foreach (var by in data.details)
        {
            // Several targets take differently named sources: Conv from bclick, Click from
            // photo_click, DownloadFinish from download_completed, Active from activation and
            // Register from event_register. Play3sRatio scales the source ratio to a whole
            // percentage with Math.Round, which rounds midpoints to even: 0.4567 gives 45.67 and
            // then 46, while 0.125 gives 12.5 and then 12.
            reports.Add(new AdvIdeaReport
            {
                PlanId = by.campaign_id
                , GroupId = by.unit_id
                , IdeaId = by.creative_id
                , PhotoId = by.photo_id
                , PhotoUrl = by.photo_url
                , ImageToken = by.image_token
                , CoverUrl = by.cover_url
                , Description = by.description
                , Date = MyConvert.ToDateTime(by.stat_date)

                , Cost = (double)by.charge
                , Display = (int)by.show
                , Click = (int)by.photo_click
                , AClick = (int)by.aclick
                , Conv = (int)by.bclick
                , Play3sRatio = (int)Math.Round(by.play_3s_ratio * 100)
                , Cpm = (int)by.impression_1k_cost
                , CPC = (int)by.photo_click_cost
                , Share = (int)by.share
                , Comment = (int)by.comment
                , Like = (int)by.like
                , Follow = (int)by.follow
                , CancelFollow = (int)by.cancel_follow
                , Report = (int)by.report
                , Block = (int)by.block
                , Negative = (int)by.negative
                , Submit = (int)by.submit
                , DownloadStarted = (int)by.download_started
                , DownloadFinish = (int)by.download_completed
                , Active = (int)by.activation
                , EventPayFirstDay = (int)by.event_pay_first_day
                , EventPayPurchaseAmountFirstDay = (int)by.event_pay_purchase_amount_first_day
                , EventPay = (int)by.event_pay
                , EventPayPurchaseAmount = (int)by.event_pay_purchase_amount
                , Register = (int)by.event_register
                , EventJinJianApp = (int)by.event_jin_jian_app
                , EventCreditGrantApp = (int)by.event_credit_grant_app
                , EventOrderPaid = (int)by.event_order_paid
                , EventOrderPaidPurchaseAmount = (int)by.event_order_paid_purchase_amount
                , EventNextDayStay = (int)by.event_next_day_stay
                , FormCount = (int)by.form_count
                , EventJinJianLandingPage = (int)by.event_jin_jian_landing_page
                , EventCreditGrantLandingPage = (int)by.event_credit_grant_landing_page
                , EventValidClues = (int)by.event_valid_clues
                , EventAddWechat = (int)by.event_add_wechat
                , EventGetThrough = (int)by.event_get_through
            });
        }
        // The list is copied into an array sized to the number of details.
        return reports.ToArray();
    }
    /// <summary>
    /// Marked NoInlining like the other converters, so it stays a distinct frame in stack traces.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private GroupReport ToGroupReport(CsvItems head)
    {
        // Each lookup key comes from nameof, so it is the property's exact name, for example
        // "GroupId". Renaming a property therefore also renames the column it reads, and the CSV
        // column names must change with it.
        var o = new GroupReport();
        o.GroupId = (long)head[nameof(o.GroupId)];
        o.GroupName = (string)head[nameof(o.GroupName)];
        o.PlanId = (long)head[nameof(o.PlanId)];

        // The value under the Date key is cast straight to DateTime, with no parsing from text
        // here.
        o.Date = (DateTime)head[nameof(o.Date)];
        o.Display = (int)head[nameof(o.Display)];
        o.Click = (int)head[nameof(o.Click)];
        o.AClick = (int)head[nameof(o.AClick)];
        o.Cost = (double)head[nameof(o.Cost)];
        // Show is read from the Display key, not from a Show key, so Show and Display always end
        // up holding the same value.
        o.Show = (int)head[nameof(o.Display)];
        o.Cpm = (int)head[nameof(o.Cpm)];
        o.Conv = (int)head[nameof(o.Conv)];
        o.DownloadFinish = (int)head[nameof(o.DownloadFinish)];
        o.Active = (int)head[nameof(o.Active)];
        o.Register = (int)head[nameof(o.Register)];
        o.Form = (int)head[nameof(o.Form)];
        o.Share = (int)head[nameof(o.Share)];
        o.Comment = (int)head[nameof(o.Comment)];
        o.Like = (int)head[nameof(o.Like)];
        o.Follow = (int)head[nameof(o.Follow)];
        o.CancelFollow = (int)head[nameof(o.CancelFollow)];
        o.Report = (int)head[nameof(o.Report)];
        o.Block = (int)head[nameof(o.Block)];
        o.Negative = (int)head[nameof(o.Negative)];
        o.Submit = (int)head[nameof(o.Submit)];
        o.DownloadStarted = (int)head[nameof(o.DownloadStarted)];

        // The first-day pay count, purchase amount and ROI are each read from their own columns.
        // The ROI is not computed here from the amount and the cost.
        o.EventPayFirstDay = (int)head[nameof(o.EventPayFirstDay)];
        o.EventPayPurchaseAmountFirstDay = (int)head[nameof(o.EventPayPurchaseAmountFirstDay)];
        o.EventPayFirstDayRoi = (int)head[nameof(o.EventPayFirstDayRoi)];

        o.EventPay = (int)head[nameof(o.EventPay)];
        o.EventPayPurchaseAmount = (int)head[nameof(o.EventPayPurchaseAmount)];
        o.EventPayRoi = (int)head[nameof(o.EventPayRoi)];
        o.EventJinJianApp = (int)head[nameof(o.EventJinJianApp)];
        o.EventCreditGrantApp = (int)head[nameof(o.EventCreditGrantApp)];

        o.EventOrderPaid = (int)head[nameof(o.EventOrderPaid)];
        o.EventOrderPaidPurchaseAmount = (int)head[nameof(o.EventOrderPaidPurchaseAmount)];
        o.EventNextDayStay = (int)head[nameof(o.EventNextDayStay)];

        o.EventJinJianLandingPage = (int)head[nameof(o.EventJinJianLandingPage)];
        o.EventCreditGrantLandingPage = (int)head[nameof(o.EventCreditGrantLandingPage)];

        o.EventValidClues = (int)head[nameof(o.EventValidClues)];
        o.EventAddWechat = (int)head[nameof(o.EventAddWechat)];
        o.EventGetThrough = (int)head[nameof(o.EventGetThrough)];

        // The remaining product, fan and new-user event columns are read the same way. Every one
        // of them must be present in head under its property name, like all the keys above.
        o.AdProductCnt = (int)head[nameof(o.AdProductCnt)];
        o.MerchantRecoFans = (int)head[nameof(o.MerchantRecoFans)];

        o.EventNewUserPay = (int)head[nameof(o.EventNewUserPay)];

        o.EventButtonClick = (int)head[nameof(o.EventButtonClick)];

        o.EventNewUserCreditGrantPage = (int)head[nameof(o.EventNewUserCreditGrantPage)];

        o.EventNewUserCreditGrantApp = (int)head[nameof(o.EventNewUserCreditGrantApp)];

        // Returns a fully populated report. No field is left at its default unless head supplied
        // that default.
        return o;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private IdeaReport ToIdeaReport(CsvItems head)
    {
        // Follows the same by-name reading as ToGroupReport, but takes IdeaId and IdeaName and
        // does not read a GroupName column.
        var o = new IdeaReport();
        o.GroupId = (long)head[nameof(o.GroupId)];
        o.PlanId = (long)head[nameof(o.PlanId)];
        o.IdeaId = (long)head[nameof(o.IdeaId)];
        o.IdeaName = (string)head[nameof(o.IdeaName)];

        // Date, Display, Click, AClick and Cost use the same key names and casts as in the group
        // report, so one row layout serves both converters for these columns.
        o.Date = (DateTime)head[nameof(o.Date)];
        o.Display = (int)head[nameof(o.Display)];
        o.Click = (int)head[nameof(o.Click)];
        o.AClick = (int)head[nameof(o.AClick)];
        o.Cost = (double)head[nameof(o.Cost)];
        // Show is again copied from the Display key, so the two fields always match in an
        // IdeaReport as well.
        o.Show = (int)head[nameof(o.Display)];
        o.Cpm = (int)head[nameof(o.Cpm)];
        o.Conv = (int)head[nameof(o.Conv)];
        o.DownloadFinish = (int)head[nameof(o.DownloadFinish)];
        o.Active = (int)head[nameof(o.Active)];
        o.Register = (int)head[nameof(o.Register)];
        o.Form = (int)head[nameof(o.Form)];
        o.Share = (int)head[nameof(o.Share)];
        o.Comment = (int)head[nameof(o.Comment)];
        o.Like = (int)head[nameof(o.Like)];
        o.Follow = (int)head[nameof(o.Follow)];
        o.CancelFollow = (int)head[nameof(o.CancelFollow)];
        o.Report = (int)head[nameof(o.Report)];
        o.Block = (int)head[nameof(o.Block)];
        o.Negative = (int)head[nameof(o.Negative)];
        o.Submit = (int)head[nameof(o.Submit)];
        o.DownloadStarted = (int)head[nameof(o.DownloadStarted)];
        // The pay and ROI values are read as int, like in ToGroupReport, rather than derived from
        // other fields.
        o.EventPayFirstDay = (int)head[nameof(o.EventPayFirstDay)];
        o.EventPayPurchaseAmountFirstDay = (int)head[nameof(o.EventPayPurchaseAmountFirstDay)];
        o.EventPayFirstDayRoi = (int)head[nameof(o.EventPayFirstDayRoi)];

        o.EventPay = (int)head[nameof(o.EventPay)];
        o.EventPayPurchaseAmount = (int)head[nameof(o.EventPayPurchaseAmount)];
        o.EventPayRoi = (int)head[nameof(o.EventPayRoi)];
        o.EventJinJianApp = (int)head[nameof(o.EventJinJianApp)];
        o.EventCreditGrantApp = (int)head[nameof(o.EventCreditGrantApp)];

        o.EventOrderPaid = (int)head[nameof(o.EventOrderPaid)];
        o.EventOrderPaidPurchaseAmount = (int)head[nameof(o.EventOrderPaidPurchaseAmount)];
        o.EventNextDayStay = (int)head[nameof(o.EventNextDayStay)];

        o.EventJinJianLandingPage = (int)head[nameof(o.EventJinJianLandingPage)];
        o.EventCreditGrantLandingPage = (int)head[nameof(o.EventCreditGrantLandingPage)];

        o.EventValidClues = (int)head[nameof(o.EventValidClues)];
        o.EventAddWechat = (int)head[nameof(o.EventAddWechat)];
        o.EventGetThrough = (int)head[nameof(o.EventGetThrough)];

        // These later columns are needed here too. The set of keys read matches ToGroupReport
        // apart from the group and idea identifiers.
        o.AdProductCnt = (int)head[nameof(o.AdProductCnt)];
        o.MerchantRecoFans = (int)head[nameof(o.MerchantRecoFans)];

        o.EventNewUserPay = (int)head[nameof(o.EventNewUserPay)];

        o.EventButtonClick = (int)head[nameof(o.EventButtonClick)];

        o.EventNewUserCreditGrantPage = (int)head[nameof(o.EventNewUserCreditGrantPage)];

        o.EventNewUserCreditGrantApp = (int)head[nameof(o.EventNewUserCreditGrantApp)];

        // Returns the single report built from this row. Turning many rows into many reports is
        // left to the caller.
        return o;
    }
}
}
