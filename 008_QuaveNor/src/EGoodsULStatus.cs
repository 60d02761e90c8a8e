/*
 * Lists product listing states: online at 0, offline at 1 and deleted at 2. Online is the default
 * value.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGoodsULStatus
    {
        [AttachBinderData("上架")]
        STATUS_ONLINE = 0,
        [AttachBinderData("下架")]
        STATUS_OFFLINE = 1,
        [AttachBinderData("删除")]
        STATUS_DELETE = 2,
    }
}
