// Hidden-string lookups of the Baidu feed Bll (its log holder and file helper): the texts are kept in a
// table out of a reader's sight that is not part of these sources, so each lookup answers "#" and the
// number it was given; nothing is decoded here (as the Baidu SEM client's HiddenStrings.cs and
// 053/src/HiddenStrings).
namespace fr9okORyTJRDt3R1Zt
{
    internal static class StringTable
    {
        internal static string XvyqaUtrc5(int aId) => "#" + aId;
    }
}
