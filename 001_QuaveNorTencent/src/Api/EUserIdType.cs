/*
 * Names two user-ID kinds, QQ number at 0 and WeChat ID at 1, each labelled in Chinese.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    public enum EUserIdType
    {
        /// <summary>
        /// QQ号
        /// </summary>
        [AttachBinderData("QQ号")]
        USER_ID_TYPE_QQ,

        /// <summary>
        /// 微信号
        /// </summary>
        [AttachBinderData("微信号")]
        USER_ID_TYPE_WECHAT_ID
    }
}
