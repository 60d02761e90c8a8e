using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The columns a status revoke reads (029 BPlan.RevokePlans on its help command).
    /// </summary>
    public static class StatusConsts
    {
        /// <summary>
        /// The whole row: the revoke reads the id and tag, the merge and restore after it the rest, on the same kept command.
        /// </summary>
        public static void SetValidChangeColumns(Command command)
        {
            command.Columns = new SqlColumn[0];
        }
    }
}
