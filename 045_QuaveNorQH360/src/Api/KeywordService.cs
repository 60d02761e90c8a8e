/*
 * Sends keyword operations to a remote API: add, update, delete by id, and three lookups (ids by
 * group, details by id, and changed ids since a time). Each public method wraps its arguments in a
 * nested request class, asks a private helper for the matching APIHttpParameter list, and combines
 * both into a PostData. It then calls Transport.ApiClient.SendRequest with the header, a URL from
 * BuildUrl on an SdkApi constant, pd.Data(), 3 and false. The other nested classes are the
 * response shapes that SendRequest is typed to return.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.QH360.Api
{
    public class KeywordService : serviceBaisc
    {
        /// <summary>
        /// Item shape for add. List1 serializes an array of these with MyJson.SerializeObject,
        /// unlike updates, which use the IgnoreNull variant.
        /// </summary>
        public class keywordAddInfo
        {
            public long groupId { get; set; }
            public string word { get; set; }
            public double price { get; set; }
            public string url { get; set; }
            public string mobileUrl { get; set; }
            public string matchType { get; set; }
            public string deeplinkUrl { get; set; }
            public string status { get; set; }
        }

        [Serializable]
        public class keywordAddRequest
        {
            public keywordAddInfo[] keywords { get; set; }
        }

        public class keywordAddResponse
        {
            public long errno { get; set; }
            public List<long> keywordIdList { get; set; }
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// Item shape for update, identified by id. Because price is double? here, it can stay
        /// null, and List2 serializes with MyJson.SerializeObjectIgnoreNull.
        /// </summary>
        public class keywordUpdateInfo
        {
            public long id { get; set; }
            public double? price { get; set; }
            public string url { get; set; }
            public string mobileUrl { get; set; }
            public string matchType { get; set; }
            public string deeplinkUrl { get; set; }
            public string status { get; set; }
        }

        [Serializable]
        public class keywordUpdateRequest
        {
            public keywordUpdateInfo[] keywords { get; set; }
        }

        public class keywordUpdateResponse
        {
            public long errno { get; set; }
            public int affectedRecords { get; set; }
            /// <summary>
            /// Raw text holding a JSON array of failed ids; failKeywordIdArr turns it into numbers.
            /// </summary>
            public string failKeywordIds { get; set; }
            /// <summary>
            /// Parses failKeywordIds again on every read, with no caching. For example, "[12,34]"
            /// gives {12, 34}. A null or empty string gives an empty array rather than null, so
            /// callers can iterate without a check.
            /// </summary>
            public long[] failKeywordIdArr
            {
                get
                {
                    if (string.IsNullOrEmpty(this.failKeywordIds))
                    {
                        return new long[] { };
                    }
                    else
                    {
                        return MyJson.Deserialize<long[]>(this.failKeywordIds);
                    }
                }
            }
            public List<FailureItem> failures { get; set; }
        }

        [Serializable]
        public class keywordDeleteByIdListRequest
        {
            public long[] idList { get; set; }
        }

        public class keywordDeleteByIdListResponse
        {
            public int affectedRecords { get; set; }
        }

        /// <summary>
        /// Caller-built filter for getIdListByGroupId. The method sends it directly, and
        /// GetIdListByGroupIdParameters decides which of its fields become parameters.
        /// </summary>
        public class keywordGetIdListByGroupIdRequest
        {
            public long groupId { get; set; }
            public string status { get; set; }
            public string matchType { get; set; }
        }

        /// <summary>
        /// Also the return type of getChangedIdList, so both lookups come back as a keywordIdList.
        /// </summary>
        public class keywordGetIdListByGroupIdResponse
        {
            public List<long> keywordIdList { get; set; }
        }

        public class keywordGetInfoByIdListRequest
        {
            public long[] idList { get; set; }
        }

        public class keywordInfo
        {
            public long id { get; set; }
            /// <summary>
            /// Nullable here, though keywordAddInfo.groupId is a plain long, so detail results may
            /// lack a group.
            /// </summary>
            public long? groupId { get; set; }
            public string word { get; set; }
            public double price { get; set; }
            public string matchType { get; set; }
            public string destinationUrl { get; set; }
            public string mobileDestinationUrl { get; set; }
            public string optStatus { get; set; }
            public string status { get; set; }
            public string mobileStatus { get; set; }
            public string cause { get; set; }
            public double? pcLowestPrice { get; set; }
            public double? pcLeft3Price { get; set; }
            public double? pcLeftPrice { get; set; }
            public string tag { get; set; }
            public string addTime { get; set; }
            public string updateTime { get; set; }
            public int wildcardTag { get; set; }
            public string tagCause { get; set; }
        }

        public class keywordGetInfoByIdListResponse
        {
            public List<keywordInfo> keywordList { get; set; }
        }


        public class keywordGetChangedIdListRequest
        {
            public string fromTime { get; set; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordAddResponse> add(AuthHeader header, keywordAddInfo[] keywords)
        {
            var o = new keywordAddRequest()
            {
                keywords = keywords
            };
            // PostData gets both the request object and the parameter list built from it.
            // pd.Data() supplies the payload for SendRequest.
            var pd = new PostData<keywordAddRequest>(o,
                    List1(o));
            return Transport.ApiClient.SendRequest<keywordAddResponse>(header, BuildUrl(SdkApi.keywordAddUrl, "", ""), pd.Data(), 3, false);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> List1(keywordAddRequest o)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
                // The whole keywords array becomes a single parameter named "keywords" whose value
                // is JSON text, not one parameter per keyword.
                list.Add(new APIHttpParameter("keywords", MyJson.SerializeObject(o.keywords)));
            return list;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordUpdateResponse> update(AuthHeader header, keywordUpdateInfo[] postData)
        {
            var o = new keywordUpdateRequest()
            {
                keywords = postData
            };
            // Same flow as add, but the parameter list comes from List2 and the URL from
            // SdkApi.keywordUpdateUrl.
            var pd = new PostData<keywordUpdateRequest>(o,
                    List2(o));
            return Transport.ApiClient.SendRequest<keywordUpdateResponse>(header, BuildUrl(SdkApi.keywordUpdateUrl, "", ""), pd.Data(), 3, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> List2(keywordUpdateRequest o)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
                // Serialized with the IgnoreNull variant, not SerializeObject as in List1.
                list.Add(new APIHttpParameter("keywords", MyJson.SerializeObjectIgnoreNull(o.keywords)));
            return list;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordDeleteByIdListResponse> deleteByIdList(AuthHeader header, long[] keywordIds)
        {
            var o = new keywordDeleteByIdListRequest()
            {
                idList = keywordIds
            };
            var pd = new PostData<keywordDeleteByIdListRequest>(o,
                    List3(o));
            // The result type carries only affectedRecords, so callers see how many rows were
            // removed but not which ids failed.
            return Transport.ApiClient.SendRequest<keywordDeleteByIdListResponse>(header, BuildUrl(SdkApi.keywordDeleteByIdListUrl, "", ""), pd.Data(), 3, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> List3(keywordDeleteByIdListRequest o)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
                // Always added, whatever keywordIds holds. Compare GetInfoByIdListParameters,
                // which skips a null or empty list.
                list.Add(new APIHttpParameter("idList", MyJson.SerializeObject(o.idList)));
            return list;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordGetIdListByGroupIdResponse> getIdListByGroupId(AuthHeader header,
              keywordGetIdListByGroupIdRequest postData)
        {
            // Unlike the other methods, this passes the caller's request object straight to
            // PostData instead of building a new one.
            var pd = new PostData<keywordGetIdListByGroupIdRequest>(postData,
                    GetIdListByGroupIdParameters(postData));
            return Transport.ApiClient.SendRequest<keywordGetIdListByGroupIdResponse>(header, BuildUrl(SdkApi.keywordGetIdListByGroupIdUrl, "", ""), pd.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> GetIdListByGroupIdParameters(keywordGetIdListByGroupIdRequest o)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
                // groupId is always sent, even when it is the default 0.
                list.Add(new APIHttpParameter("groupId", o.groupId));
            // status and matchType are added only when non-empty, so null and "" both leave that
            // filter out of the request.
            if (!string.IsNullOrEmpty(o.status))
            {
                list.Add(new APIHttpParameter("status", o.status));
            }
            if (!string.IsNullOrEmpty(o.matchType))
            {
                list.Add(new APIHttpParameter("matchType", o.matchType));
            }
            return list;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordGetInfoByIdListResponse> getInfoByIdList(AuthHeader header, long[] idList)
        {
            var o = new keywordGetInfoByIdListRequest()
            {
                idList = idList
            };
            // The request is still sent when GetInfoByIdListParameters returns an empty list.
            var pd = new PostData<keywordGetInfoByIdListRequest>(o,
                    GetInfoByIdListParameters(o));
            return Transport.ApiClient.SendRequest<keywordGetInfoByIdListResponse>(header, BuildUrl(SdkApi.keywordGetInfoByIdListUrl, "", ""), pd.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> GetInfoByIdListParameters(keywordGetInfoByIdListRequest o)
        {
            List<APIHttpParameter> list = new List<APIHttpParameter>();
            // A null or empty idList adds no parameter at all, so the request goes out without
            // idList instead of with an empty JSON array.
            if (o.idList != null && o.idList.Length > 0)
            {
                // Ids are sent as one JSON array string. For example, {5, 7} becomes "[5,7]" under
                // a single "idList" parameter.
                var json = MyJson.SerializeObject(o.idList);
                list.Add(new APIHttpParameter("idList", json));
            }
            return list;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<keywordGetIdListByGroupIdResponse> getChangedIdList(AuthHeader header,
              keywordGetChangedIdListRequest postData)
        {
            var pd = new PostData<keywordGetChangedIdListRequest>(postData,
                    GetChangedIdListParameters(postData));
            // Typed to keywordGetIdListByGroupIdResponse, so the changed ids are read from
            // keywordIdList.
            return Transport.ApiClient.SendRequest<keywordGetIdListByGroupIdResponse>(header, BuildUrl(SdkApi.keywordGetChangedIdListUrl, "", ""), pd.Data(), 3, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> GetChangedIdListParameters(keywordGetChangedIdListRequest o)
        {
            // fromTime is added even when null or empty, and its format is not checked here.
            return new List<APIHttpParameter>()
            {
                new APIHttpParameter("fromTime", o.fromTime)
            };
        }
    }
}
