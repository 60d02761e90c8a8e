using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The captions and page names 013 PlanControl passes to its message boxes, popups and
    /// tracking calls. No file shows their values: each is a choice, the plain caption its caller shows.
    /// </summary>
    internal static class MStaticConfig
    {
        internal const string GeneralMessage = "提示";
        internal const string GeneralSearch = "搜索";
        internal const string GeneralAdd = "添加";
        internal const string GeneralCreate = "新建";
        internal const string GeneralCopy = "复制";
        internal const string GeneralAdvSearch = "高级筛选";
        internal const string HintSelectPlanOne = "请选择一个计划";
        // The bid editor's choices (ExEditPricePro "id:text" items): a set bid (EEditPriceType.改为, the
        // default) or the bid taken off (EEditPriceType.删除).
        internal const string GeneralBtn3 = "*1:改为,0:删除";
    }

    /// <summary>
    /// The message 013 PlanControl shows when nothing is selected (a choice: no file shows it).
    /// </summary>
    internal static class BMessageBoxHlper
    {
        internal const string EmptySelectedItemMessage = "请选择要操作的项";
    }

    /// <summary>
    /// 013 PlanControl's information box: the message and caption in a JwMessageBox. The flag its
    /// callers pass (always false) asks for no more than the plain box.
    /// </summary>
    internal static class MMessageBox
    {
        internal static void ShowInformation(string message, string caption, bool flag)
        {
            JwMessageBox.Show(message, caption);
        }
    }

    /// <summary>
    /// The cache key 013 PlanControl keeps its page state and background work under (a choice).
    /// </summary>
    internal static class UnitedCacheKeyDefinition
    {
        internal const string Plan = "BaiduFeed.Plan";
    }
}
