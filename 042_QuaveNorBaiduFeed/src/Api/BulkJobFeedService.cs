/*
 * Requests a bulk export of feed objects from a remote API and then looks up the resulting file by
 * its identifier. getAllFeedObjects posts the campaign ids, the format and a field list for each
 * level, and gets back a fileId. getFileStatus and getFilePath each take such a fileId and post it
 * to their own endpoint. All three calls wrap their body with the caller's AuthHeader in a
 * PostData and post it through Http.HttpPost to an address built by the inherited GetUrl, keeping
 * no state between calls.
 */
using System;
using QuaveNor.Baidu.Feed;
using QuaveNor.Baidu.Feed.Api;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed.Api
{
	/// <summary>
	/// Inherits GetUrl from serviceBaisc and adds no fields of its own.
	/// </summary>
	public class BulkJobFeedService : serviceBaisc
	{
		/// <summary>
		/// Body of the export request, where each string array names the fields wanted at one
		/// level: account, campaign, adgroup and creative.
		/// </summary>
		[Serializable]
		public class getAllFeedObjectsRequest
		{
			public long[] campaignIds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public int format
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string[] feedAccountFields
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string[] feedCampaignFields
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string[] feedAdgroupFields
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string[] feedCreativeFields
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		[Serializable]
		public class getAllFeedObjectsResponse
		{
			public string fileId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		[Serializable]
		public class getFileStatusRequest
		{
			public string fileId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		/// <summary>
		/// isGenerated comes back as a plain int, and this class does not define which values mean
		/// the file is ready.
		/// </summary>
		[Serializable]
		public class getFileStatusResponse
		{
			public int isGenerated
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		[Serializable]
		public class getFilePathRequest
		{
			public string fileId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		/// <summary>
		/// Holds a path and an MD5 string for each of the four levels, matching the four field
		/// lists in the export request.
		/// </summary>
		[Serializable]
		public class getFilePathResponse
		{
			public string feedAccountFilePath
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedAccountFileMd5
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedCampaignFilePath
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedCampaignFileMd5
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedAdgroupFilePath
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedAdgroupFileMd5
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedCreativeFilePath
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			public string feedCreativeFileMd5
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}
		}

		/// <summary>
		/// Returns the server's answer wrapped in Result, and the fileId inside it is the key that
		/// getFileStatus and getFilePath take.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getAllFeedObjectsResponse> getAllFeedObjects(AuthHeader header, getAllFeedObjectsRequest getAllFeedObjects)
		{
			PostData<getAllFeedObjectsRequest> postData = new PostData<getAllFeedObjectsRequest>(header)
			{
				body = getAllFeedObjects
			};
			// The two empty strings and the final 3 are passed to GetUrl and HttpPost exactly as
			// in the other two methods.
			return Http.HttpPost<getAllFeedObjectsResponse>(GetUrl("GXrDRcqNawUM6QMtxOaclH", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// Builds the request body from the fileId alone, so a caller needs only the id returned by
		/// getAllFeedObjects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getFileStatusResponse> getFileStatus(AuthHeader header, string fileId)
		{
			PostData<getFileStatusRequest> postData = new PostData<getFileStatusRequest>(header)
			{
				body = new getFileStatusRequest
				{
					fileId = fileId
				}
			};
			return Http.HttpPost<getFileStatusResponse>(GetUrl("Hi8v9LjcQTrUSTnAvKqAeR", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// Same shape as getFileStatus, differing only in the endpoint key and in the response
		/// type, which lists the path and MD5 of each level's file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<getFilePathResponse> getFilePath(AuthHeader header, string fileId)
		{
			PostData<getFilePathRequest> postData = new PostData<getFilePathRequest>(header)
			{
				body = new getFilePathRequest
				{
					fileId = fileId
				}
			};
			return Http.HttpPost<getFilePathResponse>(GetUrl("B9iWJsyJecbZbzp4jFQUkL", "", ""), postData.Data(), 3);
		}
	}
}
