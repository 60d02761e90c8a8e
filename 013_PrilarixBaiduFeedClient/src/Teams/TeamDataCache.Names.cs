using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Teams
{
    // The cached responses under the names 013 LoginService reads them by (SdkManager.InfoResponse2(update),
    // TeamTreeResponse, TeamUserListResponse, GroupAccountListResponse): the cache's own loads.
    partial class TeamDataCache
    {
        internal static QuaveNor.Ellanix.Organization.InfoResponse InfoResponse2(bool refresh) => GetInfo(refresh);

        internal static QuaveNor.Ellanix.Organization.TeamTreeItemResponse TeamTreeResponse(bool refresh) => GetTeamTree(refresh);

        internal static List<QuaveNor.Ellanix.Organization.TeamUserItemResponse> TeamUserListResponse(bool refresh) => GetTeamUsers(refresh);

        /// <summary>The group's accounts, loaded once when nothing is cached yet.</summary>
        internal static List<QuaveNor.Ellanix.Organization.GroupTeamUserAccountItemResponse> GroupAccountListResponse()
        {
            if (TeamAccounts == null)
                LoadTeamUserAccounts(null);
            return TeamAccounts;
        }
    }
}
