/*
 * Builds the account and department data the editor works with. UpdateAccountListCache loads
 * accounts through GetAccList, keeps only allowed platforms, and stores them in
 * AppConfig.AllAccountList and AppConfig.AccountList. It then passes each account to InsertExists.
 * GetAccInfoList later narrows AllAccountList by owning user and overwrites AccountList with
 * copies, so it depends on the cache having been filled first. DepUserList refreshes the
 * department data and flattens it into tree items through the recursive TransformToTaskNodeList.
 */
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Department;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    partial class BAccount
    {
        /// <summary>
        /// Acts as a set of permitted platforms: callers test only ContainsKey, so the bool values
        /// are never read and allowing a platform means adding a key.
        /// </summary>
        static readonly Dictionary<EPlatform, bool> AllowPlat = new Dictionary<EPlatform, bool>()
        {
            { EPlatform.BaiduSearch, true }
        };

        /// <summary>
        /// 更新账户列表，AccountList缓存
        /// </summary>
        /// <returns></returns>
        internal static void UpdateAccountListCache()
        {
            try
            {
                AppConfig.AllAccountList = GetAccList(false);
                // AccountList is cleared and refilled rather than replaced, so it stays a separate
                // list from AllAccountList while holding the same items until GetAccInfoList
                // narrows it.
                AppConfig.AccountList.Clear();
                AppConfig.AccountList.AddRange(AppConfig.AllAccountList);
                // With no accounts, the InsertExists pass is skipped.
                if (AppConfig.AccountList.Count <= 0)
                {
                    return;
                }
                Parallel.ForEach(AppConfig.AccountList, item =>
                {
                    // Runs concurrently, once per account; Aid is converted with MyConvert.ToLong
                    // using 0L as the fallback value.
                    InsertExists((int)item.Plat, MyConvert.ToLong(item.Aid, 0L), item.AName, item.ANote, item.CmpId);
                });
            }
            catch (Exception ex)
            {
                // Any failure, including one from the account fetch, is logged; AllAccountList may
                // already hold the new list when a later step fails.
                LogHelper.Error("更新账户列表，AccountList缓存时异常", ex);
                return;
            }
        }

        /// <summary>
        /// 根据指定条件查询AccList
        /// </summary>
        /// <param name="isOnlyWhiteList"></param>
        /// <returns></returns>
        internal static List<AccItem> GetAccList(bool isOnlyWhiteList)
        {
            // isOnlyWhiteList is not consulted; every call returns the full platform-filtered
            // list.
            return GetAccInfoListAll();
        }

        internal static List<JwTreeViewItemV2> DepUserList()
        {
            bool isOnlyWhiteList = false;
            List<JwTreeViewItemV2> result = new List<JwTreeViewItemV2>();
            // The department data is refreshed before it is read, so the tree is built from the
            // latest update.
            BDepartment.UpdateDepUserList(isOnlyWhiteList);
            List<DepartmentInfo> departmentInfos = BDepartment.GetDepUserList(isOnlyWhiteList);
            result.AddRange(TransformToTaskNodeList(null, departmentInfos));
            return result;
        }


        /// <summary>
        /// Flattens the department tree depth-first into one list, linking each node to its parent
        /// by an id string. For a department 1 with a child department 2 and a user U, the order is
        /// 1 (parent upDepId), then 2 (parent "1"), then U (parent "1"), so child departments come
        /// before their parent's own users. Null input gives an empty list, and an exception gives
        /// null.
        /// </summary>
        internal static List<JwTreeViewItemV2> TransformToTaskNodeList(string upDepId, List<DepartmentInfo> childDeps)
        {
            try
            {
                List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
                if (childDeps == null)
                {
                    return list;

                }
                foreach (DepartmentInfo childDep in childDeps)
                {
                    list.Add(new JwTreeViewItemV2(new KeyValueUnionItem(childDep.DepId, childDep.Name, upDepId, null), "Folder"));
                    if (childDep.Children != null && childDep.Children.Count > 0)
                    {
                        list.AddRange(TransformToTaskNodeList(childDep.DepId.ToString(), childDep.Children));
                    }
                    if (childDep.Users != null && childDep.Users.Count > 0)
                    {
                        foreach (UserSimpleInfo user in childDep.Users)
                        {
                            list.Add(new JwTreeViewItemV2(new KeyValueUnionItem(user.UserId, user.UserName, childDep.DepId.ToString(), null), "User"));
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.Error("将部门转树节点时异常", ex);
                return null;
            }
        }


        #region private


        #region 获取账户列表

        /// <summary>
        /// 获取账户列表信息(不含treeNode)
        /// </summary>
        /// <returns></returns>
        private static List<AccItem> GetAccInfoListAll()
        {
            List<AccItem> originList = QuaveNor.Ellanix.V4.Account.GetAccList();
            List<AccItem> resultList = new List<AccItem>();
            foreach (AccItem item in originList)
            {
                // BaiduUnion accounts are rewritten in place to BaiduSearch before the filter, so
                // they pass AllowPlat and carry BaiduSearch from then on.
                if (item.Plat == EPlatform.BaiduUnion)
                {
                    item.Plat = EPlatform.BaiduSearch;
                }
                if (!AllowPlat.ContainsKey(item.Plat))
                {
                    continue;
                }
                resultList.Add(item);
            }
            return resultList;
        }

        internal static List<AccItem> GetAccInfoList(List<long> userIdList)
        {
            List<AccItem> resultList = new List<AccItem>();
            try
            {
                // Reads the cache that UpdateAccountListCache fills, so that method has to run
                // first.
                foreach (AccItem item in AppConfig.AllAccountList)
                {
                    bool isPlatEquals = AllowPlat.ContainsKey(item.Plat);
                    if (!isPlatEquals)
                    {
                        continue;
                    }
                    // A null userIdList skips user filtering. A non-null list keeps only accounts
                    // whose BelongUsers include at least one of its ids, so an empty list, or an
                    // account with null BelongUsers, drops the account.
                    if (userIdList != null)
                    {
                        bool inList = false;
                        if (item.BelongUsers != null)
                        {
                            foreach (BelongUser user in item.BelongUsers)
                            {
                                inList = userIdList.Contains(user.UserId);
                                if (inList)
                                {
                                    break;
                                }
                            }
                        }
                        if (!inList)
                        {
                            continue;
                        }
                    }
                    // The copy carries only these six fields, so BelongUsers and any other
                    // properties stay unset in AccountList.
                    AccItem accItem = new AccItem
                    {
                        Aid = item.Aid,
                        AInnerId = item.AInnerId,
                        AName = item.AName,
                        ANote = item.ANote,
                        Plat = item.Plat,
                        CmpId = item.CmpId
                    };
                    resultList.Add(accItem);
                }
                // Overwrites the shared AccountList with the filtered copies; the full set stays
                // in AllAccountList for later calls.
                AppConfig.AccountList.Clear();
                AppConfig.AccountList.AddRange(resultList);
                return resultList;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取账户列表信息时异常", ex);
                // An exception in the loop returns the accounts gathered so far, with AccountList
                // not yet replaced.
                return resultList;
            }
        }
        #endregion 
        #endregion
    }
}
