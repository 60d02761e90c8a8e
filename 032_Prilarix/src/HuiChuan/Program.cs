namespace Prilarix.HuiChuan
{
    /// <summary>
    /// The HuiChuan editor's program-wide members that the library's code names (written from its
    /// callers): object_0 is the global lock 032 BSEMSeniorAndroid.PlanCopy takes while it reads a plan's
    /// creatives and builds their copies, so those writes run one at a time.
    /// </summary>
    internal static class Program
    {
        internal static readonly object object_0 = new object();
    }
}
