using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 美妆个护推荐指数维度
    /// </summary>
    public enum EMakeupIndex
    {
        /// <summary>
        /// 防龟裂
        /// </summary>
        [AttachBinderData("防龟裂")]
        PREVENT_CRACKING,

        /// <summary>
        /// 保湿
        /// </summary>
        [AttachBinderData("保湿")]
        MOISTURING,

        /// <summary>
        /// 控油
        /// </summary>
        [AttachBinderData("控油")]
        OIL_CONTROL,

        /// <summary>
        /// 防晒
        /// </summary>
        [AttachBinderData("防晒")]
        UV_PROTECT,
    }
}
