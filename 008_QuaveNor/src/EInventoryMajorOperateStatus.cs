/*
 * Lists project switch states. DELETED is 0, so a field that is never assigned reads as deleted.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorOperateStatus
    {
        [AttachBinderData("已删除状态")]
        DELETED = 0,
        [AttachBinderData("关闭状态")]
        DISABLED = 1,
        [AttachBinderData("开启状态")]
        ENABLED = 2,
    }

}
