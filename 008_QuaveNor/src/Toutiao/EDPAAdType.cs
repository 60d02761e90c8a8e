namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 广告类型
    /// </summary>
    public enum EDPAAdType
    {
        /// <summary>
        /// 落地页
        /// </summary>
        [AttachBinderData("落地页")]
        DPA_LINK = 0,        //  落地页

        /// <summary>
        /// 应用下载
        /// </summary>
        [AttachBinderData("应用下载")]
        DPA_APP = 1,         //  应用下载
    }
}
