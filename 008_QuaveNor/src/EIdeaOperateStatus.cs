using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Operation applied to a creative: enable, pause or delete.
    /// </summary>
    public enum EIdeaOperateStatus
    {
        [AttachBinderData("启用")]
        CREATIVE_STATUS_ENABLE = 0,
        [AttachBinderData("暂停")]
        CREATIVE_STATUS_DISABLE = 1,
        [AttachBinderData("删除")]
        CREATIVE_STATUS_DELETE = 2,
        // The enabled state under the name 025 DataMethods.PlanIdeaEdit uses.
        Normal = CREATIVE_STATUS_ENABLE,
    }
}
