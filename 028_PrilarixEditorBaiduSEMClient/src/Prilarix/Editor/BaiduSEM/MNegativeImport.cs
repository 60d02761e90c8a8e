/*
 * Plain data holder for one negative-word import row: platform, account, plan and group ids with
 * their names, plus NegativeStr and ExNegativeStr text beside the NegativeWords and
 * ExNegativeWords arrays, which nothing here fills from the strings.
 */
namespace Prilarix.Editor.BaiduSEM
{
    public class MNegativeImport
    {
        public string Plat { get; set; }
        public int PlatId { get; set; }
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public long PlanId { get; set; }
        public string PlanName { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public string NegativeStr { get; set; }
        public string ExNegativeStr { get; set; }

        public string[] NegativeWords { get; set; }
        public string[] ExNegativeWords { get; set; }
    }
}
