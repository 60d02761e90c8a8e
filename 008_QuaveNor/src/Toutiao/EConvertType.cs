namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 转化跟踪类型，标识广告衡量转化目标
    /// </summary>
    public enum EConvertType
    {
        /// <summary>
        /// 激活
        /// </summary>
        [AttachBinderData("激活")]
        AD_CONVERT_TYPE_ACTIVE = 0,

        /// <summary>
        /// 激活且注册
        /// </summary>
        [AttachBinderData("激活且注册")]
        AD_CONVERT_TYPE_ACTIVE_REGISTER = 1,

        /// <summary>
        /// 激活且付费
        /// </summary>
        [AttachBinderData("激活且付费")]
        AD_CONVERT_TYPE_PAY = 2,

        /// <summary>
        /// 关键行为
        /// </summary>
        [AttachBinderData("关键行为")]
        AD_CONVERT_TYPE_GAME_ADDICTION = 3,

        /// <summary>
        /// 下单（电商）
        /// </summary>
        [AttachBinderData("下单（电商）")]
        AD_CONVERT_TYPE_APP_ORDER = 4,

        /// <summary>
        /// 加购（电商）
        /// </summary>
        [AttachBinderData("加购（电商）")]
        AD_CONVERT_TYPE_APP_CART = 5,

        /// <summary>
        /// 授权（电商）
        /// </summary>
        [AttachBinderData("授权（电商）")]
        AD_CONVERT_TYPE_AUTHORIZATION = 6,

        /// <summary>
        /// app内访问
        /// </summary>
        [AttachBinderData("app内访问")]
        AD_CONVERT_TYPE_APP_UV = 7,

        /// <summary>
        /// app内详情页到站uv
        /// </summary>
        [AttachBinderData("app内详情页到站uv")]
        AD_CONVERT_TYPE_APP_DETAIL_UV = 8,

        /// <summary>
        /// app内付费
        /// </summary>
        [AttachBinderData(" app内付费")]
        AD_CONVERT_TYPE_APP_PAY = 9,

        /// <summary>
        /// 次留
        /// </summary>
        [AttachBinderData("次留")]
        AD_CONVERT_TYPE_NEXT_DAY_OPEN = 10,
    }
}
