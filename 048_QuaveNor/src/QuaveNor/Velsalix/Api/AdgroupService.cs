/*
 * Adgroup operations of the remote API, each built the same way: the method wraps its arguments in
 * one of the nested request classes and puts that, with the auth header, into a PostData. It
 * passes the header and the PostData to VelsalixRequest.Request, with a URL from BuildUrl over a
 * Constants endpoint and an empty second argument. Every method passes the same trailing
 * arguments, 3 and false. The nested [Serializable] classes give the request and response shapes.
 * Some shapes serve both directions, such as adgroupInfo, and the campaign lookups borrow
 * CampaignService.campaignIdInfo as their request body.
 */
using System;
using ApiClient;

namespace QuaveNor.Velsalix.Api
{
    public class AdgroupService : serviceBaisc
    {
        /// <summary>
        /// 添加推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroups"></param>
        /// <returns></returns>
        public Result<AdgroupService.adgroupInfo> addAdgroup(AuthHeader header, AdgroupType[] adgroups)
        {
            // adgroupInfo is both the body sent and the type of the result, so the caller's
            // AdgroupType array goes out as adgroupTypes and the reply is read back into the same
            // shape.
            var post = new PostData<AdgroupService.adgroupInfo>(header, new adgroupInfo { adgroupTypes = adgroups });

            return VelsalixRequest.Request<AdgroupService.adgroupInfo, AdgroupService.adgroupInfo>(header,
                BuildUrl(Constants.API_ADGROUP_ADD_ADGROUP, ""), post, 3, false);
        }

        /// <summary>
        /// 更新推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroups"></param>
        /// <returns></returns>
        public Result<AdgroupService.adgroupInfo> updateAdgroup(AuthHeader header, AdgroupType[] adgroups)
        {
            // Same body and result shape as addAdgroup; only the Constants endpoint differs.
            var post = new PostData<AdgroupService.adgroupInfo>(header, new adgroupInfo { adgroupTypes = adgroups });

            return VelsalixRequest.Request<AdgroupService.adgroupInfo, AdgroupService.adgroupInfo>(header,
                BuildUrl(Constants.API_ADGROUP_update, ""), post, 3, false);
        }

        /// <summary>
        /// 通过账户ID与推广组IDs删除推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<AdgroupService.adGroupDeleteResponse> deleteAdgroup(AuthHeader header, long[] adGroupIds)
        {
            // The ids travel in getByIdRequest, and the reply type extends that class, so a delete
            // result can hold adgroupIds as well as its integer result.
            var post = new PostData<AdgroupService.getByIdRequest>(header, new getByIdRequest { adgroupIds = adGroupIds });

            return VelsalixRequest.Request<AdgroupService.adGroupDeleteResponse, AdgroupService.getByIdRequest>(header,
                BuildUrl(Constants.API_ADGROUP_delete, ""), post, 3, false);
        }

        /// <summary>
        /// 查询账户下所有推广组ID
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<AdgroupService.adGroupIdInfo> getAllAdgroupId(AuthHeader header)
        {
            // No body object is given here, only the header, so the body type is Object.
            var post = new PostData<Object>(header);

            return VelsalixRequest.Request<AdgroupService.adGroupIdInfo, Object>(header,
                BuildUrl(Constants.API_ADGROUP_Ids, ""), post, 3, false);
        }

        /// <summary>
        /// 通过计划Id查询推广组ID
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <returns></returns>
        public Result<AdgroupService.adGroupIdInfo> getAdgroupIdByCampaignId(AuthHeader header, long[] campaignIds)
        {
            // The campaign ids go in CampaignService.campaignIdInfo. The reply, adGroupIdInfo,
            // groups ids per campaign as CampaignAdgroupId entries.
            var post = new PostData<CampaignService.campaignIdInfo>(header, new CampaignService.campaignIdInfo { campaignIds = campaignIds });

            return VelsalixRequest.Request<AdgroupService.adGroupIdInfo, CampaignService.campaignIdInfo>(header,
                BuildUrl(Constants.API_ADGROUP_ADGROUPIDSBYCAMPAIGNIDS, ""), post, 3, false);
        }

        /// <summary>
        /// 通过计划Id查询推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <returns></returns>
        public Result<AdgroupService.campaignAdgroupInfo> getAdgroupByCampaignId(AuthHeader header, long[] campaignIds)
        {
            // Same request as getAdgroupIdByCampaignId, but this endpoint's reply groups full
            // AdgroupType records under each campaign, not just ids.
            var post = new PostData<CampaignService.campaignIdInfo>(header, new CampaignService.campaignIdInfo { campaignIds = campaignIds });

            return VelsalixRequest.Request<AdgroupService.campaignAdgroupInfo, CampaignService.campaignIdInfo>(header,
                BuildUrl(Constants.API_ADGROUP_ADGROUPBYCAMPAIGNIDS, ""), post, 3, false);
        }

