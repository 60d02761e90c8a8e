// MainControl's names that no part holds, written from its calls, in the form of the other clients'
// MainControl helpers (039's LoadTaskQueue/UserHelper/OrgHelper, 036's OrgFacade): the startup queue (TaskQueue),
// the organisation box's tree and accounts (OrgDataHelper, over the Ellanix V4 department and account calls),
// the current organisation (OrgManager) and the account hooks MainControl sets when it loads (Manager).
using System;
using System.Collections.Generic;
using Prilarix.Control;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// MainControl's startup queue: one shared FIFO queue (a single background thread), so its steps run one
    /// after another in the order they are added (the organisation refresh relies on that order).
    /// </summary>
    internal static class TaskQueue
    {
        private static readonly object sync = new object();
        private static Prilarix.Baidu.Feed.FIFOTaskQueueManager queue;

        /// <summary>Creates the queue once; steps already queued are kept.</summary>
        internal static void Initialize()
        {
            lock (sync)
            {
                if (queue == null) queue = new Prilarix.Baidu.Feed.FIFOTaskQueueManager();
            }
        }

        /// <summary>The queue's worker starts with the queue (FIFOTaskQueueManager starts its thread when made).</summary>
        internal static void Start()
        {
            Initialize();
        }

        internal static void Add(Action<object> action, object[] args)
        {
            Initialize();
            queue.AddTask(new Prilarix.Baidu.Feed.FIFOTaskItem(action, args));
        }
    }

    /// <summary>
    /// The organisation box's tree and the accounts of the chosen organisations.
    /// </summary>
    internal static class OrgDataHelper
    {
        /// <summary>
        /// The departments of the current authorisation as a flat tree list (key = department id, parent =
        /// parent department id, tag "org", which MainControl reads as an organisation); empty when the request fails.
        /// </summary>
        internal static List<JwTreeViewItemV2> GetOrgTree()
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
                    Parent = dep.ParentId > 0 ? dep.ParentId.ToString() : null,
                    Tag = "org"
                });
            }
            return items;
        }

        /// <summary>
        /// The Baidu accounts of the chosen organisations (null: all). The V4 account list carries no
        /// organisation, so, like 039's UserHelper.GetOrgAccList, it gives the user's whole Baidu account list.
        /// </summary>
        internal static List<Account.AccItem> GetAccounts(List<long> orgIds)
        {
            return (Account.GetAccList() ?? new List<Account.AccItem>()).FindAll(a => a.Plat == EPlatform.Baidu);
        }
    }

    /// <summary>
    /// The current organisation (cached in the Ellanix V4 SDK; fetched when absent or when forced).
    /// </summary>
    internal static class OrgManager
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
    /// The account hooks MainControl sets when it loads: reload the tree for some accounts, and apply the
    /// organisation box's choice (its selected nodes).
    /// </summary>
    internal static class Manager
    {
        internal static Action<List<Account.AccItem>> RefleshAccount { get; set; }

        internal static Func<List<Account.AccItem>, List<JwTreeViewItemV2>> GetSelectAccount { get; set; }
    }

    public partial class MainControl
    {
        /// <summary>The accounts last chosen in the left tree (UploadImageToAcc selects them in advance).</summary>
        internal List<Prilarix.Editor.BaiduSEM.Model.MLeftTreeFilter> LeftTreeFilters => currentTreeFilters;
    }
}
