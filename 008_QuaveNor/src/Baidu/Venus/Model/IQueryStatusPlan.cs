/*
 * Read-only row shape for plan-level results. It holds a Device code, PlanId and PlanName, and a
 * date, then Display, Click, Cost and the int counter block shared with the group, keyword and
 * account-region interfaces. It carries no group or keyword id, so nothing below plan level
 * identifies a row.
 */
namespace QuaveNor.Baidu.Venus.Model
{
    interface IQueryStatusPlan
    {
        int Device { get; }
        /// <summary>
        /// The group and keyword shapes carry this same long PlanId, so their rows can be matched
        /// back to a plan row.
        /// </summary>
        long PlanId { get; }
        string PlanName { get; }
        System.DateTime Date { get; }
        int Display { get; }
        int Click { get; }
        double Cost { get; }
        /// <summary>
        /// The counter order matches the other three status interfaces exactly, but nothing in the
        /// language ties them together, so an edit here must be repeated in each of them.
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
