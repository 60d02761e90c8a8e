namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// Hidden-string table that BKeyword.UrlEdit logs and compares from. The table is not part of these sources, so each
    /// entry answers "#" and its own name, as the hidden-string lookups answer their keys; nothing is decoded here.
    /// </summary>
    internal static class Res
    {
        internal static class KeywordEditor
        {
            internal static string WordEditInsert_BOperate_Error => "#" + nameof(WordEditInsert_BOperate_Error);
            internal static string EditPrice_BOperate_Error => "#" + nameof(EditPrice_BOperate_Error);
            internal static string UpdateMatchRule_BOperate_Error => "#" + nameof(UpdateMatchRule_BOperate_Error);
        }

        internal static class Method { internal static string EditPrice => "#" + nameof(EditPrice); }

        internal static class Error { internal static string Operate => "#" + nameof(Operate); }

        // Res.Log.Log: a member may not share its class's name, so Res.Log is the table's log section and Log its entry.
        internal static LogSection Log { get; } = new LogSection();

        internal sealed class LogSection { internal string Log => "#Log"; }

        internal static class Database
        {
            internal static string Null => "#" + nameof(Null);
            internal static string NULL => "#" + nameof(NULL);
            internal static string DefultZero => "#" + nameof(DefultZero);
        }
    }
}
