/*
 * Batch campaign delete: both Post overloads wrap the given IDs in a Model and send it to one
 * shared API path, differing only in the auth type and the ApiClient helper that posts it.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
	//批量删除推广计划
	public partial class Campaign
	{
		public class DeleteCampaign
		{
			[Serializable]
			public class Model
			{
				public Int64[] campaignIds { get; set; }
			}
			[Serializable]
			public class Data
			{
				public Int64[] campaignIds { get; set; }
			}
			public static Result<Data> Post(Auth auth, Int64[] campaignIds) => ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.Get(5844), new Model { campaignIds = campaignIds });
			public static Result<Data> Post(AuthVelsalix header, Int64[] campaignIds) => ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.Get(5844), new Model { campaignIds = campaignIds });
		}
	}
}
