/*
 * Batch lookup of campaigns by ad group: each Post overload builds a Model from the ad group IDs
 * and posts it to one shared path, returning Data with an AdGroupCampaign array.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
	//批量获取推广组下的推广计划
	public partial class Campaign
	{
		public class GetCampaignByAdGroupId
		{
			[Serializable]
			public class Model
			{
				public Int64[] adGroupIds { get; set; }
			}
			[Serializable]
			public class Data
			{
				public AdGroupCampaign[] adGroupCampaigns { get; set; }
			}
			public static Result<Data> Post(Auth auth, Int64[] adGroupIds) => ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.Get(5926), new Model { adGroupIds = adGroupIds });
			public static Result<Data> Post(AuthVelsalix header, Int64[] adGroupIds) => ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.Get(5926), new Model { adGroupIds = adGroupIds });
		}
	}
}
