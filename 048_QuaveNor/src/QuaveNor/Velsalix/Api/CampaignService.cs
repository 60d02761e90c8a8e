/*
 * Wraps six campaign calls of a remote API. Each public method packs the caller's AuthHeader and
 * an optional body into a PostData, builds an endpoint URL from a string-table entry through
 * BuildUrl, and passes both to ApiClient.VelsalixRequest.Request, returning its Result unchanged.
 * The nested serializable classes are the bodies sent and received: campaignInfo holds
 * CampaignType entries, each of which may hold ScheduleType entries, campaignIdInfo holds plain
 * ids, and campaignDeleteResponse holds one int. The methods read or write no fields of this
 * class, so they need no call order among themselves.
 */
#pragma warning disable
namespace QuaveNor.Velsalix.Api
{
	using System;

	/// <summary>
	/// Gets BuildUrl from serviceBaisc. Every request method passes the same two trailing
	/// arguments, 3 and false, to Request, and passes an empty string as the second argument to
	/// BuildUrl.
	/// </summary>
	public class CampaignService : serviceBaisc
	{
		[Serializable]
		public class campaignInfo
		{
			private CampaignType[] bk;

			public CampaignType[] campaignTypes
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bk;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bk = value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public campaignInfo()
			{
			}
		}

		[Serializable]
		public class CampaignType
		{
			/// <summary>
			/// Set to 0 by the constructor rather than left null, so a fresh CampaignType starts
			/// with id 0.
			/// </summary>
			private long? _campaignId;

			private string bl;

			private double? bm;

			private string[] bn;

			private string[] bo;

			private string[] bp;

			private string[] bq;

			private ScheduleType[] br;

			private int? bs;

			private bool? bt;

			private int? bu;

			public long? campaignId
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					// A null id reads back as 0. For example, after campaignId = null the getter
					// returns 0, but the field still holds null until it is set again.
					if (!this._campaignId.HasValue)
					{
						return 0L;
					}
					return this._campaignId;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this._campaignId = value;
				}
			}

			public string campaignName
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bl;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bl = value;
				}
			}

			public double? budget
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bm;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bm = value;
				}
			}

			public string[] regionTarget
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bn;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bn = value;
				}
			}

			public string[] excludeIp
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bo;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bo = value;
				}
			}

			public string[] negativeWords
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bp;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bp = value;
				}
			}

			public string[] exactNegativeWords
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bq;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bq = value;
				}
			}

			public ScheduleType[] schedule
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.br;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.br = value;
				}
			}

			/// <summary>
			/// Stored as given, with no range check on the value.
			/// </summary>
			public int? showProb
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bs;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bs = value;
				}
			}

			public bool? pause
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bt;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bt = value;
				}
			}

			public int? status
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bu;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bu = value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CampaignType()
			{
				// Only _campaignId gets a starting value. The arrays, including schedule and the
				// word lists, stay null until set.
				this._campaignId = new long?(0L);
			}
		}

		[Serializable]
		public class campaignDeleteResponse
		{
			private int bv;

			public int result
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bv;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bv = value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public campaignDeleteResponse()
			{
			}
		}

		[Serializable]
		public class campaignIdInfo
		{
			private long[] bw;

			public long[] campaignIds
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bw;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bw = value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public campaignIdInfo()
			{
			}
		}

		[Serializable]
		public class ScheduleType
		{
			private int? bx;

			private int? bz;

			private int? ca;

			public int? weekDay
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bx;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bx = value;
				}
			}

			public int? startHour
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.bz;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.bz = value;
				}
			}

			public int? endHour
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.ca;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					this.ca = value;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ScheduleType()
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignInfo> addCampaign(AuthHeader header, CampaignType[] campaigns)
		{
			// The caller's array becomes the only content of the body. A null or empty array is
			// sent as it is.
			PostData<campaignInfo> postData = new PostData<campaignInfo>(header, new campaignInfo
			{
				campaignTypes = campaigns
			});
			// Request's first type argument is the response type and the second is the body type,
			// as the return types of deleteCampaign and getAllCampaignID confirm. Here both are
			// campaignInfo, so the reply is read in the same shape as the request.
			return ApiClient.VelsalixRequest.Request<campaignInfo, campaignInfo>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3268), ""), postData, 3, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignInfo> updateCampaign(AuthHeader header, CampaignType[] campaigns)
		{
			PostData<campaignInfo> postData = new PostData<campaignInfo>(header, new campaignInfo
			{
				campaignTypes = campaigns
			});
			// Identical to addCampaign except for the string-table entry that selects the
			// endpoint, so both rely on the same body shape.
			return ApiClient.VelsalixRequest.Request<campaignInfo, campaignInfo>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3294), ""), postData, 3, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignDeleteResponse> deleteCampaign(AuthHeader header, long[] campaignIds)
		{
			// The ids are wrapped in campaignIdInfo for sending. The reply, though, is read as
			// campaignDeleteResponse, not as ids or campaigns.
			PostData<campaignIdInfo> postData = new PostData<campaignIdInfo>(header, new campaignIdInfo
			{
				campaignIds = campaignIds
			});
			// The result of the call comes back through Result<campaignDeleteResponse>, so callers
			// check the single int rather than a list of deleted ids.
			return ApiClient.VelsalixRequest.Request<campaignDeleteResponse, campaignIdInfo>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3326), ""), postData, 3, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignInfo> getAllCampaign(AuthHeader header)
		{
			// Built from the header alone, with no body object. This is why object serves as the
			// body type both here and in getAllCampaignID.
			PostData<object> postData = new PostData<object>(header);
			// Returns full CampaignType records, so the reply has the same shape as what
			// addCampaign and updateCampaign send.
			return ApiClient.VelsalixRequest.Request<campaignInfo, object>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3358), ""), postData, 3, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignIdInfo> getAllCampaignID(AuthHeader header)
		{
			PostData<object> postData = new PostData<object>(header);
			// Uses the same header-only body as getAllCampaign but reads the reply as
			// campaignIdInfo. Only ids come back, not full records.
			return ApiClient.VelsalixRequest.Request<campaignIdInfo, object>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3390), ""), postData, 3, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Result<campaignInfo> getCampaignByCampaignId(AuthHeader header, long[] campaignIds)
		{
			// Sends the same body shape as deleteCampaign, so the two calls differ only in
			// endpoint and response type.
			PostData<campaignIdInfo> postData = new PostData<campaignIdInfo>(header, new campaignIdInfo
			{
				campaignIds = campaignIds
			});
			// The requested ids go out in campaignIdInfo, while the reply is read as campaignInfo
			// with full records.
			return ApiClient.VelsalixRequest.Request<campaignInfo, campaignIdInfo>(header, BuildUrl(ApiEndpoints.StringTable.GetString(3426), ""), postData, 3, false);
		}
	}
}
