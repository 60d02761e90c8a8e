/*
 * Wraps five remote operations on super-crown keyword records, each a separate public method. A
 * method wraps the caller's request object in a PostData built from the AuthHeader and takes its
 * Data() form. It posts that to the URL the inherited BuildUrl makes from the operation name, and
 * returns the typed response in a Result. Every request and response type is a nested serializable
 * class, and all but the delete response carry arrays of CpcSuperCrownKeyTypeDto. No state is kept
 * between calls, since each method creates its own PostData.
 */
using System;
using System.Runtime.CompilerServices;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{

    public class SuperCrownKeyService : serviceBaisc
    {
        /// <summary>
        /// Record type shared by the add, update, get-by-id and recommendation calls, in both
        /// requests and responses; every numeric member is nullable, so any of them can stay null
        /// when not set.
        /// </summary>
        [Serializable]
        public class CpcSuperCrownKeyTypeDto
        {
            public long? accountId { get; set; }

            public long? cpcId { get; set; }

            public string cpc { get; set; }

            public long? cpcGrpId { get; set; }

            public long? cpcPlanId { get; set; }

            public int? deviceType { get; set; }

            public double? maxPrice { get; set; }

            public double? suggestPrice { get; set; }

            public double? mobilePriceCmpR { get; set; }

            public int? status { get; set; }

            public string refuseReason { get; set; }

            public int? isShow { get; set; }

            public string offlineReason { get; set; }

            public int? isPause { get; set; }

            public double? cpcQuality { get; set; }

            public OptType opt { get; set; }


        }


        /// <summary>
        /// The request's deviceType is a plain int, unlike the DTO's nullable one, so it is 0
        /// whenever the caller does not assign it.
        /// </summary>
        [Serializable]
        public class updateSuperCrownKeyRequest
        {
            public int deviceType
            {
                get;
                set;
            }

            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }

        [Serializable]
        public class updateSuperCrownKeyResponse
        {
            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }


        /// <summary>
        /// Selects records only by the ids in cpcIds, together with deviceType; the response
        /// returns full DTOs for them.
        /// </summary>
        [Serializable]
        public class getSuperCrownKeysByIdRequest
        {
            public int deviceType
            {
                get;
                set;
            }

            public Int64[] cpcIds
            {
                get;
                set;
            }
        }

        [Serializable]
        public class getSuperCrownKeysByIdResponse
        {
            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }



        /// <summary>
        /// Carries only deviceType, with no ids or filters in the body.
        /// </summary>
        [Serializable]
        public class getRecomKeysByAccountIdRequest
        {
            public int deviceType
            {
                get;
                set;
            }

        }

        [Serializable]
        public class getRecomKeysByAccountIdResponse
        {
            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }


        [Serializable]
        public class addSuperCrownKeyRequest
        {
            public int deviceType
            {
                get;
                set;
            }

            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }

        [Serializable]
        public class addSuperCrownKeyResponse
        {
            public CpcSuperCrownKeyTypeDto[] cpcSuperCrownKeyTypes
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Deletion names records by id, like the get-by-id request, rather than by passing DTOs.
        /// </summary>
        [Serializable]
        public class deleteSuperCrownKeyRequest
        {
            public int deviceType
            {
                get;
                set;
            }

            public Int64[] cpcIds
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Unlike the other responses, this returns a single string rather than an array of
        /// records.
        /// </summary>
        [Serializable]
        public class deleteSuperCrownKeyResponse
        {
            public string response
            {
                get;
                set;
            }

        }

        /// <summary>
        /// The attribute stops the JIT from inlining the method. The body is assigned before Data()
        /// is called, and 3 is passed as the last argument to PostWithRetry, with
        /// "updateSuperCrownKey" as the operation name for BuildUrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<updateSuperCrownKeyResponse> updateSuperCrownKey(AuthHeader header,updateSuperCrownKeyRequest dataReq)
        {
            PostData<updateSuperCrownKeyRequest> sr = new PostData<updateSuperCrownKeyRequest>(header);
            sr.body = dataReq;
            return   SogouRequestClient.PostWithRetry<updateSuperCrownKeyResponse>(BuildUrl("updateSuperCrownKey"),sr.Data(), 3);
        }

        /// <summary>
        /// Same three steps as updateSuperCrownKey, with its own request and response types and
        /// "getSuperCrownKeysById" as the operation name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getSuperCrownKeysByIdResponse> getSuperCrownKeysById(AuthHeader header, getSuperCrownKeysByIdRequest dataReq)
        {
            PostData<getSuperCrownKeysByIdRequest> sr = new PostData<getSuperCrownKeysByIdRequest>(header);
            sr.body = dataReq;
            return   SogouRequestClient.PostWithRetry<getSuperCrownKeysByIdResponse>(BuildUrl("getSuperCrownKeysById"),sr.Data(), 3);
        }

        /// <summary>
        /// Same pattern again; the body holds only deviceType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getRecomKeysByAccountIdResponse> getRecomKeysByAccountId(AuthHeader header, getRecomKeysByAccountIdRequest dataReq)
        {
            PostData<getRecomKeysByAccountIdRequest> sr = new PostData<getRecomKeysByAccountIdRequest>(header);
            sr.body = dataReq;
            return   SogouRequestClient.PostWithRetry<getRecomKeysByAccountIdResponse>(BuildUrl("getRecomKeysByAccountId"),sr.Data(), 3);
        }

        /// <summary>
        /// Same pattern, with the records to add passed in cpcSuperCrownKeyTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<addSuperCrownKeyResponse> addSuperCrownKey(AuthHeader header, addSuperCrownKeyRequest dataReq)
        {
            PostData<addSuperCrownKeyRequest> sr = new PostData<addSuperCrownKeyRequest>(header);
            sr.body = dataReq;
            return   SogouRequestClient.PostWithRetry<addSuperCrownKeyResponse>(BuildUrl("addSuperCrownKey"),sr.Data(), 3);
        }

        /// <summary>
        /// Same pattern; the Result wraps the single-string deleteSuperCrownKeyResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<deleteSuperCrownKeyResponse> deleteSuperCrownKey(AuthHeader header, deleteSuperCrownKeyRequest dataReq)
        {
            PostData<deleteSuperCrownKeyRequest> sr = new PostData<deleteSuperCrownKeyRequest>(header);
            sr.body = dataReq;
            return   SogouRequestClient.PostWithRetry<deleteSuperCrownKeyResponse>(BuildUrl("deleteSuperCrownKey"),sr.Data(), 3);
        }
    }
}
