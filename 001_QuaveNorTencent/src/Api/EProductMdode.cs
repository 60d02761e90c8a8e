using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public enum EProductMdode
    {
        /// <summary>
        /// 单商品动态商品广告
        /// </summary>
        [AttachBinderData("单商品动态商品广告")]
        SINGLE,
    }
}
