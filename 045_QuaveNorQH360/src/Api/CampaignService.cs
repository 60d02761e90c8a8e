/*
 * Wraps the campaign endpoints of a remote advertising API: batch update, add, list all IDs, fetch
 * by IDs, delete and update. Each public method builds or receives a request object, turns it into
 * a list of named string parameters with the matching private GetParameters overload, and wraps
 * both in PostData. It then sends the result to a relative endpoint path through
 * Transport.ApiClient.SendRequest, typed on the nested response class, and returns the Result<T>
 * it gets back. The methods share no state of their own and need no call order; BuildUrl and the
 * transport come from outside the class.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using System.Runtime.Remoting;
using System.Runtime;
using System.ComponentModel.Design;
using System.Web;

namespace QuaveNor.QH360.Api
{
	/// <summary>
	/// 推广计划服务
	/// </summary>
	public class CampaignService: serviceBaisc
	{
		#region 请求及响应类型
		/// <summary>
		/// 批量更新推广计划
		/// </summary>
		public class campaignBatchUpdateResponse
		{

			/// <summary>
			/// 操作成功的计划Id列表。
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<long> affectedRecords{get;set;}

			/// <summary>
			/// 操作失败的计划Id及失败原因
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<FailureItem> failures{get;set;}

		}
		/// <summary>
		/// 批量更新推广计划
		/// </summary>
		/// <returns></returns>
		public Result<campaignBatchUpdateResponse> batchUpdate(AuthHeader header , campaignBatchUpdateInfo [] postData) 
		{
            // The caller's array is wrapped in a request object so that the
            // campaignBatchUpdateRequest overload of GetParameters is chosen and the whole batch
            // becomes one "campaigns" parameter.
            campaignBatchUpdateRequest reqObj = new campaignBatchUpdateRequest{
			    campaigns= postData
	        };
			
			// The same pattern appears in every endpoint method: PostData holds both the typed
			// request and its flattened parameter list, and postPar.Data() yields what the
			// transport sends.
			PostData<campaignBatchUpdateRequest> postPar = new PostData<campaignBatchUpdateRequest>(reqObj, GetParameters(reqObj));
			// The literal 3 and false are passed unchanged in every call in this class.
			return Transport.ApiClient.SendRequest<campaignBatchUpdateResponse>(header, BuildUrl("campaign/batchUpdate", "", ""), postPar.Data(), 3, false);
		}
		/// <summary>
		/// 批量更新推广计划请求参数
		/// </summary>
		[Serializable]
		public class campaignBatchUpdateRequest{

			/// <summary>
			/// 更新推广计划的请求集合
			/// </summary>
			/// <returns></returns>
			public campaignBatchUpdateInfo [] campaigns{get;set;}

		}
		/// <summary>
		/// 批量更新推广计划请求json结构
		/// </summary>
		public class campaignBatchUpdateInfo
		{
			 
			/// <summary>
			/// Identifies which campaign an entry updates. Schedule and negativeWords are plain
			/// strings here, unlike the typed arrays in campaignAddRequest, so callers must supply
			/// them already formatted.
			/// </summary>
			public long id{get;set;}
			//推广计划名称，长度：1~30个汉字
			 
			public string name{get;set;}
			//日预算，单位：元，大于等于100（预算为0图简单，默认为不限）
			 
			public double? budget{get;set;}
			//推广地域ID,支持单ID类型传入。排除的地域ID前加'-'，如:-36。传入值0表示全国，-1表示排除全国，例：0（全国），-1（排除全国），110000（北京），-110000（排除北京）如值为空需传入""(两个双引号)
			 
			public string region{get;set;}
			//搜索意图：纯推广OR优质流量，默认保持原推广计划添加设置
			 
			public string searchIntention{get;set;}
			//投放日程，最多6个时间段设置（周一00:00 ~ 周日23:30），如：不限[{"weekDay":1,"timeInterval":[["00.00","23.30"]]}];周二周三为1类时段[{"weekDay":2,"timeInterval":[["09.30","12.30"]]},{"weekDay":3,"timeInterval":null}]
			 
			public string schedule{get;set;}
			//推广周期
			 
			public string startDate{get;set;}
			//推广结束日期 ''"2019-10-28"
			 
			public string endDate{get;set;}
			//com:任意否词；exac:仅精确否词（symbolically：符合否词
			 
			public string negativeWords{get;set;}
			//移动出价系数,如值为空需传入""(两个双引号)
			 
			public int? mobilePriceCmpR{get;set;}
			//推广开关：开启 =“enable”、关闭 ="reject"
			 
			public string status{get;set;}
			//搜索词是否精确：精确=1（纯推广）；非精确=0（对移动流量无效）
			 
			public int? isPrecise{get;set;}
		}

		#endregion

		#region 请求方法体

		/// <summary>
		/// 批量更新推广计划请求参数转换
		/// </summary>
		/// <returns></returns>
		private  List<APIHttpParameter> GetParameters(campaignBatchUpdateRequest o) 
		{
			// Each GetParameters overload is chosen at compile time by the static type of its
			// argument, so adding a new request class needs its own overload here.
			List<APIHttpParameter> pars = new List<APIHttpParameter>();
			

				// The parameter is added with no null or empty check, unlike idList in
				// getInfoByIdList, so a "campaigns" entry is always present, whatever the
				// serializer returns for the array.
				string document = MyJson.SerializeObjectIgnoreNull(o.campaigns, "");
				pars.Add(new APIHttpParameter("campaigns" , document));

			return pars;
		}

		#endregion

		#region 请求及响应类型
		/// <summary>
		/// 添加推广计划
		/// </summary>
		public class campaignAddResponse
		{

			/// <summary>
			/// 推广计划的ID
			/// </summary>
			/// <returns></returns>
			public long id{get;set;}

		}
		/// <summary>
		/// 添加推广计划
		/// </summary>
		/// <returns></returns>
		public Result<campaignAddResponse> Add(AuthHeader header , campaignAddRequest postData) 
		{
			
			// The caller's object is passed straight through, and GetParameters may overwrite its
			// startDate and endDate with empty strings, so the caller sees those changes after the
			// call.
			PostData<campaignAddRequest> postPar = new PostData<campaignAddRequest>(postData, GetParameters(postData));
			return Transport.ApiClient.SendRequest<campaignAddResponse>(header, BuildUrl("campaign/add", "", ""), postPar.Data(), 3, false);
		}
		/// <summary>
		/// 添加推广计划请求参数
		/// </summary>
		[Serializable]
		public class campaignAddRequest{

			/// <summary>
			/// 推广计划名称，长度：1~30个汉字
			/// </summary>
			/// <returns></returns>
			public string name{get;set;}

			/// <summary>
			/// 日预算（预算为0图简单，默认为不限）
			/// </summary>
			/// <returns></returns>
			public double? budget{get;set;}

			/// <summary>
			/// 推广地域ID,支持单ID类型传入。排除的地域ID前加"-"，如:-36。传入值0表示全国，默认全国
			/// </summary>
			/// <returns></returns>
			public string region{get;set;}

			/// <summary>
			/// 搜索意图：纯推广OR优质流量，默认为纯推广
			/// </summary>
			/// <returns></returns>
			public string searchIntention{get;set;}

			/// <summary>
			/// 投放日程，最多6个时间段设置（周一00:00 ~ 周日23:30）。不限[{"weekDay":1,"timeInterval":[["00.00","23.30"]]}],周二周三为1类时段[{"weekDay":2,"timeInterval":[["09.30","12.30"]]},{"weekDay":3,"timeInterval":null}]
			/// </summary>
			/// <returns></returns>
			public APICommon.scheduleItem [] schedule{get;set;}

			/// <summary>
			/// 推广开始时间 "2019-10-28"
			/// </summary>
			/// <returns></returns>
			public string startDate{get;set;}

			/// <summary>
			/// 推广结束日期 ''"2019-10-28"
			/// </summary>
			/// <returns></returns>
			public string endDate{get;set;}

			/// <summary>
			/// 投放设备，1=PC设备和移动设备，2=PC设备，3=移动设备，默认为1
			/// </summary>
			/// <returns></returns>
			public int? device{get;set;}

			/// <summary>
			/// 否定词 "negativeWords":{"com":["程序员","开源","面试"],"exac":["caocao"]}
			/// com:任意否词；exac:仅精确否词（symbolically：符合否词）
			/// </summary>
			/// <returns></returns>
			public APICommon.negativeWordsItem negativeWords{get;set;}

			/// <summary>
			/// 移动出价系数（取值范围0.0~9.0），默认为0.0
			/// </summary>
			/// <returns></returns>
			public int? mobilePriceCmpR{get;set;}

			/// <summary>
			/// 搜索词是否精确，0=不精确，1=精确，默认为0
			/// </summary>
			/// <returns></returns>
			public int? isPrecise{get;set;}

			/// <summary>
			/// 推广开关(默认开启)，enable是开启，reject是关闭
			/// </summary>
			/// <returns></returns>
			public string status{get;set;}

		}

		#endregion

		#region 请求方法体

		/// <summary>
		/// 添加推广计划请求参数转换
		/// </summary>
		/// <returns></returns>
		private  List<APIHttpParameter> GetParameters(campaignAddRequest o) 
		{
			// Unlike the update overload, this one sends almost every field, filling defaults for
			// region, searchIntention, schedule and negativeWords when they are missing.
			List<APIHttpParameter> pars = new List<APIHttpParameter>();
            
			// The name is the only text field skipped when null or empty; the other fields below
			// always produce a parameter.
			if(string.IsNullOrEmpty(o.name) == false)
				pars.Add(new APIHttpParameter("name" ,  o.name));
            
				// Nullable<double>.ToString returns an empty string when there is no value, so
				// "budget" is always sent. A value of 150.5 gives "150.5", but the text follows
				// the current culture, so some cultures produce "150,5".
				pars.Add(new APIHttpParameter("budget" , o.budget.ToString()));
            
				// A null or empty region becomes "0". Any other text, for example "-110000", is
				// passed through as given.
				string region = "0";
				if(string.IsNullOrEmpty(o.region) == false)
					region =o.region;

				pars.Add(new APIHttpParameter("region" , region));
            
				// A null or empty searchIntention is replaced by this fixed literal; any other
				// value is sent unchanged.
				string searchIntention = "COMM";
				if(string.IsNullOrEmpty(o.searchIntention) == false)
					searchIntention =o.searchIntention;

				pars.Add(new APIHttpParameter("searchIntention" , searchIntention));
            
				// The default schedule is one entry for weekDay 1 with a single interval from
				// "00.00" to "23.30". It is used both when schedule is null and when it is an
				// empty array, because serialization only happens when there is at least one item.
				string schedule = "[{\"weekDay\":1,\"timeInterval\":[[\"00.00\",\"23.30\"]]}]";
				if(o.schedule != null && o.schedule.Length>0)
					schedule =  MyJson.SerializeObject(o.schedule, "");

				pars.Add(new APIHttpParameter("schedule" , schedule));
            
				// A null startDate is replaced on the request object itself, so string.Format
				// below receives an empty string rather than null.
				if(o.startDate == null)
					o.startDate = string.Empty;
                

				// A plain string ignores the "yyyy-M-d" specifier. Passing MyDateFormatter as the
				// provider therefore leaves any reformatting of the date text to that formatter.
				pars.Add(new APIHttpParameter("startDate" , string.Format(new MyDateFormatter(), "{0:yyyy-M-d}" , o.startDate)));
            
				if(o.endDate == null)
					o.endDate = string.Empty;
                

				pars.Add(new APIHttpParameter("endDate" , string.Format(new MyDateFormatter(), "{0:yyyy-M-d}" , o.endDate)));
            
				// A null device becomes an empty string. The default of 1 in the property's
				// comment is not applied here.
				pars.Add(new APIHttpParameter("device" , o.device.ToString()));
            
				// When negativeWords is null, a newly constructed negativeWordsItem is serialized
				// instead, so the parameter always carries whatever an empty item serializes to,
				// never an empty string.
				string negativeWords = "";
				if(o.negativeWords != null)
					negativeWords =  MyJson.SerializeObject(o.negativeWords, "");
				else
					negativeWords = MyJson.SerializeObject(new APICommon.negativeWordsItem(), "");

				pars.Add(new APIHttpParameter("negativeWords" , negativeWords));
            
				// Both this and isPrecise use Nullable<int>.ToString, so a null value is sent as
				// an empty string and 3 is sent as "3".
				pars.Add(new APIHttpParameter("mobilePriceCmpR" , o.mobilePriceCmpR.ToString()));
            
				pars.Add(new APIHttpParameter("isPrecise" , o.isPrecise.ToString()));
            
				// Status is passed as given. Unlike name, it is not checked for null or empty, and
				// no "enable" default is filled in.
				pars.Add(new APIHttpParameter("status" , o.status));
            

			return pars;
		}

		#endregion

		#region 请求及响应类型
		/// <summary>
		/// 获取所有推广计划ID
		/// </summary>
		public class getCampaignIdListResponse
		{

			/// <summary>
			/// 推广计划ID集合
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<long> campaignIdList{get;set;}

		}
		/// <summary>
		/// 获取所有推广计划ID
		/// </summary>
		/// <returns></returns>
		public Result<getCampaignIdListResponse> getCampaignIdList(AuthHeader header) 
		{
			// The request is built with no request object and no parameters; only the auth header
			// and the endpoint path distinguish this call.
			PostData<object> postPar = new PostData<object>();
			return Transport.ApiClient.SendRequest<getCampaignIdListResponse>(header, BuildUrl("campaign/getCampaignIdList", "", ""), postPar.Data(), 3, false);
		}

		#endregion

		#region 请求及响应类型
		/// <summary>
		/// 根据推广计划ID列表获取其推广计划信息
		/// </summary>
		public class campaignGetInfoByIdListItem
		{

			/// <summary>
			/// 推广计划Id
			/// </summary>
			/// <returns></returns>
			public long id{get;set;}

			/// <summary>
			/// 推广计划名称
			/// </summary>
			/// <returns></returns>
			public string name{get;set;}

			/// <summary>
			/// 日预算
			/// </summary>
			/// <returns></returns>
			public double? budget{get;set;}

			/// <summary>
			/// 推广地域。地域编码的详细说明请参见http://local.so.com城市ID地址
			/// </summary>
			/// <returns></returns>
			public string region{get;set;}

			/// <summary>
			/// 搜索意图：纯推广/优质流量
			/// </summary>
			/// <returns></returns>
			public string searchIntention{get;set;}

			/// <summary>
			/// 投放日程，最多6个时间段（周一00:00 ~ 周日23:30）
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<APICommon.scheduleItem> schedule{get;set;}

			/// <summary>
			/// 推广开始时间
			/// </summary>
			/// <returns></returns>
			public string startDate{get;set;}

			/// <summary>
			/// 推广结束时间
			/// </summary>
			/// <returns></returns>
			public string endDate{get;set;}

			/// <summary>
			/// 1- pc设备和移动设备, 2-pc设备, 3-移动设备
			/// </summary>
			/// <returns></returns>
			public int device{get;set;}

			/// <summary>
			/// 各种类型否定词（自动获取的最新版本，传空则为没有否词），如：通配否词、通配进阶否词、符合否词
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<string> negtiveWords{get;set;}

			/// <summary>
			/// 仅精确否词（传空则为没有否词）
			/// </summary>
			/// <returns></returns>
			public System.Collections.Generic.List<string> exactNegtiveWords{get;set;}

			/// <summary>
			/// 移动出价系数
			/// </summary>
			/// <returns></returns>
			public double? mobilePriceCmpR{get;set;}

			/// <summary>
			/// 推广类型：网站/应用/微信营销/本地设备
			/// </summary>
			/// <returns></returns>
			public string extendAdType{get;set;}

			/// <summary>
			/// 搜索词是否精确：精确=1（纯推广）；非精确=0（对移动流量无效）
			/// </summary>
			/// <returns></returns>
			public int? isPrecise{get;set;}

			/// <summary>
			/// 推广开关，enable是开启，reject是关闭
			/// </summary>
			/// <returns></returns>
			public string status{get;set;}

		}
		/// <summary>
		/// 根据推广计划ID列表获取其推广计划信息
		/// </summary>
		[Serializable]
		public class campaignGetInfoByIdListRequest{

			/// <summary>
			/// 存储一个或多个推广计划ID
			/// </summary>
			/// <returns></returns>
			public long [] idList{get;set;}

		}
		/// <summary>
		/// 根据推广计划ID列表获取其推广计划信息
		/// </summary>
		public class campaignGetInfoByIdListResponse
		{

			/// <summary>
			/// 推广计划信息列表
			/// </summary>
			/// <returns></returns>
			public campaignGetInfoByIdListItem [] campaignList{get;set;}

		}
		/// <summary>
		/// 根据推广计划ID列表获取其推广计划信息
		/// </summary>
		/// <returns></returns>
		public Result<campaignGetInfoByIdListResponse> getInfoByIdList(AuthHeader header , long [] planIds) 
		{
            // The caller's array is wrapped without copying, so changes made to planIds before the
            // send would be visible in the request.
            campaignGetInfoByIdListRequest reqObj = new campaignGetInfoByIdListRequest{
			    idList= planIds
	        };
			
			PostData<campaignGetInfoByIdListRequest> postPar = new PostData<campaignGetInfoByIdListRequest>(reqObj, GetParameters(reqObj));
			return Transport.ApiClient.SendRequest<campaignGetInfoByIdListResponse>(header, BuildUrl("campaign/getInfoByIdList", "", ""), postPar.Data(), 3, false);
		}

		#endregion

		#region 请求方法体

		/// <summary>
		/// 根据推广计划ID列表获取其推广计划信息请求参数转换
		/// </summary>
		/// <returns></returns>
		private  List<APIHttpParameter> GetParameters(campaignGetInfoByIdListRequest o) 
		{
			List<APIHttpParameter> pars = new List<APIHttpParameter>();
			// A null or empty idList adds no parameter at all, but the request is still sent with
			// an empty parameter list.
			if(o.idList != null && o.idList.Length>0)
			{
				// The whole ID array goes out as one serialized string under "idList", not as
				// repeated parameters.
				string postDataStr = MyJson.SerializeObject(o.idList, "");
				pars.Add(new APIHttpParameter("idList" , postDataStr));
			}

			return pars;
		}

		#endregion

		#region 请求及响应类型
		/// <summary>
		/// 根据推广计划ID删除推广计划
		/// </summary>
		public class campaignDeleteByIdResponse
		{

			/// <summary>
			/// 被删除的推广计划数量
			/// </summary>
			/// <returns></returns>
			public int affectedRecords{get;set;}

		}
		/// <summary>
		/// 根据推广计划ID删除推广计划
		/// </summary>
		[Serializable]
		public class campaignDeleteByIdRequest{

			/// <summary>
			/// 删除的推广计划ID
			/// </summary>
			/// <returns></returns>
			public long id{get;set;}

		}
		/// <summary>
		/// 根据推广计划ID删除推广计划
		/// </summary>
		/// <returns></returns>
		public Result<campaignDeleteByIdResponse> deleteById(AuthHeader header , long planId) 
		{
            // Only the single ID is carried, so deleting several campaigns needs one call per ID.
            campaignDeleteByIdRequest reqObj = new campaignDeleteByIdRequest{
			    id= planId
	        };
			
			PostData<campaignDeleteByIdRequest> postPar = new PostData<campaignDeleteByIdRequest>(reqObj, GetParameters(reqObj));
			return Transport.ApiClient.SendRequest<campaignDeleteByIdResponse>(header, BuildUrl("campaign/deleteById", "", ""), postPar.Data(), 3, false);
		}

		#endregion

		#region 请求方法体

		/// <summary>
		/// 根据推广计划ID删除推广计划请求参数转换
		/// </summary>
		/// <returns></returns>
		private  List<APIHttpParameter> GetParameters(campaignDeleteByIdRequest o) 
		{
			List<APIHttpParameter> pars = new List<APIHttpParameter>();
            
				// The id goes to an APIHttpParameter constructor that takes a long rather than a
				// string, and it is always sent, even when it is 0.
				pars.Add(new APIHttpParameter("id" , o.id));
            

			return pars;
		}

		#endregion

		#region 请求及响应类型
		/// <summary>
		/// 更新推广计划
		/// </summary>
		public class campaignUpdateResponse
		{
			 
			/// <summary>
			/// Holds the campaign ID returned by the update call.
			/// </summary>
			public long id{get;set;}
		}
		/// <summary>
		/// 更新推广计划
		/// </summary>
		/// <returns></returns>
		public Result<campaignUpdateResponse> update(AuthHeader header , campaignUpdateRequest postData) 
		{
			
			// This path builds a sparse parameter list: apart from id and mobilePriceCmpR, each
			// field is sent only when it is set.
			PostData<campaignUpdateRequest> postPar = new PostData<campaignUpdateRequest>(postData, GetParameters(postData));
			return Transport.ApiClient.SendRequest<campaignUpdateResponse>(header, BuildUrl("campaign/update", "", ""), postPar.Data(), 3, false);
		}
		/// <summary>
		/// 更新推广计划请求参数
		/// </summary>
		[Serializable]
		public class campaignUpdateRequest{
			 
			/// <summary>
			/// Required in practice, since GetParameters always sends it; a default of 0 is sent as
			/// is.
			/// </summary>
			public long id{get;set;}
			/// <summary>推广计划名称，长度：1~30个汉字</summary>
			 
			public string name{get;set;}
			/// <summary>日预算，单位：元，大于等于100（预算为0图简单，默认为不限）</summary>
			 
			public double? budget{get;set;}
			/// <summary>推广地域ID,支持单ID类型传入。排除的地域ID前加"-"，如:-36。传入值0表示全国，-1表示排除全国，例：0（全国），-1（排除全国），110000（北京），-110000（排除北京）如值为空需传入""(两个双引号)</summary>
			 
			public string region{get;set;}
			/// <summary>搜索意图：纯推广OR优质流量</summary>
			 
			public string searchIntention{get;set;}
			/// <summary>推广时间段列表</summary>
			/// <returns></returns>
			public APICommon.scheduleItem [] schedule{get;set;}
			/// <summary>推广周期</summary>
			 
			public string startDate{get;set;}
			/// <summary>推广结束日期 ''"2019-10-28"</summary>
			 
			public string endDate{get;set;}
			/// <summary>否定词 "negativeWords":[{"type": "com","words":["8","1111"]},{"type": "exac","words":["ceshi"]}</summary>
			/// <returns></returns>
			public APICommon.negativeWordsItem [] negativeWords{get;set;}
			/// <summary>移动出价系数</summary>
			 
			public int mobilePriceCmpR{get;set;}
			/// <summary>推广开关：开启 =“enable”、关闭 ="reject"</summary>
			 
			public string status{get;set;}
		}

		#endregion


		#region 请求方法体

		/// <summary>
		/// 更新推广计划请求参数转换
		/// </summary>
		/// <returns></returns>
		private  List<APIHttpParameter> GetParameters(campaignUpdateRequest o) 
		{
			List<APIHttpParameter> pars = new List<APIHttpParameter>();
			
				// Always added first, whatever the other fields hold.
				pars.Add(new APIHttpParameter("id" , o.id));
			if(string.IsNullOrEmpty(o.name) == false)
				pars.Add(new APIHttpParameter("name" , o.name)); //string类型。
			// Unlike Add, a null budget is left out entirely rather than sent as an empty string.
			if(o.budget != null)
			pars.Add(new APIHttpParameter("budget" , o.budget.Value.ToString())); //double类型。
			// Three cases apply here. Null omits "region"; an empty string sends "0"; any other
			// text, such as "110000", is sent as is. In Add, null also maps to "0".
			if(o.region != null)
			{
				string region = "0";
				if(string.IsNullOrEmpty(o.region) == false)
					region =o.region;

				pars.Add(new APIHttpParameter("region" , region));  //string类型。
			}
			if(string.IsNullOrEmpty(o.searchIntention) == false)
				pars.Add(new APIHttpParameter("searchIntention" , o.searchIntention)); //string类型。
			// A null schedule omits the parameter. An empty array sends the same full-week default
			// literal that Add uses, and a non-empty array is serialized.
			if(o.schedule != null)
			{
				var schedule = "[{\"weekDay\":1,\"timeInterval\":[[\"00.00\",\"23.30\"]]}]";
				if(o.schedule != null && o.schedule.Length>0)
					schedule =  MyJson.SerializeObject(o.schedule, "");
                
				pars.Add(new APIHttpParameter("schedule" , schedule));  //string类型。
			}
			// Dates are sent only when non-empty. The caller's object is not modified, unlike in
			// Add, and the text is still routed through MyDateFormatter.
			if(string.IsNullOrEmpty(o.startDate) == false)
				pars.Add(new APIHttpParameter("startDate" ,  string.Format(new MyDateFormatter(), "{0:yyyy-M-d}" , o.startDate)));  //string类型。
			if(string.IsNullOrEmpty(o.endDate) == false)
				pars.Add(new APIHttpParameter("endDate" ,  string.Format(new MyDateFormatter(), "{0:yyyy-M-d}" , o.endDate)));  //string类型。
			// A non-null array is serialized whole, so an empty array is still sent, which differs
			// from omitting the parameter.
			if(o.negativeWords != null)
			{
				string negativeWords = MyJson.SerializeObject(o.negativeWords, "");
				pars.Add(new APIHttpParameter("negativeWords" , negativeWords));
			}
			
			// Because mobilePriceCmpR is a non-nullable int here, it is always sent, and an unset
			// value goes out as "0".
			pars.Add(new APIHttpParameter("mobilePriceCmpR" , o.mobilePriceCmpR.ToString()));
			// Status is sent only when non-empty, so leaving it null keeps it out of the request.
			if(string.IsNullOrEmpty(o.status) == false)
				pars.Add(new APIHttpParameter("status" , o.status)); //string类型。

			return pars;
		}

		#endregion

	}
}
