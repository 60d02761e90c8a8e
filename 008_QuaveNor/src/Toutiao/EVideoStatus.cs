using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 视频处理状态
    /// </summary>
    public enum EVideoStatus
    {
        /// <summary>
        /// 生成中
        /// </summary>
        [AttachBinderDataAttribute("生成中")]
        RUNNING = 0,
        /// <summary>
        /// 成功
        /// </summary>
        [AttachBinderDataAttribute("成功")]
        SUCCESS = 1,
        /// <summary>
        /// 失败
        /// </summary>
        [AttachBinderDataAttribute("失败")]
        FAILED = 2
    };
}
