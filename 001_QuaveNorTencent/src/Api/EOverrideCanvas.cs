using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 推广页创意设置透出方式
    /// </summary>
    public enum EOverrideCanvas
    {
        /// <summary>
        /// 不替换
        /// </summary>
        [AttachBinderData("不替换")]
        OPTION_CANVAS_OVERRIDE_CREATIVE = 0,

        /// <summary>
        /// 广告创意素材替换原生推广页顶部素材
        /// </summary>
        [AttachBinderData("广告创意素材替换原生推广页顶部素材")]
        OPTION_CREATIVE_OVERRIDE_CANVAS = 1,

        /// <summary>
        /// 自定义广告创意素材
        /// </summary>
        [AttachBinderData("自定义广告创意素材")]
        OPTION_KEEP_DIFFERENT = 2,
    }
}
