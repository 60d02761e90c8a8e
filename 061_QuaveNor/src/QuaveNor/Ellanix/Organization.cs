using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 企业(组织)、团队与成员: the static face of OrganizationService that the clients call (013's team
    /// cache), written from its callers as Cloud is over CloudService: each call hands its request on to
    /// the service and returns that call's Result. The request and response types are the ones the
    /// service's calls name; they carry only the members the callers set or read (the rest of their
    /// fields are in no file).
    /// </summary>
    public static class Organization
    {
        static readonly OrganizationService Service = new OrganizationService();

        /// <summary>
        /// 企业信息
        /// </summary>
        public static Result<InfoResponse> Info(InfoRequest req) => Service.GetOrganizationInfo(req);

        /// <summary>
        /// 团队列表(树型)
        /// </summary>
        public static Result<TeamTreeItemResponse> TeamTree(TeamTreeRequest req) => Service.GetTeamTree(req);

        /// <summary>
        /// 团队成员列表
        /// </summary>
        public static Result<List<TeamUserItemResponse>> TeamUserList(TeamUserListRequest req) => Service.ListTeamUsers(req);

        /// <summary>
        /// 团队成员的账户列表
        /// </summary>
        public static Result<List<GroupTeamUserAccountItemResponse>> TeamUserAccountList(TeamUserAccountListRequest req) => Service.ListTeamUserAccounts(req);

        #region 企业
        [Serializable] public class GroupSearchRequest { }
        [Serializable] public class SearchResponse { }
        [Serializable] public class AddRequest { }
        [Serializable] public class AddResponse { }
        [Serializable] public class EditRequest { }
        [Serializable] public class DeleteRequest { }

        [Serializable]
        public class InfoRequest
        {
            /// <summary>
            /// 企业Id
            /// </summary>
            public long GId { get; set; }
        }

        [Serializable]
        public class InfoResponse
        {
            /// <summary>
            /// 当前成员所在团队 (013 LoginService)
            /// </summary>
            public List<TeamInfo> Teams { get; set; }
        }

        /// <summary>
        /// 团队 (013 LoginService: a team the member is in, and a member's teams)
        /// </summary>
        [Serializable]
        public class TeamInfo
        {
            public long TId { get; set; }
            public string TName { get; set; }
            public long ParTId { get; set; }
        }
        #endregion

        #region 团队
        [Serializable] public class TeamSearchRequest { }
        [Serializable] public class TeamInfoResponse { }

        [Serializable]
        public class TeamTreeRequest
        {
            /// <summary>
            /// 企业Id
            /// </summary>
            public long GId { get; set; }
        }

        [Serializable]
        public class TeamTreeItemResponse
        {
            public long Tid { get; set; }
            public string TName { get; set; }
            /// <summary>
            /// 下级团队
            /// </summary>
            public List<TeamTreeItemResponse> Items { get; set; }
        }
        [Serializable] public class TeamListRequest { }
        [Serializable] public class TeamAddRequest { }
        [Serializable] public class TeamAddResponse { }
        [Serializable] public class TeamEditRequest { }
        [Serializable] public class TeamOrderRequest { }
        [Serializable] public class TeamDeleteRequest { }
        #endregion

        #region 成员
        [Serializable] public class TeamUserSearchRequest { }
        [Serializable] public class TeamUserResponse { }
        [Serializable] public class UserAddReqRequest { }
        [Serializable] public class TeamUserAddRequest { }
        [Serializable] public class TeamUserEditRequest { }
        [Serializable] public class TeamUserDeleteRequest { }
        [Serializable] public class UserApplyRequest { }
        [Serializable] public class UserApplyListRequest { }
        [Serializable] public class UserApplyResponse { }

        [Serializable]
        public class TeamUserListRequest
        {
            /// <summary>
            /// 团队Id
            /// </summary>
            public List<long> TIds { get; set; }
        }

        [Serializable]
        public class TeamUserItemResponse
        {
            public long UId { get; set; }
            public string UName { get; set; }
            /// <summary>
            /// 成员所在团队
            /// </summary>
            public List<TeamInfo> Tls { get; set; }
        }

        [Serializable]
        public class TeamUserAccountListRequest
        {
            /// <summary>
            /// 成员(用户)Id
            /// </summary>
            public List<long> UIds { get; set; }
        }

        [Serializable]
        public class GroupTeamUserAccountItemResponse
        {
            // The platform of Prilarix.Common, as the clients compare it (013 LoginService, AccountActions).
            public Prilarix.Common.EPlatform Plat { get; set; }
            public long AccId { get; set; }
            public string AccName { get; set; }
            public string TokenOpenId { get; set; }
            public string AccNote { get; set; }
            /// <summary>
            /// 账户所属成员 (013 LoginService, AccountActions)
            /// </summary>
            public List<AccBelongUserItem> BUsers { get; set; }
        }

        [Serializable]
        public class AccBelongUserItem
        {
            public long UId { get; set; }
        }

        [Serializable] public class TeamUserAccountListSimpleRequest { }
        [Serializable] public class TeamUserAccountItemSimpleResponse { }
        [Serializable] public class GroupAccLogonRequest { }
        [Serializable] public class GroupAccLogonItemResponse { }
        [Serializable] public class GroupUserInviteRequest { }
        [Serializable] public class GroupUserInviteLinkResponse { }
        #endregion
    }
}
