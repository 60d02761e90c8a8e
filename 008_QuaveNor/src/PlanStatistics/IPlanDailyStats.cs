/*
 * Read-only contract for one plan's daily statistics row: device and plan identity with a date,
 * then display, click and cost totals, followed by a long run of integer conversion and
 * consultation counters. The interface exposes only getters, so callers holding it cannot set any
 * value.
 */
using System;

namespace PlanStatistics
{
    internal interface IPlanDailyStats
    {
        /// <summary>
        /// Device is a plain int code, not an enum.
        /// </summary>
        int Device { get; }

        /// <summary>
        /// PlanId is a long, so ids beyond the int range still fit.
        /// </summary>
        long PlanId { get; }

        string PlanName { get; }

        DateTime Date { get; }

        int Display { get; }

        int Click { get; }

        /// <summary>
        /// Cost is the only fractional metric; every other counter here is an int.
        /// </summary>
        double Cost { get; }

        /// <summary>
        /// The numbered conversion details are not in numeric order, so match them by exact name.
        /// </summary>
        int OcpcConversionsDetail1 { get; }

        int OcpcConversionsDetail19 { get; }

        int OcpcConversionsDetail17 { get; }

        int OcpcConversionsDetail18 { get; }

        int OcpcConversionsDetail43 { get; }

        int OcpcConversionsDetail51 { get; }

        int OcpcConversionsDetail5 { get; }

        int OcpcConversionsDetail16 { get; }

        int OcpcConversionsDetail3 { get; }

        int OcpcConversionsDetail2 { get; }

        int OcpcConversionsDetail30 { get; }

        int OcpcConversionsDetail35 { get; }

        int OcpcConversionsDetail32 { get; }

        int OcpcConversionsDetail7 { get; }

        int OcpcConversionsDetail10 { get; }

        int OcpcConversionsDetail20 { get; }

        int OcpcConversionsDetail6 { get; }

        int OcpcConversionsDetail50 { get; }

        int OcpcConversionsDetail41 { get; }

        int OcpcConversionsDetail42 { get; }

        int OcpcConversionsDetail8 { get; }

        int OcpcConversionsDetail31 { get; }

        int OcpcConversionsDetail33 { get; }

        int OcpcConversionsDetail12 { get; }

        int OcpcConversionsDetail34 { get; }

        int OcpcConversionsDetail36 { get; }

        int OcpcConversionsDetail40 { get; }

        int OcpcConversionsDetail15 { get; }

        int OcpcConversionsDetail9 { get; }

        int OcpcConversionsDetail14 { get; }

        int OcpcConversionsDetail27 { get; }

        /// <summary>
        /// Both Detail99 counters share a number and differ only by their LandingPage and App
        /// prefixes.
        /// </summary>
        int OcpcLandingPageConversionsDetail99 { get; }

        int OcpcConversionsDetail4 { get; }

        int OcpcConversionsDetail25 { get; }

        int OcpcConversionsDetail26 { get; }

        int OcpcConversionsDetail52 { get; }

        int OcpcConversionsDetail28 { get; }

        int OcpcConversionsDetail49 { get; }

        int OcpcAppConversionsDetail99 { get; }

        /// <summary>
        /// The Bz and Zx groups repeat names such as ValidConsultNum and HighqualityNum, but they
        /// are separate counters.
        /// </summary>
        int BzTelClicks { get; }

        int BzMsgClicks { get; }

        int BzFormSubmits { get; }

        int BzValidConsultNum { get; }

        int BzHighqualityNum { get; }

        int ZxServiceOnlineNum { get; }

        int ZxValidConsultNum { get; }

        int ZxHighqualityNum { get; }

        int ZxPhoneNum { get; }

        int ZxSiteClicks { get; }

        int ZxArticleClicks { get; }
    }
}
