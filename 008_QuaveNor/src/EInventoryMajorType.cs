/*
 * Lists project kinds from 0 to 5. GOODS and GOODS_V2 carry the same label, so only the member
 * name or its number tells them apart.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorType
    {
        [AttachBinderData("安卓应用下载")]
        ANDROID = 0,
        [AttachBinderData("落地页")]
        EXTERNAL = 1,
        [AttachBinderData("鲁班商品推广")]
        GOODS = 2,
        [AttachBinderData("鲁班商品推广")]
        GOODS_V2 = 3,
        [AttachBinderData("ios应用下载")]
        IOS = 4,
        [AttachBinderData("销售线索")]
        LINK = 5,
    }

}
