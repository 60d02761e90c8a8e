/*
 * Exposes group, organization tree and member operations as thin wrappers. Each method passes an
 * endpoint, its request object and EAMToken.LogonAccessToken to the inherited Request helper and
 * returns that Result unchanged. Methods differ only in the endpoint and the type argument, which
 * sets the type of the Result's payload; calls without a type argument return a plain Result. The
 * token is read at every call, so whatever value it holds at that moment is the one passed. No
 * method checks its argument or keeps state of its own.
 */
using System.Collections.Generic;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Organization;

namespace OrganizationApi
{
    internal partial class OrganizationClient : ServiceBase
    {
        #region 小组
        /// <summary>
        /// 查询小组列表(new)
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<dsSearchData<SearchResponse>> SearchGroups(GroupSearchRequest request)
        {
            // The reply is typed as dsSearchData of SearchResponse, the same wrapper that
            // SearchTeams and SearchTeamUsers use with their own item types.
            return Request<dsSearchData<SearchResponse>>(POSTGroupSearch, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 新增小组
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<AddResponse> AddOrganization(AddRequest request)
        {
            // Returns an AddResponse payload, unlike EditOrganization and DeleteOrganization,
            // which give back only a plain Result.
            return Request<AddResponse>(POSTGroupAdd, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 修改小组
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result EditOrganization(EditRequest request)
        {
            // Uses the non-generic Request, so the caller gets the outcome but no data; the edited
            // group has to be read again through GetOrganizationInfo.
            return Request(POSTGroupEdit, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 小组详细
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<InfoResponse> GetOrganizationInfo(InfoRequest request)
        {
            // The group detail arrives as the InfoResponse payload of the Result.
            return Request<InfoResponse>(POSTGroupInfo, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除小组
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result DeleteOrganization(DeleteRequest request)
        {
            // A null request is not caught here; it goes straight on to Request.
            return Request(POSTGroupDelete, request, EAMToken.LogonAccessToken);
        }
        #endregion

        #region 组织树
        /// <summary>
        /// 组织树列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamInfoResponse>> SearchTeams(TeamSearchRequest request)
        {
            // Same search pattern as SearchGroups, but the items are TeamInfoResponse, the type
            // that ListTeams returns as a plain list.
            return Request<dsSearchData<TeamInfoResponse>>(POSTTeamSearch, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 组织树
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<TeamTreeItemResponse> GetTeamTree(TeamTreeRequest request)
        {
            // The tree comes back as one TeamTreeItemResponse object rather than a list.
            return Request<TeamTreeItemResponse>(POSTTeamTree, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 组织树子组织部门列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<List<TeamInfoResponse>> ListTeams(TeamListRequest request)
        {
            // Returns a List of TeamInfoResponse directly, without the dsSearchData wrapper that
            // SearchTeams uses.
            return Request<List<TeamInfoResponse>>(POSTTeamList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 添加组织树部门
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<TeamAddResponse> AddTeam(TeamAddRequest request)
        {
            // The only organization-tree write here that returns typed data, TeamAddResponse;
            // EditTeam, OrderTeams and DeleteTeam return a plain Result.
            return Request<TeamAddResponse>(POSTTeamAdd, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 修改组织(New)
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result EditTeam(TeamEditRequest request)
        {
            return Request(POSTTeamEdit, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 修改组织结构排序
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result OrderTeams(TeamOrderRequest request)
        {
            // The new order is carried in full by TeamOrderRequest; this method does no sorting or
            // checks of its own.
            return Request(POSTTeamOrder, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除组织
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result DeleteTeam(TeamDeleteRequest request)
        {
            // Plain Result only; the caller learns whether the call succeeded, but gets no data
            // back.
            return Request(POSTTeamDelete, request, EAMToken.LogonAccessToken);
        }
        #endregion

        #region 成员
        /// <summary>
        /// 查询成员列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamUserResponse>> SearchTeamUsers(TeamUserSearchRequest request)
        {
            // Member search uses the dsSearchData wrapper with TeamUserResponse items;
            // ListTeamUsers returns a plain list of TeamUserItemResponse instead.
            return Request<dsSearchData<TeamUserResponse>>(POSTTeamUserSearch, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 创建用户申请请求
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result AddUser(UserAddReqRequest request)
        {
            // Goes to POSTUserAddReq with a UserAddReqRequest, a different endpoint and request
            // type from AddTeamUser.
            return Request(POSTUserAddReq, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 创建成员(new)
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result AddTeamUser(TeamUserAddRequest request)
        {
            // Goes to POSTTeamUserAdd with a TeamUserAddRequest and, unlike AddTeam, returns no
            // payload.
            return Request(POSTTeamUserAdd, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 变更成员信息
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result EditTeamUser(TeamUserEditRequest request)
        {
            return Request(POSTTeamUserEdit, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 删除成员
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result DeleteTeamUser(TeamUserDeleteRequest request)
        {
            // Plain Result; the member list has to be loaded again through ListTeamUsers or
            // SearchTeamUsers to see the change.
            return Request(POSTTeamUserDelete, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 加入小组请求
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result ApplyUser(UserApplyRequest request)
        {
            // Sends the join request and returns only whether it succeeded, with no payload.
            return Request(POSTUserApply, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 小组加入申请列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<UserApplyResponse> ListUserApplications(UserApplyListRequest request)
        {
            // The type argument is a single UserApplyResponse, not a List, unlike the other list
            // methods in this class.
            return Request<UserApplyResponse>(POSTUserApplyList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 成员列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<List<TeamUserItemResponse>> ListTeamUsers(TeamUserListRequest request)
        {
            return Request<List<TeamUserItemResponse>>(POSTTeamUserList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 查询成员账号列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<List<GroupTeamUserAccountItemResponse>> ListTeamUserAccounts(TeamUserAccountListRequest request)
        {
            // Shares its summary with ListTeamUserAccountsSimple; the two differ in endpoint,
            // request type and item type.
            return Request<List<GroupTeamUserAccountItemResponse>>(POSTTeamUserAccountList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 查询成员账号列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<List<TeamUserAccountItemSimpleResponse>> ListTeamUserAccountsSimple(TeamUserAccountListSimpleRequest request)
        {
            // The items are TeamUserAccountItemSimpleResponse, sent to
            // POSTTeamUserAccountListSimple.
            return Request<List<TeamUserAccountItemSimpleResponse>>(POSTTeamUserAccountListSimple, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 登录账密
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<List<GroupAccLogonItemResponse>> ListGroupLogons(GroupAccLogonRequest request)
        {
            // Returns a List of GroupAccLogonItemResponse for the given GroupAccLogonRequest.
            return Request<List<GroupAccLogonItemResponse>>(POSTGroupAccLogonList, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 用户邀请
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        internal Result<GroupUserInviteLinkResponse> CreateInviteLink(GroupUserInviteRequest request)
        {
            // The invite link comes back as the GroupUserInviteLinkResponse payload.
            return Request<GroupUserInviteLinkResponse>(POSTGroupUserInviteLink, request, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取组织code
        /// </summary>
        /// <returns></returns>
        internal Result ListAll()
        {
            // The only call in this class with a literal path instead of an endpoint constant; it
            // passes null as the request and returns a plain Result with no typed payload.
            return Request("/v1/Group/Code/Get", null, EAMToken.LogonAccessToken);
        }
        #endregion
    }
}
