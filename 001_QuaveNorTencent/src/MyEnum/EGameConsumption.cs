/*
 * Splits gamers into high spenders at 0 and ordinary spenders at 1, with Chinese labels.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EGameConsumption
    {
        [AttachBinderData("高消费用户")]
        HIGH = 0,

        [AttachBinderData("普通消费用户")]
        NORMAL = 1,
    }
}
