/*
 * Wraps the remote API's account and report endpoints. Each public method turns its request object
 * into a list of named parameters through a matching private builder, then wraps the object and
 * that list in PostData. It builds the endpoint URL with the inherited BuildUrl, sends it through
 * Transport.ApiClient.SendRequest with the caller's AuthHeader, and returns that call's typed
 * Result unchanged. The two login methods first encrypt the password with Config.ApiSecretID and
 * set the inherited serviceTypePre field. The nested classes are the request and response shapes
 * these calls send and receive.
 */
namespace QuaveNor.QH360.Api
{
	using System;
	using System.Collections.Generic;
	using Prilarix.Common;


	public class AccountService : serviceBaisc
	{
		/// <summary>
		/// 登陆
		/// </summary>
		public Result<ClientLoginResponse> clientLogin(AuthHeader header, LoginRequest postData)
		{
			// serviceTypePre is inherited state that is set before BuildUrl runs. The non-login
			// methods here never reset it, so it keeps whatever value was set last.
			serviceTypePre = @"client";
			// The caller's LoginRequest is changed in place. Reusing the same object for a second
			// login would encrypt the already encrypted password again.
			postData.passwd = APIEncrypt.MyEncryption(postData.passwd, Config.ApiSecretID);
			var postJson = new PostData<LoginRequest>(postData, clientLoginGetPost(postData));
			return Transport.ApiClient.SendRequest<ClientLoginResponse>(header, BuildUrl("/account/clientLogin", null, "client"), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 登陆
		/// </summary>
		public Result<ManagerLoginResponse> managerLogin(AuthHeader header, LoginRequest postData)
		{
			serviceTypePre = @"client";
			postData.passwd = APIEncrypt.MyEncryption(postData.passwd, Config.ApiSecretID);
			// Same flow as clientLogin, including the in-place password encryption; only the
			// endpoint and the response type differ.
			var postJson = new PostData<LoginRequest>(postData, managerLoginGetPost(postData));
			return Transport.ApiClient.SendRequest<ManagerLoginResponse>(header, BuildUrl("/account/managerLogin", null, "client"), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取账户信息
		/// </summary>
		public Result<GetInfoResponse> getInfo(AuthHeader header)
		{
			// No request fields are sent, so an empty PostData is built with no parameter list;
			// the AuthHeader alone identifies the account.
			var postJson = new PostData<object>();
			return Transport.ApiClient.SendRequest<GetInfoResponse>(header, BuildUrl("/account/getInfo", null, "client"), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取客户实时余额
		/// </summary>
		public Result<HitlineResponse> accountHitlineRealtime(AuthHeader header)
		{
			var postJson = new PostData<object>();
			// Unlike getInfo, this call passes "GET" as the second BuildUrl argument, as
			// accountHitline does.
			return Transport.ApiClient.SendRequest<HitlineResponse>(header, BuildUrl("/account/accountHitlineRealtime", "GET", "client"), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取客户余额历史
		/// </summary>
		public Result<HitlineResponse> accountHitline(AuthHeader header, HitlineRequest postData)
		{
			var postJson = new PostData<HitlineRequest>(postData, accountHitlineGetPost(postData));
			return Transport.ApiClient.SendRequest<HitlineResponse>(header, BuildUrl("/account/accountHitline", "GET", "client"), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取报表状态
		/// </summary>
		public Result<GetAllObjectsResponse> getAllObjects(AuthHeader header, GetAllObjectsRequest postData)
		{
			var postJson = new PostData<GetAllObjectsRequest>(postData, getAllObjectsGetPost(postData));
			// The report endpoints and the budget and IP endpoints pass empty strings for both
			// trailing BuildUrl arguments, unlike the account-info calls, which pass "client".
			return Transport.ApiClient.SendRequest<GetAllObjectsResponse>(header, BuildUrl("/report/getAllObjects", "", ""), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取报表信息
		/// </summary>
		public Result<GetFileStateResponse> getFileState(AuthHeader header, string fileId)
		{
			// The bare fileId string is wrapped in a request object so it goes through the same
			// builder and PostData path as the other calls.
			var postData = new GetFileStateRequest() { fileId = fileId };
			var postJson = new PostData<GetFileStateRequest>(postData, getFileStateGetPost(postData));
			return Transport.ApiClient.SendRequest<GetFileStateResponse>(header, BuildUrl("/report/getFileState", "", ""), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 设置每日预算
		/// </summary>
		public Result<UpdateBudgetResponse> updateBudget(AuthHeader header, UpdateBudgetRequest postData)
		{
			var postJson = new PostData<UpdateBudgetRequest>(postData, updateBudgetGetPost(postData));
			return Transport.ApiClient.SendRequest<UpdateBudgetResponse>(header, BuildUrl("/account/updateBudget", "", ""), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 获取ip排除
		/// </summary>
		public Result<GetExcludeIpResponse> getExcludeIp(AuthHeader header)
		{
			var postJson = new PostData<object>();
			return Transport.ApiClient.SendRequest<GetExcludeIpResponse>(header, BuildUrl("/account/getExcludeIp", "", ""), postJson.Data(), 3, false);
		}
		/// <summary>
		/// 更新ip排除
		/// </summary>
		public Result<object> updateExcludeIp(AuthHeader header, UpdateExcludeIpRequest postData)
		{
			// The response type is object, so callers get only the Result wrapper with no typed
			// payload.
			var postJson = new PostData<UpdateExcludeIpRequest>(postData, updateExcludeIpGetPost(postData));
			return Transport.ApiClient.SendRequest<object>(header, BuildUrl("/account/updateExcludeIp", "", ""), postJson.Data(), 3, false);
		}


		/// <summary>
		/// Null fields are left out, not sent as empty parameters. With username "a" and passwd
		/// null, the list holds only username.
		/// </summary>
		private List<APIHttpParameter> clientLoginGetPost(LoginRequest o)
		{
			List<APIHttpParameter> lst = new List<APIHttpParameter>();
			if (o.username != null)
			{
				lst.Add(new APIHttpParameter("username", o.username));
			}
			if (o.passwd != null)
			{
				lst.Add(new APIHttpParameter("passwd", o.passwd));
			}
			return lst;
		}
		private List<APIHttpParameter> getAllObjectsGetPost(GetAllObjectsRequest o)
		{
			List<APIHttpParameter> lst = new List<APIHttpParameter>();
			// A null or zero-length idList adds no parameter at all. A non-empty array is sent as
			// one JSON-serialized value; for example, ids 5 and 7 become a single idList
			// parameter.
			if (o.idList != null && o.idList.Length > 0)
			{
				var idList_0 = MyJson.SerializeObject(o.idList, "");
				lst.Add(new APIHttpParameter("idList", idList_0));
			}
			// Of the nullable report flags, only fengwu is turned into a parameter here, and a
			// null value leaves it out.
			if (o.fengwu != null)
			{
				lst.Add(new APIHttpParameter("fengwu", o.fengwu));
			}
			return lst;
		}
		private List<APIHttpParameter> getFileStateGetPost(GetFileStateRequest o)
		{
			// fileId is always added, even when it is null.
			return new List<APIHttpParameter> { new APIHttpParameter("fileId", o.fileId) };
		}
		private List<APIHttpParameter> updateBudgetGetPost(UpdateBudgetRequest o)
		{
			List<APIHttpParameter> lst = new List<APIHttpParameter>();
			// budget is a non-nullable double, so it is always sent; an unset request sends 0.
			lst.Add(new APIHttpParameter("budget", o.budget));
			// IsNullOrEmpty makes null and "" behave the same: either one omits platType.
			if (!string.IsNullOrEmpty(o.platType))
			{
				lst.Add(new APIHttpParameter("platType", o.platType));
			}
			return lst;
		}
		private List<APIHttpParameter> updateExcludeIpGetPost(UpdateExcludeIpRequest o)
		{
			List<APIHttpParameter> lst = new List<APIHttpParameter>();
			// The whole array is serialized into one parameter, and it is added unconditionally,
			// unlike idList in getAllObjectsGetPost.
			lst.Add(new APIHttpParameter("excludeIpList", MyJson.SerializeObject(o.excludeIpList, "")));
			return lst;
		}
		private List<APIHttpParameter> managerLoginGetPost(LoginRequest o)
		{
			// Same rules as clientLoginGetPost: username and passwd are each added only when
			// non-null.
			List<APIHttpParameter> lst = new List<APIHttpParameter>();
			if (o.username != null)
			{
				lst.Add(new APIHttpParameter("username", o.username));
			}
			if (o.passwd != null)
			{
				lst.Add(new APIHttpParameter("passwd", o.passwd));
			}
			return lst;
		}
		private List<APIHttpParameter> accountHitlineGetPost(HitlineRequest o)
		{
			// Both dates are always added, in the order startDate then endDate, and are passed
			// through as the caller's strings with no parsing or validation.
			return new List<APIHttpParameter>() { new APIHttpParameter("startDate", o.startDate), new APIHttpParameter("endDate", o.endDate) };
		}
		/// <summary>
		/// 登陆请求
		/// </summary>
		[Serializable]
		public class LoginRequest
		{
			/// <summary>
			/// 开发者账户名
			/// </summary>
			public string username { get; set; }
			/// <summary>
			/// 开发者密码
			/// </summary>
			public string passwd { get; set; }
		}
		/// <summary>
		/// 普通用户登陆响应
		/// </summary>
		[Serializable]
		public class ClientLoginResponse
		{
			/// <summary>
			/// 登陆uid
			/// </summary>
			public string uid { get; set; }
			/// <summary>
			/// 访问授权token
			/// </summary>
			public string accessToken { get; set; }
		}
		/// <summary>
		/// 代理商
		/// </summary>
		[Serializable]
		public class ManagerLoginResponse
		{
			/// <summary>
			/// 客户列表
			/// </summary>
			public ManagerItem[] customerList { get; set; }
		}
		/// <summary>
		/// 代理商客户
		/// </summary>
		[Serializable]
		public class ManagerItem
		{
			/// <summary>
			/// 客户uid
			/// </summary>
			public long uid { get; set; }
			/// <summary>
			/// 用户名
			/// </summary>
			public string userName { get; set; }
			/// <summary>
			/// 访问token
			/// </summary>
			public string accessToken { get; set; }
		}
		/// <summary>
		/// status, allowDevice and isMedical are public fields rather than properties, unlike the
		/// rest of this class.
		/// </summary>
		public class GetInfoResponse
		{
			/// <summary>
			/// uid
			/// </summary>
			public long uid { get; set; }
			/// <summary>
			/// 用户名
			/// </summary>
			public string userName { get; set; }
			/// <summary>
			/// 邮箱
			/// </summary>
			public string email { get; set; }
			/// <summary>
			/// 公司类型
			/// </summary>
			public string category { get; set; }
			/// <summary>
			/// 公司名称
			/// </summary>
			public string companyName { get; set; }
			/// <summary>
			/// 一级行业
			/// </summary>
			public string industry1 { get; set; }
			/// <summary>
			/// 二级行业
			/// </summary>
			public string industry2 { get; set; }
			/// <summary>
			/// 账户余额
			/// </summary>
			public double balance { get; set; }
			/// <summary>
			/// 每日所有账户限额
			/// </summary>
			public double budget { get; set; }
			/// <summary>
			/// 移动每日账户限额
			/// </summary>
			public double mvBudget { get; set; }
			/// <summary>
			/// APP每日账户限额
			/// </summary>
			public double appBudget { get; set; }
			/// <summary>
			/// 资质
			/// </summary>
			public string resources { get; set; }
			/// <summary>
			/// 状态
			/// </summary>
			public int status;
			/// <summary>
			/// 授权推广域名
			/// </summary>
			public string allowDomain { get; set; }
			/// <summary>
			/// 授权推广域名（移动）
			/// </summary>
			public string allowMobileDomain { get; set; }
			/// <summary>
			/// 授权等级
			/// </summary>
			public string starLevel { get; set; }
			/// <summary>
			/// 允许修改设备信息
			/// </summary>
			public int allowDevice;
			/// <summary>
			/// 全网获客
			/// </summary>
			public int isMedical;
		}
		/// <summary>
		/// goods and deeplink are nullable like fengwu, but getAllObjectsGetPost never reads them.
		/// </summary>
		public class GetAllObjectsRequest
		{
			/// <summary>
			/// 文件ID数组，必选参数
			/// </summary>
			public long[] idList { get; set; }
			/// <summary>
			/// 主页报告					
			/// </summary>
			public int? fengwu { get; set; }
			/// <summary>
			/// 货品报告					
			/// </summary>
			public int? goods { get; set; }
			/// <summary>
			/// 应用直达报告
			/// </summary>
			public int? deeplink { get; set; }
		}
		public class GetAllObjectsResponse
		{
			public string fileId { get; set; }
		}
		public class GetFileStateRequest
		{
			/// <summary>
			/// 文件ID
			/// </summary>
			public string fileId { get; set; }
		}
		/// <summary>
		/// Every member, including the size and the generated flag, is kept as a string exactly as
		/// received.
		/// </summary>
		public class GetFileStateResponse
		{
			/// <summary>
			/// 文件md5值校验码
			/// </summary>
			public string fileMd5 { get; set; }
			/// <summary>
			/// 报表文件完整下载地址
			/// </summary>
			public string filePath { get; set; }
			/// <summary>
			/// 文件大小
			/// </summary>
			public string fileSize { get; set; }
			/// <summary>
			/// 报表地址文件是否已生成：1为已生成，0为未生成
			/// </summary>
			public string isGenerated { get; set; }
		}
		/// <summary>
		/// The range and precision in the summary are not checked here; budget goes to the
		/// parameter list as given.
		/// </summary>
		public class UpdateBudgetRequest
		{
			/// <summary>
			/// 每日预算值
			/// 必选项
			/// 0-2000间的小数或整数
			/// 精度: 2位
			/// 如果是子账户，此项为必填项
			/// </summary>
			public double budget { get; set; }
			/// <summary>
			/// 如果为空，则设置账户全部预算
			/// 设置为app，则设置账户app的预算
			/// 设置为mobile，则设置账户超链的预算
			/// </summary>
			public string platType { get; set; }
		}
		public class UpdateBudgetResponse
		{
			/// <summary>
			/// 更新受影响的记录数
			/// </summary>
			public int affectedRecords { get; set; }
		}
		/// <summary>
		/// The list comes back as a List, while UpdateExcludeIpRequest takes a string array, so a
		/// fetched list needs ToArray before it is sent back.
		/// </summary>
		public class GetExcludeIpResponse
		{
			/// <summary>
			/// 排除IP列表
			/// </summary>
			public List<string> excludeIpList { get; set; }
		}
		public class UpdateExcludeIpRequest
		{
			/// <summary>
			/// 排除IP列表
			/// </summary>
			public string[] excludeIpList { get; set; }
		}
		/// <summary>
		/// quota is a double and time is kept as the raw string from the response.
		/// </summary>
		public class HitlineItem
		{
			/// <summary>
			/// 每日客户余额
			/// </summary>
			public double quota { get; set; }
			/// <summary>
			/// 时间
			/// </summary>
			public string time { get; set; }
		}
		public class HitlineResponse
		{
			/// <summary>
			/// 客户余额
			/// </summary>
			public List<HitlineItem> recordList { get; set; }
		}
		/// <summary>
		/// Dates are plain strings, so their format is whatever the caller supplies.
		/// </summary>
		public class HitlineRequest
		{
			/// <summary>
			/// 开始时间
			/// </summary>
			public string startDate { get; set; }
			/// <summary>
			/// 结束时间
			/// </summary>
			public string endDate { get; set; }
		}
	}
}
