// MainControl's facades: MainControl.xaml.cs calls these names and no part holds them. Each is a thin
// class over what the client already has (the client log, the KuaiShou Bll's FIFO queue, the Ellanix V4
// account and organisation calls); the permission and plugin checks are stand-ins that answer "no permission".
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using QuaveNor.Ellanix.V4;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// MainControl's constant strings. Their text is hidden (the client's string table is absent), so each
    /// constant holds "#" and its number as a placeholder; none is decoded. The tab header that
    /// GetCurReportMaterialType matches is bound to Constant022724 in MainControl.xaml (x:Static, hence public).
    /// </summary>
    public static class ConstCode
    {
        public const string Constant003031 = "#003031";
        public const string Constant010586 = "#010586";
        public const string Constant010934 = "#010934";
        public const string Constant022455 = "#022455";
        public const string Constant022475 = "#022475";
        public const string Constant022512 = "#022512";
        public const string Constant022640 = "#022640";
        public const string Constant022658 = "#022658";
        public const string Constant022670 = "#022670";
        public const string Constant022692 = "#022692";
        public const string Constant022724 = "#022724";
        public const string Constant022752 = "#022752";
        public const string Constant022790 = "#022790";
        public const string Constant022812 = "#022812";
        public const string Constant022824 = "#022824";
        public const string Constant022836 = "#022836";
        public const string Constant022884 = "#022884";
        public const string Constant022899 = "#022899";
        public const string Constant022925 = "#022925";
        public const string Constant022955 = "#022955";
        public const string Constant022995 = "#022995";
        public const string Constant023007 = "#023007";
        public const string Constant023021 = "#023021";
        public const string Constant023057 = "#023057";
        public const string Constant023069 = "#023069";
        public const string Constant023117 = "#023117";
        public const string Constant023453 = "#023453";
        public const string Constant023461 = "#023461";
        public const string Constant023483 = "#023483";
        public const string Constant023511 = "#023511";
        public const string Constant023527 = "#023527";
        public const string Constant023535 = "#023535";
        public const string Constant023565 = "#023565";
        public const string Constant023579 = "#023579";
    }

    /// <summary>
    /// MainControl's error log: the client's logger (Program.logger).
    /// </summary>
    internal static class LogFacade
    {
        internal static void Error(string message, Exception ex)
        {
            Program.logger.Error(message, ex);
        }
    }

    /// <summary>
    /// MainControl's background queue: one shared KuaiShou FIFO queue, so jobs run one after another in
    /// the order they were added (MainControl relies on that order for its organisation refresh).
    /// </summary>
    internal static class HttpAsync
    {
        private static readonly FIFOTaskQueueManager queue = new FIFOTaskQueueManager();

        internal static void Add(Action<object> action, params object[] param)
        {
            queue.AddTask(new FIFOTaskItem(action, param));
        }
    }

    /// <summary>
    /// Accounts and the organisation tree, from the Ellanix V4 account and department calls.
    /// </summary>
    internal static class AccFacade
    {
        /// <summary>
        /// The departments of the current authorisation as a flat tree list (key = department id,
        /// parent = parent department id); an empty list when the request fails.
        /// </summary>
        internal static List<JwTreeViewItemV2> GetOrgTreeItems()
        {
            List<JwTreeViewItemV2> items = new List<JwTreeViewItemV2>();
            QuaveNor.Ellanix.V4.Result<List<Department.DepartmentInfo>> result = Department.GetCurrentDepartment();
            if (result == null || result.Status != ResutStatus.Ok || result.Data == null)
            {
                return items;
            }
            foreach (Department.DepartmentInfo dep in result.Data)
            {
                items.Add(new JwTreeViewItemV2
                {
                    Key = dep.DepId.ToString(),
                    Value = dep.Name,
                    Parent = dep.ParentId > 0 ? dep.ParentId.ToString() : null
                });
            }
            return items;
        }

        /// <summary>
        /// The accounts for the selected organisation nodes. The V4 account list carries no organisation,
        /// so, like OrganizationHelper.GetAccounts, it gives the user's whole account list.
        /// </summary>
        internal static List<Account.AccItem> GetAccByOrgList(List<long> orgIds)
        {
            return Account.GetAccList();
        }
    }

    /// <summary>
    /// The current organisation (cached in the Ellanix V4 SDK; fetched when absent or when forced).
    /// </summary>
    internal static class OrgFacade
    {
        internal static Organization.GetData GetCurrentOrg(bool force)
        {
            if (force || Organization.CurrentOrgaization == null)
            {
                Organization.GetCurrentOrganization();
            }
            return Organization.CurrentOrgaization;
        }
    }

    /// <summary>
    /// Stand-in for the permission service, which no part holds: it loads nothing and answers "no
    /// permission" to every module check.
    /// </summary>
    internal static class PermissionManager
    {
        internal static void Refresh()
        {
        }

        internal static void Initialize()
        {
        }

        internal static bool Module(EPermissionOper oper)
        {
            return false;
        }
    }

    /// <summary>
    /// Stand-in for the plugin service, which no part holds: there are no plugins to refresh.
    /// </summary>
    internal static class PluginManager
    {
        internal static void Refresh()
        {
        }
    }
}
