/*
 * Wraps three Kuaishou Gemini lead-management calls: querying clues, updating one clue, and
 * listing clue forms. Each method wraps its request in PostData, builds the URL with BuildUrl from
 * string-table entries, and sends it through KuaishouHttpClient.PostWithRetry. The nested classes
 * are the request and response shapes for these calls. The methods share no state, so they can be
 * called in any order, but formList's returned IDs are what clueList expects in form_ids.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Kuaishou.API;
using Kuaishou.Http;
using Resources;

namespace QuaveNor.Kuaishou.API {
	
	/// <summary>
	/// Relies on BuildUrl, called on this and not defined here, to turn four path parts into an
	/// endpoint URL.
	/// </summary>
	public class GeminiService : serviceBasic {
		
		/// <summary>
        ///     查询线索联系状态
        /// </summary>
        /// <param name="header">请求签名headers</param>
        /// <param name="req">请求参数</param>
        /// <returns></returns>
		public Result<clueListResponse> clueList(AuthHeader header, clueListRequest req) {
			// The request is not checked here; whatever the caller passes, including null, goes
			// straight into the PostData wrapper.
			var o = new PostData<clueListRequest>(req);
            // The last two arguments, 3 and false, are the same in all three methods, so changing
            // them for one endpoint means editing each call separately.
            return KuaishouHttpClient.PostWithRetry<clueListResponse, clueListRequest>(
				header, this.BuildUrl(StringTable.GetString(1772), StringTable.GetString(2764), "", StringTable.GetString(1890)), //查询线索联系状态
				o, StringTable.GetString(1032), 3, false);
		}
		
		/// <summary>
        ///     更新线索数据
        /// </summary>
        /// <param name="header">请求签名headers</param>
        /// <param name="req">请求参数</param>
        /// <returns></returns>
        public Result<updateClueResponse> updateClue(AuthHeader header, updateClueRequest req)
        {
			var o = new PostData<updateClueRequest>(req);
            // Shares the second and fourth URL parts with clueList and differs only in the first,
            // so the string-table entries decide which endpoint is hit.
            return KuaishouHttpClient.PostWithRetry<updateClueResponse, updateClueRequest>(
				header, this.BuildUrl(StringTable.GetString(1692), StringTable.GetString(2764), "", StringTable.GetString(1890)),  //更新线索数据
				o, StringTable.GetString(1032), 3, false);
        }
		
		/// <summary>
        ///     查询线索表单信息
        /// </summary>
        /// <param name="header">请求签名headers</param>
        /// <param name="req">请求参数</param>
        /// <returns></returns>
        public Result<formListResponse> formList(AuthHeader header, formListRequest req)
        {
			var o = new PostData<formListRequest>(req);
            // Uses the same first URL part as clueList but a different second part (2776 instead
            // of 2764).
            return KuaishouHttpClient.PostWithRetry<formListResponse, formListRequest>(
				header, this.BuildUrl(StringTable.GetString(1772), StringTable.GetString(2776), "", StringTable.GetString(1890)),  //查询线索表单信息
				o, StringTable.GetString(1032), 3, false);
        }
		
		#region 请求类结构
		
		/// <summary>
		/// Only the three request classes carry [Serializable]; the response classes do not.
		/// </summary>
		[Serializable]
		public class clueListRequest
		{
			public long advertiser_id { get; set; } //登录所用账号ID,在快手营销推广系统,登录用到的那个账户ID
			public long[] form_ids { get; set; } //单个获取线索ID(必须是广告主有关联的线索表单),线索表单ID,可通过获取线索表单接口/gemini/pub-api/form/list进行获取
			public long[] pub_source_ids { get; set; } //线索来源pub_source,取值为serving代表投放，取值为self_app代表自有APP，取值为open_H5代表H5;方舟2.0仅支持serving，自有APP和H5的请求参数取值
			public string start_time { get; set; } //线索开始时间
			public string end_time { get; set; } //线索结束时间
			public string user_name { get; set; } //用户姓名
			public string phone { get; set; } //用户手机号
			/// <summary>
			/// Nullable so that an unset page can be told apart from zero; paging starts at 1.
			/// </summary>
			public int? page { get; set; } //页码，从1开始
			public int? page_size { get; set; } //每页数量，不超过100
			public clueListRequest(){}
		}
		
		public class clueListResponse
		{
			public int total_count { get; set; } //线索总条数
			public System.Collections.Generic.List<clueListInfo> details { get; set; } //线索详情
			public clueListResponse(){}
		}
		
		public class clueListInfo
		{
			public long id { get; set; } //线索唯一标识ID
			/// <summary>
			/// Comes back as a name, while updateClueRequest takes a number in the same listed
			/// order. For example, a clue returned as REPEAT is set to the same state with
			/// clue_stat = 3.
			/// </summary>
			public string clue_stat { get; set; } //线索状态，WAITTING:待处理， VALID:有效，REPEAT:重复，NOT_PAY:未到账，NOT_CONNECTED:未接通， INTO_SHOP:进店，INVALID:无效
			public string follow_stat { get; set; } //跟进状态：NO_FOLLOW:未跟进，FOLLOWING:跟进中,EXPIRE_FOLLOW:超时跟进
			public string call_stat { get; set; } //联系状态字段。BEEN_CALLED：已联系，NOT_CALLED：未联系，MISSED_CALL：已呼叫，未接通，CALL_BUSY：被叫正忙，HELP_ERROR：空号/关机，NO_ANSWER：无人接听，REJECT：拒绝接听
			public clueSource clue_source { get; set; } //页面来源信息
			public long form_id { get; set; } //表单ID
			public formInfo form { get; set; } //线索表单
			/// <summary>
			/// Holds the submitted form contents as key/value pairs, each tagged with its component
			/// type.
			/// </summary>
			public System.Collections.Generic.List<detail> details { get; set; } //线索表单内容
			public string create_time { get; set; } //线索创建时间
			public string update_time { get; set; } //更新时间
			public clueListInfo(){}
		}
		
		public class clueSource
		{
			public long page_id { get; set; } //页面id
			public string page_name { get; set; } //来源落地页名称
			public string callback { get; set; } //广告计划回传参数
			public clueSource(){}
		}
		
		public class formInfo
		{
			public long id { get; set; } //ID
			public string name { get; set; } //表单名称
			public formInfo(){}
		}
		
		public class detail
		{
			public string key { get; set; } //组件key字段
			public string value { get; set; } //组件值
			public string compType { get; set; } //组件类型
			public detail(){}
		}
		
		[Serializable]
		public class updateClueRequest
		{
			public long advertiser_id { get; set; } //广告主id
			public long clue_id { get; set; } //线索ID
			public int? clue_stat { get; set; } //线索状态, 1--待处理，2--有效，3--重复，4--未到账，5--未接通，6--进店，7--无效
			/// <summary>
			/// Uses the same order as the names in clueListInfo.call_stat: BEEN_CALLED is 1 and
			/// REJECT is 7.
			/// </summary>
			public int? call_stat { get; set; } //联系状态, 1--被联系，2--未联系，3--已呼叫, 未接通，4--被叫正忙，5--空号/关机，6--无人接听，7--拒绝接听
			public int? follow_stat { get; set; } //跟进状态，1--未跟进，2--跟进中，3--超时跟进
			public string remark { get; set; } //更新备注
			public updateClueRequest(){}
		}
		
		public class updateClueResponse
		{
			public long id { get; set; } //线索ID
			public updateClueResponse(){}
		}
		
		[Serializable]
		public class formListRequest
		{
			public long advertiser_id { get; set; } //登录所用账号ID,在快手营销推广系统登录用到账号的ID
			public string form_name { get; set; } //线索表单名称
			public int? page { get; set; } //页码
			public int? page_size { get; set; } //每页数量,不超过100
			public formListRequest(){}
		}
		
		public class formListResponse
		{
			/// <summary>
			/// This is the total across all pages, so the caller works out the page count. With 250
			/// forms and page_size 100, that is three pages.
			/// </summary>
			public int total_count { get; set; } //线索表单总条数
			public System.Collections.Generic.List<formListInfo> details { get; set; } //线索表单信息详情
			public formListResponse(){}
		}
		
		public class formListInfo
		{
			public long id { get; set; } //线索表单ID
			public string name { get; set; } //线索表单名称
			public string create_time { get; set; } //线索表单创建时间
			public string update_time { get; set; } //更新时间
			public formListInfo(){}
		}
		#endregion
	}
}
