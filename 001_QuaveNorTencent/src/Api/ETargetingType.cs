/*
 * Defines targeting report dimensions (gender, age, region) and targeting tag kinds; both number
 * members from 0 in declaration order.
 */
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 类型
    /// </summary>
    public enum ETargetingReportType
    {
        GENDER,
        AGE,
        REGION,
    }

    /// <summary>
    /// 标签类型
    /// </summary>
    public enum ETargetingTagsType
    {
        UNKNOWN, 
        /// <summary>
        /// REGION here is 1, while ETargetingReportType.REGION is 2, so the two cannot be swapped
        /// by number.
        /// </summary>
        REGION,
        LOCATION,
        BUSINESS_INTEREST,
        APP_CATEGORY,
        DISTRICT,
        /// <summary>
        /// 微信公众平台类目
        /// </summary>
        WECHAT_OFFICIAL_ACCOUNT_CATEGORY,
        MOBILE_UNION_CATEGORY
    }
}
