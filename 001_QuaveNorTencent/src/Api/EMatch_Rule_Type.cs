/*
 * Comparison kinds for a match rule; UNKNOWN is zero, so an unset value reads UNKNOWN.
 */
namespace QuaveNor.Tencent.Api
{
    public enum EMatch_Rule_Type
    {
        UNKNOWN = 0,
        LT = 1,
        GT = 2,
        EQ = 3,
        NE = 4,
        CONTAIN = 5,
        NOT_CONTAIN = 6,
    }
}
