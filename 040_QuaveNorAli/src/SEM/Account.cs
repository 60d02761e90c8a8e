/*
 * Groups the account request and response shapes with three static request helpers.
 * AccountInfoType carries the account fields, and AccountInfo wraps one of them. GetAccount,
 * GetChildrenAccountbyAccountId and UpdateAccount each offer two Post overloads: the Auth overload
 * calls ApiGateway.PostJsonWithAuth, and the AuthVelsalix overload calls ApiGateway.PostJson. Both
 * overloads use an endpoint string from StringTable and a request body built fresh on each call.
 * The helpers keep no state between calls, so they can be called in any order. Each one returns
 * the gateway's Result of its named response type unchanged, adding no checks or exception
 * handling of its own.
 */
namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// The outer class only groups nested types. Its constructor does nothing, and no helper reads
    /// instance state, so an Account never has to be created to call them.
    /// </summary>
    public class Account
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Account()
        {
        }

        /// <summary>
        /// Every value property here is nullable or a reference type, so a field that was never set
        /// reads as null. A reader can therefore tell an unset balance, budget or id apart from one
        /// set to 0.
        /// </summary>
        public class AccountInfoType
        {
            /// <summary>
            /// A long? rather than long, so an absent id reads as null. Compare Item.id below,
            /// which is a plain long and reads 0 when absent.
            /// </summary>
            private long? _userId;

            private string _userName;

            private double? _balance;

            private double? _cost;

            private double? _payment;

            /// <summary>
            /// Kept as a raw nullable int. No range or list of allowed values is enforced anywhere
            /// in this class, and the same holds for userStat.
            /// </summary>
            private int? _budgetType;

            private double? _budget;

            /// <summary>
            /// The array properties store and return the caller's array reference as is, with no
            /// copy and no null check. Changing elements after assignment changes what this
            /// instance holds and what a later request sends.
            /// </summary>
            private string[] _regionTarget;

            private string[] _excludeIp;

            private string[] _openDomains;

            private string _regDomain;

            /// <summary>
            /// No length rule is applied here: an array of any length, an empty array or null is
            /// stored unchanged.
            /// </summary>
            private double[] _weeklyBudget;

            private int? _userStat;

            public long? userId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _userId;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _userId = value;
                }
            }

            public string userName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _userName;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _userName = value;
                }
            }

            public double? balance
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _balance;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _balance = value;
                }
            }

            public double? cost
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _cost;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _cost = value;
                }
            }

            public double? payment
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _payment;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _payment = value;
                }
            }

            public int? budgetType
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _budgetType;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _budgetType = value;
                }
            }

            public double? budget
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _budget;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _budget = value;
                }
            }

            public string[] regionTarget
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _regionTarget;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _regionTarget = value;
                }
            }

            public string[] excludeIp
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _excludeIp;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _excludeIp = value;
                }
            }

            public string[] openDomains
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _openDomains;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _openDomains = value;
                }
            }

            public string regDomain
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _regDomain;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _regDomain = value;
                }
            }

            public double[] weeklyBudget
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _weeklyBudget;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _weeklyBudget = value;
                }
            }

            public int? userStat
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _userStat;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _userStat = value;
                }
            }

            /// <summary>
            /// Leaves every field null, since each is either nullable or a reference type.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccountInfoType()
            {
            }
        }

        /// <summary>
        /// A wrapper with one property. It is the response type of both GetAccount and
        /// UpdateAccount, and in UpdateAccount it is also the request body built around the
        /// caller's AccountInfoType.
        /// </summary>
        [System.Serializable]
        public class AccountInfo
        {
            private AccountInfoType _accountInfoType;

            public AccountInfoType accountInfoType
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _accountInfoType;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _accountInfoType = value;
                }
            }

            /// <summary>
            /// Leaves accountInfoType null until a caller or serializer assigns it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccountInfo()
            {
            }
        }

        public class GetAccount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<AccountInfo> Post(Auth auth)
            {
                // A new Model and a new one-element array are built on every call, so no two
                // requests share a body object.
                return global::SdkGateway.ApiGateway.PostJsonWithAuth<AccountInfo>(auth, global::Endpoints.StringTable.F60bu0H43s(2196), new Model
                {
                    requestData = new string[1]
                    {
                        global::Endpoints.StringTable.F60bu0H43s(2276)
                    }
                });
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<AccountInfo> Post(AuthVelsalix header)
            {
                return global::SdkGateway.ApiGateway.PostJson<AccountInfo>(header, global::Endpoints.StringTable.F60bu0H43s(2196), new Model
                {
                    requestData = new string[1]
                    {
                        global::Endpoints.StringTable.F60bu0H43s(2276)
                    }
                });
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GetAccount()
            {
            }

            /// <summary>
            /// The request body for GetAccount: a single string array. Both Post overloads fill it
            /// with exactly one element.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                /// <summary>
                /// Null on a new Model; only the Post methods above assign it.
                /// </summary>
                private string[] _requestData;

                public string[] requestData
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return _requestData;
                    }

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set
                    {
                        _requestData = value;
                    }
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Model()
                {
                }
            }
        }

        public class GetChildrenAccountbyAccountId
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                return global::SdkGateway.ApiGateway.PostJsonWithAuth<Data>(auth, global::Endpoints.StringTable.F60bu0H43s(2302), new global::System.Object());
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                return global::SdkGateway.ApiGateway.PostJson<Data>(header, global::Endpoints.StringTable.F60bu0H43s(2302), new global::System.Object());
            }

            /// <summary>
            /// Instances carry no state; both Post methods are static and need no instance.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GetChildrenAccountbyAccountId()
            {
            }

            /// <summary>
            /// The response shape: one array of Item entries. On a freshly built Data it reads
            /// null, not an empty array, so a caller iterating it must handle both cases.
            /// </summary>
            public class Data
            {
                private Item[] _childrenAccounts;

                public Item[] childrenAccounts
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return _childrenAccounts;
                    }

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set
                    {
                        _childrenAccounts = value;
                    }
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Data()
                {
                }
            }

            public class Item
            {
                /// <summary>
                /// A plain long, so an entry with no id reads as 0 rather than null, unlike
                /// AccountInfoType.userId.
                /// </summary>
                private long _id;

                /// <summary>
                /// Null when not supplied; no check here requires a name to be present.
                /// </summary>
                private string _name;

                public long id
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return _id;
                    }

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set
                    {
                        _id = value;
                    }
                }

                public string name
                {
                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get
                    {
                        return _name;
                    }

                    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set
                    {
                        _name = value;
                    }
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public Item()
                {
                }
            }
        }

        public class UpdateAccount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<AccountInfo> Post(Auth auth, AccountInfoType accountInfoType)
            {
                // Because the body holds the caller's own instance, later changes to that
                // AccountInfoType also change this body object for as long as the gateway holds
                // it.
                return global::SdkGateway.ApiGateway.PostJsonWithAuth<AccountInfo>(auth, global::Endpoints.StringTable.F60bu0H43s(2420), new AccountInfo
                {
                    accountInfoType = accountInfoType
                });
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<AccountInfo> Post(AuthVelsalix header, AccountInfoType accountInfoType)
            {
                return global::SdkGateway.ApiGateway.PostJson<AccountInfo>(header, global::Endpoints.StringTable.F60bu0H43s(2420), new AccountInfo
                {
                    accountInfoType = accountInfoType
                });
            }

            /// <summary>
            /// Has no instance state; both Post overloads are static.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UpdateAccount()
            {
            }
        }
    }
}
