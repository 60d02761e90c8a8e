// Texts and keys the QianChuan creative screen (IdeaControl) names through VarHelper, which no part
// holds: written from its callers. The keys name its saved advanced-search templates and filters; the
// others are log, caption and file-name texts.
namespace Prilarix.QianChuan.Client.Common
{
    public static class VarHelper
    {
        /// <summary>
        /// Key of the creative screen's advanced-search templates (also its log tag).
        /// </summary>
        public const string QIANChuanAdvSearch = "QianChuanAdvSearch";

        /// <summary>
        /// Key of the filter set when a plan is opened on the creative screen.
        /// </summary>
        public const string QIANChuanAdvSearchIdea = "QianChuanAdvSearchIdea";

        /// <summary>
        /// Suffix of the worker that loads the templates.
        /// </summary>
        public const string QIANChuanAdvSearchConfigEvent = "_LoadAdvSearchConfig";

        public const string QIANChuanUIProcessError = "千川界面处理异常";

        public const string JwQCAppNameUIProcessError = "界面处理异常";

        public const string ComMergePopupCaption = "高级搜索";

        public const string ComMergeSelecteIsEmpty = "请先选择数据";

        public const string QIANChuanIdeaBasicMaterialFileName = "千川创意基础素材";
    }
}
