// MainControl's names that no part holds, written from its calls: the resource texts (RS) and
// tracking tags (ADConvModule), whose texts are hidden and answer "#" and their key; the organisation and
// account lists of the company box (OrgManager, VersionManager), over the Ellanix V4 organisation and account
// calls as 036's MainControlFacades; the login hook (LoginManager); and the V4 account unlock, a sign-in stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using QuaveNor.Ellanix.V4;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// MainControl's resource texts. Their text is hidden (the client's resource table is absent), so each
    /// answers "#" and its key as a placeholder; none is decoded.
    /// </summary>
    internal static class RS
    {
        internal const string Information = "#Information";
        internal const string Report选项管理 = "#Report选项管理";
        internal const string 任务列表 = "#任务列表";
        internal const string 任务列表异常 = "#任务列表异常";
        internal const string 全部公司 = "#全部公司";
        internal const string 关闭 = "#关闭";
        internal const string 内部页面错误 = "#内部页面错误";
        internal const string 历史任务 = "#历史任务";
        internal const string 忘记密码 = "#忘记密码";
        internal const string 确定 = "#确定";
        internal const string 系统设置 = "#系统设置";
        internal const string 解析错误 = "#解析错误";
        internal const string 账户锁定 = "#账户锁定";
        internal const string 选择公司错误 = "#选择公司错误";
        internal const string 选择模板类型 = "#选择模板类型";
    }

    /// <summary>
    /// The tracking tags MainControl sends with its clicks (TrackingManager.ClickAsync's tag and data). Their
    /// text is hidden, so each answers "#" and its name.
    /// </summary>
    internal static class ADConvModule
    {
        internal const string HomePage_BatchCreation = "#HomePage_BatchCreation";
        internal const string PlacementCreation = "#PlacementCreation";
        internal const string ReportExport = "#ReportExport";
        internal const string WorkLog = "#WorkLog";
        internal const string WorkLog_Title = "#WorkLog_Title";
    }

    /// <summary>
    /// The user's organisations (cached in the Ellanix V4 SDK; fetched when absent or when forced).
    /// </summary>
    internal static class OrgManager
    {
        /// <summary>The current organisation, as 036's OrgFacade.GetCurrentOrg.</summary>
        internal static Organization.GetData GetOrgItem(bool force)
        {
            if (force || Organization.CurrentOrgaization == null)
            {
                Organization.GetCurrentOrganization();
            }
            return Organization.CurrentOrgaization;
        }

        /// <summary>The ids of every organisation of the user (the company box's "all companies").</summary>
        internal static IEnumerable<long> GetAllPlatOrg()
        {
            if (Organization.Organizations == null || Organization.Organizations.Count == 0)
            {
                Organization.GetOrganizations();
            }
            return (Organization.Organizations ?? new List<Organization.GetData>()).Select(o => o.OrgId);
        }
    }

    /// <summary>
    /// The login hook MainControl sets: run after a successful or offline sign-in (MainControl's login
    /// callback and the account unlock call it).
    /// </summary>
    internal static class LoginManager
    {
        internal static Action LoginSuccessOrOfflineAccess { get; set; }
    }
}

namespace Prilarix.TouTiao
{
    /// <summary>
    /// The company box's organisation tree and the accounts of the chosen companies, from the Ellanix V4
    /// organisation and account calls.
    /// </summary>
    internal static class VersionManager
    {
        /// <summary>
        /// The user's organisations as a flat tree list (key = organisation id, tag "o", which MainControl
        /// reads as a company); an empty list when the request fails.
        /// </summary>
        internal static List<JwTreeViewItemV2> GetOrg()
        {
            List<JwTreeViewItemV2> items = new List<JwTreeViewItemV2>();
            var result = Organization.GetOrganizations();
            if (result == null || result.Status != ResutStatus.Ok || result.Data == null)
            {
                return items;
            }
            foreach (Organization.GetData org in result.Data)
            {
                items.Add(new JwTreeViewItemV2 { Key = org.OrgId.ToString(), Value = org.Name, Tag = "o" });
            }
            return items;
        }

        /// <summary>
        /// The accounts of the chosen companies. The V4 account list carries no organisation, so, like 036's
        /// AccFacade.GetAccByOrgList, it gives the user's whole account list.
        /// </summary>
        internal static List<Account.AccItem> GetAllMainAccList(List<long> orgIds)
        {
            return Account.GetAccList() ?? new List<Account.AccItem>();
        }
    }
}

namespace Prilarix.Login.V4
{
    /// <summary>
    /// Stand-in for the V4 sign-in's account unlock (the locked-account prompt's "forgot password"), which
    /// no part holds: it sends nothing and answers as a signed-in user: the account is unlocked and the
    /// sign-in success hook runs.
    /// </summary>
    internal static class LoginProcess
    {
        internal static bool UnLockAccount()
        {
            Prilarix.TouTiao.Client.Controls.LoginManager.LoginSuccessOrOfflineAccess?.Invoke();
            return true;
        }
    }
}