        /// <summary>
        /// 通过推广组Id查询推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupIds"></param>
        /// <returns></returns>
        public Result<AdgroupService.adgroupInfo> getAdgroupByAdgroupId(AuthHeader header, long[] adgroupIds)
        {
            // Reuses getByIdRequest, the same body deleteAdgroup sends, and reads the reply as
            // adgroupInfo.
            var post = new PostData<AdgroupService.getByIdRequest>(header, new AdgroupService.getByIdRequest { adgroupIds = adgroupIds });

            return VelsalixRequest.Request<AdgroupService.adgroupInfo, AdgroupService.getByIdRequest>(header,
                BuildUrl(Constants.API_ADGROUP_ADGROUPBYADGROUPIDS, ""), post, 3, false);
        }

        /// <summary>
        /// Unlike the other lookups, this takes a single id, not an array, and the reply holds one
        /// AdgroupSugRatio.
        /// </summary>
        public Result<AdgroupService.adgroupSugRatioInfo> getSugRatioByAdgroupId(AuthHeader header, long adgroupId)
        {
            var post = new PostData<AdgroupService.getSugRatioByIdRequest>(header, new AdgroupService.getSugRatioByIdRequest { adgroupId = adgroupId });

            return VelsalixRequest.Request<AdgroupService.adgroupSugRatioInfo, AdgroupService.getSugRatioByIdRequest>(header,
                BuildUrl(Constants.API_ADGROUP_SUGSBYADGROUPLIST, ""), post, 3, false);
        }

        [Serializable]
        public class adgroupInfo
        {
            public AdgroupType[] adgroupTypes { get; set; }
        }

        /// <summary>
        /// The value-type properties are Nullable, so a new instance leaves each of them null
        /// rather than 0 or false, and a caller can tell "not set" from a real zero.
        /// </summary>
        [Serializable]
        public class AdgroupType
        {
            public Nullable<long> adgroupId { get; set; }

            public Nullable<long> campaignId { get; set; }

            public string adgroupName { get; set; }

            public Nullable<double> maxPrice { get; set; }

            public string[] negativeWords { get; set; }

            public string[] exactNegativeWords { get; set; }

            public Nullable<bool> pause { get; set; }

            public Nullable<int> status { get; set; }

            public Nullable<int> adPlatformOS { get; set; }

            /// <summary>
            /// exactRotio, phraseRotio and abroadRotio are strings, so whatever number format they
            /// hold is left to the caller to produce and parse.
            /// </summary>
            public string exactRotio { get; set; }

            public string phraseRotio { get; set; }

            public string abroadRotio { get; set; }
        }

        /// <summary>
        /// Inherits adgroupIds from getByIdRequest and adds the integer result.
        /// </summary>
        [Serializable]
        public class adGroupDeleteResponse : getByIdRequest
        {
            public Int32 result { get; set; }
        }

        [Serializable]
        public class getByIdRequest
        {
            public long[] adgroupIds { get; set; }
        }

        [Serializable]
        public class getSugRatioByIdRequest
        {
            public long adgroupId { get; set; }
        }

        [Serializable]
        public class CampaignAdgroupId
        {
            /// <summary>
            /// Starts campaignId at 0 rather than null. A later set to null is kept and read back
            /// as null, unlike in CampaignAdgroup.
            /// </summary>
            public CampaignAdgroupId()
            {

                campaignId = 0;
            }

            Nullable<long> _campaignId;
            public Nullable<long> campaignId
            {
                get
                {
                    return _campaignId;
                }
                set
                {
                    _campaignId = value;
                }
            }

            /// <summary>
            /// Ids of the adgroups grouped under campaignId.
            /// </summary>
            public long[] adgroupIds { get; set; }

        }

        [Serializable]
        public class adGroupIdInfo
        {
            public CampaignAdgroupId[] campaignAdgroupIds { get; set; }
        }

        [Serializable]
        public class campaignAdgroupInfo
        {
            public CampaignAdgroup[] campaignAdgroups { get; set; }
        }

        [Serializable]
        public class CampaignAdgroup
        {
            /// <summary>
            /// Starts campaignId at 0, though the getter below hides null in any case.
            /// </summary>
            public CampaignAdgroup()
            {
                campaignId = 0;
            }

            Nullable<long> _campaignId;
            public Nullable<long> campaignId
            {
                get
                {
                    // A stored null is read as 0, so this property never yields null. Example:
                    // after campaignId = null, reading campaignId gives 0 while the field still
                    // holds null.
                    if (!_campaignId.HasValue)
                        return 0;
                    else
                        return _campaignId;
                }
                set
                {
                    _campaignId = value;
                }
            }

            public AdgroupType[] adgroupTypes { get; set; }

        }

        [Serializable]
        public class adgroupSugRatioInfo
        {
            public AdgroupSugRatio adgroupSugRatio { get; set; }
        }

        [Serializable]
        public class AdgroupSugRatio
        {
            /// <summary>
            /// Starts AdgroupId at 0. The getter returns the field unchanged, so a later set to
            /// null reads back as null.
            /// </summary>
            public AdgroupSugRatio()
            {

                AdgroupId = 0;
            }

            Nullable<long> _adgroupId;

            public Nullable<long> AdgroupId
            {
                get
                {
                    return _adgroupId;
                }
                set
                {
                    _adgroupId = value;
                }
            }

            /// <summary>
            /// The suggested ratio is carried as a string, left unparsed here.
            /// </summary>
            public string sugRatio { get; set; }
        }


    }
}
