// The texts, wildcards and small look-ups that the KuaiShou batch-add screens and their preview popups
// read under these names, which no part holds (BatchAddPreviewItem, BatchAddIdeaCustom, BatchAddIdeaProgram,
// BatchAddTargetEdit, UserControlPopup_PreviewIdeaProgram, UserControlPopup_PreviewAndroidDownload,
// ModuleCustomIdeaContentBatch, BatchAddPreviewItemGridData, the import popups). No file shows their values:
// each is the text its use says (a choice).
namespace Prilarix.KuaiShou.Client
{
    internal static class SDKConstants
    {
        // A preview cell with nothing set, and the audience cell with no audience.
        internal const string _Empty = "";
        internal const string _Default = "不限";
        internal const string _HorizontalBar = "-";
        internal const string _Space = " ";
        // The audience cell: paid, included and excluded audiences with their counts.
        internal const string _Audience_001 = "排除{0}个";
        internal const string _Audience_002 = "定向{0}个";
        internal const string _Audience_004 = "付费{0}个";
        // The group-name rule's wildcards.
        internal const string _OcpxActionType = "{优化目标}";
        internal const string _Target = "{定向}";
        internal const string _Day = "{日期}";
        internal const string _Time = "{时间}";
        internal const string _Index = "{序号}";
    }

    internal static class Str
    {
        internal const string Tip = "提示";
        internal const string TipAdd = "请先选择账户";
        internal const string IdeaName = "创意名称";
        internal const string IdeaDesc = "创意描述";
        internal const string Edit = "编辑";
    }

    internal static class LanCns
    {
        internal const string NoSelect = "不选择";
        internal const string ErrorAndroidDownload = "请选择安卓下载页";
        internal const string TotalCountIsStr = "共{0}个";
        internal const string ErrorNotStickerExcept = "没有可选的贴纸样式";
        internal const string SelectStickerStyles = "选择贴纸样式";
        internal const string ErrorInDelStickerStyles = "删除贴纸样式异常";
        internal const string PackageNameCanBeEmpty = "程序化创意包名称不能为空";
        internal const string PackageNameLenBeyond100 = "程序化创意包名称不能超过100个字符：";
        internal const string WildcardUnit = "{单元类型}";
        internal const string WildcardDateTime = "{日期时间}";
        internal const string WildcardShortTime = "{时间}";
        internal const string ErrorCaptionsCanBeEmpty = "作品广告语不能为空";
        internal const string ErrorCaptionsMore = "作品广告语不能超过3个";
        internal const string ErrorCaption = "第";
        internal const string ErrorNoCaption = "个作品广告语不能为空";
        internal const string ErrorCoverSloganCanBeEmpty = "封面广告语不能为空";
        internal const string ErrorNoStickerCoverSlogan = "选择贴纸样式时封面广告语不能为空";
        internal const string ErrorCoverSloganMore = "封面广告语不能超过3个";
        internal const string ErrorNoCoverSlogan = "个封面广告语不能为空";
    }

    internal static class LanEns
    {
        // The key of the "no download page" item, kept apart from page ids.
        internal const string NoSelect = "NoSelect";
    }

    // BatchAddIdeaProgram's package-name wildcards (its unit type, then the times it puts in as the formats).
    internal static class Fmt
    {
        internal const string FMT_TIME_YMD = "{单元类型}";
        internal const string FMT_TIME_MDHM = "MMddHHmm";
        internal const string FMT_TIME_HMS = "HHmmss";
    }

    // ModuleCustomIdeaContentBatch's creative-name wildcards.
    internal static class FParsers
    {
        internal const string Name_UnitType = "{单元类型}";
        internal const string Name_IdeaType = "{创意类型}";
        internal const string Name_Material = "{素材名称}";
        internal const string Name_YYMMdd = "{年月日}";
        internal const string Name_MMdd = "{月日}";
        internal const string Name_Index = "{序号}";
    }

    internal static class StringResource
    {
        internal const string batchAddCampaignNameError = "定向名称不能为空";
        internal const string batchAddCampaignNameError2 = "定向名称不能超过50个字符：";
        internal const string BatchAddTargetEditGetValueError = "批量定向编辑获取值异常";
        internal const string batchAddCampaignSetValueError = "批量定向编辑设置值异常";
    }

    // UserControlPopup_PreviewIdeaProgram's sticker pictures: the folder the program-idea screens read them from
    // (AdvProgramIdeaEditControl's StickerStyle pictures).
    internal static class SpecialPath
    {
        internal const string RootPic = @"\resource\AdvProgramIdeaEdit\StickerStyle\";
    }

    // BatchAddIdea and BatchAddMatch call Development.Init() before they build their views; no file shows any
    // set-up behind it, so there is nothing to prepare.
    internal static class Development
    {
        internal static void Init() { }
    }

    // BatchAddTargetEdit's key of the region choice "anywhere" (ModuleRegions selects key 0 for no regions).
    internal static class KuaishouApi
    {
        internal const int AllRegionId = 0;
    }
}

namespace Prilarix.KuaiShou.Client.Controls
{
    // BatchAddPreviewItemGridData's plan type sent for a search plan (simplified or not): no file shows the codes.
    internal enum EPlanTypeType
    {
        SEARCH = 0,
        SEARCH_SIMPLIFY = 1,
    }

    // The group's link type as GroupLinkApp keys it (1 a link URL, 2 a form page, else a landing page);
    // the protocol page is numbered after them (a choice).
    internal enum EWebUriType
    {
        LINK = 1,
        WEB_WITH_GDT_PROTOCOL = 3,
    }

    // The levels of the import popups' account/plan/group trees (GetSelectedItems(level)).
    internal enum EBatchTypeSelectType
    {
        账户 = 0,
        计划 = 1,
        策略 = 2,
    }

    internal static class BatchAddEnumKeys
    {
        /// <summary>
        /// The number of an enum member, as the targeting popups compare and set group box keys with it.
        /// </summary>
        internal static int GetIntKey(this System.Enum data)
        {
            return System.Convert.ToInt32(data);
        }
    }
}
