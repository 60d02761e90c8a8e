/*
 * Maps values of several Toutiao-related enums to short Chinese display labels, with one ToDesc
 * extension overload per enum type. Each overload is a switch that returns a fixed string literal
 * for the members it lists. Any other value falls through to the shared "N/A" string, including an
 * integer cast to the enum that matches no member. The overloads share no state and can be called
 * in any order, and each one carries the same attribute that keeps the JIT from inlining it.
 */
namespace QuaveNor.Toutiao;

using System.Runtime.CompilerServices;

public static partial class ToutiaoEnumnExtensions
{
    /// <summary>
    /// NoInlining makes the JIT keep this as a real call instead of folding it into callers. Every
    /// ToDesc here carries it, so a new overload should carry it too to stay consistent.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EDeepConvType data)
    {
        // There is no default case. A member added to EDeepConvType later, or an undefined number
        // cast to it, skips every case and reaches the trailing return, so the result is "N/A"
        // rather than an exception.
        switch (data)
        {
            case EDeepConvType.AD_CONVERT_TYPE_ACTIVE_REGISTER: return "注册";
            case EDeepConvType.AD_CONVERT_TYPE_NEXT_DAY_OPEN: return "次留";
            case EDeepConvType.AD_CONVERT_TYPE_LT_ROI: return "ltv6";
            case EDeepConvType.AD_CONVERT_TYPE_PURCHASE_ROI: return "充值金额";
            case EDeepConvType.AD_CONVERT_TYPE_GAME_ADDICTION: return "进入游戏5分钟以上";
        }

        // "N/A" is the same fallback text in every overload, so a caller can compare against it to
        // detect a value with no label.
        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EFormUrlSource data)
    {
        // Labels are matched by member name, not by numeric value or position, so reordering or
        // renumbering EFormUrlSource does not change what is shown.
        switch (data)
        {
            case EFormUrlSource.BELONG_ADVANCED_CREATIVE: return "来自于顶层建站(推荐)";
            case EFormUrlSource.BELONG_EXTERNAL_URL: return "静态页面";
            case EFormUrlSource.BELONG_MICRO_APP: return "小程序";
        }

        return "N/A";
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EConvTargetGenSource data)
    {
        switch (data)
        {
            // The labels for SOURCE_TETRIS and SOURCE_METEOR differ only in their leading product
            // name, and their parenthetical text is identical.
            case EConvTargetGenSource.SOURCE_TETRIS: return "由Tetris出发生成归因链接，使用Tetris配置的目标生成方式（非Tetris跟踪回传、非Meteor安装包方式）";
            case EConvTargetGenSource.SOURCE_METEOR: return "由Meteor出发生成归因链接，使用Tetris配置的目标生成方式（非Tetris跟踪回传、非Meteor安装包方式）";
            case EConvTargetGenSource.SOURCE_CONFIG: return "使用下述convert_type方式（非Tetris跟踪回传、非Meteor安装包方式）";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EConvStatisMode data)
    {
        switch (data)
        {
            // AD_CONVERT_DATA_TYPE_EVERY_ONE and AD_CONVERT_DATA_TYPE_PER_TIMES return the
            // identical string. The display text alone therefore cannot tell these two members
            // apart, and code that must branch on them has to use the enum value.
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_EVERY_ONE: return "取上报时间相关的转化数据（用户去重不去重取决于投放设置）";
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_ONLY_ONE: return "只取当前激活用户1天内的转化数据（用户去重）";
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_EVERY_ONE_NEW: return "取当前激活转化数据（不用户去重）";
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_LESS_THAN_TEN: return "取10日之内转化数据（用户去重）";
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_LESS_THAN_HUNDRED: return "取100日之内的转化数据（用户去重）";
            case EConvStatisMode.AD_CONVERT_DATA_TYPE_PER_TIMES: return "取上报时间相关的转化数据（用户去重不去重取决于投放设置）";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EInventoryContent data)
    {
        // EInventoryContent has the longest mapping in this class after ESiteType. A member
        // missing from this list is shown as "N/A", not as its name.
        switch (data)
        {
            case EInventoryContent.EXTERNAL_URL: return "落地页";
            case EInventoryContent.MICRO_APP: return "微信小程序";
            case EInventoryContent.DOWNLOAD_URL: return "应用下载";
            case EInventoryContent.QUICK_APP_URL: return "快应用";
            case EInventoryContent.GOODS_LINK: return "商品卡";
            case EInventoryContent.LIVE_ROOM: return "直播间";
            case EInventoryContent.DOUYIN: return "抖音视频";
            case EInventoryContent.THIRD_PARTY: return "商业广告";
            case EInventoryContent.NORMAL: return "普通视频";
            case EInventoryContent.AWEME_HOME_PAGE: return "抖音主页";
            case EInventoryContent.SHOP: return "抖音小店";
            case EInventoryContent.STORE: return "团购信息页";
            case EInventoryContent.STORE_ACTIVITY: return "团购活动页";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EDistrict data)
    {
        // Each EDistrict member returns the literal written beside it. The output depends only on
        // which case matches, not on any relation between the members.
        switch (data)
        {
            case EDistrict.NONE: return "选市";
            case EDistrict.CITY: return "选区";
            case EDistrict.COUNTY: return "选商圈";
            case EDistrict.BUSINESS_DISTRICT: return "选配送点";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this ERegonLevel data)
    {
        // The enum type name ERegonLevel is used as declared. Renaming it requires updating this
        // overload's receiver type.
        switch (data)
        {
            case ERegonLevel.REGION_LEVEL_PROVINCE: return "省";
            case ERegonLevel.REGION_LEVEL_CITY: return "市";
            case ERegonLevel.REGION_LEVEL_DISTRICT: return "区县";
            case ERegonLevel.REGION_LEVEL_BUSINESS_DISTRICT: return "商圈";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EBuildSiteRoughStatus data)
    {
        switch (data)
        {
            case EBuildSiteRoughStatus.SITE_ALL: return "全部";
            case EBuildSiteRoughStatus.SITE_ONLINE: return "已上线";
            case EBuildSiteRoughStatus.SITE_OFFLINE: return "离线";
            case EBuildSiteRoughStatus.SITE_REJECTED: return "已拒绝";
            case EBuildSiteRoughStatus.SITE_TRASH: return "已删除";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EBuildSiteStatus data)
    {
        switch (data)
        {
            // The lifecycle members above and the audit-prefixed members after the blank line are
            // handled by one switch. Each EBuildSiteStatus value therefore yields exactly one
            // label, whichever group it belongs to.
            case EBuildSiteStatus.enable: return "生效";
            case EBuildSiteStatus.disable: return "未生效";
            case EBuildSiteStatus.deleted: return "已删除";
            case EBuildSiteStatus.edit: return "编辑";
            case EBuildSiteStatus.forbidden: return "禁用";

            case EBuildSiteStatus.auditAccepted: return "已通过";
            case EBuildSiteStatus.auditRejected: return "已拒绝";
            case EBuildSiteStatus.auditBanned: return "已封禁";
            case EBuildSiteStatus.auditDoing: return "审核中";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this ESiteType data)
    {
        switch (data)
        {
            case ESiteType.DEFAULT: return "默认等位";
            // CREATIVEFORM and CREATIVEFORMOLD map to the same label, so the older and newer
            // member display identically.
            case ESiteType.CREATIVEFORM: return "销售线索页";
            case ESiteType.CREATIVEFORMOLD: return "销售线索页";
            case ESiteType.SITE_REJECTED: return "更多";
            case ESiteType.STORESITE: return "商家等位";
            case ESiteType.FORM: return "表单微页面";
            case ESiteType.SLIDE: return "红包封面";
            case ESiteType.NOPUBLISHSITE: return "非微页面";
            case ESiteType.SITE_TRASH: return "轮播";
            case ESiteType.PROGRAM: return "留资表单";
            case ESiteType.SELF: return "全链路线索";
            case ESiteType.STREAMING: return "组件化建站";
            case ESiteType.POLL: return "建站投票";
            case ESiteType.SUBCHAIN: return "号码通投放";
            case ESiteType.MINIAPP: return "应用推广建站";
            case ESiteType.DPA: return "通投页";
            case ESiteType.NATIVE: return "原生页模板";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EPlayableStatus data)
    {
        // The five listed EPlayableStatus members each get a distinct label. Any other value
        // prints "N/A".
        switch (data)
        {
            case EPlayableStatus.VALIDATING: return "待校验";
            case EPlayableStatus.VALIDATE_FAIL: return "校验失败";
            case EPlayableStatus.VALIDATE_SUCCESS: return "校验成功";
            case EPlayableStatus.AUDIT_FAIL: return "审核拒绝";
            case EPlayableStatus.AUDIT_SUCCESS: return "审核通过";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EPlayableDirection data)
    {
        switch (data)
        {
            // This BOTH is EPlayableDirection.BOTH. Overload resolution on the receiver type keeps
            // it separate from EGoodsPayType.BOTH, and each yields its own label.
            case EPlayableDirection.BOTH: return "横竖屏通用";
            case EPlayableDirection.PORTRAIT: return "竖屏";
            case EPlayableDirection.VALIDATE_SUCCESS: return "校验成功";
            case EPlayableDirection.LANDSCAPE: return "横屏";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this BrilaViaSubLinkType data)
    {
        // Only the three listed BrilaViaSubLinkType members are mapped. Any other value reaches
        // the fallback.
        switch (data)
        {
            case BrilaViaSubLinkType.SHORT: return "展示子链";
            case BrilaViaSubLinkType.LONG: return "链接";
            case BrilaViaSubLinkType.TAG_LONG: return "组件";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EGoodsPayType data)
    {
        switch (data)
        {
            // For example, calling ToDesc on EGoodsPayType.PAY_ONLINE matches this switch's second
            // case and returns its literal. A value outside the three cases returns "N/A".
            case EGoodsPayType.CASH_ON_DELIVERY: return "货到付款";
            case EGoodsPayType.PAY_ONLINE: return "在线支付";
            case EGoodsPayType.BOTH: return "均支持";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EGoodsBusiessType data)
    {
        // Only two EGoodsBusiessType members are recognised, and the type name is used as
        // declared.
        switch (data)
        {
            case EGoodsBusiessType.LUBAN: return "鲁班商品";
            case EGoodsBusiessType.ZHIDIAN: return "智电商品";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EGoodsExamineStatus data)
    {
        switch (data)
        {
            // Every label in this switch carries the same prefix before the colon. A caller can
            // show the string on its own without adding context that this is an audit state.
            case EGoodsExamineStatus.GOODS_TO_SUBMIT_AUDIT: return "商品审核：待提交审核";
            case EGoodsExamineStatus.GOODS_PENDING_AUDIT: return "商品审核：待审核";
            case EGoodsExamineStatus.GOODS_AUDIT_SUCCESS: return "商品审核：通过";
            case EGoodsExamineStatus.GOODS_AUDIT_DENY: return "商品审核：拒绝";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this EGoodsULStatus data)
    {
        // STATUS_DELETE is mapped alongside the online and offline states, so deleted goods still
        // get a label rather than "N/A".
        switch (data)
        {
            case EGoodsULStatus.STATUS_ONLINE: return "上架";
            case EGoodsULStatus.STATUS_OFFLINE: return "下架";
            case EGoodsULStatus.STATUS_DELETE: return "删除";
        }

        return "N/A";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToDesc(this ECommentOperateType data)
    {
        switch (data)
        {
            // REPLY and REPLY_TO_REPLY get separate labels, so the display distinguishes replying
            // to a comment from replying to a reply.
            case ECommentOperateType.REPLY: return "回复指定评论";
            case ECommentOperateType.REPLY_TO_REPLY: return "回复指定的回复";
            case ECommentOperateType.STICK_ON_TOP: return "置顶评论";
            case ECommentOperateType.CANCEL_STICK: return "取消置顶";
            case ECommentOperateType.HIDE: return "隐藏评论";
            case ECommentOperateType.BLOCK_USERS: return "屏蔽用户";
        }

        // The same fallback applies here as in every other overload.
        return "N/A";
    }
}
