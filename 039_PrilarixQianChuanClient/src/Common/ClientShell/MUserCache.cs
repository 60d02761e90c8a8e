/*
 * Two serializable plain data classes: MUserCache holds one set of user and account fields plus a
 * list of MUserCacheItem entries, and each item repeats a subset of those identity fields.
 */
namespace Prilarix.QianChuan.Client.Common.ClientShell
{
    [System.Serializable]
    public class MUserCache
    {
        /// <summary>
        /// Users starts as an empty list, so callers can add to it without a null check, and LDate
        /// is set to the local time at construction.
        /// </summary>
        public MUserCache()
        {
            Users = new System.Collections.Generic.List<MUserCacheItem>();
            LDate = System.DateTime.Now;
        }

        public int VIP { get; set; }

        public long UMid { get; set; }

        public long Agid { get; set; }

        public string AgName { get; set; }

        public int VStatus { get; set; }

        public bool IsGAdmin { get; set; }

        public long Uid { get; set; }

        public long Gid { get; set; }

        public string UName { get; set; }

        public int Role { get; set; }

        public string AToken { get; set; }

        public string Sid { get; set; }

        public System.Collections.Generic.List<MUserCacheItem> Users { get; set; }

        public System.DateTime LDate { get; set; }

        public string Mobile { get; set; }

        public bool IsGuest { get; set; }
    }

    /// <summary>
    /// Has no AToken, Sid, Mobile, LDate, VIP, UMid or IsGuest field.
    /// </summary>
    [System.Serializable]
    public class MUserCacheItem
    {
        public long Uid { get; set; }

        public long Gid { get; set; }

        public long Agid { get; set; }

        public string UName { get; set; }

        public string AgName { get; set; }

        public int Role { get; set; }

        public int VStatus { get; set; }

        public bool IsGAdmin { get; set; }
    }
}
