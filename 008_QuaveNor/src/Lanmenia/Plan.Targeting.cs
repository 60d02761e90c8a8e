/*
 * Applies one delivery or targeting setting (daily limit, age, gender, platform, conversion type,
 * intelligent targeting, audience, budget or schedule) to a set of ad plans. Each setting has two
 * overloads: one looks up the plans of an account with the default page query and turns each
 * PlanId into a long, with null becoming 0, and the other takes plan ids directly. Both make a
 * batch call for all ids and pass OperManager.Check the result, the ids, a one-id form of the same
 * call and a matcher that looks for an id among returned items. Age, gender, platform, conversion
 * type, intelligent targeting and audience first route the batch through OperManager.CheckIgnore;
 * daily limit, budget and schedule call it directly.
 */
namespace QuaveNor.Lanmenia
{
	using System.Collections.Generic;
	using QuaveNor.Model;

	using System.Linq;
	using Newtonsoft.Json;

	/// <summary>
	/// 计划接口
	/// </summary>
	public partial class Plan : BasicApiHuichuan
	{
		/// <summary>
		/// 修改账户日限额
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Net(Auth auth, long accountId, HcNetEdit data)
		{
			// Only the plans that this lookup returns for the account are edited, and any plan
			// whose PlanId is null is sent as id 0 in both arrays built below.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// C# evaluates arguments left to right, so the batch PlanNet call for every id has
			// already run when Check is entered; the one-id lambda and the matcher run only if
			// Check invokes them. The matcher is true when any returned item has that PlanId, for
			// example id 42 against items with PlanIds 41 and 42.
			return OperManager.Check<long, PlanHcInfo>(
				PlanNet(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), data.Net),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_c => PlanNet(auth, new[] { _c }, data.Net),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划日限额
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Net(Auth auth, long[] edits, HcNetEdit data)
		{
			// Same flow as the account overload without the lookup: the caller's ids go unchanged
			// to PlanNet and to Check, so an empty array is passed through as it is.
			return OperManager.Check<long, PlanHcInfo>(
				PlanNet(auth, edits, data.Net),
				edits,
				_edit => PlanNet(auth, new[] { _edit }, data.Net),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户年龄
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Age(Auth auth, long accountId, HcAgeEdit data)
		{
			// The plan list is projected to ids twice below, once for the batch call and once for
			// Check; both projections read the same list in the same order, so the positions line
			// up.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Receives through the out parameter the failures that CheckIgnore reports.
			List<Fail> ignoreFails;
			// Unlike the daily limit methods, the batch PlanAge call is made through CheckIgnore,
			// which gets the ids and a function over an id array; Check then receives what
			// CheckIgnore returns rather than a direct PlanAge result.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanAge(auth, _a, data.Age), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanAge(auth, new[] { _edit }, data.Age),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划年龄
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Age(Auth auth, long[] edits, HcAgeEdit data)
		{
			// Needed for CheckIgnore's out argument, as in the account overload.
			List<Fail> ignoreFails;
			// With explicit ids the age applies to exactly those plans; the one-id lambda wraps a
			// single id in a new one-element array, the shape PlanAge takes.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanAge(auth, _a, data.Age), out ignoreFails),
				edits,
				_edit => PlanAge(auth, new[] { _edit }, data.Age),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户性别
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Gender(Auth auth, long accountId, HcGenderEdit data)
		{
			// Plans come from the same default page query as the other account overloads, so the
			// gender edit covers the same plans they do.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Filled by CheckIgnore with the failures it reports for the gender batch.
			List<Fail> ignoreFails;
			// Both lambdas capture data and read data.Gender when they run, so the batch and
			// one-id calls send the same gender only while data stays unchanged.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanGender(auth, _a, data.Gender), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanGender(auth, new[] { _edit }, data.Gender),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划性别
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Gender(Auth auth, long[] edits, HcGenderEdit data)
		{
			// Out target for CheckIgnore in the explicit gender overload.
			List<Fail> ignoreFails;
			// The same ids array goes to CheckIgnore and to Check, so the matcher looks up the
			// same ids that the batch was given.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanGender(auth, _a, data.Gender), out ignoreFails),
				edits,
				_edit => PlanGender(auth, new[] { _edit }, data.Gender),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户投放平台
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Platform(Auth auth, long accountId, HcPlatformEdit data)
		{
			// Platform edits cover the plans returned for the account; a null PlanId is sent as 0.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Collects CheckIgnore's reported failures for the platform batch.
			List<Fail> ignoreFails;
			// The platform value goes unchanged into both the batch and the one-id PlanPlatform
			// calls.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanPlatform(auth, _a, data.Platform), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanPlatform(auth, new[] { _edit }, data.Platform),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划投放平台
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Platform(Auth auth, long[] edits, HcPlatformEdit data)
		{
			// Out target for CheckIgnore in the explicit platform overload.
			List<Fail> ignoreFails;
			// Caller ids are used directly; duplicates are neither removed nor merged here and
			// reach PlanPlatform and Check as given.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanPlatform(auth, _a, data.Platform), out ignoreFails),
				edits,
				_edit => PlanPlatform(auth, new[] { _edit }, data.Platform),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户投放方式
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> ConvertType(Auth auth, long accountId, HcConvTypeEdit data)
		{
			// The conversion type is applied to the plans this lookup returns for the account.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Holds the failures CheckIgnore reports for the conversion type batch.
			List<Fail> ignoreFails;
			// The batch and the one-id form both call PlanConvertType with data.ConvertType, so
			// they differ only in how many ids each call carries.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanConvertType(auth, _a, data.ConvertType), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanConvertType(auth, new[] { _edit }, data.ConvertType),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划投放方式
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> ConvertType(Auth auth, long[] edits, HcConvTypeEdit data)
		{
			// Out target for CheckIgnore in the explicit conversion type overload.
			List<Fail> ignoreFails;
			// Same CheckIgnore and Check pattern as the account overload, with the caller's ids in
			// place of looked-up ones.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanConvertType(auth, _a, data.ConvertType), out ignoreFails),
				edits,
				_edit => PlanConvertType(auth, new[] { _edit }, data.ConvertType),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户智能定向设置
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> IntelliTargeting(Auth auth, long accountId, HcIntelliTargetingEdit data)
		{
			// Intelligent targeting is applied to every plan this lookup returns for the account.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Collects CheckIgnore's failures for the intelligent targeting batch.
			List<Fail> ignoreFails;
			// The matcher compares each id with the PlanId of the returned items, so an id sent as
			// 0 for a null PlanId can match only an item whose PlanId is 0.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanIntelliTargeting(auth, _a, data.IntelliTargeting), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanIntelliTargeting(auth, new[] { _edit }, data.IntelliTargeting),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划智能定向设置
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> IntelliTargeting(Auth auth, long[] edits, HcIntelliTargetingEdit data)
		{
			// Out target for CheckIgnore in the explicit intelligent targeting overload.
			List<Fail> ignoreFails;
			// The caller's ids and the captured data.IntelliTargeting drive both the batch and the
			// one-id calls.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanIntelliTargeting(auth, _a, data.IntelliTargeting), out ignoreFails),
				edits,
				_edit => PlanIntelliTargeting(auth, new[] { _edit }, data.IntelliTargeting),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户定向人群类型
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Audience(Auth auth, long accountId, HcAudienceEdit data)
		{
			// The audience edit covers the plans this lookup returns for the account.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Holds CheckIgnore's failures for the audience batch.
			List<Fail> ignoreFails;
			// AudienceType is cast to int before it reaches PlanAudience, and it travels with the
			// audience list on every call, batch or one-id, so the two values always arrive
			// together.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), _a => PlanAudience(auth, _a, (int)data.AudienceType, data.Audiences), out ignoreFails),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanAudience(auth, new[] { _edit }, (int)data.AudienceType, data.Audiences),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划定向人群类型
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Audience(Auth auth, long[] edits, HcAudienceEdit data)
		{
			// Out target for CheckIgnore in the explicit audience overload.
			List<Fail> ignoreFails;
			// Same cast and list pairing as the account overload, applied to the caller's ids.
			return OperManager.Check<long, PlanHcInfo>(
				OperManager.CheckIgnore(auth, edits, _a => PlanAudience(auth, _a, (int)data.AudienceType, data.Audiences), out ignoreFails),
				edits,
				_edit => PlanAudience(auth, new[] { _edit }, (int)data.AudienceType, data.Audiences),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户预算
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Budget(Auth auth, long accountId, HcBudgetEdit data)
		{
			// The budget is applied to the plans this lookup returns for the account.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Like the daily limit methods, budget calls PlanBudget directly without CheckIgnore,
			// and data.force goes to both the batch and the one-id calls, so a single flag governs
			// both paths.
			return OperManager.Check<long, PlanHcInfo>(
				PlanBudget(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), data.Budget, data.force),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanBudget(auth, new[] { _edit }, data.Budget, data.force),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划预算
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Budget(Auth auth, long[] edits, HcBudgetEdit data)
		{
			// The caller's ids go to PlanBudget with the same budget and force flag.
			return OperManager.Check<long, PlanHcInfo>(
				PlanBudget(auth, edits, data.Budget, data.force),
				edits,
				_edit => PlanBudget(auth, new[] { _edit }, data.Budget, data.force),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改账户排期
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="accountId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Schedule(Auth auth, long accountId, HcScheduleEdit data)
		{
			// The schedule is applied to the plans this lookup returns for the account.
			var planIds = OperHelper.GetPlanList(new PlanReq
			{
				Pages = Defaults.PageQuery
			}, accountId);
			// Schedule also skips CheckIgnore: the batch PlanSchedule result goes straight to
			// Check with the id array and the one-id form.
			return OperManager.Check<long, PlanHcInfo>(
				PlanSchedule(auth, planIds.Select(o => o.PlanId ?? 0).ToArray(), data.Schedule),
				planIds.Select(o => o.PlanId ?? 0).ToArray(),
				_edit => PlanSchedule(auth, new[] { _edit }, data.Schedule),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}

		/// <summary>
		/// 修改指定计划排期
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="edits"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static ReturnArray<PlanHcInfo> Schedule(Auth auth, long[] edits, HcScheduleEdit data)
		{
			// Explicit-id schedule edit; the ids are passed through as given, including an empty
			// array.
			return OperManager.Check<long, PlanHcInfo>(
				PlanSchedule(auth, edits, data.Schedule),
				edits,
				_edit => PlanSchedule(auth, new[] { _edit }, data.Schedule),
				(_idata, _i) => { return _i.Any(o => o.PlanId == _idata); },
				EMaterialType.Plan);
		}
	}
}
