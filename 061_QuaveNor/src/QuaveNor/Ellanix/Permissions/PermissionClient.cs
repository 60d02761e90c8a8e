/*
 * Wraps permission calls as thin methods that each look up an endpoint string from
 * Resources.StringLookup by a numeric key and pass a request object to the request helpers
 * inherited from ServiceBase. Seven methods go through Request with the logon access token, 0 and
 * true, and two of them are typed to return lists of PermissionService response items.
 * ReportPermissionTrack instead uses TrackReportRequest and passes no token. The nested classes
 * are the payloads, and their JsonProperty attributes fix the keys Newtonsoft.Json writes. The
 * class declares no fields, so calls share no state here.
 */
namespace QuaveNor.Ellanix.Permissions
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Newtonsoft.Json;

    /// <summary>
    /// Internal, so only this assembly can reach these calls; all transport comes from ServiceBase.
    /// </summary>
    internal class PermissionClient : QuaveNor.Ellanix.ServiceBase
    {
        /// <summary>
        /// 获取账户、平台的第一个动态权限点
        /// </summary>
        /// <param name="request">查询实体</param>
        /// <returns>返回结果集</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result CheckAccountActive(PermissionClient.AccPerActiveRequest request)
        {
            // The endpoint is table entry 9606, and the result is the untyped Result, unlike the
            // list-returning methods below.
            return this.Request(Resources.StringLookup.GetString(9606), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 设置账户平台的权限定价
        /// </summary>
        /// <param name="request">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result CheckAccountFee(PermissionClient.AccPerFeeRequest request)
        {
            // Same call shape as CheckAccountActive, and its payload uses the same "Aid" and
            // "AccPerId" keys; only the table key, 9656, differs.
            return this.Request(Resources.StringLookup.GetString(9656), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 获取客户的激活权限点
        /// </summary>
        /// <param name="request">请求入参</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result CheckUserActive(PermissionClient.UserPerActiveRequest request)
        {
            // The body carries only Proid; the logon token is the other identifying argument
            // passed with it.
            return this.Request(Resources.StringLookup.GetString(9700), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 获取账户的权限点列表
        /// </summary>
        /// <param name="request">请求入参</param>
        /// <returns>返回权限点列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<System.Collections.Generic.List<QuaveNor.Ellanix.PermissionService.AccPerItemResponse>> ListAccountPermissions(PermissionClient.AccPerListRequest request)
        {
            // The type argument List<AccPerItemResponse> sets the element type of the returned
            // Result.
            return this.Request<System.Collections.Generic.List<QuaveNor.Ellanix.PermissionService.AccPerItemResponse>>(Resources.StringLookup.GetString(9752), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 添加极简包的权限点
        /// </summary>
        /// <param name="request">请求入参</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result AddPlanPermissions(PermissionClient.PlanPerAddRequest request)
        {
            // PlanPerAddRequest, PlanPerDelRequest and PlanPerListRequest have identical members
            // and keys. Add, list and remove therefore send bodies of one shape and differ only by
            // table key: 9798, 9844 and 9892.
            return this.Request(Resources.StringLookup.GetString(9798), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 按照平台加载某个账户的下的权限包
        /// </summary>
        /// <param name="request">请求数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<System.Collections.Generic.List<QuaveNor.Ellanix.PermissionService.PlanPerItemResponse>> ListPlanPermissions(PermissionClient.PlanPerListRequest request)
        {
            // Typed like ListAccountPermissions, but with PlanPerItemResponse elements.
            return this.Request<System.Collections.Generic.List<QuaveNor.Ellanix.PermissionService.PlanPerItemResponse>>(Resources.StringLookup.GetString(9844), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 删除权限包
        /// </summary>
        /// <param name="request">请求参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RemovePlanPermissions(PermissionClient.PlanPerDelRequest request)
        {
            // PlanIds is passed on as given, since nothing here checks it for null, empty or
            // duplicate ids.
            return this.Request(Resources.StringLookup.GetString(9892), request, QuaveNor.Ellanix.EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 活跃权限点
        /// </summary>
        /// <param name="request">权限点请求</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<object> ReportPermissionTrack(QuaveNor.Ellanix.PermissionService.PermissionRequest request)
        {
            // Unlike the other methods, this one goes through TrackReportRequest, passes no
            // EAMToken, types its result as object and takes PermissionService.PermissionRequest
            // rather than a nested class.
            return this.TrackReportRequest<object>(Resources.StringLookup.GetString(9938), request, 0);
        }
        /// <summary>
        /// 获取账户、平台的第一个动态权限点
        /// </summary>
        [Serializable]
        public class AccPerActiveRequest
        {
            /// <summary>
            /// Serialized as "Aid" rather than "Id".
            /// </summary>
            [JsonProperty("Aid")]
            public long Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Serialized as "AccPerId", the same key AccPerFeeRequest uses.
            /// </summary>
            [JsonProperty("AccPerId")]
            public long AccountPermissionId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// With no JsonProperty attribute, Newtonsoft.Json writes this under its C# name,
            /// "Proid", so renaming it changes the key.
            /// </summary>
            public Prilarix.Common.EProduct Proid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Likewise written as "Plat".
            /// </summary>
            public Prilarix.Common.EPlatform Plat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 设置账户平台的权限定价
        /// </summary>
        [Serializable]
        public class AccPerFeeRequest
        {
            /// <summary>
            /// FeeId is also written as "Aid", so this type and AccPerActiveRequest serialize with
            /// identical key names; keep the attribute if the property is renamed.
            /// </summary>
            [JsonProperty("Aid")]
            public long FeeId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            [JsonProperty("AccPerId")]
            public long AccountPermissionId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// An EProduct enum here, whereas UserPerActiveRequest.Proid is an int.
            /// </summary>
            public Prilarix.Common.EProduct Proid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public Prilarix.Common.EPlatform Plat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 获取账户的权限点列表
        /// </summary>
        [Serializable]
        public class AccPerListRequest
        {
            /// <summary>
            /// Any instance made through this constructor, by a caller or by Newtonsoft.Json,
            /// starts with Plat at -1 instead of the default 0, so a caller who never sets Plat
            /// gets the all-platforms value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public AccPerListRequest()
            {
                this.Plat = -1;
            }

            /// <summary>
            /// 平台（-1表示所有平台）
            /// </summary>
            public long Plat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            [JsonProperty("ProId")]
            public long ProductId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 添加极简包的权限点
        /// </summary>
        [Serializable]
        public class PlanPerAddRequest
        {
            /// <summary>
            /// Written as "UId" rather than "UserId".
            /// </summary>
            [JsonProperty("UId")]
            public long UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// No attribute, so the key is "Platform", unlike the "Plat" key in the account request
            /// types.
            /// </summary>
            public Prilarix.Common.EPlatform Platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Written as "AccId".
            /// </summary>
            [JsonProperty("AccId")]
            public long AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Sent under its own name; an empty or null list reaches the endpoint unchanged.
            /// </summary>
            public System.Collections.Generic.List<long> PlanIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 删除权限包
        /// </summary>
        [Serializable]
        public class PlanPerDelRequest
        {
            /// <summary>
            /// Same "UId" key as PlanPerAddRequest.
            /// </summary>
            [JsonProperty("UId")]
            public long UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public Prilarix.Common.EPlatform Platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Same "AccId" key as PlanPerAddRequest.
            /// </summary>
            [JsonProperty("AccId")]
            public long AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public System.Collections.Generic.List<long> PlanIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 按照平台加载某个账户的下的权限包
        /// </summary>
        [Serializable]
        public class PlanPerListRequest
        {
            /// <summary>
            /// Same "UId" key as the add and remove payloads.
            /// </summary>
            [JsonProperty("UId")]
            public long UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public Prilarix.Common.EPlatform Platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Same "AccId" key as the add and remove payloads.
            /// </summary>
            [JsonProperty("AccId")]
            public long AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Carried in the list request too, with the same key as in the add and remove
            /// payloads.
            /// </summary>
            public System.Collections.Generic.List<long> PlanIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 获取客户的激活权限点
        /// </summary>
        [Serializable]
        public class UserPerActiveRequest
        {
            /// <summary>
            /// An int rather than the EProduct enum used by the account request types, so a product
            /// must be given as its number.
            /// </summary>
            public int Proid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
    }
}
