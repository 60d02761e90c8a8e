/*
 * Turns the ad-delivery enums into fixed Chinese display labels, with one ToDesc extension
 * overload per enum type. Each overload is a self-contained switch that keeps no state, so calls
 * can come in any order, and the compiler picks the overload from the receiver's static type. A
 * value with no case, such as an integer cast to the enum that matches no named member, reaches
 * the default branch and yields an empty string rather than throwing. Two aliases at file scope
 * and one inside the namespace bind EGroupStatus, EPutStatus and EIdeaStatus to the types in
 * QuaveNor.Feed.Kuaishou.
 */
using EGroupStatus = QuaveNor.Feed.Kuaishou.EGroupStatus;
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
namespace QuaveNor.Kuaishou
{
    using EIdeaStatus = QuaveNor.Feed.Kuaishou.EIdeaStatus;
    /// <summary>
    /// The class is static, so each method can be called as value.ToDesc() wherever its namespace
    /// is in scope.
    /// </summary>
    public static class KuaishouEnumExtensions
    {
        /// <summary>
        /// Only Enable, Pause and Delete have labels, and any other value returns an empty string.
        /// A caller that must tell an unknown value from a known one should test for empty, not for
        /// null.
        /// </summary>
        public static string ToDesc(this EPutStatus data)
        {
            switch (data)
            {
                case EPutStatus.Enable:
                    return "启用";
                case EPutStatus.Pause:
                    return "计划暂停投放";
                case EPutStatus.Delete:
                    return "计划已删除";
                default:
                    // The fallback is an empty string, not null or an exception, so the result can
                    // be concatenated or bound straight away. Every overload in the class uses
                    // this same fallback.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Twelve group states have labels. PlanPause returns the same text as EPutStatus.Pause, so
        /// the two enums give the same display for that state.
        /// </summary>
        public static string ToDesc(this EGroupStatus data)
        {
            switch (data)
            {
                case EGroupStatus.None:
                    return "暂无";
                case EGroupStatus.PlanPause:
                    return "计划暂停投放";
                case EGroupStatus.PlanOutOfBudget:
                    return "计划超出预算";
                case EGroupStatus.BalanceInsuff:
                    return "账户余额不足";
                case EGroupStatus.Delete:
                    return "已删除";
                case EGroupStatus.Auditing:
                    return "审核中";
                case EGroupStatus.DisAudit:
                    return "审核不通过";
                case EGroupStatus.Complete:
                    return "已完成";
                case EGroupStatus.Pause:
                    return "暂停投放";
                case EGroupStatus.GroupOutOfBudget:
                    return "超出预算";
                case EGroupStatus.DeliveryTime:
                    return "超过投放时间";
                case EGroupStatus.Enable:
                    return "生效中";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Eighteen idea states have labels. They cover the plan and group reasons, such as budget,
        /// balance and group-wide review, plus the idea's own review, work and material states.
        /// GroupPause and Pause return identical text, so the label alone does not show which one
        /// applied.
        /// </summary>
        public static string ToDesc(this EIdeaStatus data)
        {
            switch (data)
            {
                case EIdeaStatus.None:
                    return "暂无";
                case EIdeaStatus.PlanPause:
                    return "计划暂停投放";
                case EIdeaStatus.PlanOutOfBudget:
                    return "计划超出预算";
                case EIdeaStatus.BalanceInsuff:
                    return "账户余额不足";
                case EIdeaStatus.GroupAuditing:
                    return "广告组内多个广告创意审核中";
                case EIdeaStatus.GroupDisAudit:
                    return "广告组内多个广告创意审核未通过";
                case EIdeaStatus.Complete:
                    return "已完成";
                case EIdeaStatus.GroupPause:
                    return "暂停投放";
                case EIdeaStatus.GroupOutOfBudget:
                    return "超出预算";
                case EIdeaStatus.DeliveryTime:
                    return "超过投放时间";
                case EIdeaStatus.Delete:
                    return "已删除";
                case EIdeaStatus.Auditing:
                    return "审核中";
                case EIdeaStatus.DisAudit:
                    return "审核不通过";
                case EIdeaStatus.Pause:
                    return "暂停投放";
                case EIdeaStatus.Enable:
                    return "生效中";
                case EIdeaStatus.UnusualWorks:
                    return "异常的作品";
                case EIdeaStatus.VideoAudited:
                    return "视频已审核";
                case EIdeaStatus.PartMatialFail:
                    return "部分素材不通过";
                // Empty string for any idea status not listed above, including values added to the
                // enum later without a matching case here.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Six plan types have labels, each naming a campaign goal. The order of cases does not
        /// matter because every case returns at once.
        /// </summary>
        public static string ToDesc(this EPlanType data)
        {
            switch (data)
            {
                case EPlanType.ImproveAppInstallation:
                    return "提升应用安装量";
                case EPlanType.GetOnlineOrder:
                    return "获取线上订单";
                case EPlanType.BrandPromotionActive:
                    return "品牌推广及活动";
                case EPlanType.CollectSalesClues:
                    return "收集销售线索";
                case EPlanType.ShopGoodsPromotion:
                    return "店铺商品推广";
                case EPlanType.LiveStreamPromotion:
                    return "直播推广";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The members of this enum use upper-case names. The returned text is a sentence about
        /// what each targeting dimension is based on, not a short title, so these strings can be
        /// long.
        /// </summary>
        public static string ToDesc(this ETargetTagType data)
        {
            switch (data)
            {
                case ETargetTagType.BUSINESS_INTEREST:
                    return "基于商业兴趣";
                case ETargetTagType.APP_INTEREST:
                    return "从兴趣标签上更为广泛的描述";
                case ETargetTagType.FANS_STAR:
                    return "从明星的受众性别，年龄等方面特征来描述人群的方式";
                case ETargetTagType.INTEREST_VIDEO:
                    return "从视频内容为维度描述";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Each platform label joins an operating-system prefix and a delivery form with a hyphen.
        /// For example, IOSApp gives the Apple prefix, a hyphen and APP.
        /// </summary>
        public static string ToDesc(this EPlat data)
        {
            switch (data)
            {
                case EPlat.AndroidApp:
                    return "安卓-APP";
                case EPlat.AndroidWebGame:
                    return "安卓-网页游戏";
                case EPlat.IOSApp:
                    return "苹果-APP";
                case EPlat.IOSWebGame:
                    return "苹果-网页游戏";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Image upload types map to text that reads like a path to where the image is placed. The
        /// AppIcon text is a hyphen-joined chain of form steps.
        /// </summary>
        public static string ToDesc(this EUploadImageType data)
        {
            switch (data)
            {
                case EUploadImageType.AppIcon:
                    return "提交-添加-推广信息-投放目标: APP-应用图标";
                case EUploadImageType.FeedCover:
                    return "信息流-单图/组图模式-信息流封面";
                case EUploadImageType.StickyNoteMaterial:
                    return "贴片1:1/挂片一体的推广素材";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// There are two upload modes, file and URL. The AdopUrl label keeps the Latin letters URL
        /// inside the Chinese text.
        /// </summary>
        public static string ToDesc(this EUploadType data)
        {
            switch (data)
            {
                case EUploadType.AdopFile:
                    return "文件上传";
                case EUploadType.AdopUrl:
                    return "URL上传";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Conversion-tracking types return guidance sentences about which integration a given kind
        /// of landing page needs, so they read as instructions rather than names. Only None gets a
        /// one-word label.
        /// </summary>
        public static string ToDesc(this EConvTargetType data)
        {
            switch (data)
            {
                case EConvTargetType.None:
                    return "无";
                case EConvTargetType.JSClothCode:
                    return "当落地页为落地页HTMLH5时，须使用JS代码埋点方式接入";
                case EConvTargetType.XPath:
                    return "当落地页为微信小程序，快应用时，须使用XPath方式接入";
                case EConvTargetType.AppSDK:
                    return "当落地页为Android/iOS应用下载时，可使用有媒-SDK方式接入";
                case EConvTargetType.AppAPI:
                    return "当落地页为Android/iOS应用下载时，也可使用有媒-API方式接入";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// EPlanStatus.Pause returns the short text that EGroupStatus.Pause also uses, not the
        /// longer text that EPutStatus.Pause returns.
        /// </summary>
        public static string ToDesc(this EPlanStatus data)
        {
            switch (data)
            {
                case EPlanStatus.None:
                    return "暂无";
                case EPlanStatus.Pause:
                    return "暂停投放";
                case EPlanStatus.OutOfBudget:
                    return "计划超出预算";
                case EPlanStatus.Enable:
                    return "生效中";
                case EPlanStatus.Delete:
                    return "已删除";
                case EPlanStatus.BalanceInsuff:
                    return "账户余额不足";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Several pairs of members share one label through stacked case labels. So a label cannot
        /// be turned back into a single enum value.
        /// </summary>
        public static string ToDesc(this EPopulationType data)
        {
            switch (data)
            {
                case EPopulationType.Upload:
                    return "文件上传";
                // Ad and Ad2 fall through to one label. The app-install pair and the
                // industry-category pair below are grouped the same way.
                case EPopulationType.Ad:
                case EPopulationType.Ad2:
                    return "基于广告创意";
                case EPopulationType.Theme:
                    return "基于主题";
                case EPopulationType.LogicRule:
                    return "基于逻辑规则";
                case EPopulationType.Extend:
                    return "基于扩展人群";
                case EPopulationType.PlatCustom:
                    return "平台自定义";
                case EPopulationType.CustomPaid:
                    return "基于付费方自建的人群包";
                case EPopulationType.FansStar:
                    return "基于粉丝或明星";
                case EPopulationType.ContentPaid:
                    return "基于付费方的内容推广通";
                case EPopulationType.MobileAppInstall:
                case EPopulationType.MobileAppInstall2:
                    return "基于开发者提供移动应用安装列表";
                case EPopulationType.KsUsingActivity:
                    return "基于快手用户使用活跃度";
                case EPopulationType.IndustryCategroy:
                case EPopulationType.IndustryCategroy2:
                    return "基于行业类目";
                case EPopulationType.BusinessInterest:
                    return "基于商业兴趣";
                case EPopulationType.SolidifiedLabel:
                    return "基于固化标签的动态人群";
                case EPopulationType.IndustryPreference:
                    return "基于行业偏好";
                case EPopulationType.ThirdPartyLabel:
                    return "基于你的标签";
                case EPopulationType.ProductKeyword:
                    return "基于商品关键词";
                // This differs from SolidifiedLabel only in describing an excluded crowd rather
                // than a dynamic one, so both labels stay distinct in a list.
                case EPopulationType.ExcludeSolidifiedLabel:
                    return "基于固化标签的排除人群";
                case EPopulationType.AppPermeability:
                    return "基于应用及行为偏好渗透率";
                case EPopulationType.KsShop:
                    return "基于快手橱窗的相关行为人群";
                case EPopulationType.TrafficCenter:
                    return "基于Growth流量中心";
                case EPopulationType.AppointStar:
                    return "基于指定达人当前粉丝和过往粉丝";
                case EPopulationType.FullFansStar:
                    return "基于达人当前粉丝和过往粉丝";
                // This shares the platform-custom wording of PlatCustom but adds a device-network
                // note in parentheses, so the two stay distinguishable.
                case EPopulationType.PlatDeviceNetwork:
                    return "平台自定义(设备网络)";
                default:
                    return string.Empty;
            }
        }

        /// <summary>关键词查询类型</summary>
        public static string ToDesc(this EKeywordQueryType data)
        {
            // Fuzzy matching and lookup by tag ID are the only labelled modes; any other value
            // shows as empty text.
            switch (data)
            {
                case EKeywordQueryType.Vague:
                    return "模糊查询";
                case EKeywordQueryType.Id:
                    return "标签ID查询";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Twelve optimisation actions have labels, each describing the counted conversion or rate
        /// shown to the user.
        /// </summary>
        public static string ToDesc(this EOcpxActionType data)
        {
            switch (data)
            {
                case EOcpxActionType.PhotoClick:
                    return "支付转化率";
                case EOcpxActionType.BClick:
                    return "成交订单数";
                case EOcpxActionType.FormSubmit:
                    return "完成表单提交次数";
                case EOcpxActionType.Active:
                    return "激活转化";
                case EOcpxActionType.Purchase:
                    return "付费转化";
                case EOcpxActionType.ValidClue:
                    return "收到有效线索";
                case EOcpxActionType.AddWechat:
                    return "添加微信";
                case EOcpxActionType.CreditGrant:
                    return "申请授信";
                case EOcpxActionType.WanJian:
                    return "完成交易订单数";
                case EOcpxActionType.FirstdayRoi:
                    return "完成交易订单数";
                case EOcpxActionType.Register:
                    return "注册转化";
                case EOcpxActionType.AdWatchTimes:
                    return "完成视频播放次数";
                default:
                    return string.Empty;
            }
        }

        /// <summary>投放视频类型</summary>
        public static string ToDesc(this EUploadVideoType data)
        {
            // Video placement labels carry the aspect ratio and resolution in parentheses as width
            // x height. For example, FeedHorizontalVideo gives 16:9 and 1080x608.
            switch (data)
            {
                case EUploadVideoType.FindPageFeedVideo:
                    return "发现页视频(860x480)";
                case EUploadVideoType.FeedVerticalVideo:
                    return "信息流视频(竖版9:16)(540x960)";
                case EUploadVideoType.FeedHorizontalVideo:
                    return "信息流视频(横版16:9)(1080x608)";
                case EUploadVideoType.BackPatchVerticalVideo:
                    return "信息流视频(竖版9:16)(540x960)";
                case EUploadVideoType.BackPatchHorizontalVideo:
                    return "后台专用视频(横版16:9)(1080x608)";
                default:
                    return string.Empty;
            }
        }

        /// <summary>视频状态</summary>
        public static string ToDesc(this EVideoStatus data)
        {
            // Only Deleted and Enable have labels, so any other stored video state displays as
            // empty text.
            switch (data)
            {
                case EVideoStatus.Deleted:
                    return "已删除";
                case EVideoStatus.Enable:
                    return "可用";
                default:
                    return string.Empty;
            }
        }

        /// <summary>视频来源</summary>
        public static string ToDesc(this EVideoSource data)
        {
            // The SuZao label includes a note in parentheses limiting it to enterprise accounts.
            // The note is display text only; nothing in this method enforces it.
            switch (data)
            {
                case EVideoSource.SelfUpload:
                    return "私有视频上传";
                case EVideoSource.OpenEye:
                    return "快手粉条";
                case EVideoSource.SuZao:
                    return "快手粉条-酥枣(仅企业账号使用)";
                case EVideoSource.GatheringStarsVideo:
                    return "快手聚星";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unit types separate direct delivery from programmatic creative. Any other value yields
        /// an empty string.
        /// </summary>
        public static string ToDesc(this EUnitType data)
        {
            switch (data)
            {
                case EUnitType.Custom:
                    return "直接投放";
                case EUnitType.Program:
                    return "程序化创意";
                default:
                    return string.Empty;
            }
        }

        /// <summary>投放素材类型</summary>
        public static string ToDesc(this EIdeaMaterialType data)
        {
            // Material orientation is either vertical or horizontal. This enum is separate from
            // the video types above, so its labels carry no resolution.
            switch (data)
            {
                case EIdeaMaterialType.Vertical:
                    return "竖版";
                case EIdeaMaterialType.Horizontal:
                    return "横版";
                default:
                    return string.Empty;
            }
        }
    }
}
