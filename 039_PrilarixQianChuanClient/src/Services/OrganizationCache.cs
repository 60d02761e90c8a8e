/*
 * Static cache of the current organization, its department tree, its users and its accounts. The
 * Load methods call the Ellanix V4 organization and department APIs and return false when
 * User.OrgId is zero or less or an exception occurs, and for the current organization and the
 * department tree also on a failed status, logging the cause. The Get methods return the cached
 * value, reload first when force is true, and load on demand when nothing is cached. LoadAll runs
 * the three loads in order, and LoadDepartments itself first makes sure the current organization
 * is available.
 */
using Prilarix.QianChuan.Helper;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using DepartmentInfo = QuaveNor.Ellanix.V4.Department.DepartmentInfo;
using GetData = QuaveNor.Ellanix.V4.Organization.GetData;

namespace Prilarix.QianChuan.Client.Services
{
    // Inside the namespace: at file level the enclosing namespace Prilarix.Data would hide it.
    using Data = QuaveNor.Ellanix.V4.Department.Users.Data;

    internal class OrganizationCache
    {
        /// <summary>
        /// Null until the first successful LoadDepartments; GetDepartments treats null as not
        /// loaded yet.
        /// </summary>
        private static List<DepartmentInfo> Departments { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so GetUsers returns it at its first check.
        /// </summary>
        private static List<Data> Users { get; set; } = new List<Data>();

        /// <summary>
        /// Starts empty; AccountList and GetAccounts both hand out this same list instance.
        /// </summary>
        private static List<AccItem> Accounts { get; set; } = new List<AccItem>();

        internal static List<AccItem> AccountList
        {
            get
            {
                return OrganizationCache.Accounts;
            }
        }

        private static bool LoadDepartments()
        {
            try
            {
                bool result;
                if (User.OrgId <= 0L)
                {
                    result = false;
                }
                else
                {
                    // Loads the current organization only if Organization.CurrentOrgaization is
                    // not set; its result is not checked, so a failure there does not stop the
                    // tree request.
                    OrganizationCache.GetCurrentOrganization(false);
                    Result<List<DepartmentInfo>> departmentTree = Department.GetDepartmentTree(0);
                    if (departmentTree.Status != ResutStatus.Success)
                    {
                        LogHelper.Log.Error("OrganizationCache.LoadDepartments() " + departmentTree.GetFirstErroMsg());
                        result = false;
                    }
                    else
                    {
                        // Only a successful call replaces Departments, so a failed reload leaves
                        // the previous tree in place; a null tree becomes an empty list, so
                        // success always leaves Departments non-null.
                        OrganizationCache.Departments = departmentTree.Data;
                        if (OrganizationCache.Departments == null)
                        {
                            OrganizationCache.Departments = new List<DepartmentInfo>();
                        }
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.LoadDepartments()", ex);
            }
            return false;
        }

        private static bool LoadCurrentOrganization()
        {
            try
            {
                if (User.OrgId <= 0L)
                {
                    return false;
                }
                // The returned data is not kept here; GetCurrentOrganization reads
                // Organization.CurrentOrgaization after this call.
                Result<GetData> currentOrganization = Organization.GetCurrentOrganization();
                if (currentOrganization.Status != ResutStatus.Success)
                {
                    LogHelper.Log.Error("OrganizationCache.LoadCurrentOrganization() " + currentOrganization.GetFirstErroMsg());
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.LoadCurrentOrganization()", ex);
            }
            return false;
        }

        private static bool LoadOrganizations(List<string> types = null)
        {
            try
            {
                if (User.OrgId <= 0L)
                {
                    return false;
                }
                // Only an exception counts as failure here, because the call's result is not
                // inspected.
                Organization.GetOrganizations(null, BrilaViaMatch.Equal);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.LoadOrganizations()", ex);
            }
            return false;
        }

        internal static GetData GetCurrentOrganization(bool force = false)
        {
            GetData result;
            try
            {
                // A forced reload that fails is not reported: the method still returns whatever
                // Organization.CurrentOrgaization holds, and loads again only if that is null.
                if (force)
                {
                    OrganizationCache.LoadCurrentOrganization();
                }
                if (Organization.CurrentOrgaization != null)
                {
                    result = Organization.CurrentOrgaization;
                }
                else if (!OrganizationCache.LoadCurrentOrganization())
                {
                    result = null;
                }
                else
                {
                    result = Organization.CurrentOrgaization;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.GetCurrentOrganization()", ex);
                result = null;
            }
            return result;
        }

        internal static List<DepartmentInfo> GetDepartments(bool force = false)
        {
            List<DepartmentInfo> result;
            try
            {
                // Example: force is true and nothing is cached; if the load fails, LoadDepartments
                // runs a second time in the null branch, and the method returns null if that also
                // fails.
                if (force)
                {
                    OrganizationCache.LoadDepartments();
                }
                if (OrganizationCache.Departments != null)
                {
                    result = OrganizationCache.Departments;
                }
                else if (!OrganizationCache.LoadDepartments())
                {
                    result = null;
                }
                else
                {
                    result = OrganizationCache.Departments;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.GetDepartments()", ex);
                result = null;
            }
            return result;
        }

        internal static List<Data> GetUsers(bool force = false)
        {
            List<Data> result;
            try
            {
                // With force true LoadOrganizations runs, but the method returns the Users list
                // either way, since that list starts non-null and is not reassigned here.
                if (force)
                {
                    OrganizationCache.LoadOrganizations(null);
                }
                if (OrganizationCache.Users != null)
                {
                    result = OrganizationCache.Users;
                }
                else if (!OrganizationCache.LoadOrganizations(null))
                {
                    result = null;
                }
                else
                {
                    result = OrganizationCache.Users;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.GetUsers()", ex);
                result = null;
            }
            return result;
        }

        internal static List<AccItem> GetAccounts(List<long> teamIds, bool force = false)
        {
            List<AccItem> result;
            try
            {
                List<AccItem> accounts = OrganizationCache.Accounts;
                result = OrganizationCache.Accounts;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OrganizationCache.GetAccounts()", ex);
                result = null;
            }
            return result;
        }

        internal static void LoadAll()
        {
            // Failures are logged inside each method and the results are discarded; when the first
            // step sets Organization.CurrentOrgaization, the GetCurrentOrganization(false) call
            // inside LoadDepartments finds it and does not load again.
            OrganizationCache.LoadCurrentOrganization();
            OrganizationCache.LoadDepartments();
            OrganizationCache.LoadOrganizations(null);
        }
    }
}
