/*
 * Defines conversion enums: ECType members each carry a text argument through AttachBinderData,
 * while ECTMode and EDCType are plain numeric values.
 */
using Prilarix.Common;
namespace QuaveNor.Feed.Lanmenia
{
    public enum ECTMode
    {
        /// <summary>
        /// Three members take negative values, listed out of numeric order, apart from the positive
        /// range 1 to 5.
        /// </summary>
        锦帆建站 = -2,
        下载数据 = -1,
        咨询工具 = -3,
        /// <summary>
        /// Zero is 未设置, so an unassigned field of this type holds it.
        /// </summary>
        未设置 = 0,
        代码监测 = 1,
        网页路径监测 = 2,
        网页API = 3,
        激活API = 4,
        SDK = 5
    }

    public enum ECType
    {
        [AttachBinderData("--")]
        无转化 = 0,

        [AttachBinderData("激活")]
        激活 = 1,

        [AttachBinderData("下载完成")]
        下载完成 = 2,
        [AttachBinderData("浏览")]
        浏览 = 3,
        [AttachBinderData("搜索")]
        搜索 = 4,
        [AttachBinderData("表单提交")]
        表单提交 = 5,

        [AttachBinderData("电话拨打")]
        电话拨打 = 6,

        [AttachBinderData("开始下载")]
        开始下载 = 7,
        [AttachBinderData("加入购物车")]
        加入购物车 = 8,
        [AttachBinderData("加入心愿单")]
        加入心愿单 = 9,
        [AttachBinderData("发起结账")]
        发起结账 = 10,
        [AttachBinderData("下单购买")]
        下单购买 = 11,
        [AttachBinderData("注册")]
        注册 = 12,
        [AttachBinderData("在线咨询")]
        在线咨询 = 13,
        [AttachBinderData("其他")]
        其他 = 14,
        /// <summary>
        /// Carries the same text as 注册 = 12, so that text alone does not tell the two members
        /// apart.
        /// </summary>
        [AttachBinderData("注册")]
        填写信息 = 27,

        [AttachBinderData("付费")]
        付费 = 1000,
        [AttachBinderData("次日留存")]
        次日留存 = 1001
    }

    public enum EDCType
    {
        无 = 0,
        有效咨询 = 1002,
        用户名片 = 1003,
        有效电话 = 1004,
        申请完件 = 1005,
        预授信 = 1006,
        /// <summary>
        /// Shares the value 1000 with ECType.付费.
        /// </summary>
        付费 = 1000,
        授信 = 1007
    }
}
