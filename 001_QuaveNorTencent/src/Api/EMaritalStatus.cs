using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 婚育状态
    /// </summary>
    public enum EMaritalStatus
    {
        /// <summary>
        /// 单身
        /// </summary>
        [AttachBinderData("单身")]
        SINGLE,

        /// <summary>
        /// 新婚
        /// </summary>
        [AttachBinderData("新婚")]
        NEWLY_MARRIED,

        /// <summary>
        /// 已婚
        /// </summary>
        [AttachBinderData("已婚")]
        MARRIED,

        /// <summary>
        /// 育儿
        /// </summary>
        [AttachBinderData("育儿")]
        PARENTING,

        /// <summary>
        /// 育儿（孕育中）
        /// </summary>
        [AttachBinderData("育儿（孕育中）")]
        PARENTING_0,

        /// <summary>
        /// 育儿（宝宝 0-6 个月）
        /// </summary>
        [AttachBinderData("育儿（宝宝 0-6 个月）")]
        PARENTING_0_6,

        /// <summary>
        /// 育儿（宝宝 6-12 个月）
        /// </summary>
        [AttachBinderData("育儿（宝宝 6-12 个月）")]
        PARENTING_6_12,

        /// <summary>
        /// 育儿（宝宝 1-2 岁）
        /// </summary>
        [AttachBinderData("育儿（宝宝 1-2 岁）")]
        PARENTING_12_24,

        /// <summary>
        /// 育儿（宝宝 2-3 岁）
        /// </summary>
        [AttachBinderData("育儿（宝宝 2-3 岁）")]
        PARENTING_24_36,
    }
}
