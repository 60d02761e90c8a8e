/*
 * Turns the enum values used across the feed code into short display strings, through one ToDesc
 * extension per enum, plus ToVisible for idea styles and the error-code enum that failures are
 * logged under. Each method is a switch with no state: a listed member maps to a fixed label, and
 * any other value falls to a fallback, usually "-". An example of such a value is an integer cast
 * to the enum with no matching case. The methods share nothing and need no call order. Labels
 * repeat both across enums and within some, so a label cannot be mapped back to its member.
 */
namespace QuaveNor.Feed.Lanmenia
{
    using System.Runtime.CompilerServices;

    public static class HuichuanEnumnExtensions
    {
        // 033 ComponentHighLightsEdit's log texts: no text is shown in the code; the code's name, as the 032
        // ErrorCode log writes its member's name (a choice).
        public static string ToDesc(this HuichuanErrorCode data) => data.ToString();


        /// <summary>
        /// Only the two pause states get labels; any other value gives "-". NoInlining, which every
        /// method here except the HuichuanErrorCode overload carries, stops the JIT from inlining
        /// the call, so each method keeps its own frame in stack traces and profiler output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPaused data)
        {
            switch (data)
            {
                case EPaused.Enabled:
                    return "计划正常-";
                case EPaused.Paused:
                    return "计划暂停";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// In this overload "-" comes only from None, because unlisted values get a generated text
        /// instead. A "-" result can therefore be read as "no conversion type", unlike in the other
        /// overloads, where "-" also covers unknown values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvertType data)
        {
            switch (data)
            {
                case EConvertType.None:
                    return "-";
                case EConvertType.Acctive:
                    return "激活";
                case EConvertType.Downloaded:
                    return "下载完成";
                case EConvertType.ViewContent:
                    return "内容页浏览";
                case EConvertType.Search:
                    return "搜索";
                case EConvertType.FormSubmit:
                    return "表单提交";
                case EConvertType.Phone:
                    return "拨打电话";
                case EConvertType.StartDownload:
                    return "开始下载";
                case EConvertType.AddToCart:
                    return "加入购物车";
                case EConvertType.AddToWishlist:
                    return "加入收藏夹";
                case EConvertType.InitiateCheckout:
                    return "开始结账";
                case EConvertType.Purchase:
                    return "购买";
                case EConvertType.CompleteRegistration:
                    return "完成注册";
                case EConvertType.Consult:
                    return "在线咨询";
                case EConvertType.TuneUp:
                    return "跳转达成";
                case EConvertType.ASKDeepPage:
                    return "ASK商品详情页浏览";
                case EConvertType.Retained:
                    return "留资点击";
                case EConvertType.VisitorNum:
                    return "访客数";
                case EConvertType.BrowseKeywordsPage:
                    return "店铺首页浏览";
                case EConvertType.Download:
                    return "下载";
                case EConvertType.ActivateAndPay:
                    return "激活并付费";
                case EConvertType.ActivateAndRegisterAndPay:
                    return "激活并注册并付费";
                case EConvertType.PhoneOrConsult:
                    return "拨打电话或者在线咨询";
                case EConvertType.PhoneOrForm:
                    return "拨打电话或者表单提交";
                case EConvertType.PhoneOrFormOrConsult:
                    return "拨打电话或者表单提交或者在线咨询";
                case EConvertType.SubmitOrder:
                    return "提交订单";
                case EConvertType.TwoHopAdClick_Amount:
                    return "二跳点击";
                case EConvertType.WeChatAttention:
                    return "关注微信公众号";
                case EConvertType.FastAppOpen:
                    return "打开快应用";
                case EConvertType.FastAppAddDesktop:
                    return "添加桌面";
                case EConvertType.FastAppAddPay:
                    return "快应用内付费";
                case EConvertType.UserIdcCard_WoLong:
                    return "实名认证";
                case EConvertType.CreateRole:
                    return "创建角色";
                case EConvertType.GetCAPTCHA:
                    return "获取验证码";
                case EConvertType.PayPage:
                    return "充值页浏览";
                case EConvertType.RechargeAmountPage:
                    return "充值金额页浏览";
                case EConvertType.LiveFollow:
                    return "欢视直播预约";
                case EConvertType.ResumeUpdate:
                    return "简历更新";
                default:
                    // A value with no case still gets a text that differs per value, built from
                    // its underlying number. A cast value of 57 with no case becomes "深度行为57_azz",
                    // so two different unknown values never share a label here.
                    return "深度行为" + ((int)data).ToString() + "_azz";
            }
        }

        /// <summary>
        /// Maps the three bid stages to labels. Anything else, including a cast value with no
        /// member, returns "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EBidStage data)
        {
            switch (data)
            {
                case EBidStage.BidStage1:
                    return "一阶段优化出价(千次展示)";
                case EBidStage.BidStage2:
                    return "二阶段行为出价(基础行为)";
                case EBidStage.BidDeep:
                    return "深度转化/目标成本(深度行为)";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The Auditing and AuditReject labels are the same texts that EPlanStatus uses for its
        /// members of the same names, and Auditing also matches EIdeaStatus. A displayed label
        /// alone therefore does not say which enum it came from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAuditStatus data)
        {
            switch (data)
            {
                case EAuditStatus.Audited:
                    return "审核通过";
                case EAuditStatus.Auditing:
                    return "审核中";
                case EAuditStatus.AuditReject:
                    return "审核不通过";
                case EAuditStatus.Other:
                    return "其它";
                case EAuditStatus.DisAudit:
                    return "待提交";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Three billing modes map to labels. Any other value returns "-", so a new charge type
        /// added to the enum shows as "-" until it gets a case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EChargeType data)
        {
            switch (data)
            {
                case EChargeType.CPC:
                    return "点击扣费";
                case EChargeType.CPM:
                    return "曝光扣费";
                case EChargeType.CPA:
                    return "转化扣费";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Seven plan states get labels. Enable shares its label with EIdeaStatus.Enable, but Pause
        /// does not share its label with EIdeaStatus.Pause, so the two enums are not
        /// interchangeable for display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlanStatus data)
        {
            switch (data)
            {
                case EPlanStatus.Enable:
                    return "推广中";
                case EPlanStatus.Pause:
                    return "暂停推广";
                case EPlanStatus.BudgetInf:
                    return "预算不足暂停推广";
                case EPlanStatus.NotInSchedule:
                    return "设定时段不展示";
                case EPlanStatus.Auditing:
                    return "审核中";
                case EPlanStatus.AuditReject:
                    return "审核不通过";
                case EPlanStatus.SoonUnderBudget:
                    return "即将预算不足";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The four idea states map to labels and any other value gives "-". EKeywordStatus.ToDesc
        /// below keeps the same cases, so a label change made here does not reach keyword display
        /// unless it is made there too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStatus data)
        {
            switch (data)
            {
                case EIdeaStatus.Enable:
                    return "推广中";
                case EIdeaStatus.Pause:
                    return "暂停";
                case EIdeaStatus.Auditing:
                    return "审核中";
                case EIdeaStatus.Unextension:
                    return "已解除绑定";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Keyword status labels, the same as EIdeaStatus.ToDesc gives for the same member names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordStatus data)
        {
            switch (data)
            {
                case EKeywordStatus.Enable:
                    return "推广中";
                case EKeywordStatus.Pause:
                    return "暂停";
                case EKeywordStatus.Auditing:
                    return "审核中";
                case EKeywordStatus.Unextension:
                    return "已解除绑定";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// This switch has no default branch. A style without a case leaves the switch and reaches
        /// the final return, which gives the same "-" that a default branch would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStyle data)
        {
            switch (data)
            {
                case EIdeaStyle.BigPic:
                    return "横版大图";
                case EIdeaStyle.SmallPic:
                    return "横版小图";
                case EIdeaStyle.VerticalPic:
                    return "竖版大图";
                case EIdeaStyle.ThreePic:
                    return "横版三小图";
                case EIdeaStyle.HorizontalVideo:
                    return "横版视频";
                case EIdeaStyle.VerticalVideo:
                    return "竖版视频";
                // This returns the same label as VerticalVideo, so the displayed text cannot tell
                // the two styles apart; ToVisible also treats them alike.
                case EIdeaStyle.TopViewVerticalVideo:
                    return "竖版视频";

            }
            return "-";
        }

        /// <summary>
        /// Returns true only for the three video styles. It returns false for the four picture
        /// styles and, through the return after the switch, for any other value. A style later
        /// added to the enum therefore reads false until it is given a case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToVisible(this EIdeaStyle data)
        {
            switch (data)
            {
                case EIdeaStyle.BigPic:
                case EIdeaStyle.SmallPic:
                case EIdeaStyle.ThreePic:
                case EIdeaStyle.VerticalPic:
                    return false;
                case EIdeaStyle.HorizontalVideo:
                case EIdeaStyle.VerticalVideo:
                case EIdeaStyle.TopViewVerticalVideo:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The combined member gets its own label, made by joining the two single-condition labels
        /// with "+". Any other value, including unlisted combinations, gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFinanceStatus data)
        {
            switch (data)
            {
                case EFinanceStatus.Normal:
                    return "正常";
                case EFinanceStatus.BudgetCollision:
                    return "预算冲撞";
                case EFinanceStatus.BalanceIsZero:
                    return "余额为0";
                case EFinanceStatus.BalanceIsZeroAndBudgetCollision:
                    return "余额为0+预算冲撞";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Six objective types map to labels and anything else gives "-". Labels are fixed texts
        /// and do not depend on culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EObjectiveType data)
        {
            switch (data)
            {
                case EObjectiveType.LandingPage:
                    return "落地页";
                case EObjectiveType.IOSApp:
                    return "IOS应用";
                case EObjectiveType.AndroidApp:
                    return "Android应用";
                case EObjectiveType.Goods:
                    return "慧推商品";
                case EObjectiveType.SongTaShop:
                    return "送他自建站";
                case EObjectiveType.TianMaoShop:
                    return "天猫商品";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Click and Conv give the same texts as the EBehavior members of the same names. Show
        /// exists only here, and any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EOptTarget data)
        {
            switch (data)
            {
                case EOptTarget.Click:
                    return "按点击";
                case EOptTarget.Show:
                    return "按展现";
                case EOptTarget.Conv:
                    return "按转化";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Five delivery modes map to labels. Any other value, such as a cast integer with no
        /// member, returns "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDelivery data)
        {
            switch (data)
            {
                case EDelivery.Uniform:
                    return "匀速投放";
                case EDelivery.SpeedUp:
                    return "加速投放";
                case EDelivery.LaunchFirst:
                    return "早投优先";
                case EDelivery.EqLaunch:
                    return "均衡投放";
                case EDelivery.CostFirst:
                    return "成本优先";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The combined member's label joins the two single labels with "+". Because the switch
        /// compares whole values, any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudienceTargeting data)
        {
            switch (data)
            {
                case EAudienceTargeting.Unlimited:
                    return "不限";
                case EAudienceTargeting.AudienceUser:
                    return "定向人群";
                case EAudienceTargeting.ExcludeUser:
                    return "屏蔽人群";
                case EAudienceTargeting.AudienceAndExcludeUser:
                    return "定向人群+屏蔽人群";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The Unlimited label is the same text that EGender, EAudienceTargeting and EAge use for
        /// their Unlimited members. Any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERegionType data)
        {
            switch (data)
            {
                case ERegionType.Unlimited:
                    return "不限";
                case ERegionType.ProvAndCity:
                    return "省市";
                case ERegionType.Country:
                    return "国家";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Two genders plus Unlimited get labels, and any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGender data)
        {
            switch (data)
            {
                case EGender.Unlimited:
                    return "不限";
                case EGender.Man:
                    return "男";
                case EGender.Woman:
                    return "女";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// This is a two-state switch. Any value other than Close or Open, including a cast
        /// integer, gives "-" rather than either state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIntelliTargeting data)
        {
            switch (data)
            {
                case EIntelliTargeting.Close:
                    return "关闭";
                case EIntelliTargeting.Open:
                    return "开启";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Seven listed members get labels, with combined members written as region, gender and age
        /// joined by "+". The switch matches whole values rather than bits, so any unlisted value
        /// gives "-", even one that looks like a combination of members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAutoExpand data)
        {
            switch (data)
            {
                case EAutoExpand.Region:
                    return "地域";
                case EAutoExpand.Gender:
                    return "性别";
                case EAutoExpand.RegionAndGender:
                    return "地域+性别";
                case EAutoExpand.Age:
                    return "年龄";
                case EAutoExpand.RegionAndAge:
                    return "地域+年龄";
                case EAutoExpand.GenderAndAge:
                    return "性别+年龄";
                case EAutoExpand.RegionAndGenderAndAge:
                    return "地域+性别+年龄";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Here None has a real label, so "-" means only a value with no case. Each of the other
        /// five members gets its own label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvertFilter data)
        {
            switch (data)
            {
                case EConvertFilter.None:
                    return "不进行转化归因";
                case EConvertFilter.Account:
                    return "按账户";
                case EConvertFilter.Group:
                    return "按组";
                case EConvertFilter.Plan:
                    return "按计划";
                case EConvertFilter.Com:
                    return "按创意";
                case EConvertFilter.App:
                    return "按应用";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Other maps to the literal "Other", which is distinct from the "-" returned for values
        /// with no case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAppPlatform data)
        {
            switch (data)
            {
                case EAppPlatform.IOS:
                    return "IOS";
                case EAppPlatform.Android:
                    return "Android";
                case EAppPlatform.Other:
                    return "Other";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The labels are long descriptive texts rather than short names; some are full sentences
        /// about hashing and letter case. Any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECodeType data)
        {
            switch (data)
            {
                case ECodeType.PhoneNumber:
                    return "手机号";
                case ECodeType.IMEI:
                    return "IMEI:国际移动设备电话号码";
                case ECodeType.IDFA:
                    return "IDFA:广告标识符";
                case ECodeType.PhoneNumber_MD5:
                    return "手机号AMD5结果";
                case ECodeType.IMEI_MD5:
                    // This label carries a full description of how the hashed value is formed, so
                    // it is far longer than the others in this switch.
                    return "用户的IMEI：国际移动设备电话号码的MD5结果，小写，不需要转换为大写由于一些特殊气息的IMEI号码可能存在字母，所以这里md5加密的时候，字母需要保持大写";
                case ECodeType.IDFA_MD5:
                    return "用户的IDFAMD5加密后小写形式";
                case ECodeType.OAID:
                    return "OAIDAndroid平台的唯一设备标识符";
                case ECodeType.OAID_MD5:
                    return "AndroidOAID的MD5结果。";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// The members are lower-case, and each label ends with or contains the member's own name.
        /// Any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERecType data)
        {
            switch (data)
            {
                case ERecType.app:
                    return "下载类 app";
                case ERecType.word:
                    return "通用词包 word";
                case ERecType.url:
                    return "deeplink 的时候的 URL";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Five package sources map to labels and any other value returns "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudiencePackageType data)
        {
            switch (data)
            {
                case EAudiencePackageType.PhoneNumberFile:
                    return "基于手机号文件 AMD5";
                case EAudiencePackageType.AdAudience:
                    return "基于广告受众";
                case EAudiencePackageType.IndustryIntention:
                    return "基于行业意向标签";
                case EAudiencePackageType.CombinatorialOperation:
                    return "人群组合运算";
                case EAudiencePackageType.SimilarityExtension:
                    return "人群相似扩展";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Only Click and Conv are handled, with the same texts as the EOptTarget members of those
        /// names. Everything else gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EBehavior data)
        {
            switch (data)
            {
                case EBehavior.Click:
                    return "按点击";
                case EBehavior.Conv:
                    return "按转化";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Three precision levels map to labels and any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPrecision data)
        {
            switch (data)
            {
                case EPrecision.General:
                    return "通用精选";
                case EPrecision.High:
                    return "高质匹配";
                case EPrecision.Intention:
                    return "潜在扩展";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// This enum's labels differ from EKeywordmatchType's, even for the similarly named contain
        /// and Contain. The two enums cannot stand in for each other in display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMatchType data)
        {
            switch (data)
            {
                case EMatchType.contain:
                    return "包含";
                case EMatchType.equal:
                    return "精确";
                case EMatchType.multi_contain:
                    return "多关键词-关联";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Three look-back windows map to labels and any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordTimeDelta data)
        {
            switch (data)
            {
                case EKeywordTimeDelta.days_7:
                    return "近7天";
                case EKeywordTimeDelta.days_30:
                    return "近30天";
                case EKeywordTimeDelta.days_90:
                    return "近90天";

                default:
                    return "-";
            }
        }

        /// <summary>
        /// Six states map to their own labels. Anything else returns "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAnxtStatus data)
        {
            switch (data)
            {
                case EAnxtStatus.NoSupport:
                    return "无需优化";
                case EAnxtStatus.EnsureUpToStandard:
                    return "已确保数据达标";
                case EAnxtStatus.EnsureOverflowt:
                    return "已确保数据溢出";
                case EAnxtStatus.SettlementBa:
                    return "结算数据待回传";
                case EAnxtStatus.SettlementArrival:
                    return "结算数据回传达标";
                case EAnxtStatus.SettlementEnd:
                    return "结算数据回传溢出";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// None maps to a real label rather than "-", so "-" here only means a value with no case.
        /// Eight modes are handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ETrackMode data)
        {
            switch (data)
            {
                case ETrackMode.JfSite:
                    return "极锋数据平台";
                case ETrackMode.DownLoadData:
                    return "下载数据";
                case ETrackMode.None:
                    return "其它";
                case ETrackMode.CodeMonitoring:
                    return "代码监测";
                case ETrackMode.PathMonitoring:
                    return "路径监测";
                case ETrackMode.WebpageApi:
                    return "网页API";
                case ETrackMode.ActiveApi:
                    return "ACTIVE API";
                case ETrackMode.AppDownloadSDK:
                    return "应用内SDK";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Five keyword match types get labels, and these are separate from EMatchType's texts. Any
        /// other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordmatchType data)
        {
            switch (data)
            {
                case EKeywordmatchType.Contain:
                    return "包含匹配";
                case EKeywordmatchType.Core:
                    return "核心匹配";
                case EKeywordmatchType.Exact:
                    return "精确匹配";
                case EKeywordmatchType.Synonyms:
                    return "同义词匹配";
                case EKeywordmatchType.Wide:
                    return "广泛匹配";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Two display modes map to labels. Any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EShowMode data)
        {
            switch (data)
            {
                case EShowMode.Preferred:
                    return "优选";
                case EShowMode.Rotation:
                    return "轮播";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Three levels get bare level names, while EConvertFilter's members of the same names get
        /// different labels. Any other value gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EComponentLevel data)
        {
            switch (data)
            {
                case EComponentLevel.Account:
                    return "账户";
                case EComponentLevel.Group:
                    return "组";
                case EComponentLevel.Plan:
                    return "计划";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Unlimited and five age ranges map to labels, with Than50 shown as "50+". Any other value
        /// gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAge data)
        {
            switch (data)
            {
                case EAge.Unlimited:
                    return "不限";
                case EAge.Btw19And24:
                    return "19-24";
                case EAge.Btw25And29:
                    return "25-29";
                case EAge.Btw30And39:
                    return "30-39";
                case EAge.Btw40And49:
                    return "40-49";
                case EAge.Than50:
                    return "50+";
                default:
                    return "-";
            }
        }



        /// <summary>
        /// The Mixture label joins the Search and Feed labels with " + " including spaces, unlike
        /// the other combined labels in this class, which use "+" with no spaces. Any other value
        /// gives "-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDeliveryMode data)
        {
            switch (data)
            {
                case EDeliveryMode.Search:
                    return "搜索推广";
                case EDeliveryMode.Feed:
                    return "信息流推广";
                case EDeliveryMode.Preference:
                    return "用户偏好";
                case EDeliveryMode.Mixture:
                    return "搜索推广 + 信息流推广";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// This has no this modifier, so it is not an extension: value.ToDesc() never reaches it.
        /// Overloads are chosen by compile-time type, so a static call with an object-typed
        /// argument lands here and gets "-" even when the boxed value is, say, an EPaused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(object data)
        {
            return "-";
        }
    }

    // The codes 033 ComponentHighLightsEdit logs its failures under; no values shown (a choice: in the order it names them).
    public enum HuichuanErrorCode
    {
        /// <summary>
        /// Without explicit values the members number 0 to 4 in declaration order, so this member
        /// is 0 and is also default(HuichuanErrorCode). ToDesc returns the member name via
        /// Enum.ToString. A cast value outside 0 to 4 comes back as its digits, for example
        /// (HuichuanErrorCode)7 gives "7".
        /// </summary>
        ComboxSelection,
        UpdateFailure,
        EntityLoadFailure,
        EntityNetLoadFailure,
        /// <summary>
        /// Adding a member after this one keeps the existing numbers. Inserting one earlier shifts
        /// the value of every member after it, which changes any integer that has been stored or
        /// compared.
        /// </summary>
        BindFragmentChekItemFailure
    }
}
