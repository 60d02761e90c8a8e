/*
 * Two Post overloads, one per auth type, wrap ad group IDs in a Model and post it to the same API
 * path, returning a Result of Data.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
	//批量查询推广计划ID
	public partial class Campaign
	{
		public partial class GetCampaignIdByAdGroupId
		{
			public static Result<Data> Post(Auth auth, Int64[] adGroupIds) => ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.Get(6156), new Model { adGroupIds = adGroupIds });
			public static Result<Data> Post(AuthVelsalix header, Int64[] adGroupIds) => ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.Get(6156), new Model { adGroupIds = adGroupIds });
		}
	}
}
