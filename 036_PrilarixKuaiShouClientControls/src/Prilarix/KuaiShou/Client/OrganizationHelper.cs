/*
 * Holds process-wide, lazily filled caches of organization data for the client. It covers the
 * current organization (kept by the library's Organization.CurrentOrgaization), the department
 * tree, department members and account items. Each public getter returns its cache, and calls a
 * private loader when forced or when the cache is still null. Every loader returns false without
 * calling the service while User.OrgId is 0 or less, so they only work after an organization id is
 * set. LoadBasicData fills the organization, then the departments, then the members; the
 * department loader also makes sure the organization is loaded first.
 */
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client
{
    /// <summary>
    /// 小鹿组织机构管理
    /// </summary>
    class OrganizationHelper
    {
        /// <summary>
        /// 部门树
        /// </summary>
        static List<QuaveNor.Ellanix.V4.Department.DepartmentInfo> departments = null;

        /// <summary>
        /// 部门成员
        /// </summary>
        static List<QuaveNor.Ellanix.V4.Department.Users.Data> departmentUsers = new List<QuaveNor.Ellanix.V4.Department.Users.Data>();

        /// <summary>
        /// 员工账号数据
        /// </summary>
        static List<QuaveNor.Ellanix.V4.Account.AccItem> userAccounts = new List<QuaveNor.Ellanix.V4.Account.AccItem>();

        /// <summary>
        /// 获取当前机构
        /// </summary>
        /// <param name="aForeUpdate">强更</param>
        /// <returns></returns>
        public static Organization.GetData CurrentOrgaization(bool aForeUpdate = false)
        {
            // Any exception is logged and turned into a null return, so callers only ever see null
            // and never an exception.
            try
            {
                // The forced reload's result is ignored. If it fails, the value already held, if
                // any, is still returned below.
                if (aForeUpdate)
                {
                    GetCurrentOrgaization();
                }

                // The cached value lives in the library's static property, which this method only
                // reads after a successful load call.
                if (QuaveNor.Ellanix.V4.Organization.CurrentOrgaization != null)
                {
                    return QuaveNor.Ellanix.V4.Organization.CurrentOrgaization;
                }
                if (!GetCurrentOrgaization())
                {
                    return null;
                }
                return QuaveNor.Ellanix.V4.Organization.CurrentOrgaization;
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringTable.Get(1250), ex);
                return null;

            }
        }

        /// <summary>
        /// 获取部门树
        /// </summary>
        /// <param name="aForeUpdate">强更</param>
        /// <returns></returns>
        public static List<QuaveNor.Ellanix.V4.Department.DepartmentInfo> Departments(bool aForeUpdate = false)
        {
            try
            {
                if (aForeUpdate)
                {
                    GetDepartmentTree();
                }

                // Because departments starts null, the first call loads the tree. Later calls
                // return the same list instance until a forced update replaces it.
                if (departments != null)
                {
                    return departments;
                }
                if (!GetDepartmentTree())
                {
                    return null;
                }
                return departments;
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringTable.Get(1278), ex);
                return null;
            }
        }

        /// <summary>
        /// 获取部门成员
        /// </summary>
        /// <param name="aForeUpdate">强更</param>
        /// <returns></returns>
        public static List<QuaveNor.Ellanix.V4.Department.Users.Data> DepartmentUsers(bool aForeUpdate = false)
        {
            try
            {
                if (aForeUpdate)
                {
                    GetDepartmentUsers();
                }

                if (departmentUsers != null)
                {
                    return departmentUsers;
                }
                if (!GetDepartmentUsers())
                {
                    return null;
                }
                return departmentUsers;
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringTable.Get(1304), ex);
                return null;
            }

        }

        /// <summary>
        /// 获取账户列表
        /// </summary>
        /// <returns></returns>
        public static List<QuaveNor.Ellanix.V4.Account.AccItem> UserAccounts()
        {
            return userAccounts;
        }

        /// <summary>
        /// 获取必要基础数据
        /// </summary>
        public static void LoadBasicData()
        {
            // The order matters only as far as each loader needs User.OrgId. GetDepartmentTree
            // also calls CurrentOrgaization itself before fetching.
            GetCurrentOrgaization();
            GetDepartmentTree();
            GetDepartmentUsers();
        }


        /// <summary>
        /// 获取部门树
        /// </summary>
        private static bool GetDepartmentTree()
        {
            try
            {
                // Without an organization id, the method returns before any remote call and leaves
                // the cached tree untouched.
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                // Loads the current organization, if needed, before the department request; its
                // return value is not used here.
                CurrentOrgaization();
                Result<List<QuaveNor.Ellanix.V4.Department.DepartmentInfo>> result = QuaveNor.Ellanix.V4.Department.GetDepartmentTree(StringTable.Get(46));
                if (result.Status != ResutStatus.Success)
                {
                    LogHelper.Error("获取部门数据失败：" + result.GetFirstErroMsg());
                    return false;
                }
                // On a failed status, the method returns above without touching the cache. A null
                // payload on success is stored as an empty list, so Departments sees a filled
                // cache and does not fetch again.
                departments = result.Data;
                if (departments == null)
                {
                    departments = new List<QuaveNor.Ellanix.V4.Department.DepartmentInfo>();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取部门数据异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取当前机构信息
        /// </summary>
        /// <returns></returns>
        private static bool GetCurrentOrgaization()
        {
            try
            {
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                // Success is judged only by the result status. The organization data is read later
                // from Organization.CurrentOrgaization, not from result.Data.
                Result<Organization.GetData> result = Organization.GetCurrentOrganization();
                if (result.Status != ResutStatus.Success)
                {
                    LogHelper.Error("获取当前机构信息失败：" + result.GetFirstErroMsg());
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取当前机构信息异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取部门人员
        /// </summary>
        /// <param name="depIds">部门ID</param>
        private static bool GetDepartmentUsers(List<string> depIds = null)
        {
            try
            {
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                // Refreshes the library's organization data. The method reports true as long as
                // the call does not throw, because no status is checked.
                Organization.GetOrganizations();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取部门成员数据异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static List<QuaveNor.Ellanix.V4.Account.AccItem> GetAccounts(List<long> ids, bool forceRload = false)
        {
            try
            {
                // Returns the same shared list instance that UserAccounts returns; the catch logs
                // the error and gives null.
                return userAccounts;
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringTable.Get(1330), ex);
                return null;

            }
        }
    }
}
