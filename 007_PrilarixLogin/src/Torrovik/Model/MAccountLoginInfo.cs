/*
 * Holds one account login's state as plain mutable fields with no checks, so any value, including
 * null, is stored as given. The fields are the role, name, password, whether the account may be
 * switched, a session token and a re-login flag.
 */
using Prilarix.Common;

namespace Prilarix.Login.Torrovik.Model
{
    public class MAccountLoginInfo
    {
        private EAccRole m_role;

        /// <summary>
        /// 账号角色
        /// </summary>
        public EAccRole AccRole
        {
            get { return m_role; }
            set { m_role = value; }
        }
        
        private string m_account;
        /// <summary>
        /// 账号名称
        /// </summary>
        public string AccountName
        {
            get { return m_account; }
            set { m_account = value; }
        }

        private string m_password;
        /// <summary>
        /// 账号密码
        /// </summary>
        public string AccountPassword
        {
            get { return m_password; }
            set { m_password = value; }
        }

        /// <summary>
        /// Defaults to true, so a new instance allows changing the account until a caller sets it
        /// to false.
        /// </summary>
        private bool m_canchg = true;
        /// <summary>
        /// 是否能更换账号
        /// </summary>
        public bool CanChangeAccount
        {
            get { return m_canchg; }
            set { m_canchg = value; }
        }

        private string m_SxdPath;
        /// <summary>
        /// The session token is kept in m_SxdPath and is reachable only through this internal
        /// getter and SetSessionToken, so code outside the assembly cannot read or replace it; it
        /// is null until set.
        /// </summary>
        internal string GetSessionToken()
        {
            return m_SxdPath;
        }

        internal void SetSessionToken(string value)
        {
            m_SxdPath = value;
        }

        /// <summary>
        /// Starts false and changes only through the setter below.
        /// </summary>
        private bool m_isReLogin = false;
        public bool IsReLogin
        {
            get { return m_isReLogin; }
            set { m_isReLogin = value; }
        }
    }
}
