/*
 * Marks car owners as 0 and home owners as 1, with explicit values and Chinese labels.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EFinancial
    {
        [AttachBinderData("有车人士")]
        CAR_OWNERS = 0,

        [AttachBinderData("有房人士")]
        HOME_OWNERS = 1,
    }
}
