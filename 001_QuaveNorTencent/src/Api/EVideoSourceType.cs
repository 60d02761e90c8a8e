/*
 * Lists five video upload sources with Chinese labels; WESOURCE_TYPE_UNSUPPORTEDAK, labelled as
 * other upload methods, is 0, and SOURCE_TYPE_TCC is 4.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EVideoSourceType
    {

        [AttachBinderData("其他上传方式")]
        WESOURCE_TYPE_UNSUPPORTEDAK,

        [AttachBinderData("本地自行上传")]
        SOURCE_TYPE_LOCAL,

        [AttachBinderData("API 上传")]
        SOURCE_TYPE_API,

        [AttachBinderData("小视界视频制作工具")]
        SOURCE_TYPE_VIDEO_MAKER_XSJ,

        [AttachBinderData("腾讯创意定制平台制作")]
        SOURCE_TYPE_TCC,
    }
}
