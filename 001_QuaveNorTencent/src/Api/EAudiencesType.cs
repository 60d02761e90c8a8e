/*
 * Lists audience kinds, each pinned to an explicit integer from 0 to 7 and tagged with a Chinese
 * label through AttachBinderData; UNKNOWN takes zero, the enum's default value.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 人群类型
    /// </summary>
    public enum EAudiencesType
    {
        [AttachBinderData("未知")]
        UNKNOWN = 0,

        [AttachBinderData("号码文件人群")]
        CUSTOMER_FILE = 1,

        [AttachBinderData("拓展人群")]
        LOOKALIKE = 2,

        [AttachBinderData("用户行为人群")]
        USER_ACTION = 3,

        [AttachBinderData("地理位置人群")]
        LBS = 4,

        [AttachBinderData("关键词人群")]
        KEYWORD = 5,

        [AttachBinderData("广告人群")]
        AD = 6,

        [AttachBinderData("组合人群")]
        COMBINE = 7
    }
}
