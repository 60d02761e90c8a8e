using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 紫外线强度等级
    /// </summary>
    public enum EUvIndex
    {
        /// <summary>
        /// 弱
        /// </summary>
        [AttachBinderData("弱")]
        WEAK,
             
        /// <summary>
        /// 偏弱
        /// </summary>
        [AttachBinderData("偏弱")]
        TEND_WEAK,

        /// <summary>
        /// 中等
        /// </summary>
        [AttachBinderData("中等")]
        MEDIUM,

        /// <summary>
        /// 偏强
        /// </summary>
        [AttachBinderData("偏强")]
        TEND_STRONG,

        /// <summary>
        /// 强
        /// </summary>
        [AttachBinderData("强")]
        STRONG,
    }
}
