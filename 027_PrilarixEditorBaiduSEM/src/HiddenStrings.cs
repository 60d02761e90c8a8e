// Hidden-string lookups of the Baidu SEM editor's Bll (BIdea): the texts are kept in a table out of a
// reader's sight that is not part of these sources, so each lookup answers "#" and the number it was
// given; nothing is decoded here (as the Baidu SEM client's HiddenStrings.cs and 053/src/HiddenStrings).
// The class stands in the editor's namespace, so the Bll's StringTable.Get finds it before the global
// namespace StringTable of the other parts.
namespace Prilarix.Editor.BaiduSEM
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringResource
    {
        internal static string Get(int aId) => "#" + aId;
    }
}
