namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Texts of the HuiChuan editor's log lines. Written from its callers (MyClipboard,
    /// MConditionTemplate).
    /// </summary>
    public static class HCString
    {
        /// <summary>Log title of a failed operation.</summary>
        public const string OperateFailed = "操作失败";
    }
}
