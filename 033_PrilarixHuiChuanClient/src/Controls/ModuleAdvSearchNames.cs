// Names the advanced-search popup (ModuleAdvSearch) and the deep-conversion bid popup in its file call that no
// file holds, written from those calls: the buttons' captions (Define.Width + "|" + MHcSearchTemplate.Search.
// Description.LocTran()) and the deep-conversion bid kind whose choice hides the deep bid box.
namespace Prilarix.HuiChuan.Client.Controls
{
    internal static partial class Define
    {
        // No value is shown: the caption's width part is empty (a choice).
        internal const string Width = "";
    }

    internal sealed class MHcSearchTemplate
    {
        // No caption is shown: the two buttons' jobs, search, and search and save the template (a choice).
        internal static readonly MHcSearchTemplate Search = new MHcSearchTemplate("搜索");
        internal static readonly MHcSearchTemplate SearchAndSave = new MHcSearchTemplate("搜索并保存");

        private MHcSearchTemplate(string description)
        {
            Description = description;
        }

        internal string Description { get; }
    }

    internal static class LocTranExtensions
    {
        // The client keeps no translation table: a caption stays as it is.
        internal static string LocTran(this string text) => text;
    }

    internal enum EDeepConvertBidType
    {
        PageView,
    }
}
