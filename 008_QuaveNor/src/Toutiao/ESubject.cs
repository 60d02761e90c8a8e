using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 更新对象
    /// 与API可能差别
    /// </summary>
    public enum ESubject
    {
        /// <summary>
        /// 客户
        /// </summary>
        [AttachBinderDataAttribute("客户")]
        CUSTOMER = 0,
        /// <summary>
        /// 账户
        /// </summary>
        [AttachBinderDataAttribute("账户")]
        ADVERTISER = 1,
        /// <summary>
        /// 广告计划
        /// </summary>
        [AttachBinderDataAttribute("广告计划")]
        AD = 2
    };
}
