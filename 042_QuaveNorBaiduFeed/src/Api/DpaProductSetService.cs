/*
 * Two service calls fetch product fields and product sets. Each method puts the caller's request
 * into a PostData built from the AuthHeader and posts it with Http.HttpPost to the URL that GetUrl
 * builds from the operation name. The reply comes back inside a Result.
 */
using Prilarix.Common;
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    public class DpaProductSetService : serviceBaisc
    {
        /// <summary>
        /// Like every nested type here, this is only a serializable data holder for requests and
        /// replies.
        /// </summary>
        [Serializable]
        public class DpaProductFieldType
        {
            public string value { get; set; }

            public long label { get; set; }

            public string description { get; set; }
        }

        [Serializable]
        public class DpaProductSetType
        {
            public long productSetId { get; set; }

            public string productSetName { get; set; }

            public long feedId { get; set; }

            public string feedName { get; set; }
        }

        [Serializable]
        public class getProdFieldsRequest
        {
            public long id { get; set; }
        }

        [Serializable]
        public class getProdFieldsResponse
        {
            public DpaProductFieldType[] prodFields { get; set; }
        }

        [Serializable]
        public class getAllProductSetsRequest
        {
            public int type { get; set; }
        }

        public Result<getProdFieldsResponse> getProdFields(AuthHeader header, getProdFieldsRequest getProdFields)
        {
            // The header is set when the object is built, and the body is added after.
            PostData<getProdFieldsRequest> postData = new PostData<getProdFieldsRequest>(header);
            postData.body = getProdFields;
            // The reply is read as getProdFieldsResponse.
            return Http.HttpPost<getProdFieldsResponse>(GetUrl("getProdFields", "", ""), postData.Data(), 3);
        }

        /// <summary>
        /// This works like getProdFields, and the type value is sent without being checked.
        /// </summary>
        public Result<DpaProductSetType> getAllProductSets(AuthHeader header, getAllProductSetsRequest getAllProductSets)
        {
            PostData<getAllProductSetsRequest> postData = new PostData<getAllProductSetsRequest>(header);
            postData.body = getAllProductSets;
            return Http.HttpPost<DpaProductSetType>(GetUrl("getAllProductSets", "", ""), postData.Data(), 3);
        }
    }
}
