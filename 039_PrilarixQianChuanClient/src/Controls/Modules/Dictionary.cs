// Written for the auto-extend picker (ModuleAutoExtend), which takes its message texts from a bare
// Dictionary table (Dictionary.NoSelectedPleaseSelect) that no part holds. The table is absent, so
// each text answers its own key as a placeholder. (Dictionary<TKey, TValue> in this namespace's
// files still finds the generic collection.)
namespace Prilarix.QianChuan.Client.Controls.Modules
{
    internal static class Dictionary
    {
        internal const string NoSelectedPleaseSelect = nameof(NoSelectedPleaseSelect);
    }
}
