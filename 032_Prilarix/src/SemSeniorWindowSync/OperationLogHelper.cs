namespace SemSeniorWindowSync
{
    /// <summary>
    /// Written from its caller (032 BSEMSeniorWindow.PlanSync: the error logs of PasteIdeasFromParent and
    /// SyncSeniorWindowIdeas): the operation whose failure is logged.
    /// </summary>
    internal enum OperationLogType
    {
        SEMSeniorWindow
    }

    /// <summary>
    /// Written from its caller (032 BSEMSeniorWindow.PlanSync): GetCurs gives the caption an error of the given
    /// operation is logged under, the operation's name.
    /// </summary>
    internal static class OperationLogHelper
    {
        public static string GetCurs(OperationLogType aType)
        {
            return aType.ToString();
        }
    }
}
