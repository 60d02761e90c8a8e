/*
 * Comparison operators; EQUALS is zero, so it is what an unset field holds.
 */
namespace QuaveNor.Tencent.Api
{
    public enum EOperator
    {
        EQUALS = 0,
        CONTAINS = 1,
        LESS_EQUALS = 2,
        LESS = 3,
        GREATER_EQUALS = 4,
        GREATER = 5,
        IN = 6,
    }
}
