using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 文件状态
    /// 与API可能差别
    /// </summary>
    public enum EStatusFile
    {
        /// <summary>
        /// 新建
        /// </summary>
        [AttachBinderDataAttribute("新建")]
        NEW_ADD = 0,
        /// <summary>
        /// 处理中
        /// </summary>
        [AttachBinderDataAttribute("处理中")]
        InProcess = 1,
        /// <summary>
        /// 生效
        /// </summary>
        [AttachBinderDataAttribute("生效")]
        TakeEffect = 2,
        /// <summary>
        /// 失败
        /// </summary>
        [AttachBinderDataAttribute("失败")]
        Fail = 3
    };
}
