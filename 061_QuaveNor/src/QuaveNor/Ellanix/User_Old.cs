/*
 * Holds plain serializable data carriers for a user's session and cached login state, all nested
 * inside User_Old. ResSession pairs a user id with session and access-token strings. MUserCache
 * stores the user's current identity, chosen group, tokens, phone number and last-access time, and
 * keeps a list of MUserCacheItem entries. Those entries repeat the per-group subset of
 * MUserCache's fields (Uid, Gid, Agid, UName, AgName, Role, VStatus, IsGAdmin). No shown method
 * copies values between the cache and its items, and every property only reads or writes its
 * backing field.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Declares no members of its own and only contains the nested types, so they are named
    /// User_Old.ResSession, User_Old.MUserCache and User_Old.MUserCacheItem, while their Role and
    /// VStatus types come from the separate User type.
    /// </summary>
    public class User_Old
    {
        /// <summary>
        /// [Serializable] lets runtime serializers store this type by its private fields, so
        /// renaming _userId, _sessionID or _accesstoken changes the stored form; a new instance has
        /// UserId 0 and both strings null.
        /// </summary>
        [Serializable]
        public class ResSession
        {
            private long _userId;
            /// <summary>
            /// 用户id
            /// </summary>
            public long UserId
            {
                get { return _userId; }
                set { _userId = value; }
            }
            private string _sessionID;
            /// <summary>
            /// sessionid
            /// </summary>
            public string SessionID
            {
                get { return _sessionID; }
                set { _sessionID = value; }
            }
            private string _accesstoken;
            /// <summary>
            /// accesstoken
            /// </summary>
            public string Accesstoken
            {
                get { return _accesstoken; }
                set { _accesstoken = value; }
            }
        }

        /// <summary>
        /// Serialization of this class walks its fields, including the _users list, so
        /// MUserCacheItem also has to stay [Serializable] for a cache object to serialize.
        /// </summary>
        [Serializable]
        public class MUserCache
        {
            /// <summary>
            /// The 0 and false initializers equal the CLR defaults; the string fields start null
            /// and the two enum fields start at their zero value until a caller sets them.
            /// </summary>
            private int _vip = 0;
            private long _umid = 0;
            private long _agid = 0;
            private string _agname;
            private User.EGroupVStatus _vstatus;
            private bool _IsGAdmin = false;
            private long _uid = 0;
            private long _gid = 0;
            private string _uname;
            private User.UserRole _role;
            private string _atoken;
            private string _sid;
            private List<User_Old.MUserCacheItem> _users;
            private DateTime _ldate;
            private string _mobile;
            private bool _isguest;


            /// <summary>
            /// Besides the field defaults, the constructor is the only code that gives a starting
            /// value, so a fresh cache has a non-null Users list unless one is assigned later.
            /// </summary>
            public MUserCache()
            {
                Users = new List<MUserCacheItem>();
                // DateTime.Now is local time, so this stamp and any later comparison against it
                // depend on the machine's time zone; a new cache counts as accessed at the moment
                // it is built.
                LDate = DateTime.Now;
            }

            /// <summary>
            /// vip  
            /// </summary>
            public int VIP
            {
                get { return _vip; }
                set { _vip = value; }
            }
            /// <summary>
            /// 经销商id
            /// </summary>
            public long UMid
            {
                get { return _umid; }
                set { _umid = value; }
            }
            /// <summary>
            /// 当前经纪人id
            /// </summary>
            public long Agid
            {
                get { return _agid; }
                set { _agid = value; }
            }
            /// <summary>
            /// 当前集团名称
            /// </summary>
            public string AgName
            {
                get { return _agname; }
                set { _agname = value; }
            }
            /// <summary>
            /// 用户在集团的状态
            /// </summary>
            public User.EGroupVStatus VStatus
            {
                get { return _vstatus; }
                set { _vstatus = value; }
            }
            /// <summary>
            /// 是否超级管理员
            /// </summary>
            public bool IsGAdmin
            {
                get { return _IsGAdmin; }
                set { _IsGAdmin = value; }
            }
            /// <summary>
            /// 用户用的Uid
            /// </summary>
            public long Uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            /// <summary>
            /// 用户登陆时选择的集团
            /// </summary>
            public long Gid
            {
                get { return _gid; }
                set { _gid = value; }
            }
            /// <summary>
            /// 用户昵称
            /// </summary>
            public string UName
            {
                get { return _uname; }
                set { _uname = value; }
            }
            /// <summary>
            /// 用户类型
            /// </summary>
            public User.UserRole Role
            {
                get { return _role; }
                set { _role = value; }
            }
            /// <summary>
            /// accesstoken
            /// </summary>
            public string AToken
            {
                get { return _atoken; }
                set { _atoken = value; }
            }
            /// <summary>
            /// sid
            /// </summary>
            public string Sid
            {
                get { return _sid; }
                set { _sid = value; }
            }
            /// <summary>
            /// 集团列表
            /// </summary>
            public List<MUserCacheItem> Users
            {
                get { return _users; }
                // The setter accepts any list, including null, and replaces the one made by the
                // constructor rather than copying into it.
                set { _users = value; }
            }
            /// <summary>
            /// 最后访问时间
            /// </summary>
            public DateTime LDate
            {
                get { return _ldate; }
                set { _ldate = value; }
            }
            /// <summary>
            /// 手机号码
            /// </summary>
            public string Mobile
            {
                get { return _mobile; }
                set { _mobile = value; }
            }
            /// <summary>
            /// 是否访客身份，通过访客身份重置密码等
            /// </summary>
            public bool IsGuest
            {
                get { return _isguest; }
                set { _isguest = value; }
            }
        }

        /// <summary>
        /// With no constructor, a new item has Uid, Gid and Agid 0, IsGAdmin false, UName and
        /// AgName null, and Role and VStatus at their enum zero value.
        /// </summary>
        [Serializable]
        public class MUserCacheItem
        {
            private long _uid = 0;
            private long _gid = 0;
            private long _agid = 0;
            private string _uname;
            private string _agname;
            private User.UserRole _role;
            private User.EGroupVStatus _vstatus;
            private bool _IsGAdmin = false;

            /// <summary>
            /// 用户用的Uid
            /// </summary>
            public long Uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            /// <summary>
            /// 用户登陆时选择的集团
            /// </summary>
            public long Gid
            {
                get { return _gid; }
                set { _gid = value; }
            }
            /// <summary>
            /// 集团的AGID
            /// </summary>
            public long Agid
            {
                get { return _agid; }
                set { _agid = value; }
            }
            /// <summary>
            /// 用户昵称
            /// </summary>
            public string UName
            {
                get { return _uname; }
                set { _uname = value; }
            }
            /// <summary>
            /// 经纪人昵称
            /// </summary>
            public string AgName
            {
                get { return _agname; }
                set { _agname = value; }
            }
            /// <summary>
            /// 用户类型
            /// </summary>
            public User.UserRole Role
            {
                get { return _role; }
                set { _role = value; }
            }
            /// <summary>
            /// 用户状态
            /// </summary>
            public User.EGroupVStatus VStatus
            {
                get { return _vstatus; }
                set { _vstatus = value; }
            }
            /// <summary>
            /// 是否超级管理员
            /// </summary>
            public bool IsGAdmin
            {
                get { return _IsGAdmin; }
                set { _IsGAdmin = value; }
            }
        }
    }
}
