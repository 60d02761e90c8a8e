namespace Prilarix.HuiChuan.Bll
{
    // Hidden-string table that BSEMHunter logs from. The table is not part of these sources, so each
    // entry answers "#" and its own number, as StringResources.StringLookup answers its numbers;
    // nothing is decoded here.
    internal static class ReportText
    {
        internal static string _78120 => "#78120";
        internal static string _78140 => "#78140";
        internal static string _78142 => "#78142";
        internal static string _78145 => "#78145";
    }

    // The log text of BSEMSeniorNebulaBanner's plan copy (StringResource.CreatSEMIntentionSeniorNebulaBanner), a hidden
    // text answered like the entries above.
    internal static class StringResource
    {
        internal static string CreatSEMIntentionSeniorNebulaBanner => "#CreatSEMIntentionSeniorNebulaBanner";
    }

    // The log texts of BSEMSubChain's plan delete (ELogName.删除方案 + ELogName.方案未删除物料), hidden texts answered
    // like the entries above.
    internal static class ELogName
    {
        internal static string 删除方案 => "#删除方案";
        internal static string 方案未删除物料 => "#方案未删除物料";
    }
}
