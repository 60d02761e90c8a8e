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

    // BKeyword's log texts (Base.Translate(n)): the same placeholder.
    internal static class Base
    {
        internal static string Translate(int aId) => "#" + aId;
    }

    // BKeyword.UrlParam's hidden constants (link column names, link prefixes and separators, log texts), by
    // their numbers: the table is absent, so each answers "#" and its number; nothing is decoded.
    internal static class ConstJw
    {
        internal const string C2584 = "#2584";
        internal const string C2620 = "#2620";
        internal const string C2664 = "#2664";
        internal const string C2884 = "#2884";
        internal const string C2902 = "#2902";
        internal const string C3182 = "#3182";
        internal const string C3934 = "#3934";
        internal const string C3952 = "#3952";
        internal const string C4914 = "#4914";
        internal const string C8878 = "#8878";
        internal const string C9598 = "#9598";
        internal const string C9634 = "#9634";
        internal const string C57506 = "#57506";
        internal const string C57534 = "#57534";
        internal const string C57562 = "#57562";
        internal const string C57786 = "#57786";
        internal const string C59104 = "#59104";
        internal const string C59420 = "#59420";
        internal const string C59452 = "#59452";
        internal const string C59478 = "#59478";
    }

    // QH360AccountImport's hidden log texts (ConstEXLable.ProvinceInstance.GetProvince(number)): the table
    // is absent, so each answers "#" and its number; nothing is decoded.
    internal static class ConstEXLable
    {
        internal static readonly HiddenText ProvinceInstance = new HiddenText();

        internal sealed class HiddenText
        {
            internal string GetProvince(int aId) => "#" + aId;
        }
    }
}
