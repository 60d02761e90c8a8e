using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 付费用户
    /// </summary>
    public enum EPaidUser
    {
        /// <summary>
        /// APP 付费用户
        /// </summary>
        [AttachBinderData("APP 付费用户")]
        APP_PAID,

        /// <summary>
        /// 已有电商付费用户
        /// </summary>
        [AttachBinderData("已有电商付费用户")]
        ECOMMERCE_PAID,

        /// <summary>
        /// 潜在虚拟付费用户
        /// </summary>
        [AttachBinderData("潜在虚拟付费用户")]
        LATENT_VIR_PAY,
    }
}
