namespace Prilarix.HuiChuan.Valid
{
    // Hidden-string table that SEMSeniorNavigationSupremeValid logs a message from. The table is
    // not part of these sources, so the entry answers "#" and its own name, as
    // Resources.StringLookup answers its numbers; nothing is decoded here.
    internal static class Tips32
    {
        internal static string Ca39ee91b5f4348ed712d8dcd76ecb => "#" + nameof(Ca39ee91b5f4348ed712d8dcd76ecb);
    }
}
