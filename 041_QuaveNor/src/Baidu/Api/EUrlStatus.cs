/*
 * Defines URL status codes 0 to 4, each tagged through AttachBinderData with a Chinese display
 * label.
 */
using Prilarix.Common;

namespace QuaveNor.Baidu.Api
{
    public enum EUrlStatus
    {
        [AttachBinderData("启动")]
        enable = 0,

        [AttachBinderData("暂停")]
        suspend = 1,

        [AttachBinderData("搜索无效")]
        InvalidSearch = 2,

        [AttachBinderData("审核中")]
        UnderReview = 3,

        [AttachBinderData("不宜推广")]
        NotSuitableForPromotion = 4,
    }
}
