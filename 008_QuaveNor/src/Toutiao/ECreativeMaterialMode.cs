namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 创意素材模式
    /// </summary>
    public enum ECreativeMaterialMode
    {
        /// <summary>
        /// 程序化创意
        /// </summary>
        [AttachBinderData("程序化创意")]
        STATIC_ASSEMBLE = 0,

        [AttachBinderData("自定义")]
        CUSTOM = 1,
    }
}
