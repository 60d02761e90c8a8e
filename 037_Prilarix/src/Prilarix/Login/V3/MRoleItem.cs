// Written from its callers: Xiaolu.Api.User.GetRoleList fills one per role of the cached user,
// MUserInfo.Users holds them and SelectIdentity lists them.
namespace Prilarix.Login.V3
{
    /// <summary>
    /// One login role (identity) of a user: the person alone (Role 0) or a member of a group.
    /// </summary>
    public class MRoleItem
    {
        public long Uid { get; set; }

        public string UName { get; set; }

        public long UMainId { get; set; }

        public string Mobile { get; set; }

        public long GroupId { get; set; }

        public string GroupName { get; set; }

        public bool IsGAdmin { get; set; }

        public int VStatus { get; set; }

        public int Role { get; set; }

        public int VIP { get; set; }

        /// <summary>
        /// True for the role the cached user is signed in as.
        /// </summary>
        public bool IsDefault { get; set; }

        public bool IsGuest { get; set; }
    }
}
