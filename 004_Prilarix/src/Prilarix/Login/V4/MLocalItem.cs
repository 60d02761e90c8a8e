/*
 * Holds one cached login record (account name, password, ids, login flags and time) and is marked
 * [Serializable] so it can be stored whole. Identity rests only on UserName: ToString returns it,
 * and Equals and GetHashCode both go through ToString, so records that differ in other fields
 * still compare equal. Copy builds a fresh instance from the listed properties, and CopyTo writes
 * the same properties onto an existing one.
 */
using Prilarix.Login.V4.Xiaolu.Enum;
using System;

namespace Prilarix.Login.V4
{
    /// <summary>
    /// 本地缓存类
    /// </summary>
    [Serializable]
    public class MLocalItem
    {
        /// <summary>
        /// 账号(人)
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPassword { get; set; }
        /// <summary>
        /// 帐户ID
        /// </summary>
        public long UmainId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 组织ID
        /// </summary>
        public long? OrgId { get; set; }
        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool IsAutoLogin { get; set; } = true;
        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsRemeberPwd { get; set; } = true;
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginDate { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public int UserType { get; set; }

        public string UnionId { get; set; }

        /// <summary>
        /// 是否被删除
        /// </summary>
        public bool IsUserDelete { get; set; }

        /// <summary>
        /// Returns UserName unchanged, which may be null; GetHashCode and Equals both depend on
        /// this value.
        /// </summary>
        public override string ToString()
        {
            return UserName;
        }

        public override int GetHashCode()
        {
            // A null UserName hashes to 0, which matches Equals, where two records with null
            // UserName compare equal.
            return ToString()?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            // Compares user names only, ordinally: {UserName="a", UserPassword="1"} equals
            // {UserName="a", UserPassword="2"}, so a set or dictionary keyed on these records
            // keeps just one of them.
            return obj is MLocalItem other && string.Equals(other.ToString(), ToString());
        }

        /// <summary>
        /// 拷贝内容
        /// </summary>
        public MLocalItem Copy()
        {
            return new MLocalItem()
            {
                UserName = this.UserName,
                UserPassword = this.UserPassword,
                IsAutoLogin = this.IsAutoLogin,
                IsRemeberPwd = this.IsRemeberPwd,
                IsUserDelete = this.IsUserDelete,
                LoginDate = this.LoginDate,
                UmainId = this.UmainId,
                UnionId = this.UnionId,
                UserId = this.UserId,
                UserType = this.UserType
            };
        }

        /// <summary>
        /// 自身拷贝咋其他类
        /// </summary>
        public void CopyTo(MLocalItem data)
        {
            // A null target is ignored silently rather than throwing.
            if (data == null) return;
            data.UserName = this.UserName;
            data.UserPassword = this.UserPassword;
            data.IsAutoLogin = this.IsAutoLogin;
            data.IsRemeberPwd = this.IsRemeberPwd;
            data.IsUserDelete = this.IsUserDelete;
            data.LoginDate = this.LoginDate;
            data.UmainId = this.UmainId;
            data.UnionId = this.UnionId;
            data.UserId = this.UserId;
            data.UserType = this.UserType;
        }
    }
}
