/*
 * Exposes Huichuan plan operations as static methods keyed by account id, and each of them
 * forwards to a shared instance of the class. Every static method except List passes through
 * OperManager.BatchOper. BatchOper receives the Huichuan platform, the account, the affected ids
 * or items, a callback taking the resolved Auth, and the plan material and operation types. The
 * internal Progress builders wrap the same instance calls in a Progress whose delegate fetches the
 * Auth only when it runs. AddBatch, EditBatch and Delete each send one request through Results,
 * then mirror the outcome into DataManager.
 */
using Prilarix.Common;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Lanmenia
{
	/// <summary>
	/// 汇川计划管理SDK
	/// </summary>
	public partial class Plan : BasicApiHuichuan
	{

		/// <summary>
		/// Shared instance that every static wrapper and every Progress delegate below calls into,
		/// so it must be set before any of them is used.
		/// </summary>
		private static Plan _instance;
		private readonly CampaignService _campaignService;
		#region Static Method
		/// <summary>
		/// 获取账户下的计划
		/// </summary>
		/// <param name="accountId">账户Id</param>
		/// <param name="ids">Id集合</param>
		/// <param name="idType">Id类型</param>
		public static ReturnArray<PlanHcInfo> List(long accountId, long[] ids, EIdType idType = EIdType.Plan)
		{

			// List reads directly without BatchOper: it resolves the Huichuan Auth for the account
			// here and passes it with ids and idType, and idType defaults to Plan, so ids count as
			// plan ids unless told otherwise.
			return _instance.List(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), ids, idType);
		}
		/// <summary>
		/// 删除(批量)
		/// </summary>
		public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] planIds)
		{

			// BatchOper gets the plan ids and a callback that it calls with a resolved auth, and
			// the callback sends the planIds array captured from this call together with that
			// auth.
			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, planIds, (auth, ids) => _instance.Delete(auth, planIds), EMaterialType.Plan, EOperationType.Delete);
		}

		/// <summary>
		/// 添加(批量)
		/// </summary>
		public static ReturnArray<PlanHcInfo> Add(long accountId, PlanHcEdit[] datas)
		{

			// AddBatch is passed as a method group, so BatchOper hands it the auth and the batch
			// of edits, and any created plans are then also stored in DataManager inside AddBatch.
			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, _instance.AddBatch, EMaterialType.Plan, EOperationType.Add);
		}

		/// <summary>
		/// 编辑(批量)
		/// </summary>
		public static ReturnArray<PlanHcInfo> Edit(long accountId, PlanHcEdit[] datas)
		{

			// Same shape as Add, but EditBatch updates the stored plans and the operation is
			// recorded as Update.
			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, _instance.EditBatch, EMaterialType.Plan, EOperationType.Update);
		}

		/// <summary>
		/// 修改暂停状态(备注：批量修改暂停状态需传入同一种状态)
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditPaused(long accountId, HcPauseEdit data)
		{

			// Only data.Ids goes to BatchOper as the id list, while the callback sends the whole
			// HcPauseEdit, so the single pause state it carries applies to every id, as the
			// summary requires.
			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditPaused(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改竞价类型 OCPC、OCPM、CPC
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditBid(long accountId, HcBidTypeEdit[] datas)
		{

			// Each bid edit carries its own id list and bid settings, so each one runs as a
			// separate BatchOper call, and an empty datas leaves result empty.
			ReturnArray<PlanHcInfo> result = new ReturnArray<PlanHcInfo>();
			foreach (var data in datas)
			{

				// ToArray turns this item's Ids into the array passed as the id list, and the
				// callback captures this iteration's data, so each call sends only its own edit.
				var rr = OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids.ToArray(), (_auth, ids) => _instance.EditBid(_auth, data), EMaterialType.Plan, EOperationType.Update);
				// The loop goes on whatever rr holds, and Add with AppendFail folds each item's
				// outcome into the one combined return value.
				result.Add(rr, EReturnAddMode.AppendFail);
			}
			return result;
		}
		/// <summary>
		/// 修改定向地区
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditRegion(long accountId, HcRegionEdit data)
		{

			// Same pattern as EditPaused: data.Ids are handed to BatchOper while the callback
			// sends the whole edit object, and each targeting, budget and schedule edit below
			// follows it.
			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditRegion(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改网络环境
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditNetworkEnv(long accountId, HcNetEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditNetworkEnv(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改人群年龄
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditAge(long accountId, HcAgeEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditAge(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改人群性别
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditGender(long accountId, HcGenderEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditGender(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改终端设备（平台）
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditPlatform(long accountId, HcPlatformEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditPlatform(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 修改转化设置
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditConvertfilter(long accountId, HcConvTypeEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditConvertfilter(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 智能定向
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditIntelli(long accountId, HcIntelliTargetingEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditIntelli(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		/// <summary>
		/// 人群包定向
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditAudience(long accountId, HcAudienceEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditAudience(auth, data), EMaterialType.Plan, EOperationType.Update);
		}

		/// <summary>
		/// 修改预算
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditBudget(long accountId, HcBudgetEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditBudget(auth, data), EMaterialType.Plan, EOperationType.Update);
		}

		/// <summary>
		/// 修改投放日期/时段
		/// </summary>
		public static ReturnArray<PlanHcInfo> EditDateAndPeriod(long accountId, HcScheduleEdit data)
		{

			return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids, (auth, ids) => _instance.EditDateAndPeriod(auth, data), EMaterialType.Plan, EOperationType.Update);
		}
		#endregion

		#region Child-Execute
		/// <summary>
		/// Builds a deferred delete: nothing is sent when the Progress is created, only when its
		/// StartRunFunction is run.
		/// </summary>
		internal static IProgress DeleteProgress(long accountId, params long[] planIds)
		{

			// The title formats a string fetched by number with the platform description, the
			// account id and the plan material description, and delete uses a different number
			// from the add and edit builders below, which all share one.
			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308352), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				// The Auth is resolved inside the delegate, so at run time rather than when the
				// Progress is built, and the returned ReturnArray is dropped.
				_instance.Delete(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), planIds);
			};

			return progress;

		}

		internal static IProgress AddProgress(long accountId, PlanHcEdit[] datas)
		{

			// Same deferred shape as DeleteProgress but running AddBatch, so a run also records
			// any created plans in DataManager.
			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.AddBatch(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), datas);
			};

			return progress;

		}

		internal static IProgress EditProgress(long accountId, PlanHcEdit[] datas)
		{

			// Runs EditBatch, which updates the stored plans instead of adding them.
			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditBatch(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), datas);
			};

			return progress;

		}

		internal static IProgress EditPausedProgress(long accountId, HcPauseEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditPaused(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}

		/// <summary>
		/// Unlike the static EditBid, this builder keeps the whole bid edit array for one run.
		/// </summary>
		internal static IProgress EditBidProgress(long accountId, HcBidTypeEdit[] datas)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				// The full datas array goes to the instance EditBid in a single call instead of
				// one BatchOper call per item.
				_instance.EditBid(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), datas);
			};

			return progress;

		}

		internal static IProgress EditRegionProgress(long accountId, HcRegionEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditRegion(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}

		internal static IProgress EditNetworkEnvProgress(long accountId, HcNetEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditNetworkEnv(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditAgeProgress(long accountId, HcAgeEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditAge(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditGenderProgress(long accountId, HcGenderEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditGender(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditPlatformProgress(long accountId, HcPlatformEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditPlatform(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditConvertfilterProgress(long accountId, HcConvTypeEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditConvertfilter(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditIntelliProgress(long accountId, HcIntelliTargetingEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditIntelli(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		internal static IProgress EditAudienceProgress(long accountId, HcAudienceEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditAudience(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}

		internal static IProgress EditBudgetProgress(long accountId, HcBudgetEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditBudget(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}

		/// <summary>
		/// Last of the edit builders, and each of them differs only in the edit type it captures
		/// and the instance method its delegate calls.
		/// </summary>
		internal static IProgress EditDateAndPeriodProgress(long accountId, HcScheduleEdit data)
		{

			Progress progress = new Progress(string.Format(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308192), Extensions.ToDesc(QuaveNor.EPlatform.Huichuan), accountId, Extensions.ToDesc(EMaterialType.Plan)));
			progress.StartRunFunction = delegate
			{

				_instance.EditDateAndPeriod(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), data);
			};

			return progress;

		}
		// AddBatch/EditBatch: the campaign-service add and edit of one batch (named so beside Plan.StaticCalls's static Add/Edit(Auth, ...)).
		internal ReturnArray<PlanHcInfo> AddBatch(Auth auth, PlanHcEdit[] datas)
		{

			// Results gets two callbacks: the first builds the request from the header and the
			// batch through PlanManage, and the second maps the returned IdInfoArray against datas
			// to produce the PlanHcInfo items.
			ReturnArray<PlanHcInfo> ra = Results(auth, (header) => PlanManage(header, datas), (result) => HcPlan_AddEdit(result.IdInfoArray, datas));
			// The local store is touched only when plans came back, and a null or empty Datas
			// skips it, so the ReturnArray is returned as it stands.
			if (ra.Datas != null && ra.Datas.Length > 0)
			{

				// The created plans are added to DataManager under this auth, which keeps the
				// local copy in step with what the remote side accepted.
				DataManager.Methods.PlanInfo_AddArray(auth, ra.Datas);
			}

			return ra;

		}

		internal ReturnArray<PlanHcInfo> EditBatch(Auth auth, PlanHcEdit[] datas)
		{

			// The request and result mapping are built exactly as in AddBatch, and only the local
			// store call after it differs.
			ReturnArray<PlanHcInfo> ra = Results(auth, (header) => PlanManage(header, datas), (result) => HcPlan_AddEdit(result.IdInfoArray, datas));
			if (ra.Datas != null && ra.Datas.Length > 0)
			{

				// The returned plans replace their stored versions in DataManager instead of being
				// added as new entries.
				DataManager.Methods.PlanInfo_UpdateArray(auth, ra.Datas);
			}

			return ra;

		}
		#endregion

		#region Execute
		internal ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata)
		{

			// PlanManage gets no edit batch here, and its third argument is what the Delete
			// overload taking ddata returns, while HcPlan_Delete maps the returned IdInfoArray
			// into delete results.
			ReturnArray<DeleteReturnItem> ra = Results(auth, (header) => PlanManage(header, null, this.Delete(ddata)), (result) => HcPlan_Delete(result.IdInfoArray));
			// The stored plans for ddata are removed once Results returns, with no check of what
			// ra holds.
			DataManager.Methods.PlanInfo_Delete(auth, ddata);

			return ra;

		}
		#endregion

	}
}
