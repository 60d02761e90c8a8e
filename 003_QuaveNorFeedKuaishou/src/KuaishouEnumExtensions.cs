/*
 * Turns the Kuaishou ad-platform enum values used by this feed into fixed Chinese display labels,
 * through one ToDesc extension overload per enum type. The compiler picks the overload from the
 * static type of the value it is called on, so each enum reaches only its own switch. The methods
 * share no state and call nothing else, so they can be called in any order and from any thread.
 * Every method ends in a default branch that returns "未知" (unknown), so a value with no listed
 * case, such as an integer cast to the enum, still gets a label and never throws.
 */
namespace QuaveNor.Feed.Kuaishou
{
    //手动
    public static class KuaishouEnumExtensions
    {
        //广告投放状态
        public static string ToDesc(this EPutStatus data)
        {
            // The switch compares the enum's underlying number, so a value cast from an integer
            // that matches a named member gets that member's label.
            switch (data)
            {
                case EPutStatus.Enable:
                    return "启用中";
                case EPutStatus.Pause:
                    return "暂停中";
                case EPutStatus.Delete:
                    return "已删除";
                // A member added to EPutStatus without a case here falls through to this branch
                // and shows as "未知", with no compile-time warning, so new members need a matching
                // case.
                default:
                    return "未知";
            }
        }
        //计划状态
        public static string ToDesc(this EGroupStatus data)
        {
            // Gives plan (group) statuses their labels; several of these labels also appear in the
            // creative-status overload below, but the two enums are separate types and each keeps
            // its own case list.
            switch (data)
            {
                // None gets its own label "未指定" (unspecified), different from the default "未知", so
                // an unset status and an unrecognized one read differently.
                case EGroupStatus.None:
                    return "未指定";
                case EGroupStatus.PlanPause:
                    return "计划暂停";
                case EGroupStatus.PlanOutOfBudget:
                    return "超出预算";
                case EGroupStatus.BalanceInsuff:
                    return "账户余额不足";
                case EGroupStatus.Delete:
                    return "删除";
                case EGroupStatus.Auditing:
                    return "审核中";
                case EGroupStatus.DisAudit:
                    return "审核不通过";
                case EGroupStatus.Complete:
                    return "完成";
                case EGroupStatus.Pause:
                    return "暂停";
                // Differs from PlanOutOfBudget above: this label names the promotion group ("推广组")
                // running over budget, while that one has no such prefix.
                case EGroupStatus.GroupOutOfBudget:
                    return "推广组超出预算";
                case EGroupStatus.DeliveryTime:
                    return "投放时间已结束";
                case EGroupStatus.Enable:
                    return "生效";
                default:
                    // Any value not named above, including a new member, shows as "未知".
                    return "未知";
            }
        }
        //创意状态
        public static string ToDesc(this EIdeaStatus data)
        {
            // Creative statuses carry the largest case list here, adding group-level states and
            // material or video review states on top of those used for plans.
            switch (data)
            {
                case EIdeaStatus.None:
                    return "未指定";
                case EIdeaStatus.PlanPause:
                    return "计划暂停";
                case EIdeaStatus.PlanOutOfBudget:
                    return "超出预算";
                case EIdeaStatus.BalanceInsuff:
                    return "账户余额不足";
                // The Group* cases name states of the parent promotion group, each label starting
                // with "推广组", while Auditing, DisAudit and Pause further down have no such prefix.
                case EIdeaStatus.GroupAuditing:
                    return "推广组审核中";
                case EIdeaStatus.GroupDisAudit:
                    return "推广组审核不通过";
                case EIdeaStatus.Complete:
                    return "完成";
                case EIdeaStatus.GroupPause:
                    return "推广组暂停";
                case EIdeaStatus.GroupOutOfBudget:
                    return "推广组超出预算";
                case EIdeaStatus.DeliveryTime:
                    return "投放时间已结束";
                case EIdeaStatus.Delete:
                    return "删除";
                case EIdeaStatus.Auditing:
                    return "审核中";
                case EIdeaStatus.DisAudit:
                    return "审核不通过";
                case EIdeaStatus.Pause:
                    return "暂停";
                case EIdeaStatus.Enable:
                    return "生效";
                case EIdeaStatus.UnusualWorks:
                    return "异常作品";
                case EIdeaStatus.VideoAudited:
                    return "视频已审核";
                // A label for a creative where only some of its materials failed review
                // ("部分素材审核未通过").
                case EIdeaStatus.PartMatialFail:
                    return "部分素材审核未通过";
                default:
                    return "未知";
            }
        }
        //计划类型
        public static string ToDesc(this EPlanType data)
        {
            // Each plan-type label ends with its billing mode, such as CPC or OCPC, where one is
            // given, so that mode can be seen without a separate field.
            switch (data)
            {
                case EPlanType.ImproveAppInstallation:
                    return "提升应用安装/激活/注册/付费等-CPC";
                case EPlanType.GetOnlineOrder:
                    return "获取线上订单-OCPC";
                case EPlanType.BrandPromotionActive:
                    return "品牌推广消耗优化";
                case EPlanType.CollectSalesClues:
                    return "收集线索 -OCPC";
                case EPlanType.ShopGoodsPromotion:
                    return "小店商品推广-CPC";
                case EPlanType.LiveStreamPromotion:
                    return "直播推广";
                default:
                    return "未知";
            }
        }
        //人群链接
        public static string ToDesc(this ETargetTagType data)
        {
            // Labels for targeting tag kinds; values not listed show as "未知".
            switch (data)
            {
                case ETargetTagType.BUSINESS_INTEREST:
                    return "商业兴趣";
                case ETargetTagType.APP_INTEREST:
                    return "应用元素";
                case ETargetTagType.FANS_STAR:
                    return "抢码达人";
                case ETargetTagType.INTEREST_VIDEO:
                    return "视频兴趣";
                default:
                    return "未知";
            }
        }
        //营销目的
        public static string ToDesc(this EPlat data)
        {
            // Each platform label begins with "外投-" followed by the operating system, so the
            // Android and iOS app and web variants can be told apart.
            switch (data)
            {
                case EPlat.AndroidApp:
                    return "外投-Android";
                case EPlat.AndroidWebGame:
                    return "外投-Web类Android";
                case EPlat.IOSApp:
                    return "外投-iOS";
                case EPlat.IOSWebGame:
                    return "外投-iOS Web类";
                default:
                    return "未知";
            }
        }
        //上传图片素材类型
        public static string ToDesc(this EUploadImageType data)
        {
            // The size and format text in these labels is display text only; nothing in this
            // method checks an image against it.
            switch (data)
            {
                case EUploadImageType.AppIcon:
                    return "应用图标，尺寸：60*60px";
                case EUploadImageType.FeedCover:
                    // For example, the feed cover label states 680*264px, the .jpg, .png and .jpeg
                    // formats and a 40M maximum, all within the one returned string.
                    return "封面图片,680*264px，支持.jpg,.png,.jpeg格式，最大40M。";
                case EUploadImageType.StickyNoteMaterial:
                    return "创意贴纸素材left_bottom载入";
                default:
                    return "未知";
            }
        }
        //上传素材
        public static string ToDesc(this EUploadType data)
        {
            switch (data)
            {
                case EUploadType.AdopFile:
                    return "aodp文件";
                case EUploadType.AdopUrl:
                    return "apodp下载地址";
                default:
                    return "未知";
            }
        }
        //回传目标源
        public static string ToDesc(this EConvTargetType data)
        {
            // The conversion-callback source labels separate page code, XPath-selected page code,
            // the App SDK and the App server API.
            switch (data)
            {
                // None here is not "unspecified" but means no callback event is needed, so it has
                // its own wording rather than the default.
                case EConvTargetType.None:
                    return "不需要回传事件";
                case EConvTargetType.JSClothCode:
                    return "落地页代码";
                case EConvTargetType.XPath:
                    return "落地页代码（XPath选出）";
                case EConvTargetType.AppSDK:
                    return "App SDK 回传";
                case EConvTargetType.AppAPI:
                    return "App API 服务器回传";
                default:
                    return "未知";
            }
        }
        //推广单元状态
        public static string ToDesc(this EPlanStatus data)
        {
            // Promotion unit statuses use a shorter list than plan or creative statuses;
            // BalanceInsuff reuses the same "账户余额不足" wording as those overloads.
            switch (data)
            {
                case EPlanStatus.None:
                    return "未指定";
                case EPlanStatus.Pause:
                    return "暂停";
                case EPlanStatus.OutOfBudget:
                    return "超出预算";
                case EPlanStatus.Enable:
                    return "生效";
                case EPlanStatus.Delete:
                    return "删除";
                case EPlanStatus.BalanceInsuff:
                    return "账户余额不足";
                default:
                    return "未知";
            }
        }
        //人群包类型
        public static string ToDesc(this EPopulationType data)
        {
            switch (data)
            {
                case EPopulationType.Upload:
                    return "上传";
                // Ad and Ad2 are stacked case labels that share one return; C# allows this only
                // because no statement sits between them, and if the two members had the same
                // underlying number the compiler would reject the duplicate case.
                case EPopulationType.Ad:
                case EPopulationType.Ad2:
                    return "广告主人群";
                case EPopulationType.Theme:
                    return "题材人群";
                case EPopulationType.LogicRule:
                    return "逻辑规则";
                case EPopulationType.Extend:
                    return "变现人群";
                case EPopulationType.PlatCustom:
                    return "平台定制人群";
                case EPopulationType.CustomPaid:
                    return "自定义付费人群";
                case EPopulationType.FansStar:
                    return "抢码达人";
                case EPopulationType.ContentPaid:
                    return "题材付费人群";
                // MobileAppInstall and MobileAppInstall2 share the "应用安装人群" label in the same
                // stacked way as Ad and Ad2.
                case EPopulationType.MobileAppInstall:
                case EPopulationType.MobileAppInstall2:
                    return "应用安装人群";
                case EPopulationType.KsUsingActivity:
                    return "公共活跃人群";
                // IndustryCategroy and IndustryCategroy2 likewise both map to "行业类目".
                case EPopulationType.IndustryCategroy:
                case EPopulationType.IndustryCategroy2:
                    return "行业类目";
                case EPopulationType.BusinessInterest:
                    return "商业兴趣";
                case EPopulationType.SolidifiedLabel:
                    return "固化标签";
                case EPopulationType.IndustryPreference:
                    return "行业偏好";
                case EPopulationType.ThirdPartyLabel:
                    return "第三方标签";
                case EPopulationType.ProductKeyword:
                    return "商品关键词/智能推荐";
                // Its label starts with "排除" before the solidified-label wording, which sets it
                // apart from the SolidifiedLabel case above.
                case EPopulationType.ExcludeSolidifiedLabel:
                    return "排除固化标签";
                case EPopulationType.AppPermeability:
                    return "应用渗透 ";
                case EPopulationType.KsShop:
                    return "快手小店 ";
                case EPopulationType.TrafficCenter:
                    return "流量中心";
                case EPopulationType.AppointStar:
                    return "指定达人";
                case EPopulationType.FullFansStar:
                    return "全量抢码达人 ";
                case EPopulationType.PlatDeviceNetwork:
                    return "平台侧-设备网络";
                // Population types with no case here, including any added later, show as "未知".
                default:
                    return "未知";
            }
        }
        //关键词查询类型
        public static string ToDesc(this EKeywordQueryType data)
        {
            // Only two query modes are named: Vague gives the fuzzy-search label and Id the
            // exact-search label.
            switch (data)
            {
                case EKeywordQueryType.Vague:
                    return "模糊查询";
                case EKeywordQueryType.Id:
                    return "精确查询";
                default:
                    return "未知";
            }
        }
        //OCPX目标成本出价
        public static string ToDesc(this EOcpxActionType data)
        {
            // Labels for the conversion action used as the OCPX cost target; the string returned
            // is the action name only and carries no bid amount.
            switch (data)
            {
                case EOcpxActionType.PhotoClick:
                    return "视频点击";
                case EOcpxActionType.BClick:
                    return "落地页点击 ";
                case EOcpxActionType.FormSubmit:
                    return "表单提交";
                case EOcpxActionType.Active:
                    return "激活";
                case EOcpxActionType.Purchase:
                    return "付费";
                case EOcpxActionType.ValidClue:
                    return "有效线索量";
                case EOcpxActionType.AddWechat:
                    return "完成加微量";
                case EOcpxActionType.CreditGrant:
                    return "授信";
                case EOcpxActionType.WanJian:
                    return "完件";
                case EOcpxActionType.FirstdayRoi:
                    return "次留roi";
                case EOcpxActionType.Register:
                    return "注册";
                case EOcpxActionType.AdWatchTimes:
                    return "广告观看数";
                default:
                    return "未知";
            }
        }
        //上传视频类型
        public static string ToDesc(this EUploadVideoType data)
        {
            // Video upload types are labeled by placement (discover page, feed, back patch) and,
            // for the last four, by orientation.
            switch (data)
            {
                case EUploadVideoType.FindPageFeedVideo:
                    return "发现页精选视频";
                case EUploadVideoType.FeedVerticalVideo:
                    return "信息流竖版视频";
                case EUploadVideoType.FeedHorizontalVideo:
                    return "信息流横版视频";
                case EUploadVideoType.BackPatchVerticalVideo:
                    return "后贴装竖版视频";
                case EUploadVideoType.BackPatchHorizontalVideo:
                    return "后贴装横版视频";
                default:
                    return "未知";
            }
        }
        //视频状态
        public static string ToDesc(this EVideoStatus data)
        {
            // Only Deleted and Enable have labels; any other status value shows as "未知".
            switch (data)
            {
                case EVideoStatus.Deleted:
                    return "已删除";
                case EVideoStatus.Enable:
                    return "启用";
                default:
                    return "未知";
            }
        }
        //视频来源
        public static string ToDesc(this EVideoSource data)
        {
            // Maps each video source to its label; values without a case show as "未知".
            switch (data)
            {
                case EVideoSource.SelfUpload:
                    return "自主上传";
                case EVideoSource.OpenEye:
                    return "上传";
                case EVideoSource.SuZao:
                    return "素造";
                case EVideoSource.GatheringStarsVideo:
                    return "聚星视频";
                default:
                    return "未知";
            }
        }
        //推广单元类型
        public static string ToDesc(this EUnitType data)
        {
            // Unit types split into custom-built and programmatic creative; anything else shows as
            // "未知".
            switch (data)
            {
                case EUnitType.Custom:
                    return "自定义类型创建";
                case EUnitType.Program:
                    return "程序化创意";
                default:
                    return "未知";
            }
        }
        //素材类型
        public static string ToDesc(this EIdeaMaterialType data)
        {
            // The labels describe orientation by comparing width with height, so Vertical means a
            // frame taller than it is wide.
            switch (data)
            {
                case EIdeaMaterialType.Vertical:
                    return "竖版视频(width < heidth)";
                case EIdeaMaterialType.Horizontal:
                    return "横版视频(width > heidth)";
                default:
                    return "未知";
            }
        }
    }
}
