/*
 * Defines report levels for ordinary reports (five, from advertiser down to promoted object) and
 * for tag reports (four, without the REPORT_LEVEL_ prefix).
 */
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 报表级别
    /// </summary>
    public enum EReportLevel
    {
        REPORT_LEVEL_ADVERTISER,
        REPORT_LEVEL_CAMPAIGN,
        REPORT_LEVEL_ADGROUP,
        REPORT_LEVEL_AD,
        REPORT_LEVEL_PROMOTED_OBJECT
    }

    /// <summary>
    /// 标签报表级别
    /// </summary>
    public enum ETagReportLevel
    {
        ADVERTISER,
        CAMPAIGN,
        ADGROUP,
        AD
    }
}
