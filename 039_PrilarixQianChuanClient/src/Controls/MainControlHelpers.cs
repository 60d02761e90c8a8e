// MainControl's helpers: MainControl.cs calls these names and no part holds them. Each is a thin class over
// what the client already has (AuthorityManager's permission stand-in, the Ellanix V4 account, department
// and organisation calls, the V4 permission detail), in the form of the other clients' MainControl facades.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Model;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// The module permission check (the batch drawer asks it): AuthorityManager's answer.
    /// </summary>
    internal static class ModulePermissionCheck
    {
        internal static bool QueryModulePermission(EPermissionOper oper)
        {
            return AuthorityManager.Perform(oper);
        }
    }

    /// <summary>
    /// MainControl's text table, which no part holds: like the client's other text tables it answers each
    /// key. N tags the organisation entries whose keys select accounts; NoData is the id of the account
    /// that stands for "none".
    /// </summary>
    internal static class strings
    {
        internal const string N = "N";
        internal const string NoData = "NoData";
    }

    /// <summary>
    /// The organisations and their accounts, from the Ellanix V4 department and account calls.
    /// </summary>
    internal static class UserHelper
    {
        /// <summary>
        /// The departments of the current authorisation as a flat tree list (key = department id, parent =
        /// parent department id, tag = strings.N); an empty list when the request fails.
        /// </summary>
        internal static List<JwTreeViewItemV2> GetOrgs()
        {
            List<JwTreeViewItemV2> items = new List<JwTreeViewItemV2>();
            Result<List<Department.DepartmentInfo>> result = Department.GetCurrentDepartment();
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
                    Tag = strings.N
                });
            }
            return items;
        }

        /// <summary>
        /// The QianChuan accounts of the selected organisations. The V4 account list carries no
        /// organisation, so it gives the user's whole QianChuan account list.
        /// </summary>
        internal static List<Account.AccItem> GetOrgAccList(List<long> orgIds)
        {
            return Account.GetAccList().FindAll(a => a.Plat == EPlatform.QianChuan);
        }
    }

    /// <summary>
    /// The current organisation (cached in the Ellanix V4 SDK; fetched when absent or when forced).
    /// </summary>
    internal static class OrgHelper
    {
        internal static Organization.GetData GetDefaultOrg(bool force)
        {
            if (force || Organization.CurrentOrgaization == null)
            {
                Organization.GetCurrentOrganization();
            }
            return Organization.CurrentOrgaization;
        }
    }

    /// <summary>
    /// Lets other code reapply the organisation filter (MainControl sets it when it loads).
    /// </summary>
    internal static class OrgFilterNotifier
    {
        internal static Action ApplyOrgFilter { get; set; }
    }

    /// <summary>
    /// MainControl's load queue. Steps run one after another in the order they are queued, off the
    /// caller's thread; the steps queued between BeginParallel and EndParallel run side by side, and the
    /// next step starts once all of them have finished.
    /// </summary>
    internal static class LoadTaskQueue
    {
        private static readonly object sync = new object();
        private static Task tail = Task.FromResult(0);
        private static List<Task> parallel;

        internal static void Enqueue(Action<object> action)
        {
            lock (sync)
            {
                Task task = tail.ContinueWith(_ =>
                {
                    try
                    {
                        action?.Invoke(null);
                    }
                    catch (Exception ex)
                    {
                        Log4.Log.Error("加载任务出错", ex);
                    }
                });
                if (parallel != null) parallel.Add(task);
                else tail = task;
            }
        }

        /// <summary>
        /// The queue's add form that 013's MainControl calls: the step is queued as Enqueue does, with the
        /// arguments handed to it as its state.
        /// </summary>
        internal static void Add(Action<object> action, object[] args)
        {
            Enqueue(state => action?.Invoke(args));
        }

        /// <summary>
        /// A barrier: the steps queued after it start once every step queued before it has finished.
        /// </summary>
        internal static void Wait()
        {
            lock (sync)
            {
                if (parallel == null) return;
                tail = Task.WhenAll(parallel.Concat(new[] { tail }).ToArray());
                parallel = new List<Task>();
            }
        }

        internal static void BeginParallel()
        {
            lock (sync) parallel = new List<Task>();
        }

        internal static void EndParallel()
        {
            lock (sync)
            {
                if (parallel == null) return;
                tail = Task.WhenAll(parallel.Concat(new[] { tail }).ToArray());
                parallel = null;
            }
        }

        /// <summary>
        /// The client's base data: the user's permission detail for this product (308) and the QianChuan
        /// account list the tree loads from.
        /// </summary>
        internal static void LoadBaseData(object state)
        {
            Result<Permission.Data<MFeedQianchuanPerDetail>> result = Permission.Get<MFeedQianchuanPerDetail>(308);
            if (result.Status == ResutStatus.Success && result.Data != null)
            {
                AppConfig.PerDetail = result.Data.Detail;
            }
            AppConfig.AccountList = Account.GetAccList().FindAll(a => a.Plat == EPlatform.QianChuan);
        }
    }
}
