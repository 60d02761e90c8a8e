namespace Prilarix.HuiChuan.Bll
{
    // Hidden-string table that BSEMHunter logs from. The table is not part of these sources, so each
    // entry answers "#" and its own number, as StringResources.StringLookup answers its numbers;
    // nothing is decoded here.
    internal static class ReportText
    {
        internal static string _78120 => "#78120";
    }
}
