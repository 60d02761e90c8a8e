using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Ad placements. Captions mark INVENTORY_TEXT_LINK as deprecated. The entries from
    /// INVENTORY_BEAUTY on have no "(广告投放)" tag.
    /// </summary>
    public enum EInventoryType
    {
        [AttachBinderData("头条信息流（广告投放）")]
        INVENTORY_FEED = 0,
        [AttachBinderData("头条文章详情页（已废弃）")]
        INVENTORY_TEXT_LINK = 1,
        [AttachBinderData("西瓜信息流（广告投放）")]
        INVENTORY_VIDEO_FEED = 2,
        [AttachBinderData("火山信息流（广告投放）")]
        INVENTORY_HOTSOON_FEED = 3,
        [AttachBinderData("抖音信息流（广告投放）")]
        INVENTORY_AWEME_FEED = 4,
        [AttachBinderData("穿山甲（广告投放）")]
        INVENTORY_UNION_SLOT = 5,
        [AttachBinderData("穿山甲精选休闲游戏（广告投放）")]
        UNION_BOUTIQUE_GAME = 6,
        [AttachBinderData("穿山甲开屏广告（广告投放）")]
        INVENTORY_UNION_SPLASH_SLOT = 7,
        [AttachBinderData("搜索广告——抖音位（广告投放）")]
        INVENTORY_AWEME_SEARCH = 8,
        [AttachBinderData("搜索广告——头条位（广告投放）")]
        INVENTORY_SEARCH = 9,
        [AttachBinderData("通投智选（广告投放）")]
        INVENTORY_UNIVERSAL = 10,
        [AttachBinderData("轻颜相机")]
        INVENTORY_BEAUTY = 11,
        [AttachBinderData("皮皮虾")]
        INVENTORY_PIPIXIA = 12,
        [AttachBinderData("懂车帝")]
        INVENTORY_AUTOMOBILE = 13,
        [AttachBinderData("好好学习")]
        INVENTORY_STUDY = 14,
        [AttachBinderData("faceu")]
        INVENTORY_FACE_U = 15,
        // The Toutiao inventory (INVENTORY_TOMATO_NOVEL = 16) that AdapterIdea1/4/5 map into IdeaTtInfo: the next number.
        [AttachBinderData("番茄小说")]
        INVENTORY_TOMATO_NOVEL = 16,
        // The Toutiao placements (same numbers) that 065 SmartAddPublishInfo casts into PlanTtEdit.InventoryType.
        UNION_SLOT = 38,
        INSTANT_GAME = 39,
        GOOD_GAME = 40,
        // 065 PlanEditControl's feed-video and channel-video placements (numbered after the largest: a choice).
        NEWSFEED_VIDEO = 41,
        CHANNEL_VIDEO = 42,
        // 065 BatchAddPreviewItemGridData's home feed, Aweme feed and Aweme (douyin) search placements (aliases).
        Home_feed = INVENTORY_FEED,
        Aweme = INVENTORY_AWEME_FEED,
        douyin_search = INVENTORY_AWEME_SEARCH,
    }
}
