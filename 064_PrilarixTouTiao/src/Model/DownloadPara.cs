/*
 * Bundles the arguments for one download request. Platform is read-only and always TouTiao, while
 * the account, item ids and flags are set by the caller.
 */
namespace Prilarix.TouTiao.Model
{
    public class DownloadPara
    {
        public Prilarix.Common.EPlatform Platform { get { return Prilarix.Common.EPlatform.TouTiao; } }
        public long AccID { get; set; }
        public string AccName { get; set; }
        public bool FilterPlan { get; set; }
        public long[] ItemIds { get; set; }
        public bool DelLocalData { get; set; }
    }
}
