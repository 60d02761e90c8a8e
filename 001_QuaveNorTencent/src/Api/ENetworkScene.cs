using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 使用场景
    /// </summary>
    public enum ENetworkScene
    {
        /// <summary>
        /// 公共场所
        /// </summary>
        [AttachBinderData("公共场所")]
        PUBLIC_PLACE,

        /// <summary>
        /// 家庭
        /// </summary>
        [AttachBinderData("家庭")]
        HOME,

        /// <summary>
        /// 企业
        /// </summary>
        [AttachBinderData("企业")]
        COMPANY,

        /// <summary>
        /// 学校
        /// </summary>
        [AttachBinderData("学校")]
        SCHOOL,
    }
}
