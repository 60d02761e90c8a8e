/*
 * Provides typed wrappers for remote operations that add, update, delete and look up groups, each
 * tied to a plan id. Every public method follows the same path: it turns an endpoint table entry
 * into a URL with the inherited BuildUrl, wraps its request object in a PostData together with the
 * caller's AuthHeader, and serializes that with Data(). It then posts through
 * SogouRequestClient.PostWithRetry, typed to the matching nested response class. The nested
 * Serializable classes only describe request and response shapes, and cpcGrpType is the group
 * record they share. The methods keep no state of their own between calls, so they can be called
 * in any order.
 */
using System;
// ReSharper disable InconsistentNaming
// ReSharper disable UseObjectOrCollectionInitializer

namespace QuaveNor.Sogou.Api
{
    public class CpcGrpService : serviceBaisc
    {
        /// <summary>
        /// Group record used both as input (add, update) and as output (every lookup that returns
        /// full groups), so a change to its members changes the shape of all of those calls.
        /// </summary>
        [Serializable]
        public class cpcGrpType
        {
            private long _cpcGrpId;
            /// <summary>
            /// Plan id, max price and pause are nullable, so they stay null when a caller does not
            /// set them. cpcGrpId and status are plain value types and read as 0 when unset.
            /// </summary>
            private long? _cpcPlanId;
            private string _cpcGrpName;
            private double? _maxPrice;
            private string[] _negativeWords;
            private string[] _exactNegativeWords;
            private bool? _pause;
            private int _status;
            /// <summary>
            /// OptType is used as it stands; this class only stores and exposes it.
            /// </summary>
            private OptType _opt;
            public long cpcGrpId
            {
                get { return _cpcGrpId; }
                set { _cpcGrpId = value; }
            }
            public long? cpcPlanId
            {
                get { return _cpcPlanId; }
                set { _cpcPlanId = value; }
            }
            public string cpcGrpName
            {
                get { return _cpcGrpName; }
                set { _cpcGrpName = value; }
            }
            public double? maxPrice
            {
                get { return _maxPrice; }
                set { _maxPrice = value; }
            }
            public string[] negativeWords
            {
                get { return _negativeWords; }
                set { _negativeWords = value; }
            }
            public string[] exactNegativeWords
            {
                get { return _exactNegativeWords; }
                set { _exactNegativeWords = value; }
            }
            public bool? pause
            {
                get { return _pause; }
                set { _pause = value; }
            }
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            public OptType opt
            {
                get { return _opt; }
                set { _opt = value; }
            }
        }

        /// <summary>
        /// Response of updateCpcGrp, carrying the same record type that the request sends.
        /// </summary>
        [Serializable]
        public class updateCpcGrpResponse
        {
            private cpcGrpType[] _cpcGrpTypes;
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        [Serializable]
        public class updateCpcGrpRequest
        {
            private cpcGrpType[] _cpcGrpTypes;
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        /// <summary>
        /// Takes a bare array rather than an updateCpcGrpRequest and wraps it itself, so callers of
        /// this method never build the request object.
        /// </summary>
        public Result<updateCpcGrpResponse> updateCpcGrp(AuthHeader header,
                                                      cpcGrpType[] dataReq)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5710));
            PostData<updateCpcGrpRequest> data = new PostData<updateCpcGrpRequest>(header);
            // The array reference is placed in the request as is; a null array becomes a request
            // whose cpcGrpTypes is null.
            data.body = new updateCpcGrpRequest()
            {
                cpcGrpTypes = dataReq
            };
            return HttpHelpers.SogouRequestClient.PostWithRetry<updateCpcGrpResponse>(url, data.Data(), 3);
        }

