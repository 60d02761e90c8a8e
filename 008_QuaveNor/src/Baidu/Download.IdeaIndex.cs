/*
 * Records where each recognised field sits among a report's columns, for two kinds of report. Each
 * method takes one header key and a position number, and writes that number into the matching
 * property of an index object the caller passes in. The index objects are the only state touched;
 * nothing is kept on Download itself. A key that matches no case changes nothing. Calling again
 * with the same key overwrites the earlier position, so the last call for a key wins.
 */
using QuaveNor.Model;

namespace QuaveNor.Baidu;

public partial class Download : BasicApiBaidu, IBasicApi
{
    /// <summary>
    /// Fills only the ten creative-level properties of IdeaReportIndex. Metric keys such as cost or
    /// clicks match no case here and are ignored. For example, a key equal to QWorldList.DATE with
    /// i = 3 sets index.Date to 3 and leaves every other property as it was.
    /// </summary>
    private void SetIdeaReportIndex(string key, int i, IdeaReportIndex index)
    {
        // A string switch compares ordinally and case-sensitively, so a key that differs only in
        // letter case, or has surrounding spaces, falls through unmatched. A null key also matches
        // nothing rather than throwing, but a matched key with a null index throws
        // NullReferenceException.
        switch (key)
        {
            // Case labels must be compile-time constants with distinct values, so the QWorldList
            // members used within one switch are constant strings that cannot collide with each
            // other.
            case QWorldList.NAME:
                index.KeywordName = i;
                break;
            case QWorldList.ACCOUNT_ID:
                index.AccountId = i;
                break;
            case QWorldList.PLAN_ID:
                index.PlanId = i;
                break;
            case QWorldList.ADGROUP_ID:
                index.UnitId = i;
                break;
            case QWorldList.CREATIVE_ID:
                index.IdeaId = i;
                break;
            case QWorldList.DATE:
                index.Date = i;
                break;
            case QWorldList.CREATIVE_TITLE:
                index.IdeaTitle = i;
                break;
            case QWorldList.DESCRIPTION1:
                index.Description1 = i;
                break;
            case QWorldList.DESCRIPTION2:
                index.Description2 = i;
                break;
            case QWorldList.SHOW_URL:
                index.ShowAddr = i;
                break;
        }
    }

