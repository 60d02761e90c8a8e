/*
 * Holds five small enums without attributes for rule kind, sort order, time granularity, trade
 * type and data-source type; each numbers its members from 0 in order.
 */
namespace QuaveNor.Tencent.Api
{
    public enum ERule_Type
    {
        CLICK,
        CONVERSION
    }

    /// <summary>
    /// 排序方式
    /// </summary>
    public enum ESort_Type
    {
        ASCENDING,
        DESCENDING
    }

    /// <summary>
    /// 时间粒度
    /// </summary>
    public enum ETime_Granularity
    {
        /// <summary>
        /// UNKNOWN comes first, so a default-initialized field of this type reads as UNKNOWN.
        /// </summary>
        UNKNOWN,
        DAILY,
        HOURLY
    }

    /// <summary>
    /// 交易类型
    /// </summary>
    public enum ETradeType
    {
        UNKNOWN,
        CHARGE,
        PAY,
        TRANSFER_BACK,
        EXPIRE
    }

    /// <summary>
    /// 数据源类型
    /// </summary>
    public enum EUserActionSet_Type
    {
        WEB,
        ANDROID,
        IOS
    }
}
