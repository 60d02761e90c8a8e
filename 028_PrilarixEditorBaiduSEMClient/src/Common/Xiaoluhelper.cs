/*
 * Keeps process-wide static caches of organization data from the QuaveNor.Ellanix.V4 service. Each
 * public getter works the same way: a true flag forces a reload first, a cached value is returned
 * if there is one, and otherwise one load is tried, with null returned if it fails. The loaders
 * require the user to have an organization id above zero. They log service failures and exceptions
 * to the error log and return false instead of throwing. LoadAll loads the organization, then the
 * department tree, then the users.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaveNor.Ellanix.V4;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using DepartmentInfo = QuaveNor.Ellanix.V4.Department.DepartmentInfo;
using GetData = QuaveNor.Ellanix.V4.Organization.GetData;

namespace Prilarix.Editor.BaiduSEM.Client.Common {
    /// <summary>
    /// 小鹿接口帮助类
    /// </summary>
    internal class XiaoluHelper {
        /// <summary>
        /// Null until the first successful tree load, and never null after it, because an empty
        /// result is stored as an empty list.
        /// </summary>
        private static List<DepartmentInfo> mDepartmentTree;
        private static List<Department.Users.Data> mUsers = new List<Department.Users.Data>();
        private static List<AccItem> mAccItems = new List<AccItem>();

        /// <summary>
        /// It makes sure the current organization is loaded, then requests the tree by customer id;
        /// on a non-success status it logs the first error message and leaves the cache unchanged.
        /// </summary>
        private static bool LoadDepartmentTree() {
            try {
                if (User.OrgId <= 0) { return false; }
                GetCurrentOrganization();

                var aResult = Department.GetDepartmentTree(User.CustomerId);
                if (aResult.Status != ResutStatus.Success) {
                    ClientLog.ErrorLog.Error("查询部门树失败：" + aResult.GetFirstErroMsg());
                    return false;
                }
                // A successful call with no data still stores an empty list, so later
                // GetDepartments calls take the cached path instead of calling the service again.
                SetDepartmentCache(aResult.Data);
                if (GetDepartmentCache() == null) {
                    SetDepartmentCache(new List<DepartmentInfo>());
                }

                return true;
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("查询部门树异常：", ex);
                return false;
            }
        }

        /// <summary>
        /// The organization fetched here isn't kept by this method; GetCurrentOrganization reads
        /// Organization.CurrentOrgaization after it returns true.
        /// </summary>
        private static bool LoadCurrentOrganization() {
            try {
                if (User.CurrentUser.OrgId <= 0) { return false; }
                var aResult = Organization.GetCurrentOrganization();
                if (aResult.Status != ResutStatus.Success) {
                    ClientLog.ErrorLog.Error("查询当前账号组织信息失败：" + aResult.GetFirstErroMsg());
                    return false;
                }
                return true;
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("查询当前账号组织信息异常：", ex);
                return false;
            }
        }

        /// <summary>
        /// Succeeds whenever the user has an organization id above zero and
        /// Organization.GetOrganizations returns without throwing.
        /// </summary>
        private static bool LoadOrganizationUsers(List<string> aIds = null) {
            try {
                if (User.OrgId <= 0) { return false; }

                Organization.GetOrganizations();
                return true;
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("查询当前组织下所有用户异常：", ex);
                return false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="IsSeat"></param>
        /// <returns></returns>
        internal static GetData GetCurrentOrganization(bool IsSeat = false) {
            // With IsSeat true a reload is tried first and its outcome is ignored, so after a
            // failed reload a previously cached organization is still returned; without the flag a
            // cached organization avoids the service call.
            try {
                if (IsSeat) {
                    LoadCurrentOrganization();
                }
                if (Organization.CurrentOrgaization != null) {
                    return Organization.CurrentOrgaization;
                }
                if (!LoadCurrentOrganization()) {
                    return null;
                }
                return Organization.CurrentOrgaization;
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("获取当前账号组织信息异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetCurrentOrganization: aIsSeat forces LoadDepartmentTree, and a failed
        /// forced reload falls back to the tree already cached, if any.
        /// </summary>
        internal static List<DepartmentInfo> GetDepartments(bool aIsSeat = false) {
            try {
                if (aIsSeat) {
                    LoadDepartmentTree();
                }

                if (GetDepartmentCache() != null) {
                    return GetDepartmentCache();
                }
                if (!LoadDepartmentTree()) {
                    return null;
                }

                return GetDepartmentCache();
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("获取本地账号组织树异常：", ex);
                return null;
            }
        }

        internal static List<Department.Users.Data> GetUsers(bool aIsSeat = false) {
            try {
                if (aIsSeat) {
                    LoadOrganizationUsers();
                }
                if (GetUserCache() != null) {
                    return GetUserCache();
                }
                if (!LoadOrganizationUsers()) {
                    return null;
                }

                return GetUserCache();
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("获取有操作权限账号子账号组异常：", ex);
                return null;
            }
        }

        internal static List<AccItem> GetAccItems(List<long> aIdList, bool aIsSeat = false) {
            try {
                return GetAccItemCache();
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("获取账号详细信息异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// The organization is loaded first so that LoadDepartmentTree's own GetCurrentOrganization
        /// call finds it cached; each step runs even if an earlier one failed.
        /// </summary>
        internal static void LoadAll() {
            LoadCurrentOrganization();
            LoadDepartmentTree();
            LoadOrganizationUsers();
        }

        private static List<DepartmentInfo> GetDepartmentCache() {
            return mDepartmentTree;
        }

        private static void SetDepartmentCache(List<DepartmentInfo> a) {
            mDepartmentTree = a;
        }

        private static List<Department.Users.Data> GetUserCache() {
            return mUsers;
        }

        private static void SetUserCache(List<Department.Users.Data> a) {
            mUsers = a;
        }

        private static List<AccItem> GetAccItemCache() {
            return mAccItems;
        }

        private static void SetAccItemCache(List<AccItem> a) {
            mAccItems = a;
        }

        /// <summary>
        /// Walks the tree depth first, adding each child subtree's ids before the node's own users,
        /// then removes duplicates and keeps the first occurrence. Example: department A has users
        /// 1 and 2 and a child B with users 2 and 3; B gives [2, 3], then A adds [1, 2], so [2, 3,
        /// 1, 2] becomes [2, 3, 1].
        /// </summary>
        public static List<long> GetDepartmentUserIds(List<DepartmentInfo> aList = null) {
            if (aList == null) {
                aList = mDepartmentTree;
            }
            var aReList = new List<long>();
            foreach (var item in aList) {
                if (item.Children != null) {
                    aReList.AddRange(GetDepartmentUserIds(item.Children));
                }

                if (item.Users != null) {
                    var aUids = item.Users.Select(a => a.UserId).ToList();
                    aReList.AddRange(aUids);
                }
            }
            return aReList.Distinct().ToList();
        }
    }
}
