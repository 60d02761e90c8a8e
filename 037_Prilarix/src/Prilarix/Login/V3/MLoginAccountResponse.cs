/*
 * Plain property bag describing an account after login, including its identity, credentials, an
 * optional WPF owner Window and its child accounts. It has no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Login.V3
{
    /// <summary> 登录账户返回对象 </summary>
    public class MLoginAccountResponse
    {
        public ELogonAccountRole AccRole { get; set; }

        public long ParentId { get; set; }

        public long AccountId { get; set; }

        public string AccountName { get; set; }

        public String LoginName { get; set; }

        public String LoginPassword { get; set; }

        public string AccessToken { get; set; }

        public Window Owner { get; set; }

        /// <summary> 是否为重连 </summary>
        public bool IsReLogin { get; set; }

        /// <summary>
        /// Stays null until a caller assigns a list, because nothing here initialises it.
        /// </summary>
        public List<ChildrenAccountItem> ChildrenAccounts { get; set; }

        public object Tag { get; set; }
    }
}
