/*
 * Wraps the department endpoints of a remote HTTP API as static calls. Each call builds a request
 * path and hands it to HttpOper.Get, which returns a typed Result. Department holds the base path,
 * and each nested class derives its own path from it once, on first use. Each nested Get then
 * appends an id, a key list or a key to that path. The top-level static methods are thin
 * conveniences that turn params arrays into lists or fill in paging options before calling a
 * nested Get. DepartmentInfo, UserSimpleInfo and the nested Data classes are the shapes the
 * responses are read into.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{

    /// <summary>
    /// Department has no instance members; every call goes through its static methods or those of
    /// its nested classes.
    /// </summary>
    public class Department
    {
        /// <summary>
        /// Base path for every department endpoint. It is read once from EllanixConfig.BaseUrl
        /// when the type is initialized, so a later change to BaseUrl does not affect it.
        /// </summary>
        static string url = $"{EllanixConfig.BaseUrl}/api/Department";

        #region 根据当前授权码获取所属部门信息 

        /// <summary>
        /// 根据当前授权码获取所属部门信息
        /// </summary>
        public static Result<List<DepartmentInfo>> GetCurrentDepartment()
        {
            // No argument is sent; the request path is fixed, so the response depends only on the
            // caller's credentials as HttpOper sends them.
            return Current.Get();
        }

        public class Current
        {
            /// <summary>
            /// Reading Department.url here runs Department's static initializer first, so this path
            /// is always the base path plus "/Current", whichever class is touched first.
            /// </summary>
            internal static string url = $"{Department.url}/Current";

            /// <summary>
            /// 根据当前授权码获取所属部门信息
            /// </summary>
            public static Result<List<DepartmentInfo>> Get()
            {
                return HttpOper.Get<List<DepartmentInfo>>(url);
            }
        }

        #endregion

        #region 根据部门KEY批量获取部门信息

        /// <summary>
        /// 根据部门KEY批量获取部门信息
        /// </summary>
        public static Result<List<DepartmentInfo>> GetDepartmentByKeys(params string[] datas)
        {
            // new List<string>(datas) throws ArgumentNullException if a caller explicitly passes a
            // null array; calling with no arguments gives an empty list.
            return Keys.Get(new List<string>(datas));
        }

        public class Keys
        {
            internal static string url = $"{Department.url}/Keys";

            /// <summary>
            /// 根据部门KEY批量获取部门信息
            /// </summary>
            public static Result<List<DepartmentInfo>> Get(List<string> keys)
            {
                // Keys are joined with "-" into one path segment, so keys "a" and "b" request
                // ".../Keys/a-b". An empty list leaves the path ending in "/Keys/".
                return HttpOper.Get<List<DepartmentInfo>>(url + "/" + string.Join("-", keys.ToArray()));
            }
        }

        #endregion

        #region 根据部门ID批量获取部门信息 

        /// <summary>
        /// 根据部门ID批量获取部门信息
        /// </summary>
        public static Result<List<DepartmentInfo>> GetDepartmentByIds(params long[] datas)
        {
            // Same conversion as GetDepartmentByKeys, for numeric ids.
            return Ids.Get(new List<long>(datas));
        }

        public class Ids
        {
            internal static string url = $"{Department.url}/Ids";

            /// <summary>
            /// 根据部门ID批量获取部门信息
            /// </summary>
            public static Result<List<DepartmentInfo>> Get(List<long> depIds)
            {
                // Ids are written in their default string form and joined with "-", so ids 3 and 7
                // request ".../Ids/3-7".
                return HttpOper.Get<List<DepartmentInfo>>(url + "/" + string.Join("-", depIds.ToArray()));
            }
        }

        #endregion

        #region 根据部门ID获取该部门用户列表 

        /// <summary> 
        /// 根据部门ID获取该部门用户列表 
        /// </summary>
        public static Result<List<Users.Data>> GetDepartmentUsers(string data)
        {
            // The single-page Users.Get is wrapped in a lambda that EnumerateFactor.YieldAll calls
            // with a page and page size. Each call asks for ascending order and the simple model
            // for the same department key, and 100 is passed to YieldAll along with the lambda.
            // The return type is a flat List of Users.Data, not the ResultSearch that Users.Get
            // returns.
            return EnumerateFactor.YieldAll((page, pageSize) => Department.Users.Get(data, new Users.GetModel() { Asc = true, Model = BrilaViaModel.Simple, Page = page, PageSize = pageSize }), 100);
        }

        public class Users
        {
            internal static string url = $"{Department.url}/Users";

            /// <summary>
            /// 根据部门ID获取该部门用户列表
            /// </summary>
            public static Result<ResultSearch<Data>> Get(string depKey, GetModel model = null)
            {
                // This is the only Get here that also passes a request model to HttpOper.Get. When
                // the caller omits it, null is what HttpOper receives. The key goes in as the last
                // path segment.
                return HttpOper.Get<ResultSearch<Data>>(url + "/" + depKey, model);
            }


            /// <summary>
            /// Declares no members of its own; the fields set in GetDepartmentUsers (Asc, Model,
            /// Page, PageSize) come from GetSearch.
            /// </summary>
            [Serializable]
            public class GetModel : GetSearch
            {
            }

            /// <summary>
            /// One user row in the paged result of Users.Get.
            /// </summary>
            [Serializable]
            public class Data
            {
                public long UserId
                {
                    get; set;
                }

                public string UserName
                {
                    get; set;
                }

                public string AvatarUrl
                {
                    get; set;
                }

                /// <summary>
                /// 0: 在职人员, 1: 已离职人员
                /// </summary>
                public int Status
                {
                    get; set;
                }

                /// <summary>
                /// 绑定账号数量
                /// </summary>
                public int AccCount
                {
                    get; set;
                }
            }
        }

        #endregion

        #region 根据部门ID获取其下级部门列表
        /// <summary>
        /// Has no top-level wrapper, so callers use Children.Get directly. It returns its own
        /// lighter Data shape instead of DepartmentInfo.
        /// </summary>
        public class Children
        {
            internal static string url = $"{Department.url}/Children";
            /// <summary>
            /// 根据部门ID获取其下级部门列表
            /// </summary>
            public static Result<List<Data>> Get(long depId)
            {
                return HttpOper.Get<List<Data>>(url + "/" + depId);
            }

            /// <summary>
            /// Carries only id, key, name and parent id, with no nested children or users, unlike
            /// DepartmentInfo.
            /// </summary>
            [Serializable]
            public class Data
            {
                public long DepId
                {
                    get; set;
                }

                public string Key
                {
                    get; set;
                }

                public string Name
                {
                    get; set;
                }

                public long ParentId
                {
                    get; set;
                }
            }
        }
        #endregion

        #region 根据部门ID获取部门信息

        /// <summary>
        /// 根据部门ID获取部门信息
        /// </summary>
        public static Result<DepartmentInfo> GetDepartmentById(long data)
        {
            // Returns a single DepartmentInfo rather than a list; the id becomes the last path
            // segment, so 12 requests ".../Info/12".
            return Info.Get(data);
        }

        public class Info
        {
            internal static string url = $"{Department.url}/Info";
            /// <summary>
            /// 根据部门ID获取部门信息
            /// </summary>
            public static Result<DepartmentInfo> Get(long depId)
            {
                return HttpOper.Get<DepartmentInfo>(url + "/" + depId);
            }
        }
        #endregion

        #region 根据部门ID获取部门树 

        /// <summary>
        /// 根据部门ID获取部门树
        /// </summary>
        public static Result<List<DepartmentInfo>> GetDepartmentTree(long data)
        {
            return Tree.Get(data);
        }

        // 036 OrganizationHelper passes the department id as text.
        public static Result<List<DepartmentInfo>> GetDepartmentTree(string data)
        {
            // Converts the text with MyConvert.ToLong, passing 0 as its second argument, then
            // calls the long overload, so both overloads reach the same Tree.Get.
            return GetDepartmentTree(Prilarix.Common.MyConvert.ToLong(data, 0));
        }

        public class Tree
        {
            internal static string url = $"{Department.url}/Tree";
            /// <summary>
            /// 根据部门ID获取部门树
            /// </summary>
            public static Result<List<DepartmentInfo>> Get(long depId)
            {
                // depId.ToString() gives the same text that concatenation gives for the other
                // endpoints, so 5 requests ".../Tree/5".
                return HttpOper.Get<List<DepartmentInfo>>(url + "/" + depId.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Full department record returned by Current, Keys, Ids, Info and Tree. Children makes it
        /// recursive, so a tree response can be a list of departments that each hold their
        /// sub-departments.
        /// </summary>
        public class DepartmentInfo
        {
            public long DepId
            {
                get; set;
            }

            public long OrgId
            {
                get; set;
            }

            public string Key
            {
                get; set;
            }

            public string Name
            {
                get; set;
            }

            public long ParentId
            {
                get; set;
            }

            public string PinyinSim
            {
                get; set;
            }

            public string Pinyin
            {
                get; set;
            }

            public int UserCount
            {
                get; set;
            }

            public int LevelNumber
            {
                get; set;
            }

            public int SortNumber
            {
                get; set;
            }

            public DateTime CTime
            {
                get; set;
            }

            /// <summary>
            /// Has the same type as its parent, so nesting depth is set by the response data, not
            /// by the class.
            /// </summary>
            public List<DepartmentInfo> Children
            {
                get; set;
            }

            /// <summary>
            /// The department's own staff (the clients' department trees list them under it: 028 BAccount,
            /// 030 Accounts.AppConfig, 039 TargetDemographicLocal).
            /// </summary>
            public List<UserSimpleInfo> Users
            {
                // Uses UserSimpleInfo, which holds only id and name, rather than the fuller
                // Users.Data row.
                get; set;
            }
        }

        /// <summary>
        /// One staff member of a department (DepartmentInfo.Users).
        /// </summary>
        [Serializable]
        public class UserSimpleInfo
        {
            public long UserId
            {
                get; set;
            }

            public string UserName
            {
                get; set;
            }
        }
    }
}
