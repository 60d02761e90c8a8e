/*
 * Calls the remote getAdRank endpoint. getadrank packs the query, region and optional device into
 * a getAdRankRequest and wraps it with the auth header in PostData. It then posts it to the URL
 * built for "/getAdRank" and returns the reply as a Result of adRankResponse, whose adranktype
 * holds keyword and result strings.
 */
using Prilarix.Common;
using System;
using System.Web.Script.Serialization;

namespace QuaveNor.Velsalix.Api
{
    public class RankService : serviceBaisc
    {

        #region getAdRank

        [Serializable]
        public class adRankResponse
        {
            public AdRankType adranktype { get; set; }
        }

        [Serializable]
        public class getAdRankRequest
        {
            public string query { get; set; }
            public string region { get; set; }
            public int? device { get; set; }
        }

        public class AdRankType
        {
            public string keyword { get; set; }
            public string result { get; set; }
        }

        public Result<adRankResponse> getadrank(AuthHeader header, string query, string region, int? device)
        {
            var postData = new PostData<getAdRankRequest>(header, new getAdRankRequest
            {
                device = device,
                query = query,
                region = region
            });

            var api_url = BuildUrl("/getAdRank", "");
            // The values 3 and false are passed straight through to Request, which gives them
            // their meaning.
            return ApiClient.VelsalixRequest.Request<adRankResponse, getAdRankRequest>(header, api_url, postData, 3, false);
        }

        #endregion

    }
}
