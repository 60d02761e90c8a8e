/*
 * Wraps five remote calls on one family of records: update, fetch by record id, fetch by group id,
 * delete and add. Each call is sent as a POST through SogouRequestClient.PostWithRetry. Every
 * method follows the same path: it builds a PostData from the caller's AuthHeader, sets the
 * request object as its body, resolves the endpoint through the inherited BuildUrl and asks for
 * the reply typed as the matching response class. The nested serializable classes define those
 * request and response shapes, built from crownCommonKeyTypeDto records that each hold
 * crownCommonKeyRowType rows. The methods keep no fields of their own and call no one another, so
 * they need no order.
 */
using System;
using System.Runtime.CompilerServices;
using HttpHelpers;
using QuaveNor;
using QuaveNor.Sogou;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou.Api
{
	/// <summary>
	/// Every endpoint URL below shares the same base path and ends in a segment equal to the
	/// calling method's name. Adding an operation therefore means copying one method and changing
	/// the URL segment, the request type and the response type together.
	/// </summary>
	public class CrownCommonKeyService : serviceBaisc
	{
		/// <summary>
		/// Sends an updateCrownCommonKeyRequest and returns the reply typed as
		/// updateCrownCommonKeyResponse, whose crownCommonKeyList holds crownCommonKeyTypeDto
		/// records.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<updateCrownCommonKeyResponse> updateCrownCommonKey(AuthHeader header, updateCrownCommonKeyRequest dataReq)
		{
			// The header goes to PostData at construction, while the body is assigned on the next
			// line. The body is in place before postData.Data() is evaluated in the return
			// statement, so the request is set when the payload is produced.
			PostData<updateCrownCommonKeyRequest> postData = new PostData<updateCrownCommonKeyRequest>(header);
			postData.body = dataReq;
			// The generic argument decides the type the reply is read as. The trailing 3 is passed
			// unchanged by all five methods, so changing it here affects only updates.
			return SogouRequestClient.PostWithRetry<updateCrownCommonKeyResponse>(this.BuildUrl("http://api.ppc.sogou.com/v1/program/ppc_program_service/updateCrownCommonKey"), postData.Data(), 3);
		}

		/// <summary>
		/// Looks records up by the ids in crownCommonKeyIds and returns them as one flat
		/// crownCommonKeyTypeDto array, unlike the group lookup, which nests them per group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getCrownCommonKeyByIdResponse> getCrownCommonKeyById(AuthHeader header, getCrownCommonKeyByIdRequest dataReq)
		{
			PostData<getCrownCommonKeyByIdRequest> postData = new PostData<getCrownCommonKeyByIdRequest>(header);
			postData.body = dataReq;
			// Same shape as the update call; only the URL segment and the two type arguments
			// differ.
			return SogouRequestClient.PostWithRetry<getCrownCommonKeyByIdResponse>(this.BuildUrl("http://api.ppc.sogou.com/v1/program/ppc_program_service/getCrownCommonKeyById"), postData.Data(), 3);
		}

		/// <summary>
		/// Looks records up by group ids. The reply groups them as one getCrownCommonKeyByIdItem
		/// per group, each with its cpcGrpId and its own record list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getCrownCommonKeyByGrpIdResponse> getCrownCommonKeyByGrpId(AuthHeader header, getCrownCommonKeyByGrpIdRequest dataReq)
		{
			PostData<getCrownCommonKeyByGrpIdRequest> postData = new PostData<getCrownCommonKeyByGrpIdRequest>(header);
			postData.body = dataReq;
			return SogouRequestClient.PostWithRetry<getCrownCommonKeyByGrpIdResponse>(this.BuildUrl("http://api.ppc.sogou.com/v1/program/ppc_program_service/getCrownCommonKeyByGrpId"), postData.Data(), 3);
		}

		/// <summary>
		/// Unlike the other four calls, delete has no response class: the reply is typed as object,
		/// so callers get a Result&lt;object&gt; with no typed shape to read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<object> deleteCrownCommonKey(AuthHeader header, deleteCrownCommonKeyRequest dataReq)
		{
			PostData<deleteCrownCommonKeyRequest> postData = new PostData<deleteCrownCommonKeyRequest>(header);
			postData.body = dataReq;
			return SogouRequestClient.PostWithRetry<object>(this.BuildUrl("http://api.ppc.sogou.com/v1/program/ppc_program_service/deleteCrownCommonKey"), postData.Data(), 3);
		}

		/// <summary>
		/// Creates records from addCrownCommonKeyRequest.crownCommonKeyList; the reply returns
		/// crownCommonKeyTypeDto records, the same item type the request sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<addCrownCommonKeyResponse> addCrownCommonKey(AuthHeader header, addCrownCommonKeyRequest dataReq)
		{
			PostData<addCrownCommonKeyRequest> postData = new PostData<addCrownCommonKeyRequest>(header);
			postData.body = dataReq;
			return SogouRequestClient.PostWithRetry<addCrownCommonKeyResponse>(this.BuildUrl("http://api.ppc.sogou.com/v1/program/ppc_program_service/addCrownCommonKey"), postData.Data(), 3);
		}

		/// <summary>
		/// One record as sent in add and update requests and as returned by all three typed
		/// replies; its content rows are kept in crownCommonKeyRowList.
		/// </summary>
		[Serializable]
		public class crownCommonKeyTypeDto
		{
			/// <summary>
			/// Each private field here backs one public property in the same order, lp for
			/// crownCommonKeyId through lx for opt. The accessors add no checks, so any value, null
			/// included, is stored and returned as given.
			/// </summary>
			private long? lp;

			private long? lq;

			private long? lr;

			private int? ls;

			private int? lt;

			private int? lu;

			private string lv;

			private crownCommonKeyRowType[] lw;

			private OptType lx;

			public long? crownCommonKeyId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lp = value;
				}
			}

			public long? cpcGrpId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lq;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lq = value;
				}
			}

			public long? cpcPlanId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lr;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lr = value;
				}
			}

			/// <summary>
			/// Nullable like the other numeric members of this class, so an unset value stays null
			/// instead of becoming 0.
			/// </summary>
			public int? isPause
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ls;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ls = value;
				}
			}

			public int? deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lt = value;
				}
			}

			public int? status
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lu;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lu = value;
				}
			}

			public string refuseReason
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lv;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lv = value;
				}
			}

			/// <summary>
			/// The setter stores the caller's array reference, so later changes to that array are
			/// seen through this property.
			/// </summary>
			public crownCommonKeyRowType[] crownCommonKeyRowList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lw;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lw = value;
				}
			}

			public OptType opt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lx;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lx = value;
				}
			}

			/// <summary>
			/// The empty constructor leaves the nullable numbers, the string and the row array
			/// null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public crownCommonKeyTypeDto()
			{
			}
		}

		/// <summary>
		/// One content row of a record: a title, the picture members picId, picUrl, picVisitUrl and
		/// picBytes, then eight numbered column groups col1 to col8 of an Id, a Name and a Url
		/// each, plus an opt value.
		/// </summary>
		[Serializable]
		public class crownCommonKeyRowType
		{
			/// <summary>
			/// Fields ly through nb back the properties in declaration order, title through opt.
			/// For each column group the three fields back its Id, Name and Url in turn; for
			/// example, md, me and mf back col1Id, col1Name and col1Url.
			/// </summary>
			private string ly;

			private long? lz;

			private string ma;

			private string mb;

			private byte[] mc;

			private long? md;

			private string me;

			private string mf;

			private long? mg;

			private string mh;

			private string mi;

			private long? mj;

			private string mk;

			private string ml;

			private long? mm;

			private string mn;

			private string mo;

			private long? mp;

			private string mq;

			private string mr;

			private long? ms;

			private string mt;

			private string mu;

			private long? mv;

			private string mw;

			private string mx;

			private long? my;

			private string mz;

			private string na;

			private OptType nb;

			public string title
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ly;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ly = value;
				}
			}

			public long? picId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.lz;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.lz = value;
				}
			}

			public string picUrl
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ma;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ma = value;
				}
			}

			public string picVisitUrl
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mb;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mb = value;
				}
			}

			/// <summary>
			/// Holds the caller's byte array by reference with no copy, so changing the array after
			/// assignment changes what this row carries.
			/// </summary>
			public byte[] picBytes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mc;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mc = value;
				}
			}

			/// <summary>
			/// All eight column groups share one pattern of a nullable long Id and two strings.
			/// Nothing ties the groups to each other, so a row may fill some groups and leave the
			/// rest null.
			/// </summary>
			public long? col1Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.md;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.md = value;
				}
			}

			public string col1Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.me;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.me = value;
				}
			}

			public string col1Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mf;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mf = value;
				}
			}

			public long? col2Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mg;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mg = value;
				}
			}

			public string col2Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mh;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mh = value;
				}
			}

			public string col2Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mi;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mi = value;
				}
			}

			public long? col3Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mj;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mj = value;
				}
			}

			public string col3Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mk;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mk = value;
				}
			}

			public string col3Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ml;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ml = value;
				}
			}

			public long? col4Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mm;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mm = value;
				}
			}

			public string col4Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mn;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mn = value;
				}
			}

			public string col4Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mo;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mo = value;
				}
			}

			public long? col5Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mp = value;
				}
			}

			public string col5Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mq;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mq = value;
				}
			}

			public string col5Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mr;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mr = value;
				}
			}

			public long? col6Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ms;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ms = value;
				}
			}

			public string col6Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mt = value;
				}
			}

			public string col6Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mu;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mu = value;
				}
			}

			public long? col7Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mv;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mv = value;
				}
			}

			public string col7Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mw;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mw = value;
				}
			}

			public string col7Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mx;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mx = value;
				}
			}

			public long? col8Id
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.my;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.my = value;
				}
			}

			public string col8Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mz;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.mz = value;
				}
			}

			public string col8Url
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.na;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.na = value;
				}
			}

			public OptType opt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nb;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nb = value;
				}
			}

			/// <summary>
			/// All members start unset: picId and every column Id are null, as are every string and
			/// picBytes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public crownCommonKeyRowType()
			{
			}
		}

		/// <summary>
		/// Reply to updateCrownCommonKey; it carries the records as a crownCommonKeyTypeDto array,
		/// which stays null until set.
		/// </summary>
		[Serializable]
		public class updateCrownCommonKeyResponse
		{
			private crownCommonKeyTypeDto[] nc;

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nc;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nc = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public updateCrownCommonKeyResponse()
			{
			}
		}

		/// <summary>
		/// Body for updateCrownCommonKey, which carries full records rather than ids, plus an
		/// isReplace switch and an opt value.
		/// </summary>
		[Serializable]
		public class updateCrownCommonKeyRequest
		{
			/// <summary>
			/// Nullable, so leaving isReplace unset keeps it null rather than 0.
			/// </summary>
			private int? nd;

			/// <summary>
			/// A plain int here, unlike the nullable deviceType of the record and of the get
			/// requests, so an unset value reads as 0 rather than null.
			/// </summary>
			private int ne;

			private crownCommonKeyTypeDto[] nf;

			private OptType ng;

			public int? isReplace
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nd;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nd = value;
				}
			}

			public int deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ne;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ne = value;
				}
			}

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nf;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nf = value;
				}
			}

			public OptType opt
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ng;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ng = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public updateCrownCommonKeyRequest()
			{
			}
		}

		/// <summary>
		/// Body for getCrownCommonKeyById. Both getTemp and deviceType are nullable, so either can
		/// stay null while only crownCommonKeyIds is filled.
		/// </summary>
		[Serializable]
		public class getCrownCommonKeyByIdRequest
		{
			private int? nh;

			private int? ni;

			private long[] nj;

			public int? getTemp
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nh;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nh = value;
				}
			}

			public int? deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ni;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ni = value;
				}
			}

			/// <summary>
			/// The setter keeps the caller's array reference, so altering that array afterwards
			/// changes the ids this request holds.
			/// </summary>
			public long[] crownCommonKeyIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nj;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nj = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public getCrownCommonKeyByIdRequest()
			{
			}
		}

		/// <summary>
		/// Reply to getCrownCommonKeyById, holding the matched records as one flat array.
		/// </summary>
		[Serializable]
		public class getCrownCommonKeyByIdResponse
		{
			private crownCommonKeyTypeDto[] nk;

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nk;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nk = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public getCrownCommonKeyByIdResponse()
			{
			}
		}

		/// <summary>
		/// Reply to getCrownCommonKeyByGrpId, with one entry per group in grpCrownCommonKeyList.
		/// </summary>
		[Serializable]
		public class getCrownCommonKeyByGrpIdResponse
		{
			private getCrownCommonKeyByIdItem[] nl;

			public getCrownCommonKeyByIdItem[] grpCrownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nl = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public getCrownCommonKeyByGrpIdResponse()
			{
			}
		}

		/// <summary>
		/// Despite ById in its name, this item is used only by the group lookup reply; it pairs one
		/// group id with that group's records.
		/// </summary>
		[Serializable]
		public class getCrownCommonKeyByIdItem
		{
			/// <summary>
			/// A non-nullable long, so an entry whose group id is never set reads as 0 rather than
			/// null.
			/// </summary>
			private long nm;

			private crownCommonKeyTypeDto[] nn;

			public long cpcGrpId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nm;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nm = value;
				}
			}

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nn;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nn = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public getCrownCommonKeyByIdItem()
			{
			}
		}

		/// <summary>
		/// Same shape as getCrownCommonKeyByIdRequest, except that the id array is cpcGrpIds,
		/// holding group ids rather than record ids.
		/// </summary>
		[Serializable]
		public class getCrownCommonKeyByGrpIdRequest
		{
			private int? no;

			private int? np;

			private long[] nq;

			public int? getTemp
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.no;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.no = value;
				}
			}

			public int? deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.np;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.np = value;
				}
			}

			public long[] cpcGrpIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nq;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nq = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public getCrownCommonKeyByGrpIdRequest()
			{
			}
		}

		/// <summary>
		/// Body for addCrownCommonKey: a plain int deviceType, 0 when unset, and the records to
		/// create. Unlike the update body, it has no isReplace or opt member.
		/// </summary>
		[Serializable]
		public class addCrownCommonKeyRequest
		{
			private int nr;

			private crownCommonKeyTypeDto[] ns;

			public int deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nr;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nr = value;
				}
			}

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.ns;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.ns = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public addCrownCommonKeyRequest()
			{
			}
		}

		/// <summary>
		/// Reply to addCrownCommonKey, carrying records of the same type that went into the
		/// request.
		/// </summary>
		[Serializable]
		public class addCrownCommonKeyResponse
		{
			private crownCommonKeyTypeDto[] nt;

			public crownCommonKeyTypeDto[] crownCommonKeyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nt;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nt = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public addCrownCommonKeyResponse()
			{
			}
		}

		/// <summary>
		/// Body for deleteCrownCommonKey, which names records by id only. Both deviceType and temp
		/// are plain ints, so a request built without setting them holds 0 for each, where the get
		/// requests' nullable getTemp and deviceType would stay null.
		/// </summary>
		[Serializable]
		public class deleteCrownCommonKeyRequest
		{
			private int nu;

			private int nv;

			private long[] nw;

			public int deviceType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nu;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nu = value;
				}
			}

			public int temp
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nv;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nv = value;
				}
			}

			/// <summary>
			/// The setter keeps the caller's array reference, so altering that array after
			/// assignment changes the ids this request holds.
			/// </summary>
			public long[] crownCommonKeyIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.nw;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.nw = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public deleteCrownCommonKeyRequest()
			{
			}
		}
	}
}
