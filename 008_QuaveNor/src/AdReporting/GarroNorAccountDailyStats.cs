/*
 * Declares a read-only contract for one row of advertising statistics. Each implementer exposes,
 * for one account and date split by Plat and Device, the display, click and cost totals and a set
 * of integer counters; with no setters, consumers can only read them.
 */
using System;

namespace AdReporting
{
    internal interface GarroNorAccountDailyStats 
    {
        /// <summary>
        /// Plat and Device are plain ints, and the interface defines no allowed values for them.
        /// </summary>
        int Plat { get; }
        int Device { get; }

        /// <summary>
        /// AccountId is 64-bit, so ids beyond the int range fit without overflow.
        /// </summary>
        Int64 AccountId { get; }

        string AccountName { get; }

        /// <summary>
        /// Nothing here says whether Date carries a time of day, so compare on its date part when
        /// grouping by day.
        /// </summary>
        System.DateTime Date { get; }

        int Display { get; }
        int Click { get; }
        /// <summary>
        /// 消费
        /// </summary>
        double Cost { get; }


        /// <summary>
        /// The numeric suffixes are out of order and skip values, and each is a separate property,
        /// so adding a counter means updating every implementer.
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

        int OcpcLandingPageConversionsDetail99 { get; }

        int OcpcConversionsDetail4 { get; }

        int OcpcConversionsDetail25 { get; }

        int OcpcConversionsDetail26 { get; }

        int OcpcConversionsDetail52 { get; }

        int OcpcConversionsDetail28 { get; }

        int OcpcConversionsDetail49 { get; }

        int OcpcAppConversionsDetail99 { get; }

        /// <summary>
        /// The Bz and Zx counters are independent ints, and nothing here relates them to Click or
        /// to each other.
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
