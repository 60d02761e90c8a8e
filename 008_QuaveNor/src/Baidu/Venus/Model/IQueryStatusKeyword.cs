/*
 * Read-only row shape for keyword-level results. It holds Device, PlanId, GroupId, KeywordId and
 * the keyword text, a date, then Display, Click, Cost and AvgRank, followed by the shared int
 * counter block. Among the status interfaces it is the only one with AvgRank, and apart from
 * ISearch and the conversion row it is the only one exposing a KeywordId.
 */
namespace QuaveNor.Baidu.Venus.Model
{
    interface IQueryStatusKeyword
    {
        int Device { get; }
        long PlanId { get; }
        long GroupId { get; }
        /// <summary>
        /// KeywordId sits beside PlanId and GroupId, so each row names its full plan, group and
        /// keyword path.
        /// </summary>
        long KeywordId { get; }
        string Keyword { get; }
        System.DateTime Date { get; }
        int Display { get; }
        int Click { get; }
        double Cost { get; }
        /// <summary>
        /// AvgRank is a double, like Cost, unlike the int counters that follow.
        /// </summary>
        double AvgRank { get; }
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
        /// Only the LandingPage and App parts of the names separate this field from
        /// OcpcAppConversionsDetail99.
        /// </summary>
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
