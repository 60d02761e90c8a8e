/*
 * Maps each of these Toutiao enum types to a Chinese display label through one ToDesc extension
 * method per enum, so a caller writes value.ToDesc() and gets text for a screen, report or filter
 * list. Each method is a standalone switch with no shared state and no required call order, and
 * none calls another. Any value not listed, including an integer cast to the enum that matches no
 * member, falls to default and yields an empty string, so the result is never null. The using
 * directive supplies MethodImplAttribute, which marks each method NoInlining.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        //https://developers.oceanengine.com/union-media/docs/62264bbb895c5e019425acdf?snapshot=1
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAdvertiserRole data)
        {
            // Cases match the enum value exactly; a value that matches no case falls to default.
            switch (data)
            {
                case EAdvertiserRole.ROLE_ADVERTISER: return "一级广告主账户";
                case EAdvertiserRole.ROLE_CHILD_ADVERTISER: return "二级广告主账户";
                case EAdvertiserRole.ROLE_CHILD_AGENT: return "二级升级推账户";
                case EAdvertiserRole.ROLE_AGENT: return "一级升级推账户";
                // Returning an empty string instead of null or throwing lets callers concatenate
                // or bind the result without checks, but a blank label cannot be told apart from
                // an unmapped value.
                default: return "";
            }
        }

        /// <summary>
        /// As on each ToDesc here, NoInlining stops the JIT from inlining the switch into callers,
        /// so every call is a real method call with its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERole data)
        {
            switch (data)
            {
                // None is the unselected state and gets an explicit "not selected" label, unlike
                // the default branch, so the UI shows text instead of a blank.
                case ERole.None: return "未选取";
                // Advertiser shares its label with EAdvertiserRole.ROLE_ADVERTISER and
                // EAccountType.NORMAL_ADVERTISER, so a label alone does not tell which enum or
                // member produced it.
                case ERole.Advertiser: return "一级广告主账户";
                // Agent and AgentL1 both describe a first-level account but read differently:
                // AgentL1 reuses EAdvertiserRole.ROLE_AGENT's wording, while Agent puts the level
                // in parentheses.
                case ERole.Agent: return "升级推账户（一级）";
                case ERole.AgentL1: return "一级升级推账户";
                case ERole.AgentL2: return "二级升级推账户";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EQualification data)
        {
            switch (data)
            {
                case EQualification.QUALIFICATION_DESCRIPTION: return "其他资质";
                case EQualification.QUALIFICATION_LICENSE: return "工商执照";
                // The ACCOUNT and AD labels state in parentheses which customers the document
                // applies to, so they are full display sentences rather than short codes.
                case EQualification.QUALIFICATION_ACCOUNT: return "账户类型确认函（已申请为个体工商户的客户适用）";
                case EQualification.QUALIFICATION_AD: return "艺术品广告内容审查确认函（相关金融产品及银行产品类客户适用）";
                default: return "";
            }
        }
        /// <summary>
        /// EAvatarStatus and ESourceStatus give their four same-named members identical labels;
        /// changing the text in one without the other makes the two statuses read differently on
        /// screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAvatarStatus data)
        {
            switch (data)
            {
                // UNSET is a listed member labelled "unknown", so it shows text, whereas a value
                // outside the switch shows nothing.
                case EAvatarStatus.UNSET: return "未知";
                case EAvatarStatus.IN_AUDIT: return "审核中";
                case EAvatarStatus.AUDIT_REJECT: return "审核未通过";
                case EAvatarStatus.AUDIT_PASS: return "审核通过";
                default: return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ESourceStatus data)
        {
            switch (data)
            {
                case ESourceStatus.UNSET: return "未知";
                case ESourceStatus.IN_AUDIT: return "审核中";
                case ESourceStatus.AUDIT_REJECT: return "审核未通过";
                case ESourceStatus.AUDIT_PASS: return "审核通过";
                default: return "";
            }
        }
        /// <summary>
        /// Overlaps EAccountStatus but not exactly: PENDING_CONFIRM, CONFIRM_FAIL and
        /// SELF_SERVICE_UNAUDITED are worded differently, STATUS_LIMIT exists only here, and
        /// STATUS_PUNISH plus several WAIT_FOR states exist only there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAdvertiserStatus data)
        {
            //https://developers.oceanengine.com/union-media/docs/62264c3bfaa41101f64763d1?snapshot=1
            switch (data)
            {
                case EAdvertiserStatus.STATUS_DISABLE: return "无效";
                case EAdvertiserStatus.STATUS_PENDING_CONFIRM: return "待审核";
                case EAdvertiserStatus.STATUS_PENDING_VERIFIED: return "待预审通过";
                case EAdvertiserStatus.STATUS_CONFIRM_FAIL: return "审核未通过";
                case EAdvertiserStatus.STATUS_ENABLE: return "启用";
                case EAdvertiserStatus.STATUS_CONFIRM_FAIL_END: return "审核未通过-终态";
                case EAdvertiserStatus.STATUS_PENDING_CONFIRM_MODIFY: return "资质修改待审核";
                case EAdvertiserStatus.STATUS_CONFIRM_MODIFY_FAIL: return "资质待审核修改失败";
                case EAdvertiserStatus.STATUS_LIMIT: return "账户封停";
                case EAdvertiserStatus.STATUS_WAIT_FOR_BPM_AUDIT: return "资质0元上户待审核";
                case EAdvertiserStatus.STATUS_WAIT_FOR_PUBLIC_AUTH: return "待对公户打款";
                // This label is a whole sentence about which operations are permitted, far longer
                // than the other status labels.
                case EAdvertiserStatus.STATUS_SELF_SERVICE_UNAUDITED: return "未审核完成用户，开放操作权限到除修改账户名以外的几个所有操作权限";
                default: return "";
            }
        }
        /// <summary>
        /// EOptStatus members are lowercase; enable and disable share the enable/pause wording with
        /// EPlanStatus and EPlanOperateStatus, and delete shares EPlanStatus's delete label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EOptStatus data)
        {
            switch (data)
            {
                case EOptStatus.enable: return "启用";
                case EOptStatus.disable: return "暂停";
                case EOptStatus.delete: return "删除";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EOptStatus.不限定: return "不限定";
                default: return "";
            }
        }

        /// <summary>
        /// Only NORMAL_ADVERTISER and LUBAN_ACCOUNT are labelled; any other EAccountType value
        /// returns the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAccountType data)
        {
            switch (data)
            {
                case EAccountType.NORMAL_ADVERTISER: return "一级广告主账户";
                case EAccountType.LUBAN_ACCOUNT: return "鲁班子账户";
                default: return "";
            }
        }
        /// <summary>
        /// One enum holds two groups: three link kinds describing where a download click leads, and
        /// three Chinese-named filter entries about whether an app has been launched with click
        /// tracking or with download.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDownloadType data)
        {
            switch (data)
            {
                case EDownloadType.DOWNLOAD_URL: return "普通下载点击跳转链接";
                case EDownloadType.QUICK_APP_URL: return "快应用应用商店navite落地页链接";
                case EDownloadType.EXTERNAL_URL: return "应用宝落地页链接";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EDownloadType.应用_已投放点击监测: return "应用_已投放点击监测";
                case EDownloadType.应用_已投放应用下载: return "应用_已投放应用下载";
                case EDownloadType.应用_未投放: return "应用_未投放";
                default: return "";
            }
        }
        /// <summary>
        /// DEFAULT is a listed member mapped to the ordinary-download label; it is not the
        /// fallback, which still returns empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDownloadMode data)
        {
            switch (data)
            {
                case EDownloadMode.APP_STORE_DELIVERY: return "原生预下载";
                case EDownloadMode.DEFAULT: return "普通下载";
                default: return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDeviceType data)
        {
            switch (data)
            {
                case EDeviceType.MOBILE: return "手机";
                case EDeviceType.PAD: return "平板";
                default: return "";
            }
        }
        /// <summary>
        /// Just two members are labelled here, one for placement and one for ad, and anything else
        /// gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EUploadTo data)
        {
            switch (data)
            {
                case EUploadTo.CG: return "版位";
                case EUploadTo.AD: return "广告";
                default: return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDPAAdType data)
        {
            switch (data)
            {
                case EDPAAdType.DPA_LINK: return "电商类";
                case EDPAAdType.DPA_APP: return "应用类";
                default: return "";
            }
        }
        /// <summary>
        /// Fifteen statuses are labelled; a status present in the enum but without a case here
        /// displays as blank rather than failing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAccountStatus data)
        {
            //https://developers.oceanengine.com/union-media/docs/62264bbb895c5e019425acd7?snapshot=1
            switch (data)
            {
                case EAccountStatus.STATUS_DISABLE: return "无效";
                // PENDING_CONFIRM reads "under review" here but "pending review" in
                // EAdvertiserStatus, so the same status can display differently depending on which
                // enum a response was read into.
                case EAccountStatus.STATUS_PENDING_CONFIRM: return "审核中";
                case EAccountStatus.STATUS_PENDING_VERIFIED: return "待预审通过";
                // CONFIRM_FAIL here names a failed qualification review, while EAdvertiserStatus
                // uses the plainer "review not passed".
                case EAccountStatus.STATUS_CONFIRM_FAIL: return "资质审核不通过";
                case EAccountStatus.STATUS_ENABLE: return "启用";
                case EAccountStatus.STATUS_CONFIRM_FAIL_END: return "审核未通过-终态";
                case EAccountStatus.STATUS_PENDING_CONFIRM_MODIFY: return "资质修改待审核";
                case EAccountStatus.STATUS_CONFIRM_MODIFY_FAIL: return "资质待审核修改失败";
                case EAccountStatus.STATUS_PUNISH: return "账户处罚终态";
                case EAccountStatus.STATUS_WAIT_FOR_BPM_AUDIT: return "资质0元上户待审核";
                case EAccountStatus.STATUS_SELF_SERVICE_UNAUDITED: return "未审核完成用户，开发全部操作权限";
                case EAccountStatus.STATUS_ENABLE_AND_AVATAR_AUDITING: return "启用并头像审核中";
                case EAccountStatus.STATUS_WAIT_FOR_BPM_FILE_CONTACT: return "待BPM文件联系";
                case EAccountStatus.STATUS_WAIT_FOR_ACCOUNT_FEE: return "待转账开户费";
                case EAccountStatus.STATUS_WAIT_FOR_PUBLIC_AUTH: return "待对公户打款";
                default: return "";
            }
        }
        /// <summary>
        /// Labels recharge statistics and transfer statistics; no other EStat value has text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EStat data)
        {
            switch (data)
            {
                case EStat.RECHARGE: return "充值统计";
                case EStat.TRANSFER: return "转账统计";
                default: return "";
            }
        }
        /// <summary>
        /// Two meanings share this enum: MANUAL and PROCEDURAL name where a transfer came from
        /// (advertiser account versus system approval flow), while 默认 and 自定义计划 are filter entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELaunchType data)
        {
            switch (data)
            {
                case ELaunchType.MANUAL: return "广告主账户转账";
                case ELaunchType.PROCEDURAL: return "系统审批流转账";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case ELaunchType.默认: return "默认";
                case ELaunchType.自定义计划: return "自定义计划";
                default: return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPutInType data)
        {
            switch (data)
            {
                case EPutInType.STORE: return "门店";
                case EPutInType.STORE_ACTIVITY: return "门店活动";
                default: return "";
            }
        }
        /// <summary>
        /// CASH and GRANT label the cash account and the gift account respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERecharge data)
        {
            switch (data)
            {
                case ERecharge.CASH: return "现金账户";
                case ERecharge.GRANT: return "赠送账户";
                default: return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELaunchRange data)
        {
            switch (data)
            {
                // DEFAULT is not "unset" here: it maps to a concrete placement label, and UNION's
                // label is that same placement plus Toutiao, so DEFAULT is the narrower of the
                // two.
                case ELaunchRange.DEFAULT: return "穿山甲";
                case ELaunchRange.UNION: return "穿山甲+头条";
                case ELaunchRange.UNIVERSAL: return "泛媒";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case ELaunchRange.自定义: return "自定义";
                default: return "";
            }
        }
        /// <summary>
        /// Budget modes map to unlimited, daily and total; an unset or unknown mode shows blank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EBudgetType data)
        {
            switch (data)
            {
                case EBudgetType.BUDGET_MODE_INFINITE: return "无限预算";
                case EBudgetType.BUDGET_MODE_DAY: return "日预算";
                case EBudgetType.BUDGET_MODE_TOTAL: return "总预算";
                default: return "";
            }
        }
        /// <summary>
        /// Member names run license_type_1 to license_type_15 and then jump to license_type_116
        /// through license_type_119; only these nineteen are labelled, so any other value returns
        /// an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELicenseType data)
        {
            switch (data)
            {
                // Each label lists the product categories that license type permits, so strings
                // can be long and contain several items separated by Chinese commas.
                case ELicenseType.license_type_1: return "支持所有花朵类型";
                case ELicenseType.license_type_2: return "支持精选花朵、盆花、仅支持天然花朵、当日鲜花、到店取花、到店取花1";
                case ELicenseType.license_type_3: return "支持全部高端花、家庭园林绿化、常规花束";
                case ELicenseType.license_type_4: return "支持精选花束、盆花";
                case ELicenseType.license_type_5: return "支持常规花束、婚礼鲜花、到店取花";
                case ELicenseType.license_type_6: return "支持鲜花、进口食品、成人用品";
                case ELicenseType.license_type_7: return "支持工艺/情趣内衣、生活成人用品";
                case ELicenseType.license_type_8: return "支持酒类产品";
                case ELicenseType.license_type_9: return "支持酒类：精选花束、婚礼鲜花";
                case ELicenseType.license_type_10: return "支持宠物用品";
                case ELicenseType.license_type_11: return "支持精选花束、精选花束 特惠套餐、精选花束 创意礼物、精选花束 时下热门";
                case ELicenseType.license_type_12: return "支持绿植盆栽	";
                case ELicenseType.license_type_13: return "支持普通食品	";
                case ELicenseType.license_type_14: return "支持果蔬生鲜、奶酪黄油、新鲜蔬菜、蛋品乳品、面点粮油、水产肉类、酱货冲调、炒货饼干、到店取花、到店取花1";
                case ELicenseType.license_type_15: return "支持进口食品账户开通";
                case ELicenseType.license_type_116: return "支持常规花束、精选花束、婚礼鲜花、告白花束";
                case ELicenseType.license_type_117: return "支持食品";
                case ELicenseType.license_type_118: return "支持鲜花";
                case ELicenseType.license_type_119: return "支持情趣内衣、静止图，需定向日本市场、";
                default: return "";
            }
        }
        /// <summary>
        /// The labels only number the areas ("Area 1", "Area 2") and carry no region names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPromotionArea data)
        {
            switch (data)
            {
                case EPromotionArea.promotion_area_1: return "区域1";
                case EPromotionArea.promotion_area_2: return "区域2";
                default: return "";
            }
        }
        /// <summary>
        /// Seven API landing types come first, followed by seven Chinese-named filter entries that
        /// map to themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELandingType data)
        {
            switch (data)
            {
                case ELandingType.LINK: return "网页类";
                case ELandingType.APP: return "应用类";
                case ELandingType.DPA: return "商品目录";
                case ELandingType.GOODS: return "商品库";
                case ELandingType.STORE: return "门店";
                case ELandingType.AWEME: return "抖音号";
                case ELandingType.SHOP: return "小店商品";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case ELandingType.应用详情页: return "应用详情页";
                case ELandingType.应用落地页: return "应用落地页";
                case ELandingType.表单页: return "表单页";
                case ELandingType.商品详情页: return "商品详情页";
                case ELandingType.微页面: return "微页面";
                case ELandingType.小程序: return "小程序";
                case ELandingType.微信扩展: return "微信扩展";
                default: return "";
            }
        }
        /// <summary>
        /// Four members describe a campaign's own status, ALL labels the "all" selection, and the
        /// Chinese-named entries after them come from filter lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlanStatus data)
        {
            switch (data)
            {
                case EPlanStatus.CAMPAIGN_STATUS_ENABLE: return "启用";
                case EPlanStatus.CAMPAIGN_STATUS_DISABLE: return "暂停";
                case EPlanStatus.CAMPAIGN_STATUS_DELETE: return "删除";
                case EPlanStatus.CAMPAIGN_STATUS_ALL: return "全部";
                case EPlanStatus.CAMPAIGN_STATUS_NOT_DELETE: return "全部因为删除";
                case EPlanStatus.CAMPAIGN_STATUS_ADVERTISER_BUDGET_EXCEED:return "超出广告主预算";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EPlanStatus.合同续签: return "合同续签";
                case EPlanStatus.账户待审核: return "账户待审核";
                case EPlanStatus.账户余额0元: return "账户余额0元";
                case EPlanStatus.账户余额不足: return "账户余额不足";
                default: return "";
            }
        }

        /// <summary>
        /// Only one API member, the conversion-link type, is labelled; the other two are filter
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECampaignType data)
        {
            switch (data)
            {
                case ECampaignType.CAMPAIGN_TRANSFER_LINK: return "转化链路";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case ECampaignType.新客: return "新客";
                case ECampaignType.直达会话: return "直达会话";
                default: return "";
            }
        }
        /// <summary>
        /// Mixes three DPA delivery modes (non-DPA, single product, multiple products) with filter
        /// entries for "unrestricted" and two marketplaces; 不限定 has the same label as in
        /// EOptStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGoodsType data)
        {
            switch (data)
            {
                case EGoodsType.CAMPAIGN_DPA_DEFAULT_NOT: return "非dpa";
                case EGoodsType.CAMPAIGN_DPA_SINGLE_DELIVERY: return "dpa单品推广";
                case EGoodsType.CAMPAIGN_DPA_MULTI_DELIVERY: return "dpa多品推广";
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EGoodsType.不限定: return "不限定";
                case EGoodsType.淘宝: return "淘宝";
                case EGoodsType.京东: return "京东";
                default: return "";
            }
        }
        /// <summary>
        /// Only enable and pause are labelled; unlike EOptStatus and EPlanStatus there is no delete
        /// case, so any further value gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlanOperateStatus data)
        {
            switch (data)
            {
                case EPlanOperateStatus.AD_STATUS_ENABLE: return "启用";
                case EPlanOperateStatus.AD_STATUS_DISABLE: return "暂停";
                default: return "";
            }
        }


    }
}
