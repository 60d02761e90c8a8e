/*
 * Reaches a remote permission service through a single static PermissionClient, and declares the
 * serializable request and response shapes that travel with it. Each static method fills a fresh
 * request from its arguments, sends it through the shared client and reduces the reply to a list,
 * a bool or the raw Result. AccPerList and the three check methods look only at the reply status.
 * IsOpenDataLink looks only at the body. PlanWhiteList rewrites one platform value in the returned
 * items before handing them on. The remaining nested classes are plain holders of flags and scopes
 * for per-product permission details and data-permission statements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaveNor;
using Prilarix.Common;
using User = QuaveNor.Ellanix.User;
using QuaveNor.Ellanix.Permissions;

namespace QuaveNor.Ellanix
{
  // EPlatform and EProduct are Prilarix.Common's, as in Account.cs and PermissionClient (QuaveNor has enums of the same names).
  using EPlatform = global::Prilarix.Common.EPlatform;
  using EProduct = global::Prilarix.Common.EProduct;

  /// <summary>
  /// Exposes every service call as a static method, so callers never create an instance. The nested
  /// types are the data these calls and their callers exchange.
  /// </summary>
  public class PermissionService
  {
    /// <summary>
    /// Created once when the class is first used and shared by all the static methods below, so
    /// whatever the client keeps between calls is shared by every caller at once.
    /// </summary>
    private static PermissionClient _client = new PermissionClient();

    [Serializable]
    public class AccPerItemResponse
    {
            private long _id;

            public long Id
            {
                get
                {
                    return this._id;
                }
                set
                {
                    this._id = value;
                }
            }

            private int _pType;

            public int PType
            {
                get
                {
                    return this._pType;
                }
                set
                {
                    this._pType = value;
                }
            }

            private int _pState;

            public int PState
            {
                get
                {
                    return this._pState;
                }
                set
                {
                    this._pState = value;
                }
            }

            private long _uid;

            public long Uid
            {
                get
                {
                    return this._uid;
                }
                set
                {
                    this._uid = value;
                }
            }

            private int _productId;

            public int ProductId
            {
                get
                {
                    return this._productId;
                }
                set
                {
                    this._productId = value;
                }
            }

            private string _proName;

            public string ProName
            {
                get
                {
                    return this._proName;
                }
                set
                {
                    this._proName = value;
                }
            }

            private int _platform;

            public int Platform
            {
                get
                {
                    return this._platform;
                }
                set
                {
                    this._platform = value;
                }
            }

            private DateTime _bDate;

            public DateTime BDate
            {
                get
                {
                    return this._bDate;
                }
                set
                {
                    this._bDate = value;
                }
            }

            private DateTime _eDate;

            public DateTime EDate
            {
                get
                {
                    return this._eDate;
                }
                set
                {
                    this._eDate = value;
                }
            }

            private int _countTotal;

            public int CountTotal
            {
                get
                {
                    return this._countTotal;
                }
                set
                {
                    this._countTotal = value;
                }
            }

            private int _countCurrent;

            public int CountCurrent
            {
                get
                {
                    return this._countCurrent;
                }
                set
                {
                    this._countCurrent = value;
                }
            }
        }

        [Serializable]
            public class PermissionRequest : Report.RequestParent
            {
                private long _accountId;

                public long accountId
                {
                    get
                    {
                        return this._accountId;
                    }
                    set
                    {
                        this._accountId = value;
                    }
                }

                /// <summary>
                /// Receives the EPlatform value cast to int in IsOpenDataLink, so its numbers
                /// follow the order of Prilarix.Common's EPlatform members.
                /// </summary>
                private int _platform2;

                public int Platform2
                {
                    get
                    {
                        return this._platform2;
                    }
                    set
                    {
                        this._platform2 = value;
                    }
                }
            }

        [Serializable]
            public class PlanPerItemResponse
            {
                private long _userId;

                public long UserId
                {
                    get
                    {
                        return this._userId;
                    }
                    set
                    {
                        this._userId = value;
                    }
                }

                private EPlatform _platform;

                public EPlatform Platform
                {
                    get
                    {
                        return this._platform;
                    }
                    set
                    {
                        this._platform = value;
                    }
                }

                private long _accId;

                public long AccId
                {
                    get
                    {
                        return this._accId;
                    }
                    set
                    {
                        this._accId = value;
                    }
                }

                /// <summary>
                /// Has no initial list, so it is null unless the sender or deserializer fills it
                /// in.
                /// </summary>
                private List<long> _planIds;

                public List<long> PlanIds
                {
                    get
                    {
                        return this._planIds;
                    }
                    set
                    {
                        this._planIds = value;
                    }
                }
            }

        [Serializable]
        public class DataPermission_Statement
        {
            private PermissionService.DataPermission_Effect _effect;

            public PermissionService.DataPermission_Effect Effect
            {
                get
                {
                    return this._effect;
                }
                set
                {
                    this._effect = value;
                }
            }

            private List<PermissionService.DataPermission_Action> _actions;

            public List<PermissionService.DataPermission_Action> Actions
            {
                get
                {
                    return this._actions;
                }
                set
                {
                    this._actions = value;
                }
            }

            private List<EProduct> _products;

            public List<EProduct> Products
            {
                get
                {
                    return this._products;
                }
                set
                {
                    this._products = value;
                }
            }
        }

        [Serializable]
        public enum DataPermission_Effect
        {
          Deny,
          Allow,
        }

        [Serializable]
        public class DataPermission_Action
        {
            private PermissionService.DataPermission_Scope _scope;

            public PermissionService.DataPermission_Scope Scope
            {
                get
                {
                    return this._scope;
                }
                set
                {
                    this._scope = value;
                }
            }

            private bool _read;

            public bool Read
            {
                get
                {
                    return this._read;
                }
                set
                {
                    this._read = value;
                }
            }

            private bool _write;

            public bool Write
            {
                get
                {
                    return this._write;
                }
                set
                {
                    this._write = value;
                }
            }

            private bool _add;

            public bool Add
            {
                get
                {
                    return this._add;
                }
                set
                {
                    this._add = value;
                }
            }
        }

        [Serializable]
        public class DataPermission_Scope
        {
            private EPlatform _platform;

            public EPlatform Platform
            {
                get
                {
                    return this._platform;
                }
                set
                {
                    this._platform = value;
                }
            }

            private long? _accId;

            public long? AccId
            {
                get
                {
                    return this._accId;
                }
                set
                {
                    this._accId = value;
                }
            }

            private List<long> _planIds;

            public List<long> PlanIds
            {
                get
                {
                    return this._planIds;
                }
                set
                {
                    this._planIds = value;
                }
            }
        }

        [Serializable]
        public class Permission_DataPermission
        {
            private PermissionService.EDataScopeLevel _scopeLevel;

            public PermissionService.EDataScopeLevel ScopeLevel
            {
                get
                {
                    return this._scopeLevel;
                }
                set
                {
                    this._scopeLevel = value;
                }
            }

            /// <summary>
            /// Nothing here checks the format of this string; it holds whatever text is assigned,
            /// and null by default.
            /// </summary>
            private string _statements;

            public string Statements
            {
                get
                {
                    return this._statements;
                }
                set
                {
                    this._statements = value;
                }
            }
        }

        public enum EDataScopeLevel
        {
          None,
          Company,
          Department,
          Oneself,
          // 013 LoginService's names: Dept is the department level; Self, the level its widest listing
          // (every group account, the whole team tree) runs under, no file shows: numbered after the last (a choice).
          Dept = Department,
          Self = 4,
        }

        public class MFeedHuichuanPerDetail
        {
            private bool _isCopy;

            public bool iscopy
            {
                get
                {
                    return this._isCopy;
                }
                set
                {
                    this._isCopy = value;
                }
            }

            private bool _isEditor;

            public bool iseditor
            {
                get
                {
                    return this._isEditor;
                }
                set
                {
                    this._isEditor = value;
                }
            }

            private bool _isAdds;

            public bool isadds
            {
                get
                {
                    return this._isAdds;
                }
                set
                {
                    this._isAdds = value;
                }
            }
        }

        public class MFeedBaiduFeedPerDetail
        {
            private bool _isCopy;

            public bool iscopy
            {
                get
                {
                    return this._isCopy;
                }
                set
                {
                    this._isCopy = value;
                }
            }

            private bool _isEditor;

            public bool iseditor
            {
                get
                {
                    return this._isEditor;
                }
                set
                {
                    this._isEditor = value;
                }
            }

            private bool _isAdds;

            public bool isadds
            {
                get
                {
                    return this._isAdds;
                }
                set
                {
                    this._isAdds = value;
                }
            }
        }

        public class MFeedToutiaoPerDetail
        {
            private bool _isCopy;

            public bool iscopy
            {
                get
                {
                    return this._isCopy;
                }
                set
                {
                    this._isCopy = value;
                }
            }

            private bool _isEditor;

            public bool iseditor
            {
                get
                {
                    return this._isEditor;
                }
                set
                {
                    this._isEditor = value;
                }
            }

            private bool _isAdds;

            public bool isadds
            {
                get
                {
                    return this._isAdds;
                }
                set
                {
                    this._isAdds = value;
                }
            }
        }

        public class MFeedKuaiShouPerDetail
        {
            private bool _isCopy;

            public bool iscopy
            {
                get
                {
                    return this._isCopy;
                }
                set
                {
                    this._isCopy = value;
                }
            }

            private bool _isEditor;

            public bool iseditor
            {
                get
                {
                    return this._isEditor;
                }
                set
                {
                    this._isEditor = value;
                }
            }

            private bool _isAdds;

            public bool isadds
            {
                get
                {
                    return this._isAdds;
                }
                set
                {
                    this._isAdds = value;
                }
            }
        }

        public class MBidIntelligencePerDetail
        {
            private int _bidKeywordCount;

            public int bidkeywordcount
            {
                get
                {
                    return this._bidKeywordCount;
                }
                set
                {
                    this._bidKeywordCount = value;
                }
            }
        }

        public class MSemManagerPerDetail
        {
            private bool _editor;

            public bool Editor
            {
                get
                {
                    return this._editor;
                }
                set
                {
                    this._editor = value;
                }
            }
        }

        public class MBiPerDetail
        {
            private bool _isAllowed;

            public bool IsAllowed
            {
                get
                {
                    return this._isAllowed;
                }
                set
                {
                    this._isAllowed = value;
                }
            }

            private string _appKey;

            public string AppKey
            {
                get
                {
                    return this._appKey;
                }
                set
                {
                    this._appKey = value;
                }
            }
        }

        public class MBiConfigPerDetail
        {
            private bool _isAllowed;

            public bool IsAllowed
            {
                get
                {
                    return this._isAllowed;
                }
                set
                {
                    this._isAllowed = value;
                }
            }
        }

        public class MWorkflowConfigPerDetail
        {
            private bool _isAllowed;

            public bool IsAllowed
            {
                get
                {
                    return this._isAllowed;
                }
                set
                {
                    this._isAllowed = value;
                }
            }
        }

        [Serializable]
        public class Permission_Platform
        {
            private bool _accEdit;

            public bool AccEdit
            {
                get
                {
                    return this._accEdit;
                }
                set
                {
                    this._accEdit = value;
                }
            }

            private bool _planEdit;

            public bool PlanEdit
            {
                get
                {
                    return this._planEdit;
                }
                set
                {
                    this._planEdit = value;
                }
            }

            private bool _refComEdit;

            public bool RefComEdit
            {
                get
                {
                    return this._refComEdit;
                }
                set
                {
                    this._refComEdit = value;
                }
            }
        }

        [Serializable]
        public class Permission_KuaiShou
        {
            private bool _isCopy;

            public bool iscopy
            {
                get
                {
                    return this._isCopy;
                }
                set
                {
                    this._isCopy = value;
                }
            }

            private string _callUrl;

            public string callurl
            {
                get
                {
                    return this._callUrl;
                }
                set
                {
                    this._callUrl = value;
                }
            }
        }

        /// <summary>
        /// Sends both ids as given and returns the body only when the status is Success. Any other
        /// status returns null and drops the status from the reply.
        /// </summary>
        public static List<PermissionService.AccPerItemResponse> AccPerList(long platid, long proid)
        {
            Result<List<PermissionService.AccPerItemResponse>> result = _client.ListAccountPermissions(new PermissionClient.AccPerListRequest()
            {
                Plat = platid,
                ProductId = proid
            });
            if (result.status == ResutStatus.Success)
                return result.Body;
            // Null here covers every non-Success status. A Success reply whose Body is null also
            // comes back as null, because Body is returned without a check, so a null return alone
            // does not tell the caller which case happened.
            return (List<PermissionService.AccPerItemResponse>) null;
        }

        /// <summary>
        /// Sends only the product id. The result is true only for Success; the reply body is never
        /// read, so the answer rests on the status alone.
        /// </summary>
        public static bool UserPerActive(int proid)
        {
            return _client.CheckUserActive(new PermissionClient.UserPerActiveRequest()
            {
                Proid = proid
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// Maps aid to Id and accperid to AccountPermissionId. In AccPerFee the same first argument
        /// goes to FeeId instead, so the two calls look alike but fill different request fields.
        /// </summary>
        public static bool AccperActive(long aid, long accperid, EProduct product, EPlatform plat)
        {
            return _client.CheckAccountActive(new PermissionClient.AccPerActiveRequest()
            {
                AccountPermissionId = accperid,
                Id = aid,
                Plat = plat,
                Proid = product
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// The same pattern as AccperActive: true only for a Success status, with the body ignored.
        /// Here aid fills FeeId.
        /// </summary>
        public static bool AccPerFee(long aid, long accperid, EProduct product, EPlatform plat)
        {
            return _client.CheckAccountFee(new PermissionClient.AccPerFeeRequest()
            {
                AccountPermissionId = accperid,
                FeeId = aid,
                Plat = plat,
                Proid = product
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// The group and user ids are read from User each time the method runs, so the request
        /// carries whatever User holds at that moment. The EPlatform argument is cast to int into
        /// Platform2.
        /// </summary>
        public static bool IsOpenDataLink(EPlatform plat, long accountId)
        {
            // Unlike the other calls, this request carries identity and version fields set here: a
            // fresh request id, the group and user ids taken from User, and two version strings
            // read from the string table.
            // Result<T> takes a class, so the body comes as object (a boxed bool) and MyConvert reads it.
            Result<object> result = _client.ReportPermissionTrack(new PermissionService.PermissionRequest()
            {
                rid = MyGuid.NewGuid(),
                umainid = User.GroupId,
                uid = User.UserId,
                version = Resources.StringLookup.GetString(1152),
                sdkversion = Resources.StringLookup.GetString(1188),
                accountId = accountId,
                Platform2 = (int)plat
            });
            // Unlike the other methods, this one never checks the status; the answer comes from
            // the body alone. If the client returns a null result, null is passed on to
            // MyConvert.ToBool with false as its second argument.
            return MyConvert.ToBool(result != null ? result.Body : null, false);
        }

        /// <summary>
        /// Asks for the plan whitelist with UserId fixed at 0 and returns the whole Result, not
        /// just its body, so the caller still sees the status. The platform argument is sent
        /// unchanged.
        /// </summary>
        public static Result<List<PermissionService.PlanPerItemResponse>> PlanWhiteList(EPlatform plat)
        {
            Result<List<PermissionService.PlanPerItemResponse>> result = _client.ListPlanPermissions(new PermissionClient.PlanPerListRequest()
            {
                Platform = plat,
                UserId = 0L
            });
            // The rewrite runs only on a successful reply with a list. A failed reply, or a
            // Success reply with no body, is returned exactly as received.
            if (result.status == ResutStatus.Success && result.Body != null)
            {
                foreach (PermissionService.PlanPerItemResponse planPerItemResponse in result.Body)
                {
                    // Changes the item in place, so the list the caller gets back already holds
                    // BaiduFeed. Every other platform value is left as it is.
                    if (planPerItemResponse.Platform == EPlatform.BaiduInformationFlow)
                        planPerItemResponse.Platform = EPlatform.BaiduFeed;
                }
            }
            return result;
        }

        /// <summary>
        /// Passes the caller's plan id list along as given and returns the client's Result
        /// unchanged, so checking the status is up to the caller. The BaiduInformationFlow to
        /// BaiduFeed rewrite from PlanWhiteList is not reversed here; plat is sent exactly as
        /// given.
        /// </summary>
        public static Result PlanPerAdd(EPlatform plat, long accId, List<long> planIds, long uid)
        {
            return _client.AddPlanPermissions(new PermissionClient.PlanPerAddRequest()
            {
                AccountId = accId,
                PlanIds = planIds,
                Platform = plat,
                UserId = uid
            });
        }

        /// <summary>
        /// Mirrors PlanPerAdd field for field but calls the remove operation. It also returns the
        /// client's Result untouched, and sends plat exactly as given.
        /// </summary>
        public static Result PlanPerDel(EPlatform plat, long accId, List<long> planIds, long uid)
        {
            return _client.RemovePlanPermissions(new PermissionClient.PlanPerDelRequest()
            {
                AccountId = accId,
                PlanIds = planIds,
                Platform = plat,
                UserId = uid
            });
        }
    }
}
