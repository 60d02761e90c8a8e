namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Log captions that 032 BSEMSeniorGoldenzone.EditWorkers's IdeaDeleteWorker reads (written from its
    /// callers). DeleteFailure is the string-table message BSEMSeniorGoldenzone.cs logs for the
    /// same failed delete; SQLRecordsError has no table entry, so its text is chosen here.
    /// </summary>
    public static class LocalLanguageHelper
    {
        public static string DeleteFailure => StringResources.StringLookup.GetMessage(136268);

        public static string SQLRecordsError => "更新的记录数少于所选记录数";
    }
}
