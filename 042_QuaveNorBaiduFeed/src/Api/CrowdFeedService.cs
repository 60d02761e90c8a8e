using System;
using System.Collections.Generic;
namespace QuaveNor.Baidu.Feed.Api
{
	/// <summary>
	/// Service ：群体包服务接口，包括创建群体包，查询群体包等功能
	/// </summary>
	public partial class CrowdFeedService : serviceBaisc
	{
		/// <summary>
		/// 上传群体包(用户id或者移动设备码)
		/// </summary>
		public Result<addCrowdFeedResponse> addCrowdFeed(AuthHeader header, CrowdFeedType crowdFeedType)
		{
			// PostData carries the auth header. Only the crowdFeedType field of its body is set
			// here, while the other methods replace the whole body.
			PostData<addCrowdFeedRequest> postData = new PostData<addCrowdFeedRequest>(header);
			//参数准备
			postData.body.crowdFeedType=crowdFeedType;//CrowdFeedType 
			// content is a single comma-separated string of ids, whose kind is set by crowdType (1
			// or 2), not a list.
			return Http.HttpPost<addCrowdFeedResponse>(GetUrl("addCrowdFeed", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// 上传群体包(通过csv/txt文件上传)
		/// </summary>
		public Result<uploadCrowdFileBySliceResponse> uploadCrowdFileBySlice(AuthHeader header, uploadCrowdFileBySliceRequest uploadCrowdFileBySlice)
		{
			// Call once per slice, numbering chunk from 1 up to chunks. Each request carries that
			// slice's MD5 and its Base64 data. Per the response type, fileId is filled only once
			// the last slice is accepted, so earlier calls return it null.
			PostData<uploadCrowdFileBySliceRequest> postData = new PostData<uploadCrowdFileBySliceRequest>(header);
			//参数准备
			postData.body=uploadCrowdFileBySlice;//uploadCrowdFileBySliceRequest 
			return Http.HttpPost<uploadCrowdFileBySliceResponse>(GetUrl("uploadCrowdFileBySlice", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// 新建群体包(通过第三步已上传的文件fileId建群包)
		/// </summary>
		public Result<addCrowdFeedWithFileIdResponse> addCrowdFeedWithFileId(AuthHeader header, addCrowdFeedWithFileIdRequest addCrowdFeedWithFileId)
		{
			// fileId must be the value returned after the final slice in uploadCrowdFileBySlice.
			// crowdType should match the type used when the slices were uploaded.
			PostData<addCrowdFeedWithFileIdRequest> postData = new PostData<addCrowdFeedWithFileIdRequest>(header);
			//参数准备
			postData.body=addCrowdFeedWithFileId;//addCrowdFeedWithFileIdRequest 
			return Http.HttpPost<addCrowdFeedWithFileIdResponse>(GetUrl("addCrowdFeedWithFileId", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// 群体包信息查询(支持批量查询)
		/// </summary>
		public Result<getCrowdFeedResponse> getCrowdFeed(AuthHeader header, getCrowdFeedRequest getCrowdFeed)
		{
			PostData<getCrowdFeedRequest> postData = new PostData<getCrowdFeedRequest>(header);
			//参数准备
			postData.body=getCrowdFeed;//getCrowdFeedRequest
			return Http.HttpPost<getCrowdFeedResponse>(GetUrl("getCrowdFeed", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// 获取在投计划中群体包所在的账户和计划(支持批量)
		/// </summary>
		public Result<Dictionary<string,List<long>>> getBindAdgroup(AuthHeader header, getBindAdgroupRequest getBindAdgroup)
		{
			PostData<getBindAdgroupRequest> postData = new PostData<getBindAdgroupRequest>(header);
			//参数准备
			postData.body=getBindAdgroup;//Dictionary<string,List<long>>key-群体包Id，value-计划id列表。 

			// The result is not wrapped in a response class. It is a dictionary whose key is the
			// crowd package id as a string and whose value is the list of plan ids bound to that
			// package.
			return Http.HttpPost<Dictionary<string,List<long>>>(GetUrl("getBindAdgroup", "", ""), postData.Data(), 3);
		}

		/// <summary>
		/// 获取用户自定义组包
		/// </summary>
		public Result<getAudienceListResponse> getAudienceList(AuthHeader header, getAudienceListRequest getBindAdgroup)
		{
			PostData<getAudienceListRequest> postData = new PostData<getAudienceListRequest>(header);

			// Despite its parameter name, this is a getAudienceListRequest and becomes the whole
			// request body.
			postData.body = getBindAdgroup;

			// This call passes the bare method name as the address, where the other methods build
			// it with GetServiceUrl.
			return Http.HttpPost<getAudienceListResponse>("getAudienceList", postData.Data(), 3);

		}
		/// 
		/// 请求
		/// 
		[Serializable]
		public class addCrowdFeedRequest{
			/// <summary>
			/// 群体包
			/// </summary>
			public CrowdFeedType crowdFeedType {get;set;}
		}
		/// <summary>
		/// crowdName must stay within 50 characters of Chinese or English letters, digits,
		/// underscores and parentheses, or the request is expected to be rejected.
		/// </summary>
		[Serializable]
		public class CrowdFeedType{
			/// <summary>
			/// 群体包类型:1-用户ID(browser_id),2-设备号(imei_md5)
			/// </summary>
			public int crowdType {get;set;}
			/// <summary>
			/// 群体包名称;长度限制在50个字符以内，仅支持中英文、数字及下划线、小括号
			/// </summary>
			public string crowdName {get;set;}
			/// <summary>
			/// 用逗号分割的id文本内容
			/// </summary>
			public string content {get;set;}
		}
		
		///响应
		[Serializable]
		public class addCrowdFeedResponse{
			/// <summary>
			/// 创建后的crowdId
			/// </summary>
			public long crowdId {get;set;}
			/// <summary>
			/// 群体包名称
			/// </summary>
			public string crowdName {get;set;}
		}
		/// 
		/// 请求
		/// 
		[Serializable]
		public class uploadCrowdFileBySliceRequest{
			/// <summary>
			/// 文件名称，必须以“.txt"或者".csv"结尾
			/// </summary>
			public string fileName {get;set;}
			/// <summary>
			/// 分片总数
			/// </summary>
			public int chunks {get;set;}
			/// <summary>
			/// 分片序号(从1开始)
			/// </summary>
			public int chunk {get;set;}
			/// <summary>
			/// 群体包类型:1-用户ID(browser_id),2-设备号(android_id_md5)
			/// </summary>
			public int crowdType {get;set;}
			/// <summary>
			/// 该分片对应的MD5
			/// </summary>
			public string md5 {get;set;}
			/// <summary>
			/// 使用Base64编码后的分片数据
			/// </summary>
			public string base64Content {get;set;}
		}
		
		///响应
		[Serializable]
		public class uploadCrowdFileBySliceResponse{
			/// <summary>
			/// 最后一个片上传成功,返回文件id
			/// </summary>
			public long? fileId {get;set;}
		}
		/// 
		/// 请求
		/// 
		[Serializable]
		public class addCrowdFeedWithFileIdRequest{
			/// <summary>
			/// 文件id(uploadCrowdFileBySlice接口的返回值)
			/// </summary>
			public long fileId {get;set;}
			/// <summary>
			/// 群体包类型:1-用户ID(browser_id),2-设备号(android_id_md5)
			/// </summary>
			public int crowdType {get;set;}
			/// <summary>
			/// 长度限制在50个字符以内，仅支持中英文、数字及下划线、小括号
			/// </summary>
			public string crowdName {get;set;}
		}
		
		///响应
		[Serializable]
		public class addCrowdFeedWithFileIdResponse{
			/// <summary>
			/// 创建后的crowdId
			/// </summary>
			public long crowdId {get;set;}
			/// <summary>
			/// 群体包名称
			/// </summary>
			public string crowdName {get;set;}
		}
		/// 
		/// 请求
		/// 
		[Serializable]
		public class getCrowdFeedRequest{
			/// <summary>
			/// 群体Id列表
			/// </summary>
			public long[] crowdIdList {get;set;}
			/// <summary>
			/// 群体名称列表
			/// </summary>
			public string[] crowdNameList {get;set;}
		}
		
		///响应
		[Serializable]
		public class getCrowdFeedResponse{
			/// <summary>
			/// 群体Id
			/// </summary>
			public long crowdId {get;set;}
			/// <summary>
			/// 群体名称
			/// </summary>
			public string crowdName {get;set;}
			/// <summary>
			/// 群体类型（用户id/设备号）描述
			/// </summary>
			public string crowdTypeDesc {get;set;}
			/// <summary>
			/// 群体状态:0  解析中  1 可用  2  不可用
			/// </summary>
			public int status {get;set;}
			/// <summary>
			/// 总数量
			/// </summary>
			public long crowdCount {get;set;}
			/// <summary>
			/// 创建时间
			/// </summary>
			public long createTime {get;set;}
			/// <summary>
			/// 过期时间
			/// </summary>
			public long expireTime {get;set;}
			/// <summary>
			/// 创建者userId
			/// </summary>
			public long fromUserId {get;set;}
			/// <summary>
			/// 授权给了那些userId使用
			/// </summary>
			public long[] toUserIds {get;set;}
		}
		/// 
		/// 请求
		/// 
		[Serializable]
		public class getBindAdgroupRequest{
			/// <summary>
			/// CrowdFeedType
			/// </summary>
			public CrowdFeedTypes[] crowdFeedTypes {get;set;}
		}
		/// <summary>
		/// One entry per crowd package to look up, identified by crowdId and crowdName.
		/// </summary>
		[Serializable]
		public class CrowdFeedTypes{
			/// <summary>
			/// 群体包Id
			/// </summary>
			public long crowdId {get;set;}
			/// <summary>
			/// 群体包名称;长度限制在50个字符以内，仅支持中英文、数字及下划线、小括号
			/// </summary>
			public string crowdName {get;set;}
		}
		/// <summary>
		/// Filters for the custom audience group query. The arrays and keywords are sent as given,
		/// so a null field is serialized as whatever PostData produces for null.
		/// </summary>
		[Serializable]
		public class getAudienceListRequest
		{
			public string[] dsps { get; set; }
			public long[] groupIds { get; set; }
			public string keywords { get; set; }
		}

		/// <summary>
		/// One custom audience group. createTime and expireTime are longs like those in
		/// getCrowdFeedResponse, and dspStats holds a per-dsp count.
		/// </summary>
		[Serializable]
		public class getAudienceListResponse
		{
			public long groupId { get; set; }
			public string groupName { get; set; }
			public string groupType { get; set; }
			public string groupStatus { get; set; }
			public int groupCount { get; set; }
			public int dailyCount { get; set; }
			public long createTime { get; set; }
			public long expireTime { get; set; }
			public long createBy { get; set; }
			public string groupTypeDesc { get; set; }
			public DspStatsItemForFe[] dspStats { get; set; }
			public string dspStatus { get; set; }
		}

		/// <summary>
		/// Pairs a dsp name with its totalNum for one audience group.
		/// </summary>
		public class DspStatsItemForFe
		{
			public string dsp { get; set; }
			public int totalNum { get; set; }
		}
	}
}
