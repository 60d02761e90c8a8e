/*
 * Lists project system states from 0 to 7, each tagged with an AttachBinderData label. ENABLED at
 * 0 makes an unset field read as delivering, and INIT_FAILED is numbered last at 7.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorSysStatus
    {
        [AttachBinderData("投放中")]
        ENABLED = 0,
        [AttachBinderData("项目处于停投状态")]
        DISABLED = 1,
        [AttachBinderData("已删除")]
        DELETED = 2,
        [AttachBinderData("项目异常关停")]
        SYSTEM_ERROR = 3,
        [AttachBinderData("初始化中")]
        INITIALIZING = 4,
        [AttachBinderData("创建中")]
        CREATING = 5,
        [AttachBinderData("项目投放结束")]
        DONE = 6,
        [AttachBinderData("初始化失败")]
        INIT_FAILED = 7,
    }

}
