/*
 * Keeps the signed-in user as static state and wraps the user endpoints under a base URL read from
 * config. GetUser fetches the user and caches it only on success. SetUser patches name and avatar,
 * updates the cached copy, then refreshes the organization. The derived properties read that cache
 * and return 0 or an empty string until a fetch has succeeded, so GetUser must run first.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix.V4
{
    public class User
    {
        private static string BaseUrl;

        static User()
        {
            // Read once, when the class is first used; later changes to the config value are not
            // seen here.
            BaseUrl = EllanixConfig.BaseUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<GetUserData> GetUser()
        {
            var ret = Get();
            if(ret.Status == ResutStatus.Success)
            {
                // Assigned only on success, because the setter throws on null.
                CurrentUser = ret.Data!;
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result SetUser(string name, string? avatarUrl = null, long? userId = null)
        {
            // With no userId given, the patch targets UserId, which is the cached UmId, or 0
            // before any fetch.
            var ret = Patch(new PatchModel
            {
                Name = name,
                UserId = userId.HasValue ? userId.Value : UserId,
                AvatarUrl = avatarUrl,
            });
            if (ret.Status == ResutStatus.Success)
            {
                if (CurrentUser != null)
                {
                    CurrentUser.UserName = name;
                    // A null avatarUrl also clears the cached avatar.
                    CurrentUser.AvatarUrl = avatarUrl;
                }
                Organization.GetCurrentOrganization();
            }
            return ret;
        }

        private static GetUserData m9I;

        public static GetUserData? CurrentUser
        {
            get => m9I;
            // Starts out null, but once set it can never be reset to null.
            set => m9I = value ?? throw new Exception("不能为空");
        }

        /// <summary>
        /// Comes from UmId, while UId below comes from the UserId field; the two are different
        /// numbers.
        /// </summary>
        public static long UserId => CurrentUser?.UmId ?? 0;

        public static long OrgId => CurrentUser?.OrgId ?? 0;
        // 028 Common/Xiaoluhelper: the department the tree is read from; 0, the whole tree, as 030 and 039 ask it (a choice).
        public static long CustomerId => 0;

        public static long UId => CurrentUser?.UserId ?? 0;
        public static string UName => CurrentUser?.UserName ?? string.Empty;

        public static string OrgName => CurrentUser?.OrgName ?? string.Empty;

        public static bool IsOrgUser => OrgId > 0;

        public static int Status => CurrentUser?.Status ?? 0;

        /// <summary>
        /// True only for the Manager or Admin values of StaffRoleType.
        /// </summary>
        public static bool IsAdmin => Status == (int)StaffRoleType.Manager || Status == (int)StaffRoleType.Admin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<GetUserData> Get() => HttpOper.Get<GetUserData>(BaseUrl, null);
        /// <summary>
        /// Appends the id as a path segment, so 42 gives BaseUrl + "/42".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<GetUserData> Get(long userId) => HttpOper.Get<GetUserData>(BaseUrl + "/" + userId.ToString(), null);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Patch(PatchModel model) => HttpOper.Patch(BaseUrl, model);
        [Serializable]
        public class GetUserData
        {
            public long OrgId { get; set; }
            public string OrgName { get; set; }
            public long UserId { get; set; }
            public string UserName { get; set; }
            public string? AvatarUrl { get; set; }
            public string? JobTitle { get; set; }
            public int Status { get; set; }
            public long UmId { get; set; }
            public DateTime CTime { get; set; }
        }
        [Serializable]
        public class PatchModel
        {
            public long UserId { get; set; }
            public string? Name { get; set; }
            public string? AvatarUrl { get; set; }
        }
    }
}
