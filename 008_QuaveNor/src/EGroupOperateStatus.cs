/*
 * Lists two ad switch states; enable is 0 and therefore the default.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupOperateStatus
    {
        [AttachBinderData("启用")]
        AD_STATUS_ENABLE = 0,
        [AttachBinderData("暂停")]
        AD_STATUS_DISABLE = 1,
    }
}
