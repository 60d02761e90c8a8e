/*
 * Gives enum values for articles, device brands, creative materials, video states, creative words,
 * conversion tools, failure reasons and game scenes fixed Chinese display labels through a set of
 * ToDesc extension overloads. Each overload is a plain switch over one enum type. It returns a
 * string literal for each listed member and an empty string for anything else, so the methods hold
 * no state and can be called in any order. The compiler picks the overload from the static enum
 * type of the receiver, so a value typed as int, object or Enum reaches none of them. The class is
 * partial, so more ToDesc overloads can live under the same class name without clashing with
 * these, provided their enum types differ.
 */
namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// NoInlining stops the JIT from folding ToDesc into its caller, so each call stays a real
        /// method call. Every overload here carries the same attribute, so give any new overload
        /// the same one to keep them consistent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EArticleCategory data)
        {
            // Lookup is by exact enum value. A value cast from an integer that matches no named
            // member falls to the default branch; for example, (EArticleCategory)9999 gives an
            // empty string. The receiver is a non-nullable enum, so it can never be null. An
            // EArticleCategory? must be unwrapped with .Value before this overload applies.
            switch (data)
            {
                case EArticleCategory.ENTERTAINMENT: return "娱乐";
                case EArticleCategory.SOCIETY: return "民生";
                case EArticleCategory.CARS: return "汽车";
                case EArticleCategory.INTERNATIONAL: return "国际";
                case EArticleCategory.HISTORY: return "历史";
                case EArticleCategory.SPORTS: return "体育";
                case EArticleCategory.HEALTH: return "健康";
                case EArticleCategory.MILITARY: return "军事";
                case EArticleCategory.EMOTION: return "情感";
                case EArticleCategory.FASHION: return "时尚";
                case EArticleCategory.PARENTING: return "育儿";
                case EArticleCategory.FINANCE: return "财经";
                // AMUSEMENT returns the same label as ENTERTAINMENT, so the text cannot be mapped
                // back to a single member. Any reverse lookup from label to enum would have to
                // choose one of the two.
                case EArticleCategory.AMUSEMENT: return "娱乐";
                case EArticleCategory.DIGITAL: return "数码";
                case EArticleCategory.EXPLORE: return "探索";
                case EArticleCategory.TRAVEL: return "旅行";
                case EArticleCategory.CONSTELLATION: return "星座";
                case EArticleCategory.STORIES: return "故事";
                case EArticleCategory.TECHNOLOGY: return "科技";
                case EArticleCategory.GOURMET: return "美食";
                case EArticleCategory.CULTURE: return "文化";
                case EArticleCategory.HOME: return "家居";
                case EArticleCategory.MOVIE: return "影视";
                case EArticleCategory.PETS: return "宠物";
                case EArticleCategory.GAMES: return "游戏";
                case EArticleCategory.WEIGHT_LOSING: return "减肥";
                case EArticleCategory.FREAK: return "奇闻";
                case EArticleCategory.EDUCATION: return "教育";
                case EArticleCategory.ESTATE: return "房产";
                case EArticleCategory.SCIENCE: return "科学";
                case EArticleCategory.PHOTOGRAPHY: return "摄影";
                case EArticleCategory.REGIMEN: return "养生";
                case EArticleCategory.ESSAY: return "散文";
                case EArticleCategory.COLLECTION: return "收藏";
                case EArticleCategory.ANIMATION: return "动漫";
                case EArticleCategory.COMICS: return "笑话";
                case EArticleCategory.TIPS: return "小窍门";
                case EArticleCategory.DESIGN: return "设计";
                case EArticleCategory.LOCAL: return "本地";
                case EArticleCategory.LAWS: return "法律";
                case EArticleCategory.GOVERNMENT: return "政务";
                case EArticleCategory.BUSINESS: return "商业";
                case EArticleCategory.WORKPLACE: return "职场";
                case EArticleCategory.RUMOR_CRACKER: return "谣言";
                case EArticleCategory.GRADUATES: return "三农";
                // Unlisted values yield an empty string, never null. Callers can display or
                // concatenate the result without a null check, but an empty result only tells them
                // the value has no entry in this switch.
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDeviceBrand data)
        {
            // The brand labels mix scripts. Brands such as OPPO, VIVO, HTC, TCL and LG return the
            // Latin name in capitals exactly as written, while the others return Chinese names.
            switch (data)
            {
                case EDeviceBrand.HONOR: return "荣耀";
                case EDeviceBrand.APPLE: return "苹果";
                case EDeviceBrand.HUAWEI: return "华为";
                case EDeviceBrand.XIAOMI: return "小米";
                case EDeviceBrand.SAMSUNG: return "三星";
                case EDeviceBrand.OPPO: return "OPPO";
                case EDeviceBrand.VIVO: return "VIVO";
                case EDeviceBrand.MEIZU: return "魅族";
                case EDeviceBrand.GIONEE: return "金立";
                case EDeviceBrand.COOLPAD: return "酷派";
                case EDeviceBrand.LENOVO: return "联想";
                case EDeviceBrand.LETV: return "乐视";
                case EDeviceBrand.ZTE: return "中兴";
                case EDeviceBrand.CHINAMOBILE: return "中国移动";
                case EDeviceBrand.HTC: return "HTC";
                case EDeviceBrand.PEPPER: return "PEPPER";
                case EDeviceBrand.NUBIA: return "努比亚";
                case EDeviceBrand.HISENSE: return "海信";
                case EDeviceBrand.QIKU: return "奇酷";
                case EDeviceBrand.TCL: return "TCL";
                case EDeviceBrand.SONY: return "索尼";
                case EDeviceBrand.SMARTISAN: return "锤子";
                // The member is spelled _360 because a C# identifier cannot start with a digit.
                // Its label is the bare digits without the underscore.
                case EDeviceBrand._360: return "360";
                case EDeviceBrand.ONEPLUS: return "一加手机";
                case EDeviceBrand.LG: return "LG";
                case EDeviceBrand.MOTO: return "摩托";
                case EDeviceBrand.NOKIA: return "诺基亚";
                case EDeviceBrand.GOOGLE: return "谷歌";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECreativeMaterialMode data)
        {
            // Only CUSTOM has a label here. Any other member of ECreativeMaterialMode falls
            // through to the empty-string default.
            switch (data)
            {
                case ECreativeMaterialMode.CUSTOM: return "自定义";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMaterialType1 data)
        {
            // The cases form two blocks. The first labels members with platform-style upper-case
            // names. The second, after the filter-list note, uses members whose identifiers are
            // themselves Chinese.
            switch (data)
            {
                case EMaterialType1.CREATIVE_IMAGE_MODE_SMALL: return "信息流小图";
                case EMaterialType1.CREATIVE_IMAGE_MODE_LARGE: return "信息流大图";
                case EMaterialType1.CREATIVE_IMAGE_MODE_GROUP: return "信息流组图";
                case EMaterialType1.CREATIVE_IMAGE_MODE_VIDEO: return "信息流视频";
                case EMaterialType1.CREATIVE_IMAGE_MODE_GIF: return "动态图";
                case EMaterialType1.CREATIVE_IMAGE_MODE_LARGE_VERTICAL: return "信息流大图竖版";
                case EMaterialType1.CREATIVE_IMAGE_MODE_VIDEO_VERTICAL: return "信息流视频竖版";
                case EMaterialType1.TOUTIAO_SEARCH_AD_IMAGE: return "搜索侧贴图";
                case EMaterialType1.SEARCH_AD_SMALL_IMAGE: return "FEED流小图素材";
                case EMaterialType1.CREATIVE_IMAGE_MODE_UNION_SPLASH: return "联盟全面屏开屏";
                case EMaterialType1.CREATIVE_IMAGE_MODE_UNION_SPLASH_VIDEO: return "联盟竖版视频开屏";
                case EMaterialType1.CREATIVE_IMAGE_MODE_DISPLAY_WINDOW: return "首页焦点窗口";
                case EMaterialType1.MATERIAL_IMAGE_MODE_TITLE: return "标题素材";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EMaterialType1.三小图: return "三小图";
                // Each label in this block repeats its member name character for character.
                // Renaming a member does not change its string, so after a rename the two no
                // longer match.
                case EMaterialType1.竖组图: return "竖组图";
                case EMaterialType1.视频: return "视频";
                case EMaterialType1.右边视频: return "右边视频";
                case EMaterialType1.横组图: return "横组图";
                case EMaterialType1.横向展示的组图: return "横向展示的组图";
                case EMaterialType1.图文: return "图文";
                case EMaterialType1.头条问答: return "头条问答";
                case EMaterialType1.内容组: return "内容组";
                case EMaterialType1.长图文: return "长图文";
                case EMaterialType1.大组图: return "大组图";
                // A member of EMaterialType1 that appears in neither block, or an out-of-range
                // value, returns an empty string like every other overload here.
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMaterialSource data)
        {
            switch (data)
            {
                // OPEN_API is the one label in this overload kept in Latin letters, and it
                // includes a space. All the other material-source labels are Chinese.
                case EMaterialSource.AD_SITE: return "广告平台";
                case EMaterialSource.CREATIVE_CENTER: return "创意中心";
                case EMaterialSource.OPEN_API: return "Open API";
                case EMaterialSource.SUPPLIER: return "素材供应商";
                case EMaterialSource.VIDEO_CAPTURE: return "视频抓取";
                case EMaterialSource.ACCOUNT_PUSH: return "账户推送";
                case EMaterialSource.STAR: return "影视明星";
                case EMaterialSource.CEWEBRITY_VIDEO: return "网红视频";
                case EMaterialSource.OTHERS: return "其它";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EVideoStatus data)
        {
            // Only three video statuses have labels. EVideoStatus.SUCCESS here and
            // EVideoStatusCode.SUCCESS below return identical text, even though they belong to
            // separate enums and separate overloads.
            switch (data)
            {
                case EVideoStatus.RUNNING: return "推广中";
                case EVideoStatus.SUCCESS: return "成功";
                case EVideoStatus.FAILED: return "失败";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EVideoStatusCode data)
        {
            // The compiler chooses between this overload and the EVideoStatus one by the
            // receiver's static type. The two cannot be confused at a call site, but their
            // overlapping labels cannot be told apart once converted to text.
            switch (data)
            {
                case EVideoStatusCode.SUCCESS: return "成功";
                case EVideoStatusCode.FAILURE: return "失败";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECreativeWordType data)
        {
            // Ten creative-word types are listed, each with a distinct label. A member added to
            // ECreativeWordType without a case here returns an empty string rather than causing an
            // error.
            switch (data)
            {
                case ECreativeWordType.KEYWORD: return "关键词";
                case ECreativeWordType.REGION: return "地域";
                case ECreativeWordType.AGE: return "年龄";
                case ECreativeWordType.WEEK: return "星期";
                case ECreativeWordType.DATE: return "日期";
                case ECreativeWordType.DEVICE: return "设备";
                case ECreativeWordType.PROVINCE: return "省份";
                case ECreativeWordType.NETWORK: return "网络";
                case ECreativeWordType.RICE: return "兴趣";
                case ECreativeWordType.CARRIER: return "运营商";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDpaVideoTemplateType data)
        {
            // Two template kinds are labelled. Any other EDpaVideoTemplateType value gives an
            // empty string.
            switch (data)
            {
                case EDpaVideoTemplateType.DPA_VIDEO_TEMPLATE_SMART: return "智能模板";
                case EDpaVideoTemplateType.DPA_VIDEO_TEMPLATE_CUSTOM: return "自定义模板";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECreativeWordStatus data)
        {
            // Four review states each map to their own label. An unlisted state gives the empty
            // default, so an empty result is not the same as any of these four.
            switch (data)
            {
                case ECreativeWordStatus.CREATIVE_WORD_STATUS_APPROVE: return "通过";
                case ECreativeWordStatus.CREATIVE_WORD_STATUS_REJECT: return "未通过";
                case ECreativeWordStatus.CREATIVE_WORD_STATUS_AUDIT: return "审核";
                case ECreativeWordStatus.CREATIVE_WORD_STATUS_REAUDIT: return "再次审核";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvToolOperateStatus data)
        {
            // Enable and disable are the only labelled operate states. Every other value,
            // including an unset zero that matches no named member, returns an empty string.
            switch (data)
            {
                case EConvToolOperateStatus.AD_CONVERT_OPT_STATUS_ENABLE: return "开启";
                case EConvToolOperateStatus.AD_CONVERT_OPT_STATUS_DISABLE: return "关闭";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvToolConvStatus data)
        {
            // Active and inactive have separate labels. Any other conversion status falls to the
            // default and shows as blank.
            switch (data)
            {
                case EConvToolConvStatus.AD_CONVERT_STATUS_ACTIVE: return "有效";
                case EConvToolConvStatus.AD_CONVERT_STATUS_INACTIVE: return "无效";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvToolSource data)
        {
            // AD_CONVERT_SOURCE_TYPE_XPATH and AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD return the same
            // label. Text from this method cannot show which of the two sources was set, so
            // compare enum values when the difference matters.
            switch (data)
            {
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_INTERNAL: return "第三方转化中心";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_JS: return "JS代码回传";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_XPATH: return "拦截下载";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD: return "拦截下载";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_API: return "外部API";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_H5_API: return "电销系统";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_SDK: return "移动APP回传";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_OPEN_URL: return "App后台激活";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_NORMAL_APP_DOWNLOAD: return "普通应用下载";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_CONFIG: return "配置回传";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_CPS_GAME: return "游戏CPS回传";
                case EConvToolSource.AD_CONVERT_SOURCE_TYPE_APP_API_TEMAI: return "APP-TE卖";
                // Twelve sources are listed, eleven of them with distinct text. Any source not in
                // the switch returns an empty string.
                default: return "";
            }
        }

        /// <summary>
        /// 获取失败原因枚举的描述文字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFailReason data)
        {
            // Only the two binding-conflict reasons have text. Any other failure reason falls to
            // the empty default, so a caller that shows this label to users gets a blank for every
            // unlisted reason.
            switch (data)
            {
                case EFailReason.VIDEO_BINDING_EXISTED: return "推广中的广告组已绑定另一视频创意";
                case EFailReason.IMAGE_BINDING_EXISTED: return "推广中的广告组已绑定另一套素材创意";
                default: return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGameScene data)
        {
            // Three game scenes are labelled. The NORMAL label joins two phrases with an arrow
            // character, which is part of the returned literal. Any code that splits or compares
            // these labels receives the arrow as ordinary text.
            switch (data)
            {
                case EGameScene.NORMAL: return "普通应用推广→应用下载";
                case EGameScene.GAME_SUBSCRIBE: return "游戏预约推广";
                case EGameScene.GAME_PROMOTION: return "游戏推广";
                // Any EGameScene value outside these three returns an empty string, matching the
                // fallback of every other overload in this class.
                default: return "";
            }
        }
    }
}
