/*
 * Wraps the remote promotion tool endpoints: keyword recommendation, real-time search term lookup,
 * region listing, search quota reset, and bid or budget recommendation by platform or by campaign.
 * Each public method turns its request object into a list of named parameters through a matching
 * private GetParameter helper. It wraps the object and that list in a PostData, builds the URL
 * from a fixed path with BuildUrl, and passes it all to Transport.ApiClient.SendRequest with the
 * arguments 3 and false. The nested classes are the request and response shapes for these calls.
 * No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using QuaveNor.QH360;
using log4net;
using Transport;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// Declares no fields, so instances can be reused across calls; BuildUrl comes from the
    /// serviceBaisc base.
    /// </summary>
    public class ToolService : serviceBaisc
    {
		/// <summary>
		/// 推广工具> 关键词> 关键词推荐
		/// </summary>
		public Result<List<toolKeywordRecommendInfo>> keywordRecommend(AuthHeader header,toolKeywordRecommendRequest postData){
		        // Both the request object and the list from GetParameterkeywordRecommend go into
		        // PostData; only the keyword property becomes a parameter.
		        PostData<toolKeywordRecommendRequest> data = new PostData<toolKeywordRecommendRequest>(postData, GetParameterkeywordRecommend(postData));
				// The type argument makes the payload a bare List<toolKeywordRecommendInfo>, not
				// the toolKeywordRecommendResponse wrapper declared further down.
				Result<List<toolKeywordRecommendInfo>> result = Transport.ApiClient.SendRequest<List<toolKeywordRecommendInfo>>(header, BuildUrl("MManage-secure/tool/keyword/keywordRecommendTool", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 搜索词> 实时查询搜索词结果
		/// </summary>
		public Result<toolRealTimeQueryResultResponse> realTimeQueryResult(AuthHeader header,toolRealTimeQueryResultRequest postData){
		        // The parameter list may hold one, two or three entries, because queryInfo and
		        // type are added only when non-empty.
		        PostData<toolRealTimeQueryResultRequest> data = new PostData<toolRealTimeQueryResultRequest>(postData, GetParameterrealTimeQueryResult(postData));
				Result<toolRealTimeQueryResultResponse> result = Transport.ApiClient.SendRequest<toolRealTimeQueryResultResponse>(header, BuildUrl("MManage-secure/tool/keyword/realTimeQueryResult", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 搜索词> 查询地域
		/// </summary>
		public Result<toolAreaResponse> area(AuthHeader header){
		        // No request object is taken, so an empty PostData<object> is sent and the call
		        // carries only the header and the URL.
		        PostData<object> data = new PostData<object>();
				Result<toolAreaResponse> result = Transport.ApiClient.SendRequest<toolAreaResponse>(header, BuildUrl("MManage-secure/tool/keyword/area", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 搜索词> 重置搜索次数
		/// </summary>
		public Result<toolResetQuotaResponse> resetQuota(AuthHeader header){
		        // Like area, this sends an empty PostData<object>; the result reports the
		        // remaining search times and quota.
		        PostData<object> data = new PostData<object>();
				Result<toolResetQuotaResponse> result = Transport.ApiClient.SendRequest<toolResetQuotaResponse>(header, BuildUrl("MManage-secure/tool/keyword/resetQuota", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 预算推荐> 按平台推荐实时出价
		/// </summary>
		public Result<toolPlatformHitlineResponse> platformHitlineRealtime(AuthHeader header,toolPlatformHitlineRealtimeRequest postData){
		        // The realtime variant posts to the "bid/platform/realtime" path and sends only
		        // platType, with no date range.
		        PostData<toolPlatformHitlineRealtimeRequest> data = new PostData<toolPlatformHitlineRealtimeRequest>(postData, GetParameterplatformHitlineRealtime(postData));
				Result<toolPlatformHitlineResponse> result = Transport.ApiClient.SendRequest<toolPlatformHitlineResponse>(header, BuildUrl("MManage-secure/tool/bid/platform/realtime", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 预算推荐> 按平台推荐出价
		/// </summary>
		public Result<toolPlatformHitlineResponse> platformHitline(AuthHeader header,toolPlatformHitlineRequest postData){
		        // Differs from platformHitlineRealtime only in the path ("bid/platform") and in
		        // also sending startDate and endDate; both share toolPlatformHitlineResponse.
		        PostData<toolPlatformHitlineRequest> data = new PostData<toolPlatformHitlineRequest>(postData, GetParameterplatformHitline(postData));
				Result<toolPlatformHitlineResponse> result = Transport.ApiClient.SendRequest<toolPlatformHitlineResponse>(header, BuildUrl("MManage-secure/tool/bid/platform", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 预算推荐> 按计划/推广单元推荐实时出价
		/// </summary>
		public Result<toolCampaignHitlineResponse> campaignHitlineRealtime(AuthHeader header,toolCampaignHitlineRealtimeRequest postData){
		        // Posts to "bid/realtime"; campaignId is sent only when it has a value, so
		        // platType alone can be sent.
		        PostData<toolCampaignHitlineRealtimeRequest> data = new PostData<toolCampaignHitlineRealtimeRequest>(postData, GetParametercampaignHitlineRealtime(postData));
				Result<toolCampaignHitlineResponse> result = Transport.ApiClient.SendRequest<toolCampaignHitlineResponse>(header, BuildUrl("MManage-secure/tool/bid/realtime", "", ""), data.Data(), 3, false);
				return result;
		}
		        /// <summary>
		/// 推广工具> 预算推荐> 按计划/推广单元推荐出价
		/// </summary>
		public Result<toolCampaignHitlineResponse> campaignHitline(AuthHeader header,toolCampaignHitlineRequest postData){
		        // The dated counterpart of campaignHitlineRealtime at "bid", sending startDate,
		        // endDate and platType ahead of the optional campaignId.
		        PostData<toolCampaignHitlineRequest> data = new PostData<toolCampaignHitlineRequest>(postData, GetParametercampaignHitline(postData));
				Result<toolCampaignHitlineResponse> result = Transport.ApiClient.SendRequest<toolCampaignHitlineResponse>(header, BuildUrl("MManage-secure/tool/bid", "", ""), data.Data(), 3, false);
				return result;
		}
		
		#region Paramter组装
				
				#region 关键词推荐
				
				/// <summary>
				/// The parameter key strings in these helpers are sent as written, so renaming a C#
				/// property does not change the key. A null o throws NullReferenceException on the
				/// property read. Here keyword is added without any check, so a null or empty
				/// keyword is still sent.
				/// </summary>
				private List<APIHttpParameter> GetParameterkeywordRecommend(toolKeywordRecommendRequest o)
		        {
					return new List<APIHttpParameter>{
					new APIHttpParameter("keyword", o.keyword)
					};
		        }
				#endregion
				#region 实时查询搜索词结果
				
				/// <summary>
				/// region is always added, even when null or empty, while queryInfo and type are
				/// skipped when null or empty. For example, region "1", queryInfo "" and type "x"
				/// give two entries, region then type.
				/// </summary>
				private List<APIHttpParameter> GetParameterrealTimeQueryResult(toolRealTimeQueryResultRequest o)
		        {
					List<APIHttpParameter> paraList = new List<APIHttpParameter>();
                    paraList.Add(new APIHttpParameter("region", o.region));
                    if (!String.IsNullOrEmpty(o.queryInfo))
                    {
                        paraList.Add(new APIHttpParameter("queryInfo", o.queryInfo));
                    }
                    if (!String.IsNullOrEmpty(o.type))
                    {
                        paraList.Add(new APIHttpParameter("type", o.type));
                    }
                    return paraList;
		        }
				#endregion
				#region 按平台推荐实时出价
				
				/// <summary>
				/// platType is added unchecked, so a null value is still passed as a parameter.
				/// </summary>
				private List<APIHttpParameter> GetParameterplatformHitlineRealtime(toolPlatformHitlineRealtimeRequest o)
		        {
					return new List<APIHttpParameter>{
					new APIHttpParameter("platType", o.platType)
					};
		        }
				#endregion
				#region 按平台推荐出价
				
				/// <summary>
				/// All three values are added in a fixed order, startDate, endDate, platType, with
				/// no check for null, empty or date order.
				/// </summary>
				private List<APIHttpParameter> GetParameterplatformHitline(toolPlatformHitlineRequest o)
		        {
					return new List<APIHttpParameter>{
					new APIHttpParameter("startDate", o.startDate),
					new APIHttpParameter("endDate", o.endDate),
					new APIHttpParameter("platType", o.platType)
					};
		        }
				#endregion
				#region 按计划/推广单元推荐实时出价
				
				/// <summary>
				/// Because campaignId is a long?, the null test decides the count. With platType
				/// "searchPcHit" and campaignId null there is one entry; with campaignId 5 there
				/// are two, platType then campaignId.
				/// </summary>
				private List<APIHttpParameter> GetParametercampaignHitlineRealtime(toolCampaignHitlineRealtimeRequest o)
		        {
					List<APIHttpParameter> paraList = new List<APIHttpParameter>();
                    paraList.Add(new APIHttpParameter("platType", o.platType));
                    if (o.campaignId!=null)
                    {
                        paraList.Add(new APIHttpParameter("campaignId", o.campaignId));
                    }
                    return paraList;
		        }
				#endregion
				#region 按计划/推广单元推荐出价
				
				/// <summary>
				/// Gives three entries when campaignId is null and four otherwise. The dates and
				/// platType are added unchecked, in the same order as GetParameterplatformHitline.
				/// </summary>
				private List<APIHttpParameter> GetParametercampaignHitline(toolCampaignHitlineRequest o)
		        {
					List<APIHttpParameter> paraList = new List<APIHttpParameter>();
                    paraList.Add(new APIHttpParameter("startDate", o.startDate));
                    paraList.Add(new APIHttpParameter("endDate", o.endDate));
                    paraList.Add(new APIHttpParameter("platType", o.platType));
                    if (o.campaignId!=null)
                    {
                        paraList.Add(new APIHttpParameter("campaignId", o.campaignId));
                    }
                    return paraList;
		        }
				#endregion
		#endregion
		
		#region 方法定义
	        /// <summary>
		/// 关键词推荐
		/// 推广工具> 关键词> 关键词推荐
		/// </summary>
		public class toolKeywordRecommendInfo
		{
            /// <summary>
            /// The recommended keyword text.
            /// </summary>
            public string word { get; set; }
			
			            /// <summary>
            /// PV
            /// </summary>
            public string PageViews { get; set; }

            /// <summary>
            /// pv reads and writes the same backing property as PageViews, so data set through
            /// either name is visible through both.
            /// </summary>
            public string pv { get { return PageViews; } set { PageViews = value; } }
			
			            /// <summary>
            /// 移动搜索量
            /// </summary>
            public string pv_mobile { get; set; }
			
			            /// <summary>
            /// 相关度
            /// </summary>
            public int degree { get; set; }
			
			            /// <summary>
            /// 标签
            /// </summary>
            public string tag { get; set; }
			
			            /// <summary>
            /// 行业竞争度
            /// </summary>
            public string industryCmpR { get; set; }
			
			            /// <summary>
            /// 精确匹配搜索人数
            /// </summary>
            public string exposureExact { get; set; }
			
			            /// <summary>
            /// 短语匹配搜索人数
            /// </summary>
            public string exposurePhrase { get; set; }
			
			            /// <summary>
            /// 广泛匹配搜索人数
            /// </summary>
            public string exposureBroad { get; set; }
			
		}
		
		/// <summary>
		/// The request classes are used only as objects handed to PostData; Serializable does not
		/// change which parameters the helpers add.
		/// </summary>
		[Serializable]
		public class toolKeywordRecommendRequest
		{
						/// <summary>
            /// 关键词
            /// </summary>
            public string keyword { get; set; }
			
		}
		
		            /// <summary>
		/// 关键词推荐返回数据
		/// </summary>
		public class toolKeywordRecommendResponse
		{
            /// <summary>
            /// Wraps the recommendation list; keywordRecommend itself returns the list directly
            /// without this class.
            /// </summary>
            public List<toolKeywordRecommendInfo> keywordRecommend { get; set; }
			
		}
		    /// <summary>
		/// 实时查询搜索词结果
		/// 推广工具> 搜索词> 实时查询搜索词结果
		/// </summary>
		[Serializable]
		public class toolRealTimeQueryResultRequest
		{
						/// <summary>
            /// 搜索词
            /// </summary>
            public string queryInfo { get; set; }
			
			            /// <summary>
            /// 地域
            /// </summary>
            public string region { get; set; }
			
			            /// <summary>
            /// 搜索类型
            /// </summary>
            public string type { get; set; }
			
		}
		
		/// <summary>
		/// A single ad placement hit for a search term: long ids for campaign, creative and unit,
		/// plus an int rank.
		/// </summary>
		public class toolRealTimeQueryResultInfo
		{
						/// <summary>
            /// 推广计划Id
            /// </summary>
            public long campaignid { get; set; }
			
			            /// <summary>
            /// 创意Id
            /// </summary>
            public long creativeid { get; set; }
			
			            /// <summary>
            /// 推广单元Id
            /// </summary>
            public long groupid { get; set; }
			
			            /// <summary>
            /// 排名
            /// </summary>
            public int ranking { get; set; }
			
		}
		
		            /// <summary>
		/// 实时查询搜索词结果返回数据
		/// </summary>
		public class toolRealTimeQueryResultResponse
		{
            /// <summary>
            /// The left, right and bottom positions each hold one toolRealTimeQueryResultInfo
            /// object rather than a list.
            /// </summary>
            public toolRealTimeQueryResultInfo left { get; set; }
			
            public toolRealTimeQueryResultInfo right { get; set; }
			
            public toolRealTimeQueryResultInfo bottom { get; set; }
			
		}
		    /// <summary>
		/// 查询地域
		/// 推广工具> 搜索词> 查询地域
		/// </summary>
		public class toolAreaInfo
		{
						/// <summary>
            /// 地域码
            /// </summary>
            public long areacode { get; set; }
			
			            /// <summary>
            /// 地域级别
            /// </summary>
            public long arealevel { get; set; }
			
			            /// <summary>
            /// 地域名
            /// </summary>
            public string areaname { get; set; }
			
			            /// <summary>
            /// 父地域码
            /// </summary>
            public long parentareacode { get; set; }
			
		}
		
		            /// <summary>
		/// 查询地域返回数据
		/// </summary>
		public class toolAreaResponse
		{
            /// <summary>
            /// The list of regions. Each entry's parentareacode links it to another entry's
            /// areacode, which lets a caller rebuild the region tree from a flat list.
            /// </summary>
            public List<toolAreaInfo> area { get; set; }
			
		}
		    /// <summary>
		/// 重置搜索次数
		/// 推广工具> 搜索词> 重置搜索次数
		/// </summary>
		public class toolResetQuotaResponse
		{
            /// <summary>
            /// The remaining count is a long, while quotaRemain on the next line is a double.
            /// </summary>
            public long timesRemain { get; set; }
			
            public double quotaRemain { get; set; }
			
		}
		    /// <summary>
		/// 按平台推荐实时出价
		/// 推广工具> 预算推荐> 按平台推荐实时出价
		/// </summary>
		public class toolPlatformHitlineInfo
		{
						/// <summary>
            /// 投入金额
            /// </summary>
            public double quota { get; set; }
			
			            /// <summary>
            /// 预算提示
            /// </summary>
            public string budgetTips { get; set; }
			
			            /// <summary>
            /// 日期，YYYY-MM-DD格式
            /// </summary>
            public string time { get; set; }
			
		}
		
		/// <summary>
		/// Only platType is read from this class when the realtime platform request is built.
		/// </summary>
		[Serializable]
		public class toolPlatformHitlineRealtimeRequest
		{
						/// <summary>
            /// 投放平台分类：搜索推广-pc端 searchPcHit，搜索推广-移动端 searchWapHit，信息流推广-PC端 bdfPcHit，信息流推广-移动端 bdfWapHit
            /// </summary>
            public string platType { get; set; }
			
		}
		
		            /// <summary>
		/// 按平台推荐实时出价返回数据
		/// </summary>
		public class toolPlatformHitlineResponse
		{
            /// <summary>
            /// Daily recommendation rows for the chosen platform, each with a quota amount, a tip
            /// and a YYYY-MM-DD date string.
            /// </summary>
            public List<toolPlatformHitlineInfo> recordList { get; set; }
			
            /// <summary>
            /// Failures come back beside recordList in the same payload, so a caller checks both
            /// lists rather than the Result alone.
            /// </summary>
            public List<FailureItem> failures { get; set; }
			
		}
		    /// <summary>
		/// 按平台推荐出价
		/// 推广工具> 预算推荐> 按平台推荐出价
		/// </summary>
		[Serializable]
		public class toolPlatformHitlineRequest
		{
						/// <summary>
            /// 起始日期
            /// </summary>
            public string startDate { get; set; }
			
			            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate { get; set; }
			
			            /// <summary>
            /// 投放平台分类：搜索推广-pc端 searchPcHit，搜索推广-移动端 searchWapHit，信息流推广-PC端 bdfPcHit，信息流推广-移动端 bdfWapHit
            /// </summary>
            public string platType { get; set; }
			
		}
		    /// <summary>
		/// 按计划/推广单元推荐实时出价
		/// 推广工具> 预算推荐> 按计划/推广单元推荐实时出价
		/// </summary>
		[Serializable]
		public class toolCampaignHitlineRealtimeRequest
		{
						/// <summary>
            /// 计划ID
            /// </summary>
            public long? campaignId { get; set; }
			
			            /// <summary>
            /// 投放平台分类：搜索推广-pc端 searchPcHit，搜索推广-移动端 searchWapHit，信息流推广-PC端 bdfPcHit，信息流推广-移动端 bdfWapHit
            /// </summary>
            public string platType { get; set; }
			
		}
		    /// <summary>
		/// 按计划/推广单元推荐出价
		/// 推广工具> 预算推荐> 按计划/推广单元推荐出价
		/// </summary>
		public class toolCampaignHitlineRequest
		{
						/// <summary>
            /// 起始日期
            /// </summary>
            public string startDate { get; set; }
			
			            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate { get; set; }
			
			            /// <summary>
            /// 投放平台分类：搜索推广-pc端 searchPcHit，搜索推广-移动端 searchWapHit，信息流推广-PC端 bdfPcHit，信息流推广-移动端 bdfWapHit
            /// </summary>
            public string platType { get; set; }
			
			            /// <summary>
            /// 计划ID
            /// </summary>
            public long? campaignId { get; set; }
			
		}
		
		/// <summary>
		/// One daily recommendation row for a campaign, keyed by a non-nullable campaignId, unlike
		/// the nullable id on the requests.
		/// </summary>
		public class toolCampaignHitlineInfo
		{
						/// <summary>
            /// 投放金额
            /// </summary>
            public double quota { get; set; }
			
			            /// <summary>
            /// 推广计划Id
            /// </summary>
            public long campaignId { get; set; }
			
			            /// <summary>
            /// 日期（YYYY-MM-DD格式）
            /// </summary>
            public string time { get; set; }
			
		}
		
		            /// <summary>
		/// 按计划/推广单元推荐出价返回数据
		/// </summary>
		public class toolCampaignHitlineResponse
		{
            /// <summary>
            /// Shared by campaignHitline and campaignHitlineRealtime, so both calls return rows in
            /// this same shape.
            /// </summary>
            public List<toolCampaignHitlineInfo> recordList { get; set; }
			
            /// <summary>
            /// Item-level failures from the campaign bid calls, returned next to any rows that
            /// succeeded.
            /// </summary>
            public List<FailureItem> failures { get; set; }
			
		}
		#endregion
	}
}
