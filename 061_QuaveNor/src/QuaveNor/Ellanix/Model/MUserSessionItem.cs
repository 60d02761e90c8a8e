/*
 * Carries one user's session data as serializable plain properties: long identifiers, an integer
 * user type, session and access-token strings, and login name, password and mobile strings. Each
 * property only reads or writes its own backing field, so nothing is checked, derived or kept
 * consistent between fields. Unset longs and ints read as 0 and unset strings as null.
 */
using System;

namespace QuaveNor.Ellanix.Model
{
    /// <summary>
    /// 用户会话项
    /// </summary>
    [Serializable]
    public class MUserSessionItem
    {
        long _userId;
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        long _umainId;
        public long UmainId
        {
            get { return _umainId; }
            set { _umainId = value; }
        }

        long _groupId;
        public long GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// No set of allowed values is defined here, so any int is stored as given.
        /// </summary>
        int _userType;
        public int UserType
        {
            get { return _userType; }
            set { _userType = value; }
        }

        string _sessionID;
        public string SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        string _accesstoken;
        public string Accesstoken
        {
            get { return _accesstoken; }
            set { _accesstoken = value; }
        }

        string _loginName;
        public string LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }

        string _loginPwd;
        public string LoginPwd
        {
            get { return _loginPwd; }
            set { _loginPwd = value; }
        }
        
        string _mobile;
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
    }
}
