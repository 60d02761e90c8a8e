/*
 * Sends five kinds of group request (get, add, update, delete and bind), all built the same way. A
 * PostData<T> is made from the caller's AuthHeader and the matching request object is set as its
 * body. postData.Data() then goes to cQGT2wfMp, together with the value AYPD13vuw builds from a
 * fixed integer and two empty strings. Every call is typed to return Result<AtpFeedType>, delete
 * and bind included. The nested request classes hold each call's body, AtpFeedType and
 * AtpBindFeedTypes hold group data, and Field names the ten properties of AtpFeedType. Only
 * getAtpFeed changes its request before sending, filling in a default field list.
 */
using QuaveNor.Baidu.Feed;
using System.Runtime.CompilerServices;
namespace QuaveNor.Baidu.Feed.Api
{
	/// <summary>
	/// 推广组相关接口
	/// </summary>
	public class AtpFeedService: serviceBaisc
	{
		///<param name="header">请求Token</param>
		///<summary>
		///	推广组获取
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AtpFeedService.AtpFeedType>getAtpFeed(AuthHeader header, AtpFeedService.getAtpFeedRequest getAtpFeed)
		{
			// The header goes into the constructor and the body is attached afterwards, so the
			// request must be assigned to body before Data() is called below.
			PostData<getAtpFeedRequest> postData = new PostData<AtpFeedService.getAtpFeedRequest>(header);
			// A null getAtpFeed throws a NullReferenceException here, before any request is built.
			// A null list and a zero-length list are treated alike, as no list at all.
			if (getAtpFeed.atpFeedFields == null || getAtpFeed.atpFeedFields.Length == 0) {
				// The default list has 41 entries, each the string GVIUhCwI35 returns for one
				// integer. It is written into the caller's own request object, so that object
				// keeps the list after the call, and a later getAtpFeed with the same object skips
				// this branch.
				getAtpFeed.atpFeedFields = new string[]{G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12288), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12310), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12336), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12362), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12380), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12396), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12424), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12466), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12494), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12516), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12526), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12536), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12558), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12574), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12596), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12630), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12650), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12682), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12708), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12722), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12740), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12764), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12796), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12812), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12822), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12832), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12846), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12874), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12904), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12954), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(12988), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13024), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13052), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13072), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13100), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13132), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13156), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13178), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13218), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13240), G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13270)}; 
			}
			// The body is the caller's own object, with ids and key exactly as set; nothing here
			// checks that ids is present or non-empty.
			postData.body = getAtpFeed;
			// Across the five operations only the integer given to GVIUhCwI35 differs; the header
			// handling, the two empty strings and the trailing 3 are the same in each.
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AtpFeedService.AtpFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13298), "", ""), postData.Data(), 3);
		}

		///<param name="header">请求Token</param>
		///<summary>
		///	推广组添加
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AtpFeedService.AtpFeedType>addAtpFeed(AuthHeader header, AtpFeedService.addAtpFeedRequest addAtpFeed)
		{
			// Unlike getAtpFeed there is no defaulting step: the request is attached unchanged,
			// and neither a null request nor a null array inside it is checked here.
			PostData<addAtpFeedRequest> postData = new PostData<AtpFeedService.addAtpFeedRequest>(header);
			postData.body = addAtpFeed;
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AtpFeedService.AtpFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13322), "", ""), postData.Data(), 3);
		}

		///<param name="header">请求Token</param>
		///<summary>
		///	推广组修改
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AtpFeedService.AtpFeedType>updateAtpFeed(AuthHeader header, AtpFeedService.updateAtpFeedRequest updateAtpFeed)
		{
			PostData<updateAtpFeedRequest> postData = new PostData<AtpFeedService.updateAtpFeedRequest>(header);
			postData.body = updateAtpFeed;
			// The update body has the same shape as the add body, an array of AtpFeedType records;
			// only the integer given to GVIUhCwI35 tells the two calls apart.
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AtpFeedService.AtpFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13346), "", ""), postData.Data(), 3);
		}

		///<param name="header">请求Token</param>
		///<summary>
		///	推广组删除
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AtpFeedService.AtpFeedType>deleteAtpFeed(AuthHeader header, AtpFeedService.deleteAtpFeedRequest deleteAtpFeed)
		{
			PostData<deleteAtpFeedRequest> postData = new PostData<AtpFeedService.deleteAtpFeedRequest>(header);
			postData.body = deleteAtpFeed;
			// Delete sends only group ids, yet its result is still typed as Result<AtpFeedType>,
			// like the other four calls.
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AtpFeedService.AtpFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13376), "", ""), postData.Data(), 3);
		}

		///<param name="header">请求Token</param>
		///<summary>
		///	推广组绑定
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<AtpFeedService.AtpFeedType>bindAtpFeed(AuthHeader header, AtpFeedService.bindAtpFeedRequest bindAtpFeed)
		{
			PostData<bindAtpFeedRequest> postData = new PostData<AtpFeedService.bindAtpFeedRequest>(header);
			postData.body = bindAtpFeed;
			// Each AtpBindFeedTypes entry in the body pairs one atpFeedId with the adgroupFeedIds
			// array bound to it, so several pairs can go in one call.
			return Jxlo1fYLbuVbh7IouY.Pw7XW6PgROxPSCb0st.cQGT2wfMp<AtpFeedService.AtpFeedType>(AYPD13vuw(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(13406), "", ""), postData.Data(), 3);
		}

		/// 推广组类型
		[System.Serializable]
		public class AtpFeedType
		{
			/// 推广组ID
			private long cw;
			/// <summary>
			/// atpFeedId is a long and starts at 0 on a new instance until a value is set or filled
			/// in.
			/// </summary>
			public long atpFeedId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cw;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cw = value;
				}
			}
			/// 推广组名称
			private string cx;
			public string atpFeedName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cx;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cx = value;
				}
			}
			/// 推广组描述
			private string cy;
			public string atpFeedDesc
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cy;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cy = value;
				}
			}
			/// app推广目标
			private int cz;
			/// <summary>
			/// subject, campaignType and objective are plain int codes with no range check in this
			/// class; each starts at 0.
			/// </summary>
			public int subject
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return cz;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					cz = value;
				}
			}
			/// 推广组中应用的类型
			private int[] da;
			/// <summary>
			/// The getter returns the stored array itself, not a copy, so changing an element
			/// through it changes this record.
			/// </summary>
			public int[] ftypes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return da;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					da = value;
				}
			}
			/// 推广组的产品类型
			private int[] db;
			public int[] producttypes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return db;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					db = value;
				}
			}
			/// 其它绑定的推广组
			private long[] dc;
			/// <summary>
			/// Holds group ids as long, the same type as atpFeedId; like the other arrays it starts
			/// null.
			/// </summary>
			public long[] relatedAdgroupFeeds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dc;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dc = value;
				}
			}
			/// 推广组定向
			private AudienceType dd;
			/// <summary>
			/// Stores only a reference to an AudienceType; it stays null on a new instance until
			/// assigned.
			/// </summary>
			public AudienceType audience
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dd;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dd = value;
				}
			}
			/// AD计划类型
			private int de;
			public int campaignType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return de;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					de = value;
				}
			}
			/// 推广目标
			private int df;
			public int objective
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return df;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					df = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AtpFeedType() {
				// No property is assigned here: the strings, arrays and audience start null and
				// the numeric properties start at 0.
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 推广组绑定类型
		[System.Serializable]
		public class AtpBindFeedTypes
		{
			/// 推广组ID
			private long dg;
			/// <summary>
			/// The id of the group being bound; it starts at 0 until set.
			/// </summary>
			public long atpFeedId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dg;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dg = value;
				}
			}
			/// 推广组绑定的多个推广组
			private long[] dh;
			/// <summary>
			/// Lists the group ids bound to atpFeedId; a single entry can carry several of them.
			/// </summary>
			public long[] adgroupFeedIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dh;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dh = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AtpBindFeedTypes() {
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 查询推广组的请求参数
		[System.Serializable]
		public class getAtpFeedRequest
		{
			/// 需要返回的字段，为空时使用默认字段列表
			private string[] di;
			/// <summary>
			/// getAtpFeed replaces a null or empty value here with its default list, and the
			/// replacement stays on this object after the call.
			/// </summary>
			public string[] atpFeedFields
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return di;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					di = value;
				}
			}
			/// 需要查询的推广组ID
			private long[] dj;
			/// <summary>
			/// The group ids to query, sent as given; getAtpFeed neither checks nor changes them.
			/// </summary>
			public long[] ids
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dj;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dj = value;
				}
			}
			/// 分页请求的标识
			private string dk;
			/// <summary>
			/// getAtpFeed passes key through untouched; no code here sets or reads it.
			/// </summary>
			public string key
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dk;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dk = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public getAtpFeedRequest() {
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 添加推广组的请求参数
		[System.Serializable]
		public class addAtpFeedRequest
		{
			/// 要添加的推广组
			private AtpFeedService.AtpFeedType[] dl;
			/// <summary>
			/// Each element is a full AtpFeedType, so every property of it, set or not, belongs to
			/// the record being added.
			/// </summary>
			public AtpFeedService.AtpFeedType[] atpFeedTypes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dl = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public addAtpFeedRequest() {
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 修改推广组的请求参数
		[System.Serializable]
		public class updateAtpFeedRequest
		{
			/// 要修改的推广组
			private AtpFeedService.AtpFeedType[] dm;
			public AtpFeedService.AtpFeedType[] atpFeedTypes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dm;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dm = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public updateAtpFeedRequest() {
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 删除推广组的请求参数
		[System.Serializable]
		public class deleteAtpFeedRequest
		{
			/// 需要删除的推广组id
			private long[] dn;
			/// <summary>
			/// The ids of the groups to delete, as long values matching atpFeedId; the array starts
			/// null.
			/// </summary>
			public long[] atpFeedIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dn;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dn = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public deleteAtpFeedRequest() {
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 绑定推广组的请求参数
		[System.Serializable]
		public class bindAtpFeedRequest
		{
			/// 要绑定的推广组及被绑定的推广组ID对
			private AtpFeedService.AtpBindFeedTypes[] dp;
			/// <summary>
			/// Holds one AtpBindFeedTypes per bound group, each with its own adgroupFeedIds array.
			/// </summary>
			public AtpFeedService.AtpBindFeedTypes[] atpBindFeedTypes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dp = value;
				}
			}
			/// 生成一个默认的Object
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bindAtpFeedRequest() {
				// As in the other request classes, the constructor leaves the array null, so a
				// request built without assigning it carries a null array into bindAtpFeed.
				lltfpxZXha6ZB3qOle.X9xx7fFjHQ4gy2byv5.GH9PE47z34afD();
			}


		}
		/// 推广组字段枚举
		[System.Serializable]
		public enum Field {
			/// 推广组ID
			atpFeedId, 
			/// 推广组名称
			atpFeedName, 
			/// 推广组描述
			atpFeedDesc, 
			/// app推广目标
			subject, 
			/// 推广组中应用的类型
			ftypes, 
			/// 推广组的产品类型
			producttypes, 
			/// 其它绑定的推广组
			relatedAdgroupFeeds, 
			/// 推广组定向
			audience, 
			/// AD计划类型
			campaignType, 
			/// 推广目标
			objective, }
	}
}
