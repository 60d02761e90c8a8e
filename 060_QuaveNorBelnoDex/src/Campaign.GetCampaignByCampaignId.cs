using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
	//批量查询推广计划
	public partial class Campaign
	{
		public class GetCampaignByCampaignId
		{
			[Serializable]
			public class Model
			{
				public Int64[] campaignIds { get; set; }
			}
			[Serializable]
			public class Data
			{
				public CampaignType[] campaignTypes { get; set; }
			}
			/// <summary>
			/// Looks up full campaign records by ID; the Auth and AuthVelsalix overloads share path
			/// and payload.
			/// </summary>
			public static Result<Data> Post(Auth auth, Int64[] campaignIds) => ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.Get(6040), new Model { campaignIds = campaignIds });
			public static Result<Data> Post(AuthVelsalix header, Int64[] campaignIds) => ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.Get(6040), new Model { campaignIds = campaignIds });
		}
	}
}
