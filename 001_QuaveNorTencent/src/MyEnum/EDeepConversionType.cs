/*
 * Picks the deep-conversion goal: ROI optimization at 0 or conversion-behaviour optimization at 1,
 * both explicit.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EDeepConversionType
    {
        [AttachBinderData("优化 ROI")]
        DEEP_CONVERSION_WORTH = 0,


        [AttachBinderData("优化转化行为")]
        DEEP_CONVERSION_BEHAVIOR = 1,
    }
}