    /// <summary>
    /// Uses the same mapping scheme as SetIdeaReportIndex, but for the much wider group report:
    /// identifiers, PC and mobile metrics, conversion counts, bids, quality scores and URLs. Keys
    /// handled by both methods, such as NAME, PLAN_ID or DATE, land in properties of the same name
    /// on either index type.
    /// </summary>
    private void SetGroupReportIndex(string key, int i, GroupReportIndex index)
    {
        switch (key)
        {
            case QWorldList.NAME:
                index.KeywordName = i;
                break;
            case QWorldList.ACCOUNT_ID:
                index.AccountId = i;
                break;
            case QWorldList.PLAN_ID:
                index.PlanId = i;
                break;
            case QWorldList.ADGROUP_ID:
                index.UnitId = i;
                break;
            // UNITID and ADGROUP_ID are separate keys here. ADGROUP_ID goes to UnitId while UNITID
            // goes to KeywordId, so keep the two cases distinct when editing.
            case QWorldList.UNITID:
                index.KeywordId = i;
                break;
            case QWorldList.CREATIVE_ID:
                index.IdeaId = i;
                break;
            case QWorldList.DATE:
                index.Date = i;
                break;
            case QWorldList.PC_SHOW:
                index.Reveal = i;
                break;
            case QWorldList.PC_CLICK:
                index.Clicks = i;
                break;
            case QWorldList.COST:
                index.Cost = i;
                break;
            case QWorldList.PC_CONVS_ONETIME:
                index.HourlyData = i;
                break;
            case QWorldList.TRANSFORMED_CLICKS_ONETIME:
                index.TransformClickOneTime = i;
                break;
            case QWorldList.PC_CONVS:
                index.RxtCNT = i;
                break;
            case QWorldList.CONVERSION_COUNT:
                index.RxtConvertCNT = i;
                break;
            case QWorldList.SING_CONVERSION_COUNT:
                index.RxtSinConvertCNT = i;
                break;
            case QWorldList.PC_CONVS_COST:
                index.RxtCost = i;
                break;
            case QWorldList.COST_CONVERSION:
                index.RxtCostConvert = i;
                break;
            // Rates, averages and costs are stored as column positions like every other case; this
            // method does no value parsing or unit conversion.
            case QWorldList.PC_CONVS_RATE:
                index.RxtRatio = i;
                break;
            case QWorldList.CONVERSION_RATE:
                index.RxtConvertRatio = i;
                break;
            case QWorldList.PC_IMPRESSION_RATE:
                index.PCRevealRatio = i;
                break;
            case QWorldList.PC_CLICK_RATE:
                index.PcRickRatio = i;
                break;
            case QWorldList.AVG_CLICK_COST:
                index.CPC = i;
                break;
            case QWorldList.CPM:
                index.CPM = i;
                break;
            case QWorldList.CTR:
                index.ShowRatio = i;
                break;
            case QWorldList.ACCOUNT_NAME:
                index.AccountName = i;
                break;
            case QWorldList.PLAN_NAME:
                index.PlanName = i;
                break;
            case QWorldList.ADGROUP_NAME:
                index.UnitName = i;
                break;
            case QWorldList.KEYWORD:
                index.Keyword = i;
                break;
            case QWorldList.KEYWORD_STATUS:
                index.KeywordStatus = i;
                break;
            case QWorldList.WORD_BID:
                index.KeywordPrice = i;
                break;
            case QWorldList.WORD_MOBILE_BID:
                index.KeywordMobilePrice = i;
                break;
            case QWorldList.QUALITY:
                index.Quality = i;
                break;
            case QWorldList.PREDICT_CLICK_RATE:
                index.FirstPageForecast = i;
                break;
            case QWorldList.PC_MEDIA_TOP3_IMPRESSION_RATE:
                index.FirstPagePredict = i;
                break;
            case QWorldList.PC_MEDIA_RIGHT1_IMPRESSION_RATE:
                index.SecondPagePredict = i;
                break;
            // STATUS fills CreativeStatus, which is separate from KEYWORD_STATUS above, which
            // fills KeywordStatus.
            case QWorldList.STATUS:
                index.CreativeStatus = i;
                break;
            case QWorldList.DEPICT_URL:
                index.RealShowAddr = i;
                break;
            case QWorldList.MOBILE_SHOW_URL:
                index.MobileShowUrl = i;
                break;
            case QWorldList.VISIT_URL:
                index.VisitAddr = i;
                break;
            case QWorldList.MOBILE_VISIT_URL:
                index.MobileVisitUrl = i;
                break;
            case QWorldList.MATCH_TYPE:
                index.MatchType = i;
                break;
            case QWorldList.START_POSITION:
                index.StartPosition = i;
                break;
            case QWorldList.END_POSITION:
                index.EndPosition = i;
                break;
            case QWorldList.MOBILE_SHOW:
                index.MobileReveal = i;
                break;
            case QWorldList.MOBILE_CLICK:
                index.MobileClicks = i;
                break;
            case QWorldList.MOBILE_COST:
                index.MobileCost = i;
                break;
            case QWorldList.MOBILE_CLICK_RATE:
                index.MobileClickRatio = i;
                break;
            case QWorldList.MOBILE_AVG_CLICK_COST:
                index.MobileCPC = i;
                break;
            case QWorldList.MOBILE_CPM:
                index.MobileCPM = i;
                break;
            case QWorldList.MOBILE_QUALITY:
                index.MobileQuality = i;
                break;
            case QWorldList.MOBILE_CONVS:
                index.MobileRxtCNT = i;
                break;
            case QWorldList.MOBILE_CONVS_COST:
                index.MobileRxtCost = i;
                break;
            case QWorldList.MOBILE_CONVS_RATE:
                index.MobileRxtRatio = i;
                break;
            case QWorldList.MOBILE_IMPRESSION_RATE:
                index.MobileRevealRatio = i;
                break;
            case QWorldList.MOBILE_MEDIA_TOP_IMPRESSION_RATE:
                index.MobileFirstPagePredict = i;
                break;
            case QWorldList.PHONE_CONVS:
                index.PhoneConvertCNT = i;
                break;
            // This is the last mapped key. With no default branch, any key outside this list
            // leaves the index untouched. That includes idea-only keys such as CREATIVE_TITLE,
            // DESCRIPTION1 or SHOW_URL, which have no case in this switch.
            case QWorldList.PAGE_CONVS:
                index.PageConvertCNT = i;
                break;
        }
    }
}
