// The sync bookkeeping that BCrownStyle.WordEditCommon adds to its row updates, written from that caller.
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The lock of an edited row against the platform server's copy. Stand-in for the platform server's side: it sets no
    /// column, so the update writes only the edit.
    /// </summary>
    internal static class BRightResignEditor
    {
        internal static ParameterArray RightLockAllInsert(DBIndex aIndex, object aAdvanceId, object aId, int aLevel, int aType, int aOperation, bool aIsDownSource, string aVersion, object aParentId)
            => new ParameterArray();
    }

    /// <summary> The row keys of the server ids (a choice: the names of the columns the sync lists select). </summary>
    internal static class Server_Platform
    {
        internal const string Str_AdvanceId = "AdvanceId";
        internal const string Str_ParentId = "ParentId";
    }

    internal static class StaticMethod
    {
        /// <summary> The status key of an advanced style row: its ids from the style up to the account, and its local status. </summary>
        internal static string CalAdvanceStatus(long aAdvanceId, long aGroupId, long aCampaignId, long aAccountId, string aLocalStatus)
            => string.Join("_", aAdvanceId, aGroupId, aCampaignId, aAccountId, aLocalStatus);
    }
}
