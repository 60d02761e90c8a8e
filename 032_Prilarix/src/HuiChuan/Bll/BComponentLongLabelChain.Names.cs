// HTErrorCode.<name> (BComponentLongLabelChain's moved row edits, AddNew, Copy): the error text their log writes, a
// text no part holds; it answers the hidden-string placeholder ("#" and its key), as the project's lookups do.
namespace Prilarix.HuiChuan.Bll
{
    internal static class HTErrorCode
    {
        internal const string WordEditComponentLongLabelChainList = "#WordEditComponentLongLabelChainList";
        internal const string UpdateComponentLongLabelChainList = "#UpdateComponentLongLabelChainList";
        internal const string ComponentCopyComponent = "#ComponentCopyComponent";
    }
}
