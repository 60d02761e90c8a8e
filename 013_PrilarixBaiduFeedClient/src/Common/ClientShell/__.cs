/*
 * Serializable data holders for a cached user session. MUserCache keeps the logged-in user's
 * identity, account group, role, access token, phone number, guest flag and last request time,
 * together with a list of MUserCacheItem entries. Each item repeats the per-account identity,
 * group, role, verification status and admin flag fields.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace Prilarix.Baidu.Feed.Client.Common.ClientShell
{
    //缓存块
    [Serializable]
    public class MUserCache
    {
        public int VIP { get; set; }

        public long UMid { get; set; }

        // 账户组ID
        public long Agid { get; set; }

        //账户组名称
        public string AgName { get; set; }

        //账户组认证状态
        public QuaveNor.Ellanix.User.EGroupVStatus VStatus { get; set; }

        // 是否为账户组管理员
        public bool IsGAdmin { get; set; }

        // 用户ID
        public long Uid { get; set; }

        // 用户组ID
        public long Gid { get; set; }

        // 用户名
        public string UName { get; set; }

        // 用户角色
        public QuaveNor.Ellanix.User.UserRole Role { get; set; }

        // 访问权限
        public string AToken { get; set; }

        public string Sid { get; set; }

        // 用户账户列表
        public List<MUserCacheItem> Users { get; set; }

        //上次请求时间
        public DateTime LDate { get; set; }

        //手机号
        public string Mobile { get; set; }

        //游客登陆
        public bool IsGuest { get; set; }

        /// <summary>
        /// Users starts as an empty list rather than null, so callers can add items at once, and
        /// LDate starts at the local time of construction.
        /// </summary>
        public MUserCache( )
        {
            Users = new List<MUserCacheItem>( );
            LDate = DateTime.Now;
        }
    }

    //账户块
    [Serializable]
    public class MUserCacheItem
    {
        //用户ID
        public long Uid { get; set; }
        //用户组ID
        public long Gid { get; set; }
        //账户组ID
        public long Agid { get; set; }
        //账户名称
        public string UName { get; set; }
        //账户组名称
        public string AgName { get; set; }
        //账户权限
        public QuaveNor.Ellanix.User.UserRole Role { get; set; }
        //账户组认证状态
        public QuaveNor.Ellanix.User.EGroupVStatus VStatus { get; set; }
        // 是否为账户组管理员
        public bool IsGAdmin { get; set; }

        /// <summary>
        /// The empty constructor leaves every property at its default: zero ids, null names, false
        /// flags.
        /// </summary>
        public MUserCacheItem( ) 
        {
        }
    }
}
