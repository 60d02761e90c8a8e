/*
 * Keeps static caches of V4 department data and offers lookups for the current organization and
 * the department tree, loading each on first use or when forceQuery is true. GetToutiaoDepartments
 * and GetCurrentOrganization return the cached value when present and otherwise run their Init
 * method, returning null when the org ID is not positive, the call reports failure, or an
 * exception is thrown. Department loading first touches the current organization, and
 * GetAllRelatedUserIds walks the cached tree to gather user IDs. All state is static and shared by
 * every caller.
 */
using QuaveNor.Ellanix.V4;
using QuaveNor;
using Prilarix.TouTiao.Client;
using System;
using System.Collections.Generic;
using QuaveNor.Common;
using DepartmentInfo = QuaveNor.Ellanix.V4.Department.DepartmentInfo;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using LoggerService = Prilarix.TouTiao.Log;

namespace Prilarix.TouTiao.Client
{
    // Inside the namespace, so that Data names this alias and not the Prilarix.Data namespace.
    using Data = QuaveNor.Ellanix.V4.Department.Users.Data;
    /// <summary>
    /// 一些公共方法
    /// </summary>
    class V4CommonHelper
    {
        
        #region 缓存数据
        /// <summary>
        /// Null means the tree has not been loaded yet, and GetToutiaoDepartments uses that to
        /// decide whether to query. A successful load stores an empty list rather than null, so the
        /// tree is not queried again.
        /// </summary>
        private static List<DepartmentInfo> V4DepartmentTree { set; get; } = null;
        private static List<Data> V4UserList { set; get; } = new List<Data>();
        private static List<AccItem> V4AccItemList { set; get; } = new List<AccItem>();
        #endregion
        /// <summary>
        /// 获取部门基础信息
        /// </summary>
        static bool InitV4ToutiaoDepartmentGet()
        {
            try
            {
                // A non-positive org ID means no organization is known, so the method returns
                // false without calling the service and leaves the cache unchanged.
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                // Called with false, so the organization is only queried when it is not already
                // available; the return value is not used here.
                GetCurrentOrganization(false);
                // The department tree is requested for the SuiZhu login type, passed as the enum
                // member's name string.
                var result = Department.GetDepartmentTree(nameof(ELoginType.SuiZhu));
                //获取错误日志
                if (result.Status != ResutStatus.Success)
                {
                    LoggerService.Logger.Error("\u8c03\u7528"+ nameof(ELoginType.SuiZhu) + "接口部门报错：" + result.GetFirstErroMsg());
                    // On failure the previous cache content stays in place, so a forced refresh
                    // that fails keeps returning the older tree.
                    return false;
                }
                V4DepartmentTree = result.Data;
                // Null data would leave the cache marked as not loaded, so it is replaced with an
                // empty list.
                if (V4DepartmentTree == null)
                {
                    V4DepartmentTree = new List<DepartmentInfo>();
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerService.Logger.Error("\u83b7\u53d6\u90e8\u95e8\u57fa\u672c\u4fe1\u606f\u62a5\u9519",ex);
                return false;
            }
        }

        /// <summary>
        /// 获取子账户列表
        /// </summary>
        static bool InitV4UserList()
        {
            try
            {
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                // Success is judged only by the status, and the result object is not kept. Callers
                // read Organization.CurrentOrgaization afterwards.
                var rlt = QuaveNor.Ellanix.V4.Organization.GetCurrentOrganization();
                if (rlt.Status != ResutStatus.Success)
                {
                    LoggerService.Logger.Error("\u83b7\u53d6\u5230\u7528\u6237\u5217\u8868\u63a5\u53e3\u62a5\u9519" + rlt.GetFirstErroMsg());
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerService.Logger.Error("\u5237\u65b0\u8d26\u7248本\u7528\u6237\u5217\u8868\u62a5\u9519", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取账户列表
        /// </summary>
        static bool InitV4AccList(List<string> types = null)
        {
            try
            {
                if (QuaveNor.Ellanix.V4.User.OrgId <= 0)
                {
                    return false;
                }
                var result = Organization.GetOrganizations();
                return true;
            }
            catch (Exception ex)
            {
                LoggerService.Logger.Error("获取账户\u5217表报错", ex);
                return false;
            }
        }

        
        /// <summary>
        /// 当前组织
        /// </summary>
        internal static QuaveNor.Ellanix.V4.Organization.GetData GetCurrentOrganization(bool forceQuery = false)
        {
            try
            {
                if (forceQuery)
                {
                    // A forced refresh ignores its own outcome and still falls through to the
                    // property check below.
                    InitV4UserList();
                }
                if (QuaveNor.Ellanix.V4.Organization.CurrentOrgaization != null)
                {
                    return QuaveNor.Ellanix.V4.Organization.CurrentOrgaization;
                }
                else
                {
                    // A failed load turns into a null result only when nothing is set yet. After a
                    // successful load the property is read again, and it may still be null.
                    if (!InitV4UserList())
                    {
                        return null;
                    }
                    return QuaveNor.Ellanix.V4.Organization.CurrentOrgaization;
                }
            }
            catch (Exception ex)
            {
                LoggerService.Logger.Error("", ex);
                return null;
            }
        }
        /// <summary>
        /// 头条部门列表
        /// </summary>
        internal static List<DepartmentInfo> GetToutiaoDepartments(bool forceQuery = false)
        {
            try
            {
                if (forceQuery)
                {
                    // The refresh outcome is ignored; if it fails, whatever tree was cached before
                    // is returned below.
                    InitV4ToutiaoDepartmentGet();
                }
                if (V4DepartmentTree != null)
                {
                    return V4DepartmentTree;
                }
                else
                {
                    if (!InitV4ToutiaoDepartmentGet())
                    {
                        return null;
                    }
                    return V4DepartmentTree;
                }
            }
            catch (Exception ex)
            {
                LoggerService.Logger.Error("获取头条部门\u5217表", ex);
                return null;
            }
        }

        /// <summary>
        /// 缓存一些v4需要的
        /// </summary>
        internal static void InitV4Cache()
        {
            // Each load runs regardless of whether the others succeed, and department loading also
            // reads the current organization.
            InitV4UserList();
            InitV4ToutiaoDepartmentGet();
            InitV4AccList();
        }

        /// <summary>
        /// Exposes the field's list instance itself, so callers can change its contents through
        /// this property.
        /// </summary>
        internal static List<AccItem> V4AccItems
        {
            get
            {
                return V4AccItemList;
            }
        }
        #region 递归操作
        /// <summary>
        /// 返回所有关联账户
        /// </summary>
        internal static HashSet<long> GetAllRelatedUserIds()
        {
            // Uses the cached tree without forcing a reload. If loading fails, the null tree
            // yields an empty set.
            var departments = GetToutiaoDepartments();
            return GetDepartmentUserIds(departments);
        }
        /// <summary>
        /// 递归子部门
        /// </summary>
        internal static HashSet<long> GetDepartmentUserIds(List<DepartmentInfo> children)
        {
            // Walks the tree depth first: each department adds its own users, then recurses into
            // its children and merges their IDs. A null or empty list gives an empty set. For
            // example, two sibling departments that both list user 7 give a single entry 7,
            // because HashSet.Add ignores a repeat.
            HashSet<long> userIds = new HashSet<long>();
            if (children != null)
            {
                foreach (var item in children)
                {
                    if (item.Users != null && item.Users.Count > 0)
                    {
                        foreach (var item2 in item.Users)
                        {
                            userIds.Add(item2.UserId);
                        }
                    }
                    if (item.Children != null && item.Children.Count > 0)
                    {
                        userIds.AddRange(GetDepartmentUserIds(item.Children));
                    }
                }
            }
            return userIds;
        }
        #endregion
    }
}
