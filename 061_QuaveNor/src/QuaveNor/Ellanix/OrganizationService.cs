/*
 * Wraps the organization endpoints for groups, teams and team members. Each method passes its
 * request object to the inherited Request call with one route from RequestURL.organization. Calls
 * that read data use the generic Request<T>, where T names the reply shape, such as
 * dsSearchData<T> for searches or List<T> for plain lists. The rest use the non-generic Request
 * and return a bare Result with no typed payload, and GroupQuit passes no request object at all.
 * The class is public, but every member is internal, so only code in the same assembly can call
 * them.
 */
using Prilarix.Common;
using System.Collections.Generic;
using static QuaveNor.Ellanix.Organization;

namespace QuaveNor.Ellanix
{
    public class OrganizationService:ServiceBase
    {

        /// <summary>
        /// 分组搜索
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<dsSearchData<SearchResponse>> SearchGroups(GroupSearchRequest req)
        {
            // Group search reads its reply into dsSearchData<SearchResponse>, the same wrapper the
            // team and team-user searches use with their own item types.
            return Request<dsSearchData<SearchResponse>>(RequestURL.organization.group.search, req);
        }

        /// <summary>
        /// 分组新建
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<AddResponse> AddOrganization(AddRequest req)
        {
            return Request<AddResponse>(RequestURL.organization.group.add, req);
        }

        /// <summary>
        /// 分组更新
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result EditOrganization(EditRequest req)
        {
            // Edit hands back a plain Result, so the caller learns only success or failure;
            // updated values have to be fetched again, for example through GetOrganizationInfo.
            return Request(RequestURL.organization.group.edit, req);
        }

        /// <summary>
        /// 分组获取
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<InfoResponse> GetOrganizationInfo(InfoRequest req)
        {
            return Request<InfoResponse>(RequestURL.organization.group.info, req);
        }

        /// <summary>
        /// 分组删除
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result DeleteOrganization(DeleteRequest req)
        {
            return Request(RequestURL.organization.group.delete, req);
        }

        /// <summary>
        /// 团队搜索
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamInfoResponse>> SearchTeams(TeamSearchRequest req)
        {
            return Request<dsSearchData<TeamInfoResponse>>(RequestURL.organization.team.search, req);
        }

        /// <summary>
        /// 团队树
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<TeamTreeItemResponse> GetTeamTree(TeamTreeRequest req)
        {
            // The tree call reads a single TeamTreeItemResponse rather than a list, unlike
            // ListTeams, which reads a flat List<TeamInfoResponse>.
            return Request<TeamTreeItemResponse>(RequestURL.organization.team.tree, req);
        }

        /// <summary>
        /// 团队列表[team.list]
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<List<TeamInfoResponse>> ListTeams(TeamListRequest req)
        {
            return Request<List<TeamInfoResponse>>(RequestURL.organization.team.list, req);
        }

        /// <summary>
        /// 团队新建
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<TeamAddResponse> AddTeam(TeamAddRequest req)
        {
            // Adding a team is the only team write that returns a typed TeamAddResponse; editing,
            // ordering and deleting return a bare Result.
            return Request<TeamAddResponse>(RequestURL.organization.team.add, req);
        }

        /// <summary>
        /// 团队更新
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result EditTeam(TeamEditRequest req)
        {
            return Request(RequestURL.organization.team.edit, req);
        }

        /// <summary>
        /// 团队排序
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result OrderTeams(TeamOrderRequest req)
        {
            // Reordering uses its own team.order route rather than going through EditTeam.
            return Request(RequestURL.organization.team.order, req);
        }

        /// <summary>
        /// 团队删除
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result DeleteTeam(TeamDeleteRequest req)
        {
            return Request(RequestURL.organization.team.delete, req);
        }

        /// <summary>
        /// 团队成员搜索
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamUserResponse>> SearchTeamUsers(TeamUserSearchRequest req)
        {
            return Request<dsSearchData<TeamUserResponse>>(RequestURL.organization.teamUser.search, req);
        }

        /// <summary>
        /// 成员申请审核
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result UserAddReq(UserAddReqRequest req)
        {
            // This review step posts to the teamUser.agree route and returns only a Result.
            return Request(RequestURL.organization.teamUser.agree, req);
        }

        /// <summary>
        /// 团队成员新建
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result AddTeamUser(TeamUserAddRequest req)
        {
            // Adding a member directly uses teamUser.add, a separate route from the application
            // sent by UserApply through teamUser.add2team.
            return Request(RequestURL.organization.teamUser.add, req);
        }

        /// <summary>
        /// 团队成员更新
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result EditTeamUser(TeamUserEditRequest req)
        {
            return Request(RequestURL.organization.teamUser.edit, req);
        }

        /// <summary>
        /// 团队成员删除
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result DeleteTeamUser(TeamUserDeleteRequest req)
        {
            return Request(RequestURL.organization.teamUser.delete, req);
        }

        /// <summary>
        /// 用户申请加入分组
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result UserApply(UserApplyRequest req)
        {
            // The join application is sent to teamUser.add2team and returns no payload, so its
            // records must be read back through ListUserApplies.
            return Request(RequestURL.organization.teamUser.add2team, req);
        }

        /// <summary>
        /// 用户申请记录
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<UserApplyResponse> ListUserApplies(UserApplyListRequest req) {
            // Application records are read into one UserApplyResponse object, not into a List like
            // the other list calls.
            return Request<UserApplyResponse>(RequestURL.organization.teamUser.apply, req);
        }

        /// <summary>
        /// 团队成员列表
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        internal Result<List<TeamUserItemResponse>> ListTeamUsers(TeamUserListRequest req)
        {
            // Team members are listed through the nested teamUser.team route and read as a List of
            // TeamUserItemResponse.
            return Request<List<TeamUserItemResponse>>(RequestURL.organization.teamUser.team.list, req);
        }

        internal Result<List<GroupTeamUserAccountItemResponse>> ListTeamUserAccounts(TeamUserAccountListRequest req)
        {
            // Account listing uses the same nested teamUser.team route as ListTeamUsers, but reads
            // GroupTeamUserAccountItemResponse items.
            return Request<List<GroupTeamUserAccountItemResponse>>(RequestURL.organization.teamUser.team.teamuserlist, req);
        }

        internal Result<List<TeamUserAccountItemSimpleResponse>> ListTeamUserAccountsSimple(TeamUserAccountListSimpleRequest req)
        {
            // The simple variant is served by the group route teamuserlistbyorg, not by a teamUser
            // route.
            return Request<List<TeamUserAccountItemSimpleResponse>>(RequestURL.organization.group.teamuserlistbyorg, req);
        }

        internal Result<List<GroupAccLogonItemResponse>> ListGroupAccountLogons(GroupAccLogonRequest req) {
            // Logon accounts come from group.loginGroupAccList as a List of
            // GroupAccLogonItemResponse.
            return Request<List<GroupAccLogonItemResponse>>(RequestURL.organization.group.loginGroupAccList, req);
        }

        internal Result<GroupUserInviteLinkResponse> CreateGroupUserInviteLink(GroupUserInviteRequest req) {
            // The invite link is requested from teamUser.add2cm and read into a
            // GroupUserInviteLinkResponse.
            return Request<GroupUserInviteLinkResponse>(RequestURL.organization.teamUser.add2cm, req);
        }
        /// <summary>
        /// Quitting sends only the teamUser.quit route, so the call carries no parameters of its
        /// own and returns a bare Result.
        /// </summary>
        internal Result GroupQuit()
        {
            return Request(RequestURL.organization.teamUser.quit);
        }
    }


}
