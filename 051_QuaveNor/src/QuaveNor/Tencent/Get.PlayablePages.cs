/*
 * Queries one account's playable ad materials, page by page. The first Post turns an Auth into a
 * Tencent header. If that fails, it returns the configured token-failure result. The second Post
 * builds the URL query from Model and sends it to "playable_pages/get/", reading the response into
 * Data. Filters and field lists are included only when they are non-empty.
 */
using QuaveNor.Tencent.Api;
using System;
using Prilarix.Common;

namespace QuaveNor.Tencent
{
	/// <summary>
	/// 试玩素材
	/// </summary>
	public class PlayablePages
	{
		/// <summary>
		/// 查询试玩素材列表
		/// </summary>
		public class Get
		{
			public static Result<Data> Post(Auth auth, Model model)
			{
				// The request is sent only when TryAuthTencent succeeds; otherwise no HTTP call is
				// made.
				if (auth.TryAuthTencent(out var header))
					return Post(header, model);
				return Config.AuthTokenFail<Data>();
			}
			public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
			{
				var querys = new UrlQuerys
				{
					["account_id"] = model.accountId,
				};
				// A null or empty filter array leaves out the filtering parameter altogether,
				// rather than sending an empty JSON array.
				if (model.filterings != null && 0 < model.filterings.Length)
					querys["filtering"] = MyJson.SerializeObject(model.filterings, "");
				// page and page_size are always sent, so the Model defaults of 1 and 10 apply when
				// the caller does not set them.
				querys["page"] = model.page;
				querys["page_size"] = model.pageSize;
				if (model.fields != null && 0 < model.fields.Length)
					querys["fields"] = MyJson.SerializeObject(model.fields, "");
				// The request goes through HttpClientTencent.Get, with every parameter in the
				// query string.
				return HttpClientTencent.Get<Data>(header, "playable_pages/get/", querys.ToQueryString());
			}

			[Serializable]
			public class Model
			{
				public long accountId { get; set; }
				/// <summary>
				/// The whole array is serialized as one JSON value for the filtering parameter.
				/// </summary>
				public Filtering[] filterings{ get; set; }
				/// <summary>
				/// 默认页码为1
				/// </summary>
				public int page { get; set; } = 1;
				/// <summary>
				/// 默认分页大小为10
				/// </summary>
				public int pageSize { get; set; } = 10;
				public string[] fields { get; set; }
			}

			[Serializable]
			public class Data
			{
				public PlayablePages_getType[] list { get; set; }
				public PageInfo page_info { get; set; }
			}

			[Serializable]
			public class PlayablePages_getType
			{
				/// <summary>
				/// 落地页素材 ID
				/// </summary>
				public string landing_page_id { get; set; }
				/// <summary>
				/// 试玩素材 ID
				/// </summary>
				public string playable_page_id { get; set; }
				/// <summary>
				/// 广告创意试玩素材 ID
				/// </summary>
				public string playable_page_material_id { get; set; }
				/// <summary>
				/// 广告创意试玩素材名称
				/// </summary>
				public string playable_page_name { get; set; }
				/// <summary>
				/// 广告创意试玩素材文件跳转链接
				/// </summary>
				public string playable_page_cdn_base_url { get; set; }
				/// <summary>
				/// 广告创意试玩素材文件方向
				/// </summary>
				public string playable_page_direction { get; set; }
				/// <summary>
				/// 试玩素材审核状态
				/// </summary>
				public string audit_status { get; set; }
				/// <summary>
				/// 试玩素材审核不通过时，返回的具体原因
				/// </summary>
				public string audit_msg { get; set; }
				/// <summary>
				/// 试玩素材创建时间
				/// </summary>
				public long created_time { get; set; }
				/// <summary>
				/// 试玩素材修改时间
				/// </summary>
				public long last_modified_time { get; set; }
			}
		}
	}
}
