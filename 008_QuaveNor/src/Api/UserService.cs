/*
 * Serializable request and response types for the partial UserService. The request types carry an
 * email, a mobile number, logon credentials or a guest union id, and InfoResponse carries two
 * dates. MUserCache holds a list of further MUserCache records, so cached users can form a tree.
 * MUserCacheResponse holds a flat list of MUserCacheItem entries and adds a state, a token and a
 * session field. The types contain no logic beyond constructor defaults.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using static QuaveNor.User;
using ServiceBase = QuaveNor.Ellanix.ServiceBase; // the service base class (061 Ellanix/ServiceBase.cs)

namespace QuaveNor.Api {
    partial class UserService : ServiceBase {

        /// <summary>
        /// Neither date is set by default, so an unassigned CDate or LDate reads as
        /// DateTime.MinValue.
        /// </summary>
        [Serializable]
        public class InfoResponse {
            DateTime _cdate, _ldate;
            public DateTime CDate { get => _cdate; set => _cdate = value; }
            public DateTime LDate { get => _ldate; set => _ldate = value; }
        }

        [Serializable]
        public class IsEmailRequest {
            string _email;
            public string Email { get => _email; set => _email = value; }
        }

        [Serializable]
        public class IsMobileRequest {
            string _mob;
            public string Mob { get => _mob; set => _mob = value; }
        }

        /// <summary>
        /// Proid and Role are plain ints here, whereas LogonGuestRequest uses EProduct and the
        /// cache types use UserRole, so any mapping between them happens outside these types.
        /// </summary>
        [Serializable]
        public class LogonRequest {
            int _proid, _role;
            string _un, _pwd;
            public int Proid { get => _proid; set => _proid = value; }
            public int Role { get => _role; set => _role = value; }
            public string UN { get => _un; set => _un = value; }
            public string Pwd { get => _pwd; set => _pwd = value; }
        }

        /// <summary>
        /// A guest is identified by product and UnionId alone, and carries no user name or
        /// password.
        /// </summary>
        [Serializable]
        public class LogonGuestRequest {
            EProduct _proid;
            string _unionid;
            public EProduct Proid { get => _proid; set => _proid = value; }
            public string UnionId { get => _unionid; set => _unionid = value; }
        }

        /// <summary>
        /// The constructor starts Users as an empty list, but the setter accepts any list,
        /// including null, so code must not assume Users is non-null after an assignment.
        /// </summary>
        [Serializable]
        public class MUserCache {
            long _uid, _umid, _gid;
            string _un, _gn;
            VipStatus _vsts;
            bool _isgadmin;
            UserRole _role;
            string _mobile;
            bool _m_isguest;
            /// <summary>
            /// Each entry can hold its own Users list, so a walk over the list may need to recurse
            /// to reach every level.
            /// </summary>
            List<MUserCache> _users;
            DateTime _ldate;
            public MUserCache() {
                _users = new List<MUserCache>();
            }
            public long Uid { get => _uid; set => _uid = value; }
            public string UName { get => _un; set => _un = value; }
            /// <summary>
            /// VIP is an auto-property with no named backing field, and it is stored apart from
            /// VStatus, so the two values can differ.
            /// </summary>
            public int VIP { get; set; }
            public long UMid { get => _umid; set => _umid = value; }
            public long Gid { get => _gid; set => _gid = value; }
            public string GName { get => _gn; set => _gn = value; }
            public VipStatus VStatus { get => _vsts; set => _vsts = value; }
            public bool IsGAdmin { get => _isgadmin; set => _isgadmin = value; }
            public UserRole Role { get => _role; set => _role = value; }
            public string Mobile { get => _mobile; set => _mobile = value; }
            public bool IsGuest { get => _m_isguest; set => _m_isguest = value; }
            public DateTime LDate { get => _ldate; set => _ldate = value; }
            public List<MUserCache> Users { get => _users; set => _users = value; }
        }

        [Serializable]
        public class MUserCacheResponse {
            UState _ustate;
            int _vip;
            long _umid, _agid, _uid, _gid;
            string _agname, _un;
            VipStatus _vsts;
            bool _isgadmin, _isguest;
            UserRole _role;
            string _token, _sid, _mobile;
            List<MUserCacheItem> _users;
            DateTime _ldate;
            /// <summary>
            /// The defaults give a response with UState zero, an empty Users list and LDate set to
            /// the moment of construction.
            /// </summary>
            public MUserCacheResponse() {
                _ustate = 0;
                _users = new List<MUserCacheItem>();
                // DateTime.Now is local time, so LDate keeps the local creation time unless a
                // caller overwrites it.
                _ldate = DateTime.Now;
            }
            public UState UState { get => _ustate; set => _ustate = value; }
            public int VIP { get => _vip; set => _vip = value; }
            public long UMid { get => _umid; set => _umid = value; }
            public long Agid { get => _agid; set => _agid = value; }
            public string AgName { get => _agname; set => _agname = value; }
            public VipStatus VStatus { get => _vsts; set => _vsts = value; }
            public bool IsGAdmin { get => _isgadmin; set => _isgadmin = value; }
            public long Uid { get => _uid; set => _uid = value; }
            public long Gid { get => _gid; set => _gid = value; }
            public string UName { get => _un; set => _un = value; }
            public UserRole Role { get => _role; set => _role = value; }
            /// <summary>
            /// AToken is backed by _token, so the property name and the field name differ.
            /// </summary>
            public string AToken { get => _token; set => _token = value; }
            public string Sid { get => _sid; set => _sid = value; }
            public List<MUserCacheItem> Users { get => _users; set => _users = value; }
            public DateTime LDate { get => _ldate; set => _ldate = value; }
            public string Mobile { get => _mobile; set => _mobile = value; }
            public bool IsGuest { get => _isguest; set => _isguest = value; }
        }

        /// <summary>
        /// MUserCacheItem has no Users list, so a response's user list is one level deep. It also
        /// has no Mobile, IsGuest or LDate fields, and its two strings stay null until they are
        /// set.
        /// </summary>
        [Serializable]
        public class MUserCacheItem {
            long _uid, _gid, _agid;
            string _un, _agname;
            UserRole _role;
            VipStatus _vsts;
            bool _isgadmin;
            public long Uid { get => _uid; set => _uid = value; }
            public long Gid { get => _gid; set => _gid = value; }
            public long Agid { get => _agid; set => _agid = value; }
            public string UName { get => _un; set => _un = value; }
            public string AgName { get => _agname; set => _agname = value; }
            public UserRole Role { get => _role; set => _role = value; }
            public VipStatus VStatus { get => _vsts; set => _vsts = value; }
            public bool IsGAdmin { get => _isgadmin; set => _isgadmin = value; }
        }
    }
}
