/*
 * Sets behaviour-interest intensity to all levels at 0 or high only at 1, with explicit values and
 * Chinese labels.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EIntensity
    {
        [AttachBinderData("全部强度")]
        BEHAVIOR_INTEREST_INTENSITY_ALL = 0,

        [AttachBinderData("高强度")]
        BEHAVIOR_INTEREST_INTENSITY_HIGH = 1,
    }
}
