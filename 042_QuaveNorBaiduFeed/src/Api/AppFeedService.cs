/*
 * Fetches the list of applications for one auth header. getJsKpAppList puts only the header into a
 * PostData and passes postData.Data() to the generic cQGT2wfMp call, typed so that the answer
 * comes back as Result<AppFeedType>. AppFeedType is a serializable record whose five properties
 * each read and write one private field.
 */
using QuaveNor.Baidu.Feed;
using System.Runtime.CompilerServices;
namespace QuaveNor.Baidu.Feed.Api
{
	/// <summary>
	/// 应用获取接口
	/// </summary>
	public class AppFeedService: serviceBaisc
	{
		///<param name="header">请求Token</param>
		///<summary>
		///	获取应用列表
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AppFeedService.AppFeedType>getJsKpAppList(AuthHeader header)
		{
			// The request carries only the header, with no body, unlike the calls in
			// AtpFeedService, which each attach a request object.
			PostData postData = new PostData(header);
			// AYPD13vuw builds the first argument from the string GVIUhCwI35 returns for 12224 and
			// two empty strings; the trailing 3 is passed unchanged.
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AppFeedService.AppFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12224), "", ""), postData.Data(), 3);
		}

		/// 应用类型
		[System.Serializable]
		public class AppFeedType
		{
			/// 应用名称
			private string cr;
			public string appName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cr;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cr = value;
				}
			}
			/// 应用的apk包名
			private string cs;
			public string apkName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cs;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cs = value;
				}
			}
			/// 应用地址
			private string ct;
			public string appUrl
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ct;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ct = value;
				}
			}
			/// 应用标识
			private long cu;
			public long docId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cu;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cu = value;
				}
			}
			/// 渠道ID
			private long cv;
			public long channelId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cv;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cv = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AppFeedType() {
				// No property is assigned here, so a new instance has null strings and zero ids
				// until they are set.
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
	}
}
