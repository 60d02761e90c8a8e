using QuaveNor.Ellanix;
using System.Collections.Generic;

namespace QuaveNor.Service {
    /// <summary>
    /// 企业服务
    /// </summary>
    class GroupService : BaseTokenService {
        #region 企业
        /// <summary>
        /// 企业信息查询
        /// </summary>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        internal Result<dsSearchData<SearchResponse>> Search(GroupSearchRequest searchRequest) {
            // Each call passes the method's own name through nameof as the operation name for
            // Send. Renaming any method in this class changes what is sent, so names must stay in
            // step with what the receiving side expects.
            return Send<dsSearchData<SearchResponse>>(nameof(Search), searchRequest);
        }

        /// <summary>
        /// 企业管理 - 企业创建
        /// </summary>
        /// <param name="addRequest"></param>
        /// <returns></returns>
        internal Result<AddResponse> Add(AddRequest addRequest) {
            return Send<AddResponse>(nameof(Add), addRequest);
        }

        /// <summary>
        /// 企业管理 - 企业变更
        /// </summary>
        /// <param name="editRequest"></param>
        /// <returns></returns>
        internal Result Edit(EditRequest editRequest) {
            // This edit returns the non-generic Result, so callers get only the outcome and no
            // payload. Delete, TeamEdit, TeamOrder, TeamDelete and the member-change calls follow
            // the same pattern.
            return Send(nameof(Edit), editRequest);
        }

        /// <summary>
        /// 企业管理 - 企业信息
        /// </summary>
        /// <param name="infoRequest"></param>
        /// <returns></returns>
        internal Result<InfoResponse> Info(InfoRequest infoRequest) {
            return Send<InfoResponse>(nameof(Info), infoRequest);
        }

        /// <summary>
        /// 企业管理 - 企业删除
        /// </summary>
        /// <param name="deleteRequest"></param>
        /// <returns></returns>
        internal Result Delete(DeleteRequest deleteRequest) {
            return Send(nameof(Delete), deleteRequest);
        }
        #endregion

