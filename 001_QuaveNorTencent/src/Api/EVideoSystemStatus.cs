/*
 * Gives three media states with Chinese labels: valid at 0, pending at 1 and error at 2.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EVideoSystemStatus
    {
       [AttachBinderData("有效")]
       MEDIA_STATUS_VALID,

        [AttachBinderData("待处理")]
        MEDIA_STATUS_PENDING,

        [AttachBinderData("异常")]
        MEDIA_STATUS_ERROR,
    }
}
