/*
 * Append or reduce choice; UNKNOWN is zero, so an unset field reads UNKNOWN.
 */
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 增减枚举
    /// </summary>
    public enum EOperation_Type
    {
        UNKNOWN = 0,
        APPEND = 1,
        REDUCE = 2,
    }
}