        #region 团队
        #region 查询团队列表
        /// <summary>
        /// 查询团队列表
        /// </summary>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamInfoResponse>> TeamSearch(TeamSearchRequest searchRequest) {
            // TeamSearch wraps its items in dsSearchData, while TeamList returns a plain List of
            // the same TeamInfoResponse type. Pick whichever shape the caller needs.
            return Send<dsSearchData<TeamInfoResponse>>(nameof(TeamSearch), searchRequest);
        }
        /// <summary>
        /// 查询团队列表（树型）
        /// </summary>
        internal Result<TeamTreeItemResponse> TeamTree(TeamTreeRequest searchRequest) {
            // The result is typed as a single TeamTreeItemResponse rather than a list, so the tree
            // comes back as one node.
            return Send<TeamTreeItemResponse>(nameof(TeamTree), searchRequest);
        }
        #endregion

        #region 团队信息列表
        /// <summary>
        /// 团队信息列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<List<TeamInfoResponse>> TeamList(TeamListRequest request) {
            return Send<List<TeamInfoResponse>>(nameof(TeamList), request);
        }
        #endregion

        #region 团队管理 - 团队创建
        /// <summary>
        /// 团队管理 - 团队创建
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<TeamAddResponse> TeamAdd(TeamAddRequest request) {
            return Send<TeamAddResponse>(nameof(TeamAdd), request);
        }
        #endregion

        #region 团队管理 - 团队变更
        /// <summary>
        /// 团队管理 - 团队变更
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamEdit(TeamEditRequest request) {
            return Send(nameof(TeamEdit), request);
        }
        #endregion

        #region 团队管理 - 团队排序
        /// <summary>
        /// 团队管理 - 团队排序
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamOrder(TeamOrderRequest request) {
            return Send(nameof(TeamOrder), request);
        }
        #endregion

        #region 团队管理 - 团队删除
        /// <summary>
        /// 团队管理 - 团队删除
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamDelete(TeamDeleteRequest request) {
            return Send(nameof(TeamDelete), request);
        }
        #endregion

        #region 团队管理 - 团队成员信息
        #region 分页查询成员信息列表
        /// <summary>
        /// 分页查询成员信息列表
        /// </summary>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        internal Result<dsSearchData<TeamUserResponse>> TeamUserSearch(TeamUserSearchRequest searchRequest) {
            return Send<dsSearchData<TeamUserResponse>>(nameof(TeamUserSearch), searchRequest);
        }
        #endregion
        #region 添加团队成员状态
        /// <summary>
        /// 添加团队成员
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result UserAddReq(UserAddReqRequest request) {
            // The region title and the summary describe this call differently. The name passed on
            // is still "UserAddReq" because nameof uses the method name.
            return Send(nameof(UserAddReq), request);
        }
        #endregion

        #region 团队成员管理 -  添加成员
        /// <summary>
        /// 团队成员管理 -  添加成员
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamUserAdd(TeamUserAddRequest request) {
            return Send(nameof(TeamUserAdd), request);
        }
        #endregion

        #region 团队成员管理 - 成员角色
        /// <summary>
        /// 团队成员管理 - 成员角色
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamUserEdit(TeamUserEditRequest request) {
            return Send(nameof(TeamUserEdit), request);
        }
        #endregion

        #region 团队成员管理 - 成员移除
        /// <summary>
        /// 团队成员管理 - 成员移除
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result TeamUserDelete(TeamUserDeleteRequest request) {
            return Send(nameof(TeamUserDelete), request);
        }
        #endregion
        #endregion
        #region 团队管理 - 团队加入
        #region 企业加入团队申请
        /// <summary>
        /// 团队管理 - 团队加入
        /// </summary>
        /// <returns></returns>
        internal Result UserApply(UserApplyRequest request) {
            return Send(nameof(UserApply), request);
        }
        #endregion

        #region 分页查询企业加申请列表
        /// <summary>
        /// 查询企业加申请列表
        /// </summary>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        internal Result<UserApplyResponse> UserApplyList(UserApplyListRequest searchRequest) {
            // Unlike the other searches, this result is not wrapped in dsSearchData. It
            // deserializes straight into UserApplyResponse.
            return Send<UserApplyResponse>(nameof(UserApplyList), searchRequest);
        }
        #endregion
        #endregion
        #endregion

        #region 成员管理
        #region 总群 - 团队成员信息列表
        /// <summary>
        /// 总群 - 团队成员信息列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<List<TeamUserItemResponse>> TeamUserList(TeamUserListRequest request) {
            // The three member-list calls below each use their own request and response types.
            // They are not interchangeable even where the summaries read alike.
            return Send<List<TeamUserItemResponse>>(nameof(TeamUserList), request);
        }
        /// <summary>
        /// 子群 - 团队成员信息列表
        /// </summary>
        /// <param name="request"></param>
        internal Result<List<GroupTeamUserAccountItemResponse>> TeamUserAccountList(TeamUserAccountListRequest request) {
            return Send<List<GroupTeamUserAccountItemResponse>>(nameof(TeamUserAccountList), request);
        }
        /// <summary>
        /// 团队子群 - 成员信息列表
        /// </summary>
        /// <param name="request"></param>
        internal Result<List<TeamUserAccountItemSimpleResponse>> TeamUserAccountListSimple(TeamUserAccountListSimpleRequest request) {
            return Send<List<TeamUserAccountItemSimpleResponse>>(nameof(TeamUserAccountListSimple), request);
        }
        /// <summary>
        /// 子群 - 团队 - 成员登录过的渠道列表
        /// </summary>
        /// <param name="request"></param>
        internal Result<List<GroupAccLogonItemResponse>> AccLogon(GroupAccLogonRequest request) {
            // Returns the list of channels a member has logged in through, one
            // GroupAccLogonItemResponse per entry.
            return Send<List<GroupAccLogonItemResponse>>(nameof(AccLogon), request);
        }
        #endregion

        #region 待定
        /// <summary>
        /// 企业成员管理 - 邀请加入企业
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<GroupUserInviteLinkResponse> GroupUserInvite(GroupUserInviteRequest request) {
            // The response type is GroupUserInviteLinkResponse, while the method name, and so the
            // operation name sent, is GroupUserInvite.
            return Send<GroupUserInviteLinkResponse>(nameof(GroupUserInvite), request);
        }

        internal Result Quit() {
            // No request body is passed, so null goes to Send. This also returns the non-generic
            // Result with no payload.
            return Send(nameof(Quit), null);
        }
        #endregion
        #endregion
    }
}
