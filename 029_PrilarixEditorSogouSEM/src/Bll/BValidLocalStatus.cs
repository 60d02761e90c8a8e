using Prilarix.Editor.SogouSEM.Common;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The check result that a status set on a plan takes into its local status (029 BPlan.SetValidSingle).
    /// </summary>
    public static class BValidLocalStatus
    {
        // A choice: a status set is always valid, so the column's old local error is cleared (null = passes in ValidCommon.GetLocalStatus).
        public static readonly ValidResult ValidPlan = null;
    }
}
