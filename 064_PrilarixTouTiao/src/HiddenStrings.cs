// Hidden-string lookups of the TouTiao Bll's schedule models (MScheduleRange, MScheduleValue): the texts
// are kept in a table out of a reader's sight that is not part of these sources, so each lookup answers
// "#" and the number it was given; nothing is decoded here (as the Baidu SEM client's HiddenStrings.cs
// and 053/src/HiddenStrings).
namespace LiFgRTqLOtlOWjLPac
{
    internal static class ax8QX42cOAT8E1w2UC
    {
        internal static string Rycaw0o319(int aId) => "#" + aId;
    }
}
