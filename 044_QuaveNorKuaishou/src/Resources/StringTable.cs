namespace QuaveNor.Kuaishou
{
    // Hidden-string lookups of the Kuaishou API (StringTable.Get / GetString / oQey7Zlmf4 in 044):
    // the program keeps these texts in a table out of a reader's sight. The table is not part of
    // these sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
    // It stands in QuaveNor.Kuaishou because the global namespace StringTable hides Resources.StringTable there.

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => Get(aId);

        internal static string oQey7Zlmf4(int aId) => Get(aId);
    }
}

namespace QuaveNor.Resources
{
    // The same lookup as 044's TargertService and AsyncTaskService write it (Resources.StringTable.*).

    internal static class StringTable
    {
        internal static string Get(int aId) => global::QuaveNor.Kuaishou.StringTable.Get(aId);

        internal static string GetString(int aId) => Get(aId);

        internal static string oQey7Zlmf4(int aId) => Get(aId);
    }
}
