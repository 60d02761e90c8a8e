namespace Prilarix.HuiChuan.Bll
{
    // Hidden-string table that BKeyword.CopyPaste logs and formats its messages from. The table is not part
    // of these sources, so each entry answers "#" and its own name, as Resources.StringLookup answers
    // its numbers; nothing is decoded here.
    internal static class Res
    {
        internal static string exbhqrKeywordBllAddKeyword_Error => "#" + nameof(exbhqrKeywordBllAddKeyword_Error);
        internal static string tVybhqrKeywordBllRestoreKeywordDelete_Error => "#" + nameof(tVybhqrKeywordBllRestoreKeywordDelete_Error);
        internal static string aIrDIydKeyword_CopyError => "#" + nameof(aIrDIydKeyword_CopyError);
        internal static string titqSTrDiscount => "#" + nameof(titqSTrDiscount);
        internal static string yyUwapKeyword_PasteCopyError => "#" + nameof(yyUwapKeyword_PasteCopyError);
        internal static string zsQvapKeywordBLLCutAndPasteBid_Error => "#" + nameof(zsQvapKeywordBLLCutAndPasteBid_Error);
    }
}
