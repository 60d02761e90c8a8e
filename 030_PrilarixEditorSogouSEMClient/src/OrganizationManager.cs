// The organization data of the Sogou main screen's organization filter (MainControl.GetSelectedOrgs,
// SetUserDetail), which no file of this part held: written in the plainest form its caller implies, from the
// client's own account and department loaders (Accounts.AppConfig). GetOrganization answers the department
// tree with its staff ("depart"/"emp", as LoadDeparts builds it) and, under each staff member, the accounts
// that belong to them (tag "account", the tag MainControl reads); GetAccs answers the loaded accounts with
// the given ids (all of them for null).
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class OrganizationManager
    {
        public static List<AccItem> GetAccs(List<long> aAccIds)
        {
            var all = Accounts.AppConfig.FilterAccount(null);
            if (aAccIds == null) return all;
            return all.Where(a => aAccIds.Contains(MyConvert.ToLong(a.Aid, 0L))).ToList();
        }

        public static List<JwTreeViewItemV2> GetOrganization()
        {
            var list = Accounts.AppConfig.LoadDeparts() ?? new List<JwTreeViewItemV2>();
            var accs = Accounts.AppConfig.FilterAccount(null);
            foreach (var emp in list.Where(a => MyConvert.ToString(a.Tag) == "emp").ToList())
            {
                long userId = MyConvert.ToLong(emp.Key, 0L);
                foreach (var acc in accs.Where(a => a.BelongUsers != null && a.BelongUsers.Any(u => u.UserId == userId)))
                {
                    list.Add(new JwTreeViewItemV2(new KeyValueUnionItem(acc.Aid, string.IsNullOrEmpty(acc.AName) ? acc.Aid : acc.AName, emp.Key), "account"));
                }
            }
            return list;
        }
    }

    /// <summary>
    /// The organization the user works in (its name labels the organization filter).
    /// </summary>
    public static class OrganizationHelper
    {
        public static QuaveNor.Ellanix.V4.Organization.GetData GetActiveOrganizeNode(bool aForceUpdate)
        {
            if (aForceUpdate || QuaveNor.Ellanix.V4.Organization.CurrentOrgaization == null)
                QuaveNor.Ellanix.V4.Organization.GetCurrentOrganization();
            return QuaveNor.Ellanix.V4.Organization.CurrentOrgaization;
        }
    }
}