        [Serializable]
        public class getCpcGrpByCpcGrpIdResponse
        {
            private cpcGrpType[] _cpcGrpTypes;
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        /// <summary>
        /// Groups are looked up by their own ids here, unlike the two plan-based lookups below,
        /// which take plan ids.
        /// </summary>
        [Serializable]
        public class getCpcGrpByCpcGrpIdRequest
        {
            private long[] _cpcGrpIds;
            public long[] cpcGrpIds
            {
                get { return _cpcGrpIds; }
                set { _cpcGrpIds = value; }
            }
        }

        /// <summary>
        /// Passes dataReq straight into the body without checking it; the endpoint number and the
        /// retry argument of 3 follow the same pattern as every other method in this class.
        /// </summary>
        public Result<getCpcGrpByCpcGrpIdResponse> getCpcGrpByCpcGrpId(AuthHeader header,
                                                                    getCpcGrpByCpcGrpIdRequest dataReq)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5738));
            PostData<getCpcGrpByCpcGrpIdRequest> data = new PostData<getCpcGrpByCpcGrpIdRequest>(header);
            data.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getCpcGrpByCpcGrpIdResponse>(url, data.Data(), 3);
        }

        /// <summary>
        /// Returns only ids: each planGrpIdItem pairs one plan id with the ids of groups under it.
        /// getAllCpcGrpIdResponse reuses the same shape.
        /// </summary>
        [Serializable]
        public class getCpcGrpIdByCpcPlanIdResponse
        {
            private planGrpIdItem[] _cpcPlanGrpIds;
            public planGrpIdItem[] cpcPlanGrpIds
            {
                get { return _cpcPlanGrpIds; }
                set { _cpcPlanGrpIds = value; }
            }
        }

        [Serializable]
        public class getCpcGrpIdByCpcPlanIdRequest
        {
            private long[] _cpcPlanIds;
            public long[] cpcPlanIds
            {
                get { return _cpcPlanIds; }
                set { _cpcPlanIds = value; }
            }
        }

        /// <summary>
        /// Plan-based counterpart of getCpcGrpByCpcPlanId that yields group ids instead of full
        /// records, using a different endpoint table entry.
        /// </summary>
        public Result<getCpcGrpIdByCpcPlanIdResponse> getCpcGrpIdByCpcPlanId(AuthHeader header,
                                                                          getCpcGrpIdByCpcPlanIdRequest dataReq)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5812));
            PostData<getCpcGrpIdByCpcPlanIdRequest> data = new PostData<getCpcGrpIdByCpcPlanIdRequest>(header);
            data.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getCpcGrpIdByCpcPlanIdResponse>(url, data.Data(), 3);
        }

        /// <summary>
        /// Full-record form of the plan lookup. Each entry is a planGrpItem holding a plan id and
        /// its cpcGrpType array.
        /// </summary>
        [Serializable]
        public class getCpcGrpByCpcPlanIdResponse
        {
            private planGrpItem[] _cpcPlanGrps;
            public planGrpItem[] cpcPlanGrps
            {
                get { return _cpcPlanGrps; }
                set { _cpcPlanGrps = value; }
            }
        }

        /// <summary>
        /// Pairs one plan id with full group records, whereas planGrpIdItem below carries only
        /// group ids.
        /// </summary>
        [Serializable]
        public class planGrpItem
        {
            private long _cpcPlanId;
            private cpcGrpType[] _cpcGrpTypes;
            public long cpcPlanId
            {
                get { return _cpcPlanId; }
                set { _cpcPlanId = value; }
            }
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        [Serializable]
        public class getCpcGrpByCpcPlanIdRequest
        {
            private long[] _cpcPlanIds;
            public long[] cpcPlanIds
            {
                get { return _cpcPlanIds; }
                set { _cpcPlanIds = value; }
            }
        }

        /// <summary>
        /// Same request shape as getCpcGrpIdByCpcPlanId but typed to getCpcGrpByCpcPlanIdResponse,
        /// so the caller receives planGrpItem entries with whole groups.
        /// </summary>
        public Result<getCpcGrpByCpcPlanIdResponse> getCpcGrpByCpcPlanId(AuthHeader header,
                                                                      getCpcGrpByCpcPlanIdRequest dataReq)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5860));
            PostData<getCpcGrpByCpcPlanIdRequest> data = new PostData<getCpcGrpByCpcPlanIdRequest>(header);
            data.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getCpcGrpByCpcPlanIdResponse>(url, data.Data(), 3);
        }

        [Serializable]
        public class getAllCpcGrpIdResponse
        {
            private planGrpIdItem[] _cpcPlanGrpIds;
            public planGrpIdItem[] cpcPlanGrpIds
            {
                get { return _cpcPlanGrpIds; }
                set { _cpcPlanGrpIds = value; }
            }
        }

        /// <summary>
        /// Plan id with its group ids; shared by getCpcGrpIdByCpcPlanIdResponse and
        /// getAllCpcGrpIdResponse.
        /// </summary>
        [Serializable]
        public class planGrpIdItem
        {
            private long _cpcPlanId;
            private long[] _cpcGrpIds;
            public long cpcPlanId
            {
                get { return _cpcPlanId; }
                set { _cpcPlanId = value; }
            }
            public long[] cpcGrpIds
            {
                get { return _cpcGrpIds; }
                set { _cpcGrpIds = value; }
            }
        }

        /// <summary>
        /// Takes no filter: it returns ids grouped by plan for whatever the header's credentials
        /// reach.
        /// </summary>
        public Result<getAllCpcGrpIdResponse> getAllCpcGrpId(AuthHeader header)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5780));
            // PostData is typed to object and no body is assigned, so only what PostData builds
            // from the header is sent.
            PostData<object> data = new PostData<object>(header);
            return HttpHelpers.SogouRequestClient.PostWithRetry<getAllCpcGrpIdResponse>(url, data.Data(), 3);
        }

        [Serializable]
        public class addCpcGrpResponse
        {
            private cpcGrpType[] _cpcGrpTypes;
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        /// <summary>
        /// Request for addCpcGrp; unlike updateCpcGrp, the caller builds this wrapper before
        /// calling.
        /// </summary>
        [Serializable]
        public class addCpcGrpRequest
        {
            private cpcGrpType[] _cpcGrpTypes;
            public cpcGrpType[] cpcGrpTypes
            {
                get { return _cpcGrpTypes; }
                set { _cpcGrpTypes = value; }
            }
        }

        /// <summary>
        /// Returns addCpcGrpResponse, whose cpcGrpTypes carries group records back to the caller.
        /// </summary>
        public Result<addCpcGrpResponse> addCpcGrp(AuthHeader header,
                                                addCpcGrpRequest dataReq)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5904));
            PostData<addCpcGrpRequest> data = new PostData<addCpcGrpRequest>(header);
            data.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<addCpcGrpResponse>(url, data.Data(), 3);
        }

        /// <summary>
        /// Used only by deleteCpcGrp, which fills it from the groupIds argument.
        /// </summary>
        [Serializable]
        public class deleteCpcGrpRequest
        {
            private long[] _cpcGrpIds;
            public long[] cpcGrpIds
            {
                get { return _cpcGrpIds; }
                set { _cpcGrpIds = value; }
            }
        }

        /// <summary>
        /// The result is typed to object, so callers get no typed payload back and can only inspect
        /// the Result wrapper.
        /// </summary>
        public Result<object> deleteCpcGrp(AuthHeader header,
                                        long[] groupIds)
        {
            string url = BuildUrl(ApiRoutes.EndpointTable.Get(5926));
            // The request is built before the PostData, unlike in the other methods, but the body
            // ends up the same: the header goes to PostData and the request object becomes its
            // body.
            deleteCpcGrpRequest data = new deleteCpcGrpRequest()
            {
                cpcGrpIds = groupIds
            };
            return HttpHelpers.SogouRequestClient.PostWithRetry<object>(url,
                                       new PostData<deleteCpcGrpRequest>(header)
                                       {
                                           body = data
                                       }
                                       .Data(), 3);
        }
    }
}
