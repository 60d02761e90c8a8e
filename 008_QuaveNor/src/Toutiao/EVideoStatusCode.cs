using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 视频状态码
    /// </summary>
    public enum EVideoStatusCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        [AttachBinderDataAttribute("成功")]
        SUCCESS = 0,
        /// <summary>
        /// 失败
        /// </summary>
        [AttachBinderDataAttribute("失败")]
        FAILURE = 1
    };
}
