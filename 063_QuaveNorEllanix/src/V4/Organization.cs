/*
 * Wraps the organization endpoints of the admin API and keeps two process-wide caches: the list of
 * organizations the account belongs to and the currently selected organization. The raw Get, Post
 * and Patch methods build a request on the base URL and pass it to HttpOper. The higher-level
 * methods chain these calls and update a cache only when a call reports Ok. Creating an
 * organization posts it and then reloads the list. Switching patches the current organization and
 * then reloads both the current organization and the user through User.GetUser. Organizations and
 * CurrentOrgaization stay null until the matching fetch has succeeded once.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    using EResult = QuaveNor.Ellanix.V4.ResutStatus;
    public class Organization
    {
        //组织列表
        private static List<GetData> listOrganization;
        //当前组织信息
        private static GetData currentOrg;
        /// <summary>
        /// Computed once, when the type is first used; the nested Current class builds its own URL
        /// on top of this value.
        /// </summary>
        private static string baseUrl = XiaoluConfig.BaseUrl + Encryption.DecryptBase64("L2FwaWFkbWluL29yZ2FuaXphdGlvbi8=");
        /// <summary>
        /// 当前选中的企业
        /// </summary>
        /// <returns></returns>
        public static Result<GetData> GetCurrentOrganization()
        {
            // A failed call leaves the previously cached organization in place, so
            // CurrentOrgaization can still describe an earlier selection.
            var result = Current.Get();
            if (result.Status == EResult.Ok)
            {
                currentOrg = result.Data;
            }
            return result;
        }
        /// <summary>
        /// 创建组织
        /// 默认创建者为此企业的管理员
        /// </summary>
        /// <param name="userName">企业管理员用户名</param>
        /// <param name="orgName">企业名称</param>
        /// <returns></returns>
        public static Result<PostData> CreateOrganizationOnly(string userName, string orgName = null)
        {
            var resultPost = Post(new PostModel() { UserName = userName, Name = orgName });
            // A failed creation is returned unchanged and the list is not reloaded.
            if (resultPost.Status != EResult.Ok)
            {
                return resultPost;
            }
            // Reloading after a successful creation keeps the Organizations cache in step with the
            // server.
            var resultOrganizations = GetOrganizations();
            if (resultOrganizations.Status != EResult.Ok)
            {
                // The organization already exists at this point, so the reload's status and header
                // are returned together with the created OrgId and UserId.
                return new Result<PostData>()
                {
                    Status = resultOrganizations.Status,
                    Header = resultOrganizations.Header,
                    Data = resultPost.Data
                };
            }
            return resultPost;
        }
        /// <summary>
        /// Creates an organization and then makes it the current one; the result is untyped because
        /// the switch step returns a plain Result.
        /// </summary>
        public static Result CreateOrganization(string userName, string orgName = null)
        {
            var result = CreateOrganizationOnly(userName, orgName);
            if (result.Status != EResult.Ok)
            {
                // Copies the typed result into a plain Result, so the status, header and created
                // data reach the caller unchanged.
                return new Result()
                {
                    Status = result.Status,
                    Header = result.Header,
                    Data = result.Data
                };
            }
            // If Data is null, the switch is attempted with OrgId 0.
            return SwitchOrganization(result.Data?.OrgId ?? 0);
        }
        public static Result SwitchOrganization(long orgId)
        {
            // The server-side switch happens first; the two reads that follow only refresh local
            // state.
            var resultPatch = Patch(new PatchModel() { OrgId = orgId });
            if (resultPatch.Status != EResult.Ok)
            {
                return resultPatch;
            }
            // Refreshes the cached current organization; a failure here is reported even though
            // the patch has already succeeded.
            var result = GetCurrentOrganization();
            if (result.Status != EResult.Ok)
            {
                return new Result()
                {
                    Status = result.Status,
                    Header = result.Header
                };
            }
            // User.GetUser runs last, after the organization has been switched and cached.
            var resultUser = User.GetUser();
            if (resultUser.Status != EResult.Ok)
            {
                return new Result()
                {
                    Status = resultUser.Status,
                    Header = resultUser.Header
                };
            }
            // On full success the caller receives the patch result, not the data from the refresh
            // calls.
            return resultPatch;
        }
        /// <summary>
        /// 获取当前账户所属组织
        /// </summary>
        /// <returns></returns>
        public static Result<List<GetData>> GetOrganizations(string search = null, BrilaViaMatch match = BrilaViaMatch.Search)
        {
            // Every page is requested in ascending order with the simple model, and the collector
            // supplies page and pageSize to the lambda and gathers all pages into one list.
            var result = Paging.PageCollector.FetchAllPages<GetData>((page, pageSize) => Get(new GetModel() { Search = search, Match = match, Asc = true, Model = BrilaViaModel.Simple, Page = page, PageSize = pageSize }), 100);
            if (result.Status == EResult.Ok)
            {
                listOrganization = result.Data;
                // The list is reversed in place, so pages yielding A, B, C are cached as C, B, A;
                // because it is the same object as result.Data, the caller also receives the
                // reversed order.
                listOrganization.Reverse();
            }
            return result;
        }
        /// <summary>
        /// 静态变量，假的get，set
        /// </summary>
        public static List<GetData> Organizations
        {
            get
            {
                return listOrganization;
            }
            set
            {
                // Null is rejected with an exception, so this property can never reset the cache
                // to null.
                listOrganization = value ?? throw new Exception("不允许设为空");
            }
        }
        /// <summary>
        /// 当前机构
        /// </summary>
        public static GetData CurrentOrgaization
        {
            get { return currentOrg; }
        }
        /// <summary>
        /// 状态 0：无效 1：有效
        /// </summary>
        public static int Status
        {
            // Falls back to 0 when no current organization has been loaded yet.
            get { return CurrentOrgaization?.Status ?? 0; }
        }
        /// <summary>
        /// BaseURL为：/api/admin/organization
        /// GET /api/admin/organization/?search=123
        /// 按条件查找组织
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <returns>组织列表</returns>
        public static Result<ResultSearch<GetData>> Get(GetModel model = null)
        {
            // The search and paging fields of the model are passed to HttpOper along with the base
            // URL.
            return HttpOper.Get<ResultSearch<GetData>>(baseUrl, model);
        }
        /// <summary>
        /// BaseURL为：/api/admin/organization
        /// POST /api/admin/organization/
        /// 创建组织
        /// </summary>
        /// <param name="model">创建参数</param>
        /// <returns>创建结果</returns>
        public static Result<PostData> Post(PostModel model)
        {
            return HttpOper.Post<PostData>(baseUrl, model);
        }
        /// <summary>
        /// BaseURL为：/api/admin/organization
        /// PATCH /api/admin/organization/
        /// 修改当前组织
        /// </summary>
        /// <param name="model">切换参数</param>
        /// <returns>请求结果</returns>
        public static Result Patch(PatchModel model)
        {
            // The model carries only OrgId, and no cache is touched here, which is why
            // SwitchOrganization refreshes them afterwards.
            return HttpOper.Patch(baseUrl, model);
        }
        #region bean
        [Serializable]
        public class PostModel
        {
            /// <summary>
            /// 企业名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 设定被创建企业管理员
            /// </summary>
            public string UserName { get; set; }
        }
        [Serializable]
        public class PatchModel
        {
            /// <summary>
            /// 用户切换组织
            /// </summary>
            public long OrgId { get; set; }
        }
        /// <summary>
        /// Adds no fields; Search, Match, Asc, Model, Page and PageSize all come from GetSearch.
        /// </summary>
        [Serializable]
        public class GetModel : GetSearch
        {
        }
        [Serializable]
        public class GetData
        {
            /// <summary>
            /// 账户组织架构ID
            /// </summary>
            public long OrgId { get; set; }
            /// <summary>
            /// 组织唯一Key
            /// </summary>
            public string Key { get; set; }
            /// <summary>
            /// 企业名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 账户状态
            /// </summary>
            public int Status { get; set; }
            /// <summary>
            /// 企业用户数量
            /// </summary>
            public int UserCount { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CTime { get; set; }
            /// <summary>
            /// 管理员ID
            /// </summary>
            public long Uid { get; set; }
        }
        [Serializable]
        public class PostData
        {
            /// <summary>
            /// id
            /// </summary>
            public long OrgId { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public long UserId { get; set; }
        }
        #endregion
        /// <summary>
        /// Its URL extends the outer baseUrl, so the outer class's static fields are initialized
        /// before this one is read.
        /// </summary>
        public class Current
        {
            /// <summary>
            /// 当前机构信息
            /// </summary>
            internal static string currentBaseUrl = baseUrl + Encryption.DecryptBase64("L2FwaWFkbWluL2N1cnJlbnQ=");
            /// <summary>
            /// 获取当前机构企业组织架构信息
            /// </summary>
            /// <returns></returns>
            public static Result<GetData> Get()
            {
                // Only performs the request; GetCurrentOrganization is the path that also stores
                // the result in the cache.
                return HttpOper.Get<GetData>(currentBaseUrl);
            }
        }
    }
}
