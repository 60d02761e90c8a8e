// EWhiteListType: the account white-list switches the KuaiShou screens ask about, which no part holds.
// KuaiShouDataHelper.IsWhiteListOpen reads AllianceAccount and CreativeCategory from the account's
// MaterialWhiteList row; the other names are those the screens pass to their white-list checks
// (IdeaEditControl, GroupEditControl, GroupCreateControl, AdvProgramIdeaCreate/EditControl, IdeaCreateControl,
// BatchAddPreviewItem, BatchAddPreviewItemGridData).
namespace Prilarix.KuaiShou.Client.Controls
{
    public enum EWhiteListType
    {
        AllianceAccount = 0,
        CreativeCategory = 1,
        WhiteList_CreativeCategory = CreativeCategory,
        AdvancedCreative = 2,
        PlatformH5 = 3,
        AuditAssetManage = 4,
        APP = 5,
        CreateCreative = 6,
        cysalia = 7,
        是否有权限复制 = 8,
    }
}
