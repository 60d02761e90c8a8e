/*
 * Holds a single member, BID at 0, so default(EInventoryMajorMode) is BID.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorMode
    {
        [AttachBinderData("项目填写目标成本")]
        BID = 0,

    }

}
