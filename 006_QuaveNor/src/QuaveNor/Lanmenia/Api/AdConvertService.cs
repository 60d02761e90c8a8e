/*
 * Wraps three remote calls (adding conversion records, adding an SDK entry and listing conversion
 * records) in typed methods, along with the request and response classes they use. Each public
 * method puts its argument into a small request object and wraps that in PostData with the header.
 * It then passes that, a URL from BuildUrl and fixed extra arguments to
 * WebApiClient.HuichuanApi.PostWithRetry, and returns its typed Result unchanged. The service
 * keeps no fields of its own, so the three methods share no state and need no call order. The
 * nested classes only hold values, each property backed by one private field.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// BuildUrl is not declared in this class, so it comes from serviceBaisc; every URL built here
    /// goes through it.
    /// </summary>
    public class AdConvertService : serviceBaisc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<AddAdConvertResponse> addAdconvert(AuthHeader header, AdConvertType[] data)
        {
            // Sends the whole array in one request, so one call can add many records. The array is
            // not checked here, so a null or empty array is passed on as it stands. The header
            // goes both to PostWithRetry and into PostData.
            return WebApiClient.HuichuanApi.PostWithRetry<AddAdConvertResponse, AddAdConvertRequest>(header, BuildUrl("/api/csite/addAdconvert", ""), new PostData<AddAdConvertRequest>(header, new AddAdConvertRequest
            {
                adConvertTypes = data
            }), 3, false, true, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<AddSdkResponse> addSdk(AuthHeader header, SdkType data)
        {
            // Uses the same first path as addAdconvert and differs only by "/sdk" as the second
            // BuildUrl argument. Editing that shared path string in one method but not the other
            // would split the two calls apart.
            return WebApiClient.HuichuanApi.PostWithRetry<AddSdkResponse, AddSdkRequest>(header, BuildUrl("/api/csite/addAdconvert", "/sdk"), new PostData<AddSdkRequest>(header, new AddSdkRequest
            {
                sdkType = data
            }), 3, false, true, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ListAdConvertResponse> listAdconvert(AuthHeader header, int data)
        {
            // The int is sent as trackMode with no range check. The response reuses AdConvertType,
            // the same class addAdconvert sends.
            return WebApiClient.HuichuanApi.PostWithRetry<ListAdConvertResponse, ListAdConvertRequest>(header, BuildUrl("/api/csite/listAdconvert", ""), new PostData<ListAdConvertRequest>(header, new ListAdConvertRequest
            {
                trackMode = data
            }), 3, false, true, 0);
        }

        /// <summary>
        /// Request body for addAdconvert, carrying the caller's array as given.
        /// </summary>
        public class AddAdConvertRequest
        {
            private AdConvertType[] _adConvertTypes;

            public AdConvertType[] adConvertTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _adConvertTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _adConvertTypes = value;
                }
            }
        }

        public class AddAdConvertResponse
        {
            /// <summary>
            /// Filled from the response. Nothing here checks that its length or order matches the
            /// array that was sent.
            /// </summary>
            private long[] _adConvertIds;

            public long[] adConvertIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _adConvertIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _adConvertIds = value;
                }
            }
        }

        /// <summary>
        /// One conversion record, used both in the add request and in the list response, so any
        /// change to this class affects both calls. Apart from index, every value-type field is
        /// nullable, so an unset value stays distinct from zero.
        /// </summary>
        public class AdConvertType
        {
            /// <summary>
            /// Plain int, so it always holds a value and is 0 when never set, unlike the nullable
            /// fields below.
            /// </summary>
            private int _index;

            /// <summary>
            /// Nullable, so a record can be built without an id.
            /// </summary>
            private long? _id;

            private string _name;

            private string _platform;

            private long? _appId;

            private string _packageName;

            private string _downloadUrl;

            /// <summary>
            /// Nullable int code with no meaning defined in this file; null means it was not set.
            /// </summary>
            private int? _convertType;

            private string _feedbackUrl;

            private string _callbackUrl;

            /// <summary>
            /// Nullable here, while ListAdConvertRequest holds the same name as a plain int that
            /// always has a value.
            /// </summary>
            private int? _trackMode;

            /// <summary>
            /// Nullable like convertType, so it can be left unset separately from convertType.
            /// </summary>
            private int? _deepConvertType;

            public int index
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _index;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _index = value;
                }
            }

            /// <summary>
            /// Exposes the nullable _id as is; callers must check HasValue before reading Value.
            /// </summary>
            public long? id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _id;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _id = value;
                }
            }

            public string name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _name;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _name = value;
                }
            }

            public string platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _platform;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _platform = value;
                }
            }

            /// <summary>
            /// Nullable, so a record can name a package or download link without a numeric app id.
            /// </summary>
            public long? appId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _appId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _appId = value;
                }
            }

            public string packageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _packageName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _packageName = value;
                }
            }

            public string downloadUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _downloadUrl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _downloadUrl = value;
                }
            }

            public int? convertType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _convertType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _convertType = value;
                }
            }

            /// <summary>
            /// Stored as given, with no format check in this class.
            /// </summary>
            public string feedbackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _feedbackUrl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _feedbackUrl = value;
                }
            }

            /// <summary>
            /// Also stored unchecked, as a separate field from feedbackUrl.
            /// </summary>
            public string callbackUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _callbackUrl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _callbackUrl = value;
                }
            }

            public int? trackMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _trackMode;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _trackMode = value;
                }
            }

            public int? deepConvertType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _deepConvertType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _deepConvertType = value;
                }
            }
        }

        /// <summary>
        /// Holds a single SdkType, unlike AddAdConvertRequest, which holds an array, so addSdk adds
        /// one entry per call.
        /// </summary>
        public class AddSdkRequest
        {
            private SdkType _sdkType;

            public SdkType sdkType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _sdkType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _sdkType = value;
                }
            }
        }

        public class AddSdkResponse
        {
            /// <summary>
            /// Plain long, so it reads 0 if the response never sets it, and that 0 cannot be told
            /// apart from a real value of 0.
            /// </summary>
            private long _sdkId;

            public long sdkId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _sdkId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _sdkId = value;
                }
            }
        }

        /// <summary>
        /// One SDK entry sent by addSdk. The nullable id lets an entry be built without one.
        /// </summary>
        public class SdkType
        {
            private long? _id;

            private string _appName;

            /// <summary>
            /// A second name field kept apart from appName; nothing here links or checks the two.
            /// </summary>
            private string _appNameCn;

            /// <summary>
            /// Same property name as AdConvertType.packageName, but stored in a different class
            /// with no link between them.
            /// </summary>
            private string _packageName;

            public long? id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _id;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _id = value;
                }
            }

            public string appName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _appName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _appName = value;
                }
            }

            public string appNameCn
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _appNameCn;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _appNameCn = value;
                }
            }

            public string packageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _packageName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _packageName = value;
                }
            }
        }

        public class ListAdConvertRequest
        {
            /// <summary>
            /// Plain int set straight from listAdconvert's argument, so a trackMode value is always
            /// present, 0 if the caller passes 0.
            /// </summary>
            private int _trackMode;

            public int trackMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _trackMode;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _trackMode = value;
                }
            }
        }

        /// <summary>
        /// Reuses AdConvertType for the listed records, so the nullable fields in those records
        /// come back null when not filled.
        /// </summary>
        public class ListAdConvertResponse
        {
            /// <summary>
            /// Left null unless the result sets it, so callers should handle null as well as an
            /// empty array.
            /// </summary>
            private AdConvertType[] _adConvertTypes;

            public AdConvertType[] adConvertTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _adConvertTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _adConvertTypes = value;
                }
            }
        }
    }
}
