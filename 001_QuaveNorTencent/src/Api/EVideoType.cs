/*
 * Lists four video container formats with lower-case labels: mp4 at 0, then avi, mov, and
 * MEDIA_TYPE_FLV at 3.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EVideoType
    {
        [AttachBinderData("mp4")]
        MEDIA_TYPE_MP4,

        [AttachBinderData("avi")]
        MEDIA_TYPE_AVI,

        [AttachBinderData("mov")]
        MEDIA_TYPE_MOV,

        [AttachBinderData("fiv")]
        MEDIA_TYPE_FLV,
       
    }
}
