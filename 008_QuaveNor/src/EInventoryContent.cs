/*
 * Lists landing content kinds from 0 to 12, each tagged with an AttachBinderData label.
 * EXTERNAL_URL at 0 is what an unset field holds.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryContent
    {
        [AttachBinderData("落地页")]
        EXTERNAL_URL = 0,
        [AttachBinderData("小程序")]
        MICRO_APP = 1,
        [AttachBinderData("下载链接")]
        DOWNLOAD_URL = 2,
        [AttachBinderData("快应用")]
        QUICK_APP_URL = 3,
        [AttachBinderData("商品链接")]
        GOODS_LINK = 4,
        [AttachBinderData("直播间")]
        LIVE_ROOM = 5,
        /// <summary>
        /// Values 6 to 8 are store sources, namely Douyin POI, third party and self built. 11 and
        /// 12 cover a store and a store activity.
        /// </summary>
        [AttachBinderData("抖音POI门店")]
        DOUYIN = 6,
        [AttachBinderData("第三方门店")]
        THIRD_PARTY = 7,
        [AttachBinderData("自建门店")]
        NORMAL = 8,
        [AttachBinderData("抖音主页")]
        AWEME_HOME_PAGE = 9,
        [AttachBinderData("电商店铺")]
        SHOP = 10,
        [AttachBinderData("门店")]
        STORE = 11,
        [AttachBinderData("活动")]
        STORE_ACTIVITY = 12,
    }
}
