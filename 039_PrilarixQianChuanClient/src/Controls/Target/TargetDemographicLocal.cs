/*
 * Loads the Qianchuan accounts into AppConfig.AccountList and records each one through BAccount,
 * builds a flat tree-view list of departments and their users, and filters the cached accounts by
 * selected user ids. Accounts are kept only when their platform is a key in platSDK, both when
 * loading and when filtering. GetUserAccountLst reads AppConfig.AccountList, so LoadAccounts must
 * run before it. Every step that catches an error logs it through Logs.ErrorLog.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Login.V4;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Helpers.Log;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Feed.Qianchuan.V1.AudienceTag;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Department;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.QianChuan.Client.Controls.Target
{
    class TargetDemographicLocal
    {
        /// <summary>
        /// 获取小鹿账户并保存
        /// </summary>
        internal static void LoadAccounts()
        {
            try
            {
                AppConfig.AccountList = GetAccountList(false);
                if (AppConfig.AccountList.Count <= 0) return;
                // The inserts run concurrently, so they finish in no fixed order.
                Parallel.ForEach(AppConfig.AccountList, (item) =>
                {
                    BAccount.InsertExists((int)item.Plat, MyConvert.ToLong(item.Aid), item.AName);
                });
            }
            catch (Exception ex)
            {
                // An exception thrown inside Parallel.ForEach reaches this handler wrapped in an
                // AggregateException. If GetAccountList throws, AppConfig.AccountList keeps its
                // previous value.
                Logs.ErrorLog.Error(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(0), ex);
            }
        }

        internal static List<AccItem> GetAccountList(bool deep)
        {
            return GetAccountListV4();
        }

        /// <summary>
        /// 获取用户小组数据
        /// </summary>
        internal static List<JwTreeViewItemV2> GetUserGroups()
        {
            bool deep = false;
            List<JwTreeViewItemV2> listViewItems = new List<JwTreeViewItemV2>();
            AccountHelper.GetUserInfoList(deep);//获取所有用户
            List<DepartmentInfo> listDp = AccountHelper.GetDepartments(deep);
            // A null parent id marks the top-level departments.
            listViewItems.AddRange(TreeDeep(null, listDp));
            return listViewItems;
        }

        /// <summary>
        /// Flattens the department tree in pre-order: each department, then its sub-departments'
        /// subtree, then its own users, each item holding its parent's id as a string. For example,
        /// department 1 with sub-department 2 and user 7 gives [dep 1 (parent null), dep 2 (parent
        /// "1"), user 7 (parent "1")].
        /// </summary>
        internal static List<JwTreeViewItemV2> TreeDeep(string pId, List<DepartmentInfo> listContent)
        {
            try
            {
                List<JwTreeViewItemV2> temps = new List<JwTreeViewItemV2>();
                if (listContent == null) return temps;
                foreach (var item in listContent)
                {
                    // Department items and user items get different fixed second arguments.
                    temps.Add(new JwTreeViewItemV2(new KeyValueUnionItem(item.DepId, item.Name, pId), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(46)));
                    if (item.Children != null && item.Children.Count > 0)
                    {
                        temps.AddRange(TreeDeep(item.DepId.ToString(), item.Children));
                    }
                    if (item.Users != null && item.Users.Count > 0)
                    {
                        foreach (UserSimpleInfo user in item.Users)
                        {
                            temps.Add(new JwTreeViewItemV2(new KeyValueUnionItem(user.UserId, user.UserName, item.DepId.ToString()), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(52)));
                        }
                    }
                }
                return temps;
            }
            catch (Exception ex)
            {
                Logs.ErrorLog.Error(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(58), ex);
                // On any failure this returns null. A null from a nested call makes the caller's
                // AddRange throw, so that level also returns null.
                return null;
            }
        }

        private static List<AccItem> GetAccountListV4()
        {
            var accList = QuaveNor.Ellanix.V4.Account.GetAccList();
            List<AccItem> ret = new List<AccItem>();
            foreach (AccItem item in accList)
            {
                // Only the key is checked, so the bool value has no effect.
                if (platSDK.ContainsKey(item.Plat))
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        private static readonly Dictionary<EPlatform, bool> platSDK = new Dictionary<EPlatform, bool>()
        {
            { EPlatform.Qianchuan, true }
        };

        /// <summary>
        /// A null id list applies no user filter. An empty list matches nothing and so returns no
        /// accounts.
        /// </summary>
        internal static List<AccItem> GetUserAccountLst(List<long> departmentUserIds)
        {
            List<AccItem> ret = new List<AccItem>();
            try
            {
                // If AccountList is null, the exception is caught and an empty list is returned.
                foreach (var item in AppConfig.AccountList)
                {
                    if (!platSDK.ContainsKey(item.Plat))
                    {
                        continue;
                    }
                    if (departmentUserIds != null)
                    {
                        //根据选中的用户过滤账户
                        bool haved = false;
                        // An account with no BelongUsers never passes the user filter.
                        if (item.BelongUsers != null)
                        {
                            foreach (var dp in item.BelongUsers)
                            {
                                haved = departmentUserIds.Contains(dp.UserId);
                                if (haved) { break; }
                            }
                        }
                        if (!haved) continue;
                    }
                    // Copies only these five fields into a new item, so other fields of the cached
                    // account, such as BelongUsers, are not carried over.
                    ret.Add(new AccItem()
                    {
                        Aid = item.Aid,
                        AName = item.AName,
                        ANote = item.ANote,
                        Plat = item.Plat,
                        CmpId = item.CmpId
                    });
                }
                return ret;
            }
            catch (Exception ex)
            {
                Logs.ErrorLog.Error(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(88), ex);
                // Returns whatever accounts were collected before the failure.
                return ret;
            }
        }
    }
}
