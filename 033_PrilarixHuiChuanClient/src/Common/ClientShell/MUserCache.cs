using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.User;

using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Common.ClientShell
{
    /// <summary>
    /// Marked serializable so the signed-in user and team can be saved and restored as a single
    /// object graph; every member is a plain settable property.
    /// </summary>
    [Serializable]
    public class MUserCache
    {
        /// <summary>荟传升级vip标志</summary>
        public int VIP { get; set; }

        /// <summary>联盟id</summary>
        public long UMid { get; set; }
        /// <summary>代理商id</summary>
        public long Agid { get; set; }
        /// <summary>代理商名称</summary>
        public string AgName { get; set; }
        /// <summary>代理商认证状态</summary>
        public EVStatus VStatus { get; set; }
        /// <summary>是否代理管理员</summary>
        public bool IsGAdmin { get; set; }
        /// <summary>使用者id</summary>
        public long Uid { get; set; }
        /// <summary>团队id</summary>
        public long Gid { get; set; }
        /// <summary>用户名</summary>
        public string UName { get; set; }
        /// <summary>团队角色</summary>
        public UserRole Role { get; set; }
        /// <summary>华为token</summary>
        public string AToken { get; set; }
        /// <summary>会话id</summary>
        public string Sid { get; set; }
        /// <summary>账户</summary>
        public List<MUserCacheItem> Users { get; set; }
        /// <summary>保存时间</summary>
        public DateTime LDate { get; set; }
        /// <summary>手机号</summary>
        public string Mobile { get; set; }

        /// <summary>是否游客</summary>
        public bool IsGuest { get; set; }

        /// <summary>
        /// A fresh cache always starts with an empty account list and a save time of now, so
        /// readers never see a null Users list on a new instance.
        /// </summary>
        public MUserCache()
        {
            // Creating the list here lets callers add accounts without a null check, unless
            // something later sets Users to null.
            Users = new List<MUserCacheItem>();
            // Local time, not UTC, so comparisons against this value must also use local time.
            LDate = DateTime.Now;
        }
    }

    /// <summary>
    /// One entry per account in Users, repeating the per-account identity fields of MUserCache
    /// without the session, token and mobile data.
    /// </summary>
    [Serializable]
    public class MUserCacheItem
    {
        /// <summary>使用者id</summary>
        public long Uid { get; set; }

        /// <summary>团队id</summary>
        public long Gid { get; set; }
        /// <summary>代理商id</summary>
        public long Agid { get; set; }
        /// <summary>用户名</summary>
        public string UName { get; set; }
        /// <summary>代理商名称</summary>
        public string AgName { get; set; }
        /// <summary>团队角色</summary>
        public UserRole Role { get; set; }
        /// <summary>代理商认证状态</summary>
        public EVStatus VStatus { get; set; }
        /// <summary>是否代理管理员</summary>
        public bool IsGAdmin { get; set; }
    }
}
