/*
 * Writes advertising-account records to database tables through a parameter-and-command query
 * layer. The data covered is accounts, material whitelists, plans, hosting projects, apps, DMP
 * audiences and groups. Each insert, update or delete method builds its rows with a matching
 * private Get…Params or BuildGroupParameters helper and runs them against the master database
 * option chosen from the Auth argument. Plans and groups span several tables; their list-table
 * rows go in first, and the main-table insert runs only after every earlier write added rows.
 * Those multi-table methods return -1 when a step adds nothing, instead of a row count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;

using QuaveNor.Feed.Kuaishou;
using KuaishouModel = QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.Data.V3.Kuaishou
{
	public partial class DataMethods
	{
		#region 账户定向消耗预算

		/// <summary>
		/// 账户写入
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int InfoEvent(Auth auth, params AccountInfo[] datas)
		{
			// Each AccountInfo becomes one parameter row through GetAccountParams, and all rows go
			// into a single Insert. The returned count is whatever ExecuteNonQuery reports for
			// that one statement.
			return KuaiShou.Account.Insert(datas.Select(GetAccountParams).ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
		}

		/// <summary>
		/// 修改账户
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int EditEvent(Auth auth, params AccountInfo[] datas)
		{
			// One update command is built per account, keyed on AccountId, and all of them run in
			// one ExecuteNonQuery call. The result is the count that call reports for the whole
			// batch.
			return Operation.ExecuteNonQuery(GetMasterDBOption(auth), datas.Select(o =>
			{
				ParameterArray pr = new ParameterArray();
				pr.Add(KuaiShou.Account.AccountName, o.AccountName);
				pr.Add(KuaiShou.Account.Balance, o.Balance);
				pr.Add(KuaiShou.Account.CompanyName, o.CompanyName);
				// AccountName, Balance and CompanyName are always written, even when null. The
				// budget and its schedule are added only when non-null, so an edit without them
				// keeps the stored values.
				if (o.Budget != null)
					pr.Add(KuaiShou.Account.DayBudget, o.Budget);
				if (o.DayBudgetSchedule != null)
					pr.Add(KuaiShou.Account.DayBudgetSchedule, o.DayBudgetSchedule);
				return KuaiShou.Account.Update(pr, KuaiShou.Account.AccountId == o.AccountId);
			}).ToArray());
		}

       /// <summary>
       /// Builds the full insert row for one account. PlatId is fixed at 7 for every row, and the
       /// model's Budget is stored in the DayBudget column.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
		private Parameters GetAccountParams(AccountInfo o)
		{
			ParameterArray pr = new ParameterArray();
			pr.Add(KuaiShou.Account.PlatId, (int?)7);
			pr.Add(KuaiShou.Account.AccountId, o.AccountId);
			pr.Add(KuaiShou.Account.UserId, o.UserId);
			pr.Add(KuaiShou.Account.AccountName, o.AccountName);
			pr.Add(KuaiShou.Account.DayBudget, o.Budget);
			pr.Add(KuaiShou.Account.Balance, o.Balance);
			pr.Add(KuaiShou.Account.DayBudgetSchedule, o.DayBudgetSchedule);
			pr.Add(KuaiShou.Account.CompanyName, o.CompanyName);
			return pr;
		}


		#endregion


		#region 定向白名单
		/// <summary>
		/// 定向白名单写入
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="infoArray"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int ListListWhiteListEvent(Auth auth, KuaishouModel.WhiteListInfo[] infoArray)
		{
			// Every row gets auth.AccountId, not an id from the item, so one call stores all
			// whitelist entries under the caller's account.
			var parameters = new List<Parameters>();

			foreach (var item in infoArray)
			{
				parameters.Add(GetListParams(item, auth.AccountId));
			}

			return KuaiShou.MaterialWhiteList.Insert(parameters.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
		}

       /// <summary>
       /// With ignoreNull left at its default of false, null switch values are added like any other
       /// value. The one caller here never passes true.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetListParams(KuaishouModel.WhiteListInfo o, long accountId, bool ignoreNull = false)
		{
			ParameterArray data = new ParameterArray();
			data.Add(KuaiShou.MaterialWhiteList.AccountId, accountId, ignoreNull);
			data.Add(KuaiShou.MaterialWhiteList.ActionbarClickUrlSwitch, o.ActionbarClickUrlSwitch, ignoreNull);
			data.Add(KuaiShou.MaterialWhiteList.AdPhotoPlayedT3sUrlSwitch, o.AdPhotoPlayedT3sUrlSwitch, ignoreNull);
			data.Add(KuaiShou.MaterialWhiteList.AllianceAccount, o.AllianceAccount, ignoreNull);
			data.Add(KuaiShou.MaterialWhiteList.CreativeCategorySwitch, o.CreativeCategorySwitch, ignoreNull);
			return data;
		}

		/// <summary>
		/// 定向白名单删除
		/// </summary>
		/// <param name="auth"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteWhiteListEvent(Auth auth)
		{
			// The Delete call gets no condition. Which rows it reaches depends on that overload
			// and on the database option taken from auth.
			return KuaiShou.MaterialWhiteList.Delete().ExecuteNonQuery(GetMasterDBOption(auth));
		}
		#endregion

		#region 推广计划

		/// <summary>
		/// 计划写入
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="data"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int ListEvent(Auth auth, PlanInfo[] data)
		{
			// Each plan gives two rows: the Plan row is returned by GetPlanParams and the PlanList
			// row comes back through its out parameter.
			var plans = new List<Parameters>();
			var planLists = new List<Parameters>();
			foreach (var item in data)
			{
				ParameterArray plan;
				plans.Add(GetPlanParams(item, out plan));
				planLists.Add(plan);
			}

			//来自广告列表
			if (KuaiShou.PlanList.Insert(planLists.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0)
			{
				//来自PlanInfo
				return KuaiShou.Plan.Insert(plans.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
			}

			// -1 marks that the PlanList step added no rows, as opposed to a real row count from
			// the Plan insert.
			return -1;
		}

		/// <summary>
		/// 计划修改
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="infoArray"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int EditEvent(Auth auth, PlanInfo[] infoArray)
		{
			// Two commands per plan, both keyed on PlanId: first the Plan update, then the
			// PlanList update built from the same GetPlanParams call. UpdateIgnoreNull leaves
			// columns whose new value is null as they are, so a partial PlanInfo changes only its
			// set fields.
			var commands = new List<Command>();
			foreach (var item in infoArray)
			{
				ParameterArray parameters;
				commands.Add(KuaiShou.Plan.UpdateIgnoreNull(GetPlanParams(item, out parameters), KuaiShou.Plan.PlanId == item.PlanId));
				commands.Add(KuaiShou.PlanList.UpdateIgnoreNull(parameters, KuaiShou.PlanList.PlanId == item.PlanId));
			}
			return Operation.ExecuteNonQuery(GetMasterDBOption(auth), commands.ToArray());
		}

		/// <summary>
		/// 计划删除
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
       [MethodImpl(MethodImplOptions.NoInlining)]
		public int DeletePlanEvent(Auth auth, params long[] datas)
		{
			// An empty id array gives a null condition. Otherwise PlanId is matched against the
			// ids, each converted to Value first. For example, ids 11 and 12 delete only plans 11
			// and 12.
			return KuaiShou.Plan.Delete(datas.Length == 0 ? null : KuaiShou.Plan.PlanId == datas.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
		}

        /// <summary>
        /// 托管任务修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public int UpdateHostingProjectEvent(Auth auth, PlanInfo[] infoArray)
		{
			var commands = new List<Command>();
			foreach (var item in infoArray)
			{
				// Items with HostingProjectId of zero or below get no command. Written as !(x <=
				// 0), a null id on a nullable type makes the comparison false, so such an item is
				// kept too.
				if (!(item.HostingProjectId <= 0))
				{
					// Only the hosting project id and name are sent. UpdateIgnoreNull skips a null
					// name and keeps the stored one.
					commands.Add(KuaiShou.Plan.UpdateIgnoreNull(GetHostingProjectParams(item), KuaiShou.Plan.PlanId == item.PlanId));
				}
			}
			// If every item was skipped, an empty command array is passed to ExecuteNonQuery.
			return Operation.ExecuteNonQuery(GetMasterDBOption(auth), commands.ToArray());
		}

       [MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetPlanParams(PlanInfo o, out ParameterArray planListPara)
		{
			// The PlanList row carries only AccountId, PlanId and PlanName. Every other plan field
			// goes to the Plan row below.
			planListPara = new ParameterArray();	//来自PlanInfo
			planListPara.Add(KuaiShou.PlanList.AccountId, o.AccountId);
			planListPara.Add(KuaiShou.PlanList.PlanId, o.PlanId);
			planListPara.Add(KuaiShou.PlanList.PlanName, o.PlanName);

			ParameterArray data = new ParameterArray();
			data.Add(KuaiShou.Plan.PlanId, o.PlanId);
			data.Add(KuaiShou.Plan.PlanType, o.PlanType);
			// Maps the nullable Pause flag to a stored code: true gives 2, false gives 1, and null
			// stays null. Update callers then leave the stored pause state unchanged when the flag
			// is null.
			data.Add(KuaiShou.Plan.Pause, o.Pause == null ? (int?)null : (o.Pause.Value ? 2 : 1));
			data.Add(KuaiShou.Plan.Status, o.Status);
			data.Add(KuaiShou.Plan.UpdateTime, o.UpdateTime);
			data.Add(KuaiShou.Plan.CreateTime, o.CreateTime);
			data.Add(KuaiShou.Plan.DayBudget, o.DayBudget);
            data.Add(KuaiShou.Plan.DayBudgetSchedule, o.DayBudgetSchedule);

			return data;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetHostingProjectParams(PlanInfo o)
		{
			// Used only by UpdateHostingProjectEvent. It carries no PlanId because the update
			// condition supplies it.
			ParameterArray data = new ParameterArray();
			data.Add(KuaiShou.Plan.HostingProjectId, o.HostingProjectId);
			data.Add(KuaiShou.Plan.HostingProjectName, o.HostingProjectName);
			return data;
		}
        #endregion
        #region 广告应用


        /// <summary>
        /// 广告应用写入
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, KuaishouModel.AppInfo[] infoArray)
        {
            // GetAppParams is turned into a plain array for each row before it joins the insert
            // batch.
            var data = new List<Parameters>();
            foreach (var item in infoArray)
            {
                data.Add(GetAppParams(item).ToArray());
            }
            return KuaiShou.MaterialApp.Insert(data.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
        }

        /// <summary>
        /// 广告应用修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, KuaishouModel.AppInfo[] infoArray)
        {
            // One update per app keyed on AppId. Null fields in the AppInfo leave their columns
            // unchanged.
            var commands = new List<Command>();
            foreach (var item in infoArray)
            {
                commands.Add(KuaiShou.MaterialApp.UpdateIgnoreNull(GetAppParams(item), KuaiShou.MaterialApp.AppId == item.AppId));
            }
            return Operation.ExecuteNonQuery(GetMasterDBOption(auth), commands.ToArray());
        }

        /// <summary>
        /// 广告应用删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAppEvent(Auth auth, params long[] datas)
        {
            // An empty array gives a null condition. Otherwise AppId is compared directly with the
            // long array, without the per-item Value conversion used by the plan and group
            // deletes.
            return KuaiShou.MaterialApp.Delete(datas.Length == 0 ? null : KuaiShou.MaterialApp.AppId == datas).ExecuteNonQuery(GetMasterDBOption(auth));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetAppParams(KuaishouModel.AppInfo o)
        {
            // The same column set serves both insert and update. AppId is among the columns, and
            // for updates it is also the match key.
            ParameterArray data = new ParameterArray();
            data.Add(KuaiShou.MaterialApp.AppId, o.AppId);
            data.Add(KuaiShou.MaterialApp.Url, o.Url);
            data.Add(KuaiShou.MaterialApp.AppVersion, o.AppVersion);
            data.Add(KuaiShou.MaterialApp.AppName, o.AppName);
            data.Add(KuaiShou.MaterialApp.AppIconUrl, o.AppIconUrl);
            data.Add(KuaiShou.MaterialApp.ImageToken, o.ImageToken);
            data.Add(KuaiShou.MaterialApp.PackageName, o.PackageName);
            data.Add(KuaiShou.MaterialApp.Platform, o.Platform);
            data.Add(KuaiShou.MaterialApp.UpdateTime, o.UpdateTime);
            data.Add(KuaiShou.MaterialApp.UseSDK, o.UseSdk);
            data.Add(KuaiShou.MaterialApp.AppPrivacyUrl, o.AppPrivacyUrl);
            return data;
        }


        #endregion


        #region DMP人群包管理


        /// <summary>
        /// DMP人群包  写入
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListDMPEvent(Auth auth, DmpInfo[] infoArray)
        {
            // One parameter row per DMP audience, all inserted in a single statement.
            var data = new List<Parameters>();
            foreach (var item in infoArray)
            {
                data.Add(GetDmpParams(item));
            }
            return KuaiShou.MaterialPopulation.Insert(data.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
        }

        /// <summary>
        /// DMP人群包  修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, DmpInfo[] infoArray)
        {
            var commands = new List<Command>();
            foreach (var item in infoArray)
            {
                // Rows are matched on OrientationId. Null fields in the DmpInfo are not
                // overwritten.
                commands.Add(KuaiShou.MaterialPopulation.UpdateIgnoreNull(GetDmpParams(item), KuaiShou.MaterialPopulation.OrientationId == item.OrientationId));
            }
            return Operation.ExecuteNonQuery(GetMasterDBOption(auth), commands.ToArray());
        }

        /// <summary>
        /// DMP人群包  删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteDMPEvent(Auth auth, params long[] datas)
        {
            // Same shape as the app delete: no ids means a null condition, otherwise OrientationId
            // must be one of the given ids.
            return KuaiShou.MaterialPopulation.Delete(datas.Length == 0 ? null : KuaiShou.MaterialPopulation.OrientationId == datas).ExecuteNonQuery(GetMasterDBOption(auth));
        }

        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetDmpParams(DmpInfo o)
        {
            ParameterArray data = new ParameterArray();
            data.Add(KuaiShou.MaterialPopulation.OrientationId, o.OrientationId);
            data.Add(KuaiShou.MaterialPopulation.OrientationName, o.OrientationName);
            data.Add(KuaiShou.MaterialPopulation.PopulationType, o.PopulationType);
            data.Add(KuaiShou.MaterialPopulation.RecordSize, o.RecordSize);
            data.Add(KuaiShou.MaterialPopulation.MatchSize, o.MatchSize);
            data.Add(KuaiShou.MaterialPopulation.CoverNum, o.CoverNum);
            data.Add(KuaiShou.MaterialPopulation.Status, o.Status);
            data.Add(KuaiShou.MaterialPopulation.CreateTime, o.CreateTime);
            data.Add(KuaiShou.MaterialPopulation.ThirdPlatformCode, o.ThirdPlatformCode);
            data.Add(KuaiShou.MaterialPopulation.ThirdPlatformName, o.ThirdPlatformName);
            // PopulationType is written twice, into its own column and into the Type column, so
            // both always hold the same value.
            data.Add(KuaiShou.MaterialPopulation.Type, o.PopulationType);
            return data;
        }

        #endregion

        #region 定创类计划来自GroupInfo
        /// <summary>
        /// 单元写入
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, GroupInfo[] infoArray)
        {
            // One list per table. Group rows are held until the end, because the Group insert runs
            // only after every side table has succeeded.
            var groupPara = new List<Parameters>();
            var groupTargetPara = new List<Parameters>();
            var groupTargetingPara = new List<Parameters>();
            var groupGiftPara = new List<Parameters>();
            var groupDiversePara = new List<Parameters>();
            var lists = new List<Parameters>();
            foreach (var item in infoArray)
            {
                Parameter[] list;
                Parameter[] target;
                Parameter[] targeting;
                Parameter[] gift;
                Parameter[] diverse;
                // BuildGroupParameters returns the Group row and fills five side rows. target,
                // targeting, gift and diverse may be null and are then skipped. list is always
                // added.
                groupPara.Add(BuildGroupParameters(auth, item, out list, out target, out targeting, out gift, out diverse));
                if (target != null)
                    groupTargetPara.Add(target);
                if (targeting != null)
                    groupTargetingPara.Add(targeting);
                if (gift != null)
                    groupGiftPara.Add(gift);
                if (diverse != null)
                    groupDiversePara.Add(diverse);
                lists.Add(list);
            }
            // 不能并发，否则会导致主键冲突。
            bool b = true;
            // The order is GroupList, GroupTarget, GroupTargeting, GroupGiftData,
            // GroupDiverseData, then Group. Each insert runs only if b is still true and its list
            // is not empty. An empty list leaves b unchanged and does not stop the chain.
            if (lists.Count > 0) //先插入从列表中获取参数 
                b = KuaiShou.GroupList.Insert(lists.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            if (b && groupTargetPara.Count > 0)
                b = KuaiShou.GroupTarget.Insert(groupTargetPara.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            if (b && groupTargetingPara.Count > 0)
                b = KuaiShou.GroupTargeting.Insert(groupTargetingPara.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            if (b && groupGiftPara.Count > 0)
                b = KuaiShou.GroupGiftData.Insert(groupGiftPara.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            if (b && groupDiversePara.Count > 0)
                b = KuaiShou.GroupDiverseData.Insert(groupDiversePara.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            // With an empty infoArray, every side step is skipped and b stays true, so the Group
            // insert is handed an empty array.
            if (b)
                return KuaiShou.Group.Insert(groupPara.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
            // -1 means some side-table insert reported zero rows. Tables written before that point
            // keep their rows.
            return -1;
        }

        /// <summary>
        /// 单元删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEvent(Auth auth, params long[] datas)
        {
            // Same matching as DeletePlanEvent: no ids gives a null condition, otherwise GroupId
            // must be one of the ids, each converted to Value.
            return KuaiShou.Group.Delete(datas.Length == 0 ? null : KuaiShou.Group.GroupId == datas.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetMasterDBOption(auth));
        }

        /// <summary>
        /// 单元修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, GroupInfo[] infoArray)
        {
            // Groups and list rows are updated, targets are inserted, targeting rows are updated,
            // and gift and diverse rows are replaced after deleting the old ones. That is why they
            // are gathered in separate lists.
            var groupTargets = new List<Parameters>();
            var groupGifts = new List<Parameters>();
            var groupDiverses = new List<Parameters>();
            var groupIds = new List<long>();
            var commands = new List<Command>();
            foreach (var item in infoArray)
            {
                ParameterArray para;
                Parameter[] list;
                Parameter[] target;
                Parameter[] targeting;
                Parameter[] gift;
                Parameter[] diverse;
                // The out values are the same side rows the insert path builds. They are reused
                // here for updates and replacements.
                para = BuildGroupParameters(auth, item, out list, out target, out targeting, out gift, out diverse);
                // A Group update is queued only when the row holds more than one parameter, so a
                // row with a single entry sends no Group update.
                if (para.Count > 1)
                {
                    commands.Add(KuaiShou.Group.UpdateIgnoreNull(para, KuaiShou.Group.GroupId == item.GroupId));
                }
                // The same one-parameter limit applies to the GroupList row.
                if (list.Length > 1)
                {
                    commands.Add(KuaiShou.GroupList.UpdateIgnoreNull(list, KuaiShou.GroupList.GroupId == item.GroupId));
                }
                // Targets are not updated in place. Each non-null target is gathered for a fresh
                // GroupTarget insert.
                if (target != null)
                {
                    groupTargets.Add(target);
                }
                if (targeting != null)
                {
                    commands.Add(KuaiShou.GroupTargeting.UpdateIgnoreNull(targeting, KuaiShou.GroupTargeting.GroupId == item.GroupId));
                }
                // groupIds is shared by both the gift and the diverse deletes. A group with only
                // gift data is still listed for the diverse delete when any other group brings
                // diverse data, and the reverse.
                if (gift != null || diverse != null)
                    groupIds.Add((long)item.GroupId);
                if (gift != null)
                {
                    groupGifts.Add(gift);
                }
                if (diverse != null)
                {
                    groupDiverses.Add(diverse);
                }
            }

            // b starts true, so the first side step below depends only on whether its list is
            // empty.
            bool b = true;
            // Side tables are written before the queued update commands. Gift and diverse data are
            // replaced by a delete followed by an insert. The delete may remove no rows (a group
            // with no stored gift or diverse data yet); the insert must add at least one.
            if (b && groupTargets.Count > 0)
                b = KuaiShou.GroupTarget.Insert(groupTargets.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            // For example, groups 5 and 6 with gift rows first lose all their stored gift rows,
            // then get the new ones. If that insert adds nothing, b turns false and the later
            // steps are skipped.
            if (b && groupGifts.Count > 0)
                b = KuaiShou.GroupGiftData.Delete(KuaiShou.GroupGiftData.GroupId == groupIds.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) >= 0
                    && KuaiShou.GroupGiftData.Insert(groupGifts.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            if (b && groupDiverses.Count > 0)
                b = KuaiShou.GroupDiverseData.Delete(KuaiShou.GroupDiverseData.GroupId == groupIds.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) >= 0
                    && KuaiShou.GroupDiverseData.Insert(groupDiverses.ToArray()).ExecuteNonQuery(GetMasterDBOption(auth)) > 0;
            // The queued Group, GroupList and GroupTargeting updates run together, only after all
            // side-table writes succeeded.
            if (b && commands.Count > 0)
                return Operation.ExecuteNonQuery(GetMasterDBOption(auth), commands.ToArray());
            // -1 comes back both when a side step failed and when no update command was queued. In
            // the second case the side-table writes above may already have succeeded.
            return -1;
        }
        #endregion

    }
}
