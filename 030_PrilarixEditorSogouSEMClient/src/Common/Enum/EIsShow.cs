using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// Whether a keyword is shown (KeywordEditor.IsShow): the keyword grid's isshow cell and the
    /// filter list CommonFilterHelper.GetIsShowFilters show the labels; the value is the stored code.
    /// Written from those two callers; no part held it.
    /// </summary>
    public enum EIsShow
    {
        [AttachBinderData("不展现")]
        NotShow = 0,
        [AttachBinderData("展现")]
        Show = 1
    }
}
