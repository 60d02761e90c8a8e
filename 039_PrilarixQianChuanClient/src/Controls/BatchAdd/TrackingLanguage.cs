// The batch-add screens' text tables (TrackingLanguage: the click-tracking texts; Common.QianChuan:
// the popup titles), which no part holds: like the client's other hidden texts, each text answers
// the hidden-string lookups' placeholder, "#" and its key.
namespace Prilarix.QianChuan.Client.Controls
{
    internal static class TrackingLanguage
    {
        internal const string QianChuan_ImportTempalte = "#QianChuan_ImportTempalte";
        internal const string UseTemplateConfirm = "#UseTemplateConfirm";
        internal const string QianChuan_SetBatchPlanFirstName = "#QianChuan_SetBatchPlanFirstName";
        internal const string QianChuan_BatchPlanNext = "#QianChuan_BatchPlanNext";
        internal const string QianChuan_EditPlanTempalte = "#QianChuan_EditPlanTempalte";
        internal const string QianChuan_DeletePlanTempalte = "#QianChuan_DeletePlanTempalte";
    }
}

namespace Prilarix.QianChuan.Client.Controls.Common
{
    internal static class QianChuan
    {
        internal const string ImportTempalte = "#ImportTempalte";
    }
}
