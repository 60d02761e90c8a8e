using System;
using System.Runtime.CompilerServices;
using Transport;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// The industry URL (推广内容) calls that 008 Baidu.IndustryUrl and its adapters make, written from
    /// those callers in CampaignService's form: one authenticated post per call, retried 3 times.
    /// </summary>
    public class IndustryUrlService : serviceBaisc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<IndustryUrlResponse> addIndustryUrl(AuthHeader header, addIndustryUrlRequest request)
        {
            var o = new PostData<addIndustryUrlRequest>(header, request);
            return HttpPoster.PostWithRetry<IndustryUrlResponse>(BuildUrl($"{baiduAddress.IndustryUrlService}/addIndustryUrl", ""), o.Data(), 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<IndustryUrlResponse> updateIndustryUrl(AuthHeader header, updateIndustryUrlRequest request)
        {
            var o = new PostData<updateIndustryUrlRequest>(header, request);
            return HttpPoster.PostWithRetry<IndustryUrlResponse>(BuildUrl($"{baiduAddress.IndustryUrlService}/updateIndustryUrl", ""), o.Data(), 3);
        }

        /// <summary>
        /// The result type is object because no data is read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> deleteIndustryUrl(AuthHeader header, long[] urlInfoIds)
        {
            var o = new PostData<deleteIndustryUrlRequest>(header);
            o.body.urlInfoIds = urlInfoIds;
            return HttpPoster.PostWithRetry<object>(BuildUrl($"{baiduAddress.IndustryUrlService}/deleteIndustryUrl", ""), o.Data(), 3);
        }

        /// <summary>
        /// An empty field array asks for every IndustryUrlTypeField, as getCampaign does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<IndustryUrlTypeResponse> getIndustryUrl(AuthHeader header, long[] ids, int? idType, IndustryUrlTypeField[] fields)
        {
            var o = new PostData<getIndustryUrlRequest>(header);
            o.body.ids = ids;
            o.body.idType = idType;
            o.body.industryUrlFields = fields != null && fields.Length > 0
                ? Array.ConvertAll(fields, f => f.ToString())
                : System.Enum.GetNames(typeof(IndustryUrlTypeField));
            return HttpPoster.PostWithRetry<IndustryUrlTypeResponse>(BuildUrl($"{baiduAddress.IndustryUrlService}/getIndustryUrl", ""), o.Data(), 3);
        }

        [Serializable]
        public class addIndustryUrlRequest
        {
            public IndustryUrlType[] industryUrlTypes { get; set; }
        }

        [Serializable]
        public class updateIndustryUrlRequest
        {
            public IndustryUrlType[] industryUrlTypes { get; set; }
        }

        [Serializable]
        public class deleteIndustryUrlRequest
        {
            public long[] urlInfoIds { get; set; }
        }

        [Serializable]
        public class getIndustryUrlRequest
        {
            public long[] ids { get; set; }

            public int? idType { get; set; }

            public string[] industryUrlFields { get; set; }
        }

        /// <summary>
        /// One industry URL as sent; the members are the ones AdapterIndustryUrl fills.
        /// </summary>
        [Serializable]
        public class IndustryUrlType
        {
            public long? urlInfoId { get; set; }
            public long? userId { get; set; }
            public long? campaignId { get; set; }
            public string campaignName { get; set; }
            public long? adgroupId { get; set; }
            public string adgroupName { get; set; }
            public double? maxPrice { get; set; }
            public long? urlId { get; set; }
            public string url { get; set; }
            public double? Price { get; set; }
            public int? urlStatus { get; set; }
            public string targetUrl { get; set; }
            public string mobileTargetUrl { get; set; }
            public int? submitStatus { get; set; }
            public long? reasonId { get; set; }
            public string reasonText { get; set; }
        }

        /// <summary>
        /// An added or updated industry URL as the service answers it.
        /// </summary>
        public class IndustryUrlResponse : IndustryUrlType
        {
        }

        /// <summary>
        /// A listed industry URL, which also carries isDelete.
        /// </summary>
        public class IndustryUrlTypeResponse : IndustryUrlType
        {
            public bool isDelete { get; set; }
        }
    }
}
