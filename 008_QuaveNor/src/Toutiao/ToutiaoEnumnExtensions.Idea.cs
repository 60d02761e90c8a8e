/*
 * Turns enum values into display labels through ToDesc extension overloads on a static partial
 * class, so a caller writes value.ToDesc() and the compiler picks the overload by the enum's
 * static type. Each overload is one switch that returns a literal string for each listed member
 * and the same fallback string for anything else. The methods keep no state and need no call
 * order. Label formats vary by enum: some repeat the member name, some add a description, some are
 * a description alone, so callers should not assume one shape across overloads.
 */
namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// The attribute tells the JIT not to inline this method, so it stays a real frame in stack
        /// traces and profilers; every overload below carries it too. The parameter is an enum, a
        /// value type, so data is never null, and a nullable enum must be unwrapped with .Value
        /// before this overload can bind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFilterConvUserType data)
        {
            // A switch on an enum compares underlying integer values, so a number cast to this
            // enum that equals a listed member's value takes that member's branch exactly as the
            // named member would.
            switch (data)
            {
                // The label differs from the identifier in casing, so NO_EXCLUDE yields
                // "No_Exclude", which is not the text data.ToString() would give.
                case EFilterConvUserType.NO_EXCLUDE:
                    return "No_Exclude";
                case EFilterConvUserType.AD:
                    return "Ad";
                case EFilterConvUserType.CAMPAIGN:
                    return "Campaign";
                case EFilterConvUserType.ADVERTISER:
                    return "Advertiser";
                case EFilterConvUserType.APP:
                    return "App";
                case EFilterConvUserType.CUSTOMER:
                    return "Customer";
                // Any value with no matching case, such as an integer cast into the enum that
                // names no listed member, ends here and gets the fallback instead of throwing.
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFilterTimeRange data)
        {
            // Each label here repeats its member name, so for a listed member such as SEVEN_DAY
            // the result equals data.ToString(); for an unlisted value the two can differ, and
            // this method always returns the fallback there.
            switch (data)
            {
                case EFilterTimeRange.TODAY:
                    return "TODAY";
                case EFilterTimeRange.SEVEN_DAY:
                    return "SEVEN_DAY";
                case EFilterTimeRange.ONE_MONTH:
                    return "ONE_MONTH";
                case EFilterTimeRange.THREE_MONTH:
                    return "THREE_MONTH";
                case EFilterTimeRange.SIX_MONTH:
                    return "SIX_MONTH";
                case EFilterTimeRange.TWELVE_MONTH:
                    return "TWELVE_MONTH";
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// Labels pair the member name with a parenthesized description, e.g. SPLASH_VIDEO yields
        /// "SPLASH_VIDEO(开屏视频)", so code that needs only the name can cut at the first ASCII "(".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFlowVideoIdeaType data)
        {
            switch (data)
            {
                case EFlowVideoIdeaType.ORIGINAL_VIDEO:
                    return "ORIGINAL_VIDEO(原生视频流) ";
                case EFlowVideoIdeaType.REWARDED_VIDEO:
                    return "REWARDED_VIDEO(激励视频)";
                case EFlowVideoIdeaType.SPLASH_VIDEO:
                    return "SPLASH_VIDEO(开屏视频)";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMediaAudience data)
        {
            // Only two members have cases; any other member of the enum, including one added
            // later, returns the fallback until a case for it is added to this switch.
            switch (data)
            {
                case EMediaAudience.NONE:
                    return "不限";
                case EMediaAudience.GAME:
                    return "媒体受众为游戏行为";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDeepOpt data)
        {
            // The labels in this first group use full-width parentheses （ ）, not the ASCII ones
            // used by the flow-video labels, so any code that splits a label into name and
            // description must match this character. For example, ROI_PACING yields the text
            // before "（" as "ROI_PACING".
            switch (data)
            {
                case EDeepOpt.DEEP_BID_DEFAULT:
                    return "DEEP_BID（使用深度转化出价）";
                case EDeepOpt.DEEP_BID_PACING:
                    return "DEEP_BID_PACING（使用深度转化出价开启匀速）";
                case EDeepOpt.DEEP_BID_MIN:
                    return "DEEP_BID_MIN（使用深度转化出价开启极速广告投放优化）";
                case EDeepOpt.ROI_COEFFICIENT:
                    return "ROI_COEFFICIENT（使用ROI系数出价）";
                case EDeepOpt.ROI_PACING:
                    return "ROI_PACING（使用ROI系数出价开启匀速）";
                case EDeepOpt.MIN_SECOND_STAGE:
                    return "MIN_SECOND_STAGE（开启极速进入第二阶段）";
                case EDeepOpt.PACING_SECOND_STAGE:
                    return "PACING_SECOND_STAGE（开启极速进入第二阶段的匀速新计费预算）";
                case EDeepOpt.SMARTBID:
                    return "SMARTBID（关键转化出价）";
                case EDeepOpt.AUTO_MIN_SECOND_STAGE:
                    return "AUTO_MIN_SECOND_STAGE（自动开启极速进入第二阶段）";
                case EDeepOpt.BID_PER_ACTION:
                    return "BID_PER_ACTION（超OCPM按激活成本出价）";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EDeepOpt.唤起应用: return "唤起应用";
                // From 唤起应用 down, each member whose identifier is Chinese text returns that
                // identifier verbatim. For example, 应用首次启动 yields "应用首次启动", so for these members
                // the label and the member name are the same string.
                case EDeepOpt.应用首次启动: return "应用首次启动";
                case EDeepOpt.应用次日激活: return "应用次日激活";
                case EDeepOpt.应用关键行为: return "应用关键行为";
                case EDeepOpt.表单提交: return "表单提交";
                case EDeepOpt.应用付费: return "应用付费";
                case EDeepOpt.中级应用付费: return "中级应用付费";
                case EDeepOpt.高级应用付费: return "高级应用付费";
                case EDeepOpt.应用次留: return "应用次留";
                case EDeepOpt.广告变现价值: return "广告变现价值";
                // Case labels must be distinct constants. If one of the Chinese-named members
                // shares an underlying value with a member listed above it, the compiler rejects
                // the switch for a duplicate case label. Such an alias can't get its own case.
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaOperateStatus data)
        {
            // Three operate states are mapped. CREATIVE_STATUS_DISABLE here gives the same text as
            // EIdeaStatus.CREATIVE_STATUS_DISABLE below, so a label alone does not tell which enum
            // produced it.
            switch (data)
            {
                case EIdeaOperateStatus.CREATIVE_STATUS_ENABLE:
                    return "计划开启";
                case EIdeaOperateStatus.CREATIVE_STATUS_DISABLE:
                    return "计划暂停";
                case EIdeaOperateStatus.CREATIVE_STATUS_DELETE:
                    return "创意被删除";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStatus data)
        {
            // The switch maps delivery, audit and budget states of a creative to short labels; the
            // method only translates the value and does not check whether a state is valid at any
            // given time.
            switch (data)
            {
                case EIdeaStatus.CREATIVE_STATUS_DELIVERY_OK:
                    return "有效";
                case EIdeaStatus.CREATIVE_STATUS_NOT_START:
                    return "尚未到投放时间 ";
                case EIdeaStatus.CREATIVE_STATUS_NO_SCHEDULE:
                    return "不在投放时段内";
                case EIdeaStatus.CREATIVE_STATUS_DISABLE:
                    return "计划暂停";
                case EIdeaStatus.CREATIVE_STATUS_CAMPAIGN_DISABLE:
                    return "计划被关闭";
                case EIdeaStatus.CREATIVE_STATUS_CAMPAIGN_EXCEED:
                    return "超计划预算 ";
                case EIdeaStatus.CREATIVE_STATUS_AUDIT:
                    return "新建审核中";
                case EIdeaStatus.CREATIVE_STATUS_REAUDIT:
                    return "修改审核中";
                case EIdeaStatus.CREATIVE_STATUS_DELETE:
                    return "已删除";
                case EIdeaStatus.CREATIVE_STATUS_DONE:
                    return " 已完成";
                case EIdeaStatus.CREATIVE_STATUS_AD_DISABLE:
                    return "广告计划暂停";
                case EIdeaStatus.CREATIVE_STATUS_AUDIT_DENY:
                    return "审核不通过";
                case EIdeaStatus.CREATIVE_STATUS_BALANCE_EXCEED:
                    return "超账户余额";
                case EIdeaStatus.CREATIVE_STATUS_BUDGET_EXCEED:
                    return "超预算";
                case EIdeaStatus.CREATIVE_STATUS_DATA_ERROR:
                    return "创意异常";
                case EIdeaStatus.CREATIVE_STATUS_PRE_ONLINE:
                    return "即将投放";
                case EIdeaStatus.CREATIVE_STATUS_AD_AUDIT:
                    return "广告新建审核中";
                case EIdeaStatus.CREATIVE_STATUS_AD_REAUDIT:
                    return "广告修改审核中";
                case EIdeaStatus.CREATIVE_STATUS_AD_AUDIT_DENY:
                    return "广告审核不通过";
                // CREATIVE_STATUS_ALL and CREATIVE_STATUS_NOT_DELETE read as filter choices rather
                // than single states, yet the switch labels them the same way as every other
                // member.
                case EIdeaStatus.CREATIVE_STATUS_ALL:
                    return "全部";
                case EIdeaStatus.CREATIVE_STATUS_NOT_DELETE:
                    return "非删除";
                case EIdeaStatus.CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED:
                    return "账户超预算";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EIdeaStatus.创意_过审: return "创意_过审";
                case EIdeaStatus.创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元: return "创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元";
                case EIdeaStatus.创意_审核不通过_合同续签: return "创意_审核不通过_合同续签";
                case EIdeaStatus.创意_审核不通过_暂停审核: return "创意_审核不通过_暂停审核";
                case EIdeaStatus.创意_审核不通过_账户待审核: return "创意_审核不通过_账户待审核";
                case EIdeaStatus.创意_审核不通过_账户余额0元: return "创意_审核不通过_账户余额0元";
                case EIdeaStatus.创意_审核不通过_账户余额不足: return "创意_审核不通过_账户余额不足";
                case EIdeaStatus.创意_审核不通过_过期无效: return "创意_审核不通过_过期无效";
                case EIdeaStatus.创意_审核不通过_非正常创意: return "创意_审核不通过_非正常创意";
                case EIdeaStatus.创意_非正常创意: return "创意_非正常创意";
                case EIdeaStatus.创意_非正常创意_审核不通过: return "创意_非正常创意_审核不通过";
                case EIdeaStatus.创意_非正常创意_合同续签: return "创意_非正常创意_合同续签";
                case EIdeaStatus.创意_非正常创意_暂停投放: return "创意_非正常创意_暂停投放";
                case EIdeaStatus.创意_非正常创意_账户待审核: return "创意_非正常创意_账户待审核";
                case EIdeaStatus.创意_非正常创意_账户余额0元: return "创意_非正常创意_账户余额0元";
                case EIdeaStatus.创意_非正常创意_账户余额不足: return "创意_非正常创意_账户余额不足";
                case EIdeaStatus.创意_非正常创意_判定为非正常状态: return "创意_非正常创意_判定为非正常状态";
                case EIdeaStatus.创意_组件_待审核: return "创意_组件_待审核";
                case EIdeaStatus.创意_组件_审核不通过: return "创意_组件_审核不通过";
                case EIdeaStatus.创意_组件_过审: return "创意_组件_过审";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDisplayMode data)
        {
            // CREATIVE_DISPLAY_MODE_CTR maps to the non-rotating label and
            // CREATIVE_DISPLAY_MODE_RANDOM to the rotating one; no other display mode has a case.
            switch (data)
            {
                case EDisplayMode.CREATIVE_DISPLAY_MODE_CTR:
                    return "不轮播";
                case EDisplayMode.CREATIVE_DISPLAY_MODE_RANDOM:
                    return "轮播";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryType data)
        {
            // Each label in this first group is a bracketed PascalCase tag followed by a
            // description, e.g. INVENTORY_FEED yields "[InventoryFeed]信息流场景". The bracket text is
            // a literal written in each case, not derived from the member name at run time.
            switch (data)
            {
                case EInventoryType.INVENTORY_FEED:
                    return "[InventoryFeed]信息流场景";
                case EInventoryType.INVENTORY_TEXT_LINK:
                    return "[InventoryTextLink]站内/外文字链";
                case EInventoryType.INVENTORY_VIDEO_FEED:
                    return "[InventoryVideoFeed]短视频聚合页信息流";
                case EInventoryType.INVENTORY_HOTSOON_FEED:
                    return "[InventoryHotsoonFeed]火山视频场景";
                case EInventoryType.INVENTORY_AWEME_FEED:
                    return "[InventoryAwemeFeed]抖音视频场景";
                case EInventoryType.INVENTORY_UNION_SLOT:
                    return "[InventoryUnionSlot]旧版广告组件广告位";
                case EInventoryType.UNION_BOUTIQUE_GAME:
                    return "[UnionBoutiqueGame]穿山甲精品联盟游戏";
                case EInventoryType.INVENTORY_UNION_SPLASH_SLOT:
                    return "[InventoryUnionSplashSlot]开屏广告位";
                case EInventoryType.INVENTORY_AWEME_SEARCH:
                    return "[InventoryAwembrilaVia]抖音搜索结果页";
                case EInventoryType.INVENTORY_SEARCH:
                    return "[InventorySearch]搜索结果页(头条/抖音/火山)";
                case EInventoryType.INVENTORY_UNIVERSAL:
                    return "[InventoryUniversal]搜索广告";
                case EInventoryType.INVENTORY_BEAUTY:
                    return "[InventoryBeauty]美女GIF";
                case EInventoryType.INVENTORY_PIPIXIA:
                    return "[InventoryPipixia]皮皮虾";
                case EInventoryType.INVENTORY_AUTOMOBILE:
                    return "[InventoryAutomobile]DCARS";
                case EInventoryType.INVENTORY_STUDY:
                    return "[InventoryStudy]学习速度";
                case EInventoryType.INVENTORY_FACE_U:
                    return "[InventoryFaceU]faceu激励视频";
                case EInventoryType.INVENTORY_TOMATO_NOVEL:
                    return "[InventoryTomatoNovel]番茄小说";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EInventoryType.开屏: return "开屏";
                case EInventoryType.应用详情页: return "应用详情页";
                case EInventoryType.应用首页大图: return "应用首页大图";
                case EInventoryType.应用首页Feed: return "应用首页Feed";
                case EInventoryType.应用首页banner: return "应用首页banner";
                case EInventoryType.视频片头: return "视频片头";
                case EInventoryType.信息流: return "信息流";
                case EInventoryType.embed_html: return "embed_html";
                case EInventoryType.搜索框联想词: return "搜索框联想词";
                case EInventoryType.暂停: return "暂停";
                case EInventoryType.弹窗广告: return "弹窗广告";
                case EInventoryType.切换动画: return "切换动画";
                case EInventoryType.切换动画下方Tips: return "切换动画下方Tips";
                case EInventoryType.矩阵: return "矩阵";
                case EInventoryType.激励视频: return "激励视频";
                case EInventoryType.其他: return "其他";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ESceneInventory data)
        {
            // Three scene values are mapped, each to a label for the page or position where the ad
            // appears; other values fall to the default.
            switch (data)
            {
                case ESceneInventory.VIDEO_SCENE:
                    return "视频页场景";
                case ESceneInventory.FEED_SCENE:
                    return "信息流场景";
                case ESceneInventory.TAIL_SCENE:
                    return "视频贴片场景";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAttachIdeaType data)
        {
            // ATTACHED_CREATIVE_NONE has its own label for "no component used", separate from the
            // fallback. Callers can therefore tell an explicit "none" apart from a value this
            // switch does not recognize.
            switch (data)
            {
                case EAttachIdeaType.ATTACHED_CREATIVE_NONE:
                    return "不使用创意组件";
                case EAttachIdeaType.ATTACHED_CREATIVE_PHONE:
                    return "拨打电话";
                case EAttachIdeaType.ATTACHED_CREATIVE_FORM:
                    return "表单";
                case EAttachIdeaType.ATTACHED_CREATIVE_COMMERCE_CARD:
                    return "电商卡片";
                case EAttachIdeaType.ATTACHED_CREATIVE_DOWNLOAD_CARD:
                    return "下载卡片";
                case EAttachIdeaType.ATTACHED_CREATIVE_CONSULTANT:
                    return "咨询";
                case EAttachIdeaType.ATTACHED_CREATIVE_COUPON:
                    return "优惠券卡片";
                case EAttachIdeaType.ATTACHED_CREATIVE_CARD:
                    return "卡券";
                case EAttachIdeaType.ATTACHED_CREATIVE_INTERACT:
                    return "智能互动卡片";
                case EAttachIdeaType.ATTACHED_CREATIVE_SMART_PHONE:
                    return "智能拨打电话";
                case EAttachIdeaType.ATTACHED_CREATIVE_VOTE_INTERACT:
                    return "投票卡片";
                case EAttachIdeaType.ATTACHED_CREATIVE_GAME_PACKAGE:
                    return "游戏礼包组件";
                case EAttachIdeaType.ATTACHED_CREATIVE_COUPON_INTERACT:
                    return "优惠券组件";
                case EAttachIdeaType.ATTACHED_CREATIVE_GAME_FORM:
                    return "极简游戏表单组件";
                case EAttachIdeaType.ATTACHED_CREATIVE_GAME_SUBSCRIBE:
                    return "游戏预约组件";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EUploadType data)
        {
            // The two upload modes are mapped to labels for upload by file and upload by URL; the
            // method only names the mode and performs no upload.
            switch (data)
            {
                case EUploadType.UPLOAD_BY_FILE:
                    return "按文件上传";
                case EUploadType.UPLOAD_BY_URL:
                    return "按URL上传";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECommerceCardType data)
        {
            // Three card kinds are mapped, from a plain card through an activity card to a card
            // group; any other value yields the fallback.
            switch (data)
            {
                case ECommerceCardType.COMMERCE_CARD_TYPE_NORMAL:
                    return "普通卡片";
                case ECommerceCardType.COMMERCE_CARD_TYPE_ACTIVE:
                    return "活动卡片";
                case ECommerceCardType.COMMERCE_CARD_TYPE_DPA_CARD:
                    return "卡片组";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECommerceCardButtonType data)
        {
            // Each label is either the button caption shown to users or a description of a custom
            // button kind, so the returned text is not always the literal caption.
            switch (data)
            {
                case ECommerceCardButtonType.BUTTON_TEXT_BUY:
                    return "立即抢购";
                case ECommerceCardButtonType.BUTTON_TEXT_ORDER:
                    return "立即预定";
                case ECommerceCardButtonType.BUTTON_TEXT_STROLL:
                    return "立即逛逛";
                case ECommerceCardButtonType.BUTTON_TEXT_LOOK:
                    return "电商自定义-查看详情";
                case ECommerceCardButtonType.BUTTON_TEXT_RESERVATION:
                    return "游戏自定义预约按钮";
                case ECommerceCardButtonType.BUTTON_TEXT_DOWNLOAD_AND_VIEW:
                    return "电商自定义-查看详情";
                case ECommerceCardButtonType.BUTTON_TEXT_DOWNLOAD:
                    return "游戏自定义下载按钮";
                case ECommerceCardButtonType.BUTTON_TEXT_VIEW:
                    return "立即查看";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECommerceCardAppearTime data)
        {
            // ADVANCED_DURATION_TYPE_DEFAULT maps to a default-value label and
            // ADVANCED_DURATION_TYPE_CUSTOMIZE to a custom-value label; the method does not look
            // at any duration itself.
            switch (data)
            {
                case ECommerceCardAppearTime.ADVANCED_DURATION_TYPE_DEFAULT:
                    return "默认值";
                case ECommerceCardAppearTime.ADVANCED_DURATION_TYPE_CUSTOMIZE:
                    return "自定义";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFirstActive data)
        {
            // The three members label how long ago first activation happened: within a month, one
            // to three months, or earlier. The method does no date arithmetic and only names the
            // bucket it is given.
            switch (data)
            {
                case EFirstActive.WITH_IN_A_MONTH:
                    return "一个月内首次激活";
                case EFirstActive.ONE_MONTH_2_THREE_MONTH:
                    return "一个月到三个月内首次激活";
                case EFirstActive.THREE_MONTH_EAILIER:
                    return "三个月以前首次激活";
                default:
                    return "未知";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ETrackUrlSendType data)
        {
            // SERVER_SEND labels sending by a third-party server and CLIENT_SEND labels sending by
            // the client. Other values get the fallback, like every other overload in this class.
            switch (data)
            {
                case ETrackUrlSendType.SERVER_SEND:
                    return "第三方服务器发送";
                case ETrackUrlSendType.CLIENT_SEND:
                    return "客户端发送";
                default:
                    return "未知";
            }
        }
    }
}
