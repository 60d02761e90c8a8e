/*
 * Wraps the Kuaishou targeting-template service (create, update, list and delete) in static calls
 * keyed by account ID. Each public static method looks up the account's Auth for the kuaishou
 * platform and passes it to an internal method on one shared instance. That method builds the
 * service request with advertiser_id taken from the Auth, runs it through Result or Results, and
 * maps the response data into the local model. List and Delete also update the local store through
 * DataManager when the Auth's DataType is non-zero.
 */
using System.Linq;
using System.Web;
using Prilarix.Common; 
using ex = System.Linq.Expressions;
using QuaveNor;
using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 快手推广目标
	/// </summary>
	public partial class Target : BasicApiKuaishou
	{
		/// <summary>
		/// The single instance behind every static entry point, so its api client is shared by all
		/// calls.
		/// </summary>
		static Target thisClass = new Target();

		API.TargertService api = new API.TargertService();


		/// <summary>
		/// 创建定向(行为兴趣)
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <param name="data">数据</param>
		/// <returns></returns>
		public static Return<TargetInfo> Add(long accountId, TargetEdit data)
		{
			// The Auth supplies both the request header passed to the API call and the
			// advertiser_id placed in the request body.
			var a = Auth.GetAuth(EPlatform.kuaishou, accountId);
			return thisClass.onAdd(a, data);
		}

		/// <summary>
		/// 修改定向(行为兴趣)
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <param name="data">数据</param>
		/// <returns></returns>
		public static Return<TargetInfo> Edit(long accountId, TargetEdit data)
		{
			var a = Auth.GetAuth(EPlatform.kuaishou, accountId);
			return thisClass.onEdit(a, data);
		}

		/// <summary>
		/// 获取
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <param name="page">页码</param>
		/// <param name="pageSize">页面行数</param>
		/// <returns></returns>
		public static ReturnArray<TargetInfo> List(long accountId, int page, int pageSize = 200)
		{
			var a = Auth.GetAuth(EPlatform.kuaishou, accountId);
			return thisClass.onList(a, page, pageSize);
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="accountId">账户标识</param>
		/// <param name="ddata">删除数据</param> 
		/// <returns></returns>
		public static Return<QuaveNor.Model.DeleteReturnItem> Delete(long accountId, long ddata)
		{
			var a = Auth.GetAuth(EPlatform.kuaishou, accountId);
			return thisClass.onDelete(a, ddata);
		}

		#region 内部抽象方法
		internal Return<TargetInfo> onAdd(Auth a, TargetEdit b)
		{
			// Add and Edit build the same request and differ only in calling create rather than
			// update; only the returned template_id is mapped back, and null response data gives a
			// null TargetInfo.
			return Result(a, head => api.create(head, new API.TargertService.createOrUpdateRequest
			{
				advertiser_id = a.AccountId,
				behavior_interest = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToApiBehaviorInterest(b.BehaviorInterest),
				target = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToApiTarget(b.Target),
				template_id = b.TemplateId, 
				template_name = b.TemplateName, 
			}),
			data => null != data ? new TargetInfo()
			{
				TemplateId = data.template_id
			} : null);
		}
		internal Return<TargetInfo> onEdit(Auth a, TargetEdit b)
		{
			return Result(a, head => api.update(head, new API.TargertService.createOrUpdateRequest
			{
				advertiser_id = a.AccountId,
				behavior_interest = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToApiBehaviorInterest(b.BehaviorInterest),
				target = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToApiTarget(b.Target),
				template_id = b.TemplateId,
				template_name = b.TemplateName,
			}),
			data => null != data ? new TargetInfo()
			{
				TemplateId = data.template_id
			} : null);
		}
		/// <summary>
		/// The public List passes page through, while page size defaults to 200 at both levels.
		/// </summary>
		internal ReturnArray<TargetInfo> onList(Auth a, int page = 1, int pageSize = 200)
		{
			// Each detail row becomes one TargetInfo, with the time strings converted to nullable
			// DateTime; if data or its details is null, Datas is null rather than an empty array.
			var returnValue = Results(a, head => api.list(head, new API.TargertService.listRequest()
			{
				advertiser_id = a.AccountId,
				page = page, 
				page_size = pageSize
			}),
			data => null != data && null != data.details ? data.details.Select(t => new TargetInfo()
			{
				TemplateId = t.template_id,
				CreateTime = MyConvert.ToNullableDateTime(t.create_time),
				Target = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToTarget(t.target),
				TemplateName = t.template_name,
				UnitCount = t.unit_count,
				UpdateTime = MyConvert.ToNullableDateTime(t.updateTime),
				BehaviorInterest = BasicAdapterKuaishou<API.UnitService.UnitInfo>.ToBehaviorInterest(t.behavior_interest),
				AutoTarget = t.auto_target
			}).ToArray() : null);

			// Results are stored only for a non-zero DataType and at least one row, so an empty
			// page writes nothing.
			if (a.DataType != 0 && returnValue.Datas != null && returnValue.Datas.Length > 0)
			{
				DataManager.Methods.TargetInfo_AddArray(a, returnValue.Datas);
			}
			return returnValue;
		}
		internal Return<QuaveNor.Model.DeleteReturnItem> onDelete(Auth a, long ddata)
		{
			var returnValue = Result(a, head => api.delete(head, new API.TargertService.deleteRequest()
			{
				advertiser_id = a.AccountId, 
				template_id = ddata
			}),
			data => null != data ? new QuaveNor.Model.DeleteReturnItem
			{
				id = data.template_id,
			} : null);

			// The local delete uses the template id passed in, wrapped as a one-element array, not
			// the id echoed back by the service.
			if (a.DataType != 0)
			{
				DataManager.Methods.TargetKsInfo_DeleteArray(a, new[] { ddata });
			}
			return returnValue;
		}

		#endregion
	}
}
